/*
 * Serves kill pages, kill-mail posting, comment posting and kill and loss summaries over MVC. Each
 * action creates its own KillRepository and hands the results to a view, either as the model or
 * through ViewData. A posted mail must pass the password check, then goes through KillMail.Parse
 * and SaveKill and redirects to KillDisplay2 with the new ID. A posted comment is validated, saved
 * with AddComment and answered by re-rendering KillDisplay2.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using Killboard.Models;

namespace Killboard.Controllers
{
    public class KillController : Controller
    {
        public ActionResult Index()
        {
            return View();
        }

        public ActionResult KillDisplay(int id)
        {
            KillRepository repository = new KillRepository();
            ekbKill kill = repository.GetKill(id);

            return View(kill);
        }

        /// <summary>
        /// Reuses KillDisplay's lookup; since View() with no name takes the view from the route's
        /// action, this renders the KillDisplay2 view.
        /// </summary>
        public ActionResult KillDisplay2(int id)
        {
            return KillDisplay(id);
        }

        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult PostMail(FormCollection fc)
        {
            KillMail newMail = new KillMail();
            String mailText = fc["KMText"];
            String postingPass = fc["postingPass"];
            KillRepository repository = new KillRepository();

            // On a wrong password the typed text and password go back into ViewData so the
            // re-rendered PostMail form can be refilled.
            if (!repository.CheckPassword(postingPass))
            {
                ViewData["postingPass"] = postingPass;
                ViewData["KMText"] = mailText;
                ViewData.ModelState.AddModelError("postingPass", "Invalid posting password.");
                return View();
            }

            // If parsing failed, SaveKill throws CannotSaveException, which isn't caught here.
            newMail.Parse(mailText);
            int killID = newMail.SaveKill();

            return RedirectToAction("KillDisplay2", "Kill", new { id = killID });
        }

        public ActionResult PostMail()
        {
            return View();
        }

        public ActionResult ShowKillsByType(String shipType)
        {
            KillRepository repository = new KillRepository();
            ViewData["shipType"] = shipType;
            IQueryable<ekbKill> kills = repository.GetKillsAndLossesByType(shipType);

            return View(kills);
        }

        public ActionResult CorpKillLoss(bool showKills)
        {
            KillRepository repository = new KillRepository();
            IEnumerable<KillStats> killSummary = repository.SumKillsByShip();
            ViewData["killSummary"] = killSummary;

            // The summary is set either way; the flag only picks all kills or all losses as the
            // model.
            if (showKills)
                return View(repository.GetAllKills());
            else
                return View(repository.GetAllLosses());
        }

        public ActionResult PersonalStats(int pilotID)
        {
            KillRepository repository = new KillRepository();
            IQueryable<ekbKill> kills = repository.GetKillsAndLossesForPilot(pilotID);
            // The summary is built from the same query, so it covers exactly the kills and losses
            // listed.
            IEnumerable<KillStats> killSummary = repository.SumPilotKillsByShip(kills, pilotID);
            ViewData["killSummary"] = killSummary;

            return View(kills);
        }

        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult PostComment(FormCollection fc)
        {
            KillRepository repository = new KillRepository();
            int killID = Convert.ToInt32(fc["killID"]);

            if (fc["commentText"].Trim().Length == 0)
                ModelState.AddModelError("commentText", "Comment cannot be empty.");

            if (fc["posterName"].Trim().Length == 0)
                ModelState.AddModelError("posterName", "You have to tell us who you are.");

            if (fc["postingPass"].Trim().Length == 0)
                ModelState.AddModelError("postingPass", "This killboard requires a password to post comments.");

            // All three checks run first, so each blank field gets its own error; the password
            // isn't echoed back.
            if (!ModelState.IsValid)
            {
                ViewData.Add("commentText", fc["commentText"]);
                ViewData.Add("posterName", fc["posterName"]);
            }
            else
            {
                try
                {
                    // A wrong password surfaces as BadPasswordException and is reported on the
                    // password field; any other exception becomes a page-level error with its full
                    // text.
                    repository.AddComment(killID, fc["commentText"], fc["posterName"], fc["postingPass"]);
                }
                catch (KillParser.BadPasswordException)
                {
                    ModelState.AddModelError("postingPass", "Invalid password.");
                }
                catch (Exception e)
                {
                    ModelState.AddModelError(String.Empty, String.Format("An unexpected error occurred: {0}", e.ToString()));
                }
            }

            // Every outcome re-renders KillDisplay2 with the kill loaded after any AddComment
            // call, carrying the ModelState errors.
            return View("KillDisplay2", repository.GetKill(killID));
        }
    }
}
