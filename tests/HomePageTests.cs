using System.Diagnostics;
using System.Threading.Tasks;
using Xunit;

namespace TreeviewAngular.Tests
{
    [Collection("site")]
    public class HomePageTests
    {
        private const string Fiction = "<span>Fiction Book Lists</span><ul><li><input type=\"checkbox\"><span>To Kill a Mockingbird</span>";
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
            chromium.WaitForExit();
            return dom;
        }

        [Fact]
        public void IndexShowsTheBooksUnderTheirCategories()
        {
            var dom = Dom("");

            Assert.Contains(Fiction, dom);
            Assert.Contains("<input type=\"checkbox\" checked=\"checked\"><span>Horror Novels</span><ul style=\"display: none;\"><li><input type=\"checkbox\"><span>The Shining", dom);
            Assert.Contains("<span>Novel Lists</span><ul style=\"display: none;\"><li><input type=\"checkbox\"><span>Shadow Hills", dom);
        }

        [Fact]
        public async Task Page2LoadsThePartialsTree()
        {
            Assert.Matches("ng-include=\"'/Home/_PartialPage2'\"[^>]*>.*" + Fiction, Dom("Home/Page2").Replace("\n", ""));
            Assert.DoesNotContain("<html", await site.Client.GetStringAsync("Home/_PartialPage2"));
        }
    }
}
