/*
 * Describes one tree node as a flat record: ParentId links it to another node's Id, and the flags
 * give its initial expanded, checked and selectable state.
 */
namespace TreeviewAngular.Models
{
    public class TreeViewViewModel
    {
        public int Id { get; set; }
        public int ParentId { get; set; }
        public string Name { get; set; }
        public bool HasChild { get; set; }
        public bool IsExpanded { get; set; }
        public bool IsSelectable { get; set; }
        public bool IsChecked { get; set; }
    }
}
