/*
 * Offers test pages for entering a kill mail as text or as XML. Both posts first call
 * CheckPostingPassword. Text goes through KillMail.Parse and SaveKill and then redirects to the
 * kill page. XML goes to KillMailXmlParser, and its results are shown in the parseresults view.
 */
using System;
using System.Web;
using System.Web.Mvc;


namespace Killboard.Controllers
{
    public class TestController : Controller
    {
        // GET: /Test/

        public ActionResult Index()
        {
            return View("KMEnter");                      
        }

        public ActionResult PositionTest()
        {
            return View();
        }

        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult Submit(FormCollection fc)
        {
            Models.KillMail newMail = new Models.KillMail();
            String mailText = fc["KMText"];

            // A wrong password re-renders the entry form with the error CheckPostingPassword
            // added.
            if (!CheckPostingPassword(fc))
                return View("KMEnter");

            newMail.Parse(mailText);

            int killID = newMail.SaveKill();

            return RedirectToAction("KillDisplay2", "Kill", new { id=killID });
        }

        [AcceptVerbs(HttpVerbs.Post)]
        [ValidateInput(false)]
        public ActionResult SubmitXml(FormCollection fc)
        {
            String mailText = fc["KMXml"];
            if (!CheckPostingPassword(fc))
                return View("XMLTest");
            Models.KillMailXmlParser parser = new Models.KillMailXmlParser();
            Models.KMParseResults parseresults = parser.ParseXML(mailText);

            return View("parseresults", parseresults);
        }

        public ActionResult XMLTest()
        {
            return View("XMLTest");
        }

        /// <summary>
        /// Checks the posting password sent with the form, and marks the form when it is wrong.
        /// </summary>
        private bool CheckPostingPassword(FormCollection fc)
        {
            if (new Models.KillRepository().CheckPassword(fc["postingPass"]))
                return true;
            ViewData.ModelState.AddModelError("postingPass", "Invalid posting password.");
            return false;
        }

    }
}
