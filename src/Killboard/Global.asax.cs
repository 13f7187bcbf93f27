/*
 * Registers routes at start-up and runs a recurring kill fetch, using a cache entry as its timer.
 * AddTask inserts an entry that expires after the given hours. When it is removed,
 * CacheItemRemoved re-inserts it with the same interval, then fetches and parses the kill log XML.
 */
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
        /// <summary>
        /// Holds the removal callback passed to each Cache.Insert.
        /// </summary>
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

        private void AddTask(String taskName, int hours)
        {
            MvcApplication.onCacheRemove = new CacheItemRemovedCallback(this.CacheItemRemoved);
            // NotRemovable keeps memory pressure from evicting the entry early; the hours are
            // stored as its value so the callback can reschedule with the same interval, here 60.
            HttpRuntime.Cache.Insert(taskName, hours, null,
                DateTime.Now.AddHours(hours), Cache.NoSlidingExpiration, 
                CacheItemPriority.NotRemovable, onCacheRemove);
        }

        public void CacheItemRemoved(String taskName, Object hours, CacheItemRemovedReason reason)
        {
            Debug.WriteLine(DateTime.Now.ToLongTimeString());
            AddTask(taskName, Convert.ToInt32(hours));
            new KillMailXmlParser().ParseXML(EveAPI.GetKillsXml());
        }
    }
}
