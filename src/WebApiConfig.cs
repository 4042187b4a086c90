/*
 * Enables attribute routes such as api/treeView, then adds the api/{controller}/{id} convention
 * route for controllers that have no route attributes.
 */
using System.Web.Http;

namespace TreeviewAngular
{
    public static class WebApiConfig
    {
        public static void Register(HttpConfiguration config)
        {
            config.MapHttpAttributeRoutes();


            config.Routes.MapHttpRoute(
                name: "DefaultApi",
                routeTemplate: "api/{controller}/{id}",
                defaults: new { id = RouteParameter.Optional }
            );
        }
    }
}
