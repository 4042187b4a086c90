// Stand-in for System.Web.Optimization, which NuGet does not serve here. Only the unoptimized
// mode: Render writes one tag per file on disk, in Include order.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Web.Hosting;

namespace System.Web.Optimization
{
    public class Bundle
    {
        private readonly List<string> includes = new List<string>();

        public Bundle(string virtualPath)
        {
            VirtualPath = virtualPath;
        }

        internal string VirtualPath { get; }

        public Bundle Include(params string[] virtualPaths)
        {
            includes.AddRange(virtualPaths);
            return this;
        }

        // {version} matches a dotted version number and * any run of characters in a file name.
        internal IEnumerable<string> Files(string root)
        {
            foreach (var include in includes)
            {
                var slash = include.LastIndexOf('/') + 1;
                var folder = Path.Combine(root, include.Substring(2, slash - 2));
                var name = new Regex("^" + Regex.Escape(include.Substring(slash))
                    .Replace(@"\{version}", @"\d+(\.\d+)*").Replace(@"\*", ".*") + "$");
                if (!Directory.Exists(folder))
                    continue;
                foreach (var file in Directory.GetFiles(folder).Select(Path.GetFileName)
                    .Where(f => name.IsMatch(f)).OrderBy(f => f, StringComparer.Ordinal))
                    yield return include.Substring(0, slash) + file;
            }
        }
    }

    public class ScriptBundle : Bundle
    {
        public ScriptBundle(string virtualPath) : base(virtualPath) { }
    }

    public class StyleBundle : Bundle
    {
        public StyleBundle(string virtualPath) : base(virtualPath) { }
    }

    public class BundleCollection
    {
        internal readonly Dictionary<string, Bundle> ByPath = new Dictionary<string, Bundle>();

        public void Add(Bundle bundle)
        {
            ByPath[bundle.VirtualPath] = bundle;
        }
    }

    public static class BundleTable
    {
        public static BundleCollection Bundles { get; } = new BundleCollection();

        /// <summary>
        /// Render in this stub ignores this flag and always writes one tag per matching file,
        /// whereas the real library, with optimizations on, writes one tag for the bundle's own
        /// URL.
        /// </summary>
        public static bool EnableOptimizations { get; set; }

        internal static IHtmlString Render(string tag, string[] paths)
        {
            var html = new StringBuilder();
            foreach (var path in paths)
                foreach (var file in Bundles.ByPath[path].Files(HostingEnvironment.ApplicationPhysicalPath))
                    html.AppendLine(string.Format(tag, VirtualPathUtility.ToAbsolute(file)));
            return new HtmlString(html.ToString());
        }
    }

    public static class Scripts
    {
        public static IHtmlString Render(params string[] paths)
        {
            return BundleTable.Render("<script src=\"{0}\"></script>", paths);
        }
    }

    public static class Styles
    {
        public static IHtmlString Render(params string[] paths)
        {
            return BundleTable.Render("<link href=\"{0}\" rel=\"stylesheet\"/>", paths);
        }
    }
}
