/*
 * Serves the MVC pages. Each action sets the page title and returns the view named after the
 * action, which MVC's default view lookup finds.
 */
using System.Web.Mvc;

namespace TreeviewAngular.Controllers
{
    public class HomeController : Controller
    {
        public ActionResult Index()
        {
            ViewBag.Title = "Home Page";

            return View();
        }

        public ActionResult _PartialPage2()
        {
            ViewBag.Title = "Home Page";

            return View();
        }

        public ActionResult Page2()
        {
            ViewBag.Title = "Home Page";

            return View();
        }
    }
}
