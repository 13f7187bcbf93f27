/*
 * Hands a request for the default page to the MVC pipeline. The path is rewritten to the
 * application root, MvcHttpHandler processes the request, and the original path is put back
 * afterwards.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Killboard.Controllers;
using System.Web.Mvc;


namespace Killboard
{
    public class _Default : System.Web.UI.Page
    {
        public void Page_Load(object sender, EventArgs e)
        {
            // The path is saved before rewriting so that it can be restored once MVC has finished.
            var requestPath = Request.Path;
 
            // Routing now sees the application root rather than the page's path. Passing false
            // leaves the client file path unchanged.
            HttpContext.Current.RewritePath(Request.ApplicationPath, false);
            IHttpHandler httpHandler = new MvcHttpHandler();
            httpHandler.ProcessRequest(HttpContext.Current);
 
            // Puts the original path back so that later stages of the request see it unchanged.
            HttpContext.Current.RewritePath(requestPath, false);
        }

    }
}
