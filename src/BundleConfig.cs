/*
 * Registers the script and style bundles the views pull in, and turns off bundling and
 * minification so that each file is served separately. Within a bundle, files are emitted in the
 * order they are included, which matters wherever later files build on earlier ones.
 */
using System.Web;
using System.Web.Optimization;

namespace TreeviewAngular
{
    public class BundleConfig
    {
        // For more information on bundling, visit http://go.microsoft.com/fwlink/?LinkId=301862
        public static void RegisterBundles(BundleCollection bundles)
        {

            // {version} matches the version number in the jQuery file name, so upgrading the
            // package needs no change here.
            bundles.Add(new ScriptBundle("~/bundles/jquery").Include(
                        "~/Scripts/jquery-{version}.js"));

            bundles.Add(new ScriptBundle("~/bundles/jqueryval").Include(
                        "~/Scripts/jquery.validate*"));

            // Use the development version of Modernizr to develop with and learn from. Then, when you're
            // ready for production, use the build tool at http://modernizr.com to pick only the tests you need.
            bundles.Add(new ScriptBundle("~/bundles/modernizr").Include(
                        "~/Scripts/modernizr-*"));

            bundles.Add(new ScriptBundle("~/bundles/bootstrap").Include(
                      "~/Scripts/bootstrap.js",
                      "~/Scripts/respond.js"));
            
            // portal.css is included after Bootstrap, so at equal specificity the site's rules
            // come later and override Bootstrap's.
            bundles.Add(new StyleBundle("~/Content/css").Include(
                      "~/Content/font-awesome-4.3.0/css/font-awesome.css")
                      .Include("~/Content/bootstrap/bootstrap.css")
                      .Include("~/Content/portal.css"));

            // angular.js comes first because the UI Bootstrap templates and the mocks register
            // themselves on the angular object it defines.
            bundles.Add(new ScriptBundle("~/bundles/angular").Include(
                      "~/Scripts/angular.js", "~/Scripts/angular-ui/ui-bootstrap-tpls.js", "~/Scripts/angular-mocks.js"));

            // These are jQuery plugins and Syncfusion ej widgets, so ~/bundles/jquery must be
            // rendered before this bundle. Globalize, its culture files and jsrender come ahead of
            // the ej scripts, and the Angular binding comes last.
            bundles.Add(new ScriptBundle("~/bundles/syncfusion").Include(
                                      "~/Scripts/jquery.easing.1.3.js",
                                      "~/Scripts/jquery.globalize.min.js",
                                      "~/Scripts/globalize/cultures/globalize.js",
                                      "~/Scripts/globalize/cultures/globalize.culture.de-DE.js",
                                      "~/Scripts/globalize/cultures/globalize.culture.en-GB.js",
                                      "~/Scripts/globalize/cultures/globalize.culture.en-US.js",
                                      "~/Scripts/globalize/cultures/globalize.culture.es-ES.js",
                                      "~/Scripts/globalize/cultures/globalize.culture.fr-FR.js",
                                      "~/Scripts/globalize/cultures/globalize.culture.ja-JP.js",
                                      "~/Scripts/jsrender.js",
                                      "~/Scripts/ej/ej.web.all.min.js",
                                      "~/Scripts/ej/ej.unobtrusive.min.js",
                                      "~/Scripts/ej/ej.widget.angular.min.js"
                                      ));

            // The order here is the load order, so module.js runs before service.js and
            // controller.js.
            bundles.Add(new ScriptBundle("~/bundles/angularscripts").Include(
                                      "~/AngularScripts/module.js",
                                      "~/AngularScripts/service.js",
                                      "~/AngularScripts/controller.js"
                                      ));

            // Setting this to false overrides the compilation debug setting, so every file renders
            // as its own unminified tag even in release builds.
            BundleTable.EnableOptimizations = false;
        }
    }
}
