/*
 * Checks that the home page and Page2 draw the book treeview in a real browser. Dom runs headless
 * Chromium against the site that the shared SiteFixture started and returns the dumped DOM. Node
 * builds a regex for one drawn tree node, and the facts match those regexes against the DOM. The
 * Page2 fact also fetches the partial directly, to confirm it is served as a fragment and not as a
 * whole page.
 */
using System.Diagnostics;
using System.Threading.Tasks;
using Xunit;

namespace TreeviewAngular.Tests
{
    [Collection("site")]
    public class HomePageTests
    {
        /// <summary>
        /// Fiction is expanded and unchecked, its child list may have any style, and its first
        /// child has id 3.
        /// </summary>
        private static readonly string Fiction = Node("true", "false", "Fiction Book Lists", "[^\"]*", 3);
        private readonly SiteFixture site;

        public HomePageTests(SiteFixture site)
        {
            this.site = site;
        }

        // The page's DOM after its scripts ran, as headless Chromium dumps it.
        private static string Dom(string path)
        {
            var chromium = Process.Start(new ProcessStartInfo("chromium",
                "--headless --no-sandbox --disable-gpu --virtual-time-budget=5000 --dump-dom " + SiteFixture.Url + path)
            { UseShellExecute = false, RedirectStandardOutput = true });
            var dom = chromium.StandardOutput.ReadToEnd();
            // The output is read to the end before waiting, so Chromium cannot block on a full
            // stdout pipe while this waits for it to exit.
            chromium.WaitForExit();
            return dom;
        }

        // A node as the ej treeview draws it: expanded, checked, its name, then its children's list.
        private static string Node(string expanded, string isChecked, string name, string style, int firstChild)
        {
            // The tempered part (?:(?!<li).)* keeps the name inside the same list item, and
            // because no Singleline option is given, a dot does not cross newlines.
            return "aria-expanded=\"" + expanded + "\"><div[^>]*><div[^>]*></div><span[^>]*aria-checked=\"" + isChecked
                + "\">(?:(?!<li).)*>" + name + "</a></div><ul[^>]*style=\"" + style + "\"><li id=\"" + firstChild + "\"";
        }

        [Fact]
        public void IndexShowsTheBooksUnderTheirCategories()
        {
            var dom = Dom("");

            Assert.Matches(Fiction, dom);
            Assert.Matches(Node("false", "true", "Horror Novels", "display:none", 13), dom);
            Assert.Matches(Node("false", "false", "Novel Lists", "display:none", 18), dom);
        }

        [Fact]
        public async Task Page2LoadsThePartialsTree()
        {
            // Newlines are removed because the pattern's dots do not match them, and the partial's
            // tree sits across several lines after the ng-include element.
            Assert.Matches("ng-include=\"'/Home/_PartialPage2'\"[^>]*>.*" + Fiction, Dom("Home/Page2").Replace("\n", ""));
            Assert.DoesNotContain("<html", await site.Client.GetStringAsync("Home/_PartialPage2"));
        }
    }
}
