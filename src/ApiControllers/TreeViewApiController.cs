/*
 * Builds a fixed, in-memory tree of book categories and serves it over Web API as a flat list of
 * nodes. Children are not nested: each points to its category through ParentId, so the client has
 * to rebuild the hierarchy from Id and ParentId pairs. There are five top-level nodes, a "Select
 * All" entry and four categories, and each category has four leaf books. Nothing is read from
 * storage, so every request gets the same 21 nodes.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web.Http;
using TreeviewAngular.Models;

namespace TreeviewAngular.ApiControllers
{
    public class TreeViewApiController : ApiController
    {
        /// <summary>
        /// MapHttpAttributeRoutes enables this attribute route, which fixes the URL at
        /// api/treeView, and the "Get" prefix of the method name makes it answer HTTP GET.
        /// </summary>
        [Route("api/treeView/")]
        public IEnumerable<TreeViewViewModel> GetInstances()
        {
            // Top-level nodes never set ParentId, so it stays at the int default of 0, which
            // matches no Id in this list.
            List<TreeViewViewModel> instances = new List<TreeViewViewModel>();

            // It has no children and sets no flags, so it is sent as a root with every boolean
            // false.
            var selectAll = new TreeViewViewModel()
            {
                Id = 1,
                Name = "Select All",
            };


            // HasChild plus IsExpanded make this category arrive with its children shown, and
            // Mystery uses the same pair. Each child copies its parent's Id from the parent
            // object, so renumbering a category moves its children with it.
            var fiction = new TreeViewViewModel()
            {
                Id = 2,
                Name = "Fiction Book Lists",
                HasChild = true,
                IsExpanded = true,
            };

            var fiction1 = new TreeViewViewModel()
            {
                Id = 3,
                ParentId = fiction.Id,
                Name = "To Kill a Mockingbird",
            };
            var fiction2 = new TreeViewViewModel()
            {
                Id = 4,
                ParentId = fiction.Id,
                Name = "Pride and Prejudice",
            };
            var fiction3 = new TreeViewViewModel()
            {
                Id = 5,
                ParentId = fiction.Id,
                Name = "Harry Potter and the Sorcerer's Stone",
            };
            var fiction4 = new TreeViewViewModel()
            {
                Id = 6,
                ParentId = fiction.Id,
                Name = "The Hobbit4",
            };

            var mystery = new TreeViewViewModel()
            {
                Id = 7,
                Name = "Mystery Book Lists",
                HasChild = true,
                IsExpanded = true,
            };
            var mystery1 = new TreeViewViewModel()
            {
                Id = 8,
                ParentId = mystery.Id,
                Name = "And Then There Were None",
            };
            var mystery2 = new TreeViewViewModel()
            {
                Id = 9,
                ParentId = mystery.Id,
                Name = "Angels & Demons",
            };
            var mystery3 = new TreeViewViewModel()
            {
                Id = 10,
                ParentId = mystery.Id,
                Name = "In Cold Blood",
            };
            var mystery4 = new TreeViewViewModel()
            {
                Id = 11,
                ParentId = mystery.Id,
                Name = "The Name of the Rose",
            };

            // Unlike Fiction and Mystery, Horror is checked but not expanded.
            var horror = new TreeViewViewModel()
            {
                Id = 12,
                Name = "Horror Novels",
                HasChild = true,
                IsChecked = true,
            };
            var horror1 = new TreeViewViewModel()
            {
                Id = 13,
                ParentId = horror.Id,
                Name = "The Shining (The Shining, #1)",
            };
            var horror2 = new TreeViewViewModel()
            {
                Id = 14,
                ParentId = horror.Id,
                Name = "The Haunting of Hill House",
            };
            var horror3 = new TreeViewViewModel()
            {
                Id = 15,
                ParentId = horror.Id,
                Name = "The Silence of the Lambs (Hannibal Lecter, #2)",
            };
            var horror4 = new TreeViewViewModel()
            {
                Id = 16,
                ParentId = horror.Id,
                Name = "The Fog",
            };

            // Novel sets only HasChild, so it arrives collapsed and unchecked.
            var novel = new TreeViewViewModel()
            {
                Id = 17,
                Name = "Novel Lists",
                HasChild = true,
            };
            var novel1 = new TreeViewViewModel()
            {
                Id = 18,
                ParentId = novel.Id,
                Name = "Shadow Hills (Shadow Hills, #1)",
            };
            var novel2 = new TreeViewViewModel()
            {
                Id = 19,
                ParentId = novel.Id,
                Name = "After Forever Ends",
            };
            var novel3 = new TreeViewViewModel()
            {
                Id = 20,
                ParentId = novel.Id,
                Name = "Angel Star",
            };
            var novel4 = new TreeViewViewModel()
            {
                Id = 21,
                ParentId = novel.Id,
                Name = "Falling From Grace",
            };

            // The roots go in first, in the order Select All, Fiction, Mystery, Horror, Novel, and
            // the children follow grouped by parent. The list is therefore not in Id order:
            // Fiction's children, Ids 3 to 6, come after Novel, Id 17.
            instances.Add(selectAll);
            instances.Add(fiction);
            instances.Add(mystery);
            instances.Add(horror);
            instances.Add(novel);
            instances.Add(fiction1);
            instances.Add(fiction2);
            instances.Add(fiction3);
            instances.Add(fiction4);
            instances.Add(mystery1);
            instances.Add(mystery2);
            instances.Add(mystery3);
            instances.Add(mystery4);
            instances.Add(horror1);
            instances.Add(horror2);
            instances.Add(horror3);
            instances.Add(horror4);
            instances.Add(novel1);
            instances.Add(novel2);
            instances.Add(novel3);
            instances.Add(novel4);

            // With the camelCase resolver set in Global.asax, each node serializes as id,
            // parentId, name, hasChild, isExpanded, isSelectable and isChecked. IsSelectable is
            // never set, so it is false on all 21 nodes.
            return instances.ToArray();
        }
    }
}
