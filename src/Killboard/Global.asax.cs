using System;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using System.Diagnostics;
using Killboard.Models;
using System.Web.Caching;

namespace Killboard
{
    public class MvcApplication : System.Web.HttpApplication
    {
        public static CacheItemRemovedCallback onCacheRemove = null; 

        public static void RegisterRoutes(RouteCollection routes)
        {
            routes.IgnoreRoute("{resource}.axd/{*pathInfo}");

            routes.MapRoute(
                "Default", // Route name
                "{controller}/{action}/{id}", // URL with parameters
                new { controller = "Home", action = "Index", id = "" } // Parameter defaults
            );
            routes.MapRoute(
                "Root",
                "",
                new {controller = "Home", action="Index", id=""}
                );
        }

        protected void Application_Start()
        {
            RegisterRoutes(RouteTable.Routes);
            AddTask("GetKillsfromWeb", 60);
        }

        private void AddTask(String taskName, int Hours)
        {
            MvcApplication.onCacheRemove = new CacheItemRemovedCallback(this.CacheItemRemoved);
            HttpRuntime.Cache.Insert(taskName, Hours, null,
                DateTime.Now.AddHours(Hours), Cache.NoSlidingExpiration, 
                CacheItemPriority.NotRemovable, onCacheRemove);
        }

        public void CacheItemRemoved(String k, Object v, CacheItemRemovedReason r)
        {
            Debug.WriteLine(DateTime.Now.ToLongTimeString());
                AddTask(k, Convert.ToInt32(v) );
            new KillMailXmlParser().ParseXML(EveAPI.GetKillsXml());
        }
    }
}
