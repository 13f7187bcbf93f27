/*
 * Guards the configuration editor with an admin password held in session state. SignIn checks the
 * posted password against KillRepository and stores it. Every later Index or EditConfig request
 * re-checks the stored value before it shows or saves the active configuration. GetXml pulls kill
 * data from EveAPI, runs it through KillMailXmlParser and renders the added, skipped and error
 * lists.
 */
using System.Web.Mvc;
using System.Web.Security;
using System.Security;
using System;

using Killboard.Models;


namespace Killboard.Controllers
{
    public class AdminController : Controller
    {
        private const String STR_AdminPassword = "adminPassword";

        public ActionResult Index()
        {
            String adminPassword = "";
            if (Session[STR_AdminPassword] != null)
            {
                adminPassword = (String)Session[STR_AdminPassword];
            }
            KillRepository kr = new KillRepository();
            if (!kr.CheckAdminPassword(adminPassword))
            {
                return this.RedirectToAction("SignIn");
            }
            else
            {
                var config = kr.GetConfiguration();
                return View("EditConfig", config);
            }
        }

        public ActionResult EditConfig()
        {
            return Index();
        }

        public ActionResult SignIn()
        {
            return View();
        }

        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult SignIn(FormCollection fc)
        {
            KillRepository kr = new KillRepository();
            if (kr.CheckAdminPassword(fc[STR_AdminPassword]))
            {
                // The posted password itself is what later requests re-check, so it must stay
                // valid for the session to keep access.
                Session.Add(STR_AdminPassword, fc[STR_AdminPassword]);
                return RedirectToAction("EditConfig");
            }
            else
            {
                ViewData.ModelState.AddModelError(STR_AdminPassword, "Invalid password.");
                return View();
            }
        }

        [AcceptVerbs(HttpVerbs.Post)]

        public ActionResult EditConfig(ekbConfig config)
        {
            KillRepository kr = new KillRepository();
            if (!kr.CheckAdminPassword((String)Session[STR_AdminPassword]))
            {
                return RedirectToAction("SignIn");
            }
            // The submitted config is marked active, and DeactivateConfigs runs before
            // SaveNewConfig so it acts on the configs stored before this one.
            config.configActive = true;
            kr.DeactivateConfigs();
            kr.SaveNewConfig(config);
            ViewData["message"] = "Data Saved.";
            return View(config);

        }

        public ActionResult GetXml()
        {
            String xml = EveAPI.GetKillsXml();
            KillMailXmlParser kmp = new KillMailXmlParser();
            KMParseResults kmpr = kmp.ParseXML(xml);
            return View("parseresults", kmpr);
        }
    }
}
