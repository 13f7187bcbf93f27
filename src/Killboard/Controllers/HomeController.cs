/*
 * Builds the home, about and pilot-stats pages from KillRepository queries. Index pairs this
 * week's kills summed by ship with the twenty most recent kills.
 */
using System.Web.Mvc;
using Killboard.Models;
using System.Globalization;
using System;
namespace Killboard.Controllers
{
    [HandleError]
    public class HomeController : Controller
    {
        public ActionResult Index()
        {
            KillRepository kr = new KillRepository();

            // Summing kills by ship this week

            CultureInfo ci = new CultureInfo("en-US");
            DateTime now = DateTime.Now.ToUniversalTime();
            // Weeks start on Sunday, and week 1 is the first week with four January days.
            // Early-January dates can therefore land in week 52 or 53, and GetYearOfWeek decides
            // which year that week belongs to.
            int weekNumber = ci.Calendar.GetWeekOfYear(now, CalendarWeekRule.FirstFourDayWeek, DayOfWeek.Sunday);
            ViewData["killsByShip"] = kr.SumKillsByShip(weekNumber, KillParser.ekbCalendar.GetYearOfWeek(now, weekNumber));

            // Showing recent kills as well
            var kills = kr.GetMostRecentKills(20);

            return View(kills);
        }

        public ActionResult About()
        {
            return View();
        }

        public ActionResult ShowKillsBytype(string shipType)
        {
            return View();
        }

        public ActionResult PilotStats()
        {
            KillRepository kr = new KillRepository();

            return View(kr.GetTopKillersForWeek());
        }
    }
}
