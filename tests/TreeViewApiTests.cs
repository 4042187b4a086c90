/*
 * Reads api/treeView/ through the shared fixture's client and expects one JSON array of 21 nodes
 * with camelCase property names. It checks that every node's parent appears before it, and it
 * checks the expansion, check and child flags of a few named nodes.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using Xunit;

namespace TreeviewAngular.Tests
{
    [Collection("site")]
    public class TreeViewApiTests
    {
        private readonly SiteFixture site;

        public TreeViewApiTests(SiteFixture site)
        {
            this.site = site;
        }

        [Fact]
        public async Task ServesTheTreeAsOneFlatCamelCaseList()
        {
            var nodes = JArray.Parse(await site.Client.GetStringAsync("api/treeView/"));

            Assert.Equal(21, nodes.Count);
            // Id 0 stands for the root. Each node's parentId must already be listed, so parents
            // must come before their children in the array.
            var listed = new HashSet<int> { 0 };
            foreach (var node in nodes)
            {
                Assert.Contains((int)node["parentId"], listed);
                listed.Add((int)node["id"]);
            }
            // ToDictionary throws on a repeated name, so this also requires the node names to be
            // unique.
            var byName = nodes.ToDictionary(node => (string)node["name"]);
            Assert.True((bool)byName["Fiction Book Lists"]["isExpanded"]);
            Assert.True((bool)byName["Mystery Book Lists"]["isExpanded"]);
            Assert.True((bool)byName["Horror Novels"]["isChecked"]);
            Assert.False((bool)byName["Horror Novels"]["isExpanded"]);
            Assert.True((bool)byName["Horror Novels"]["hasChild"]);
        }
    }
}
