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
            int weekNumber = ci.Calendar.GetWeekOfYear(now, CalendarWeekRule.FirstFourDayWeek, DayOfWeek.Sunday);
            // The first days of January can still be in last year's final week (52 or 53).
            int year = (now.Month == 1 && weekNumber > 50) ? now.Year - 1 : now.Year;
            var k = kr.SumKillsByShip(weekNumber, year);
            ViewData["killsByShip"] = k;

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
