/*
 * Saves mails at chosen times and checks KillRepository's weekly top lists and per-ship sums.
 * These count a kill when Sample Corp is the killer's corp and a loss when it is the victim's.
 * Parallel runs are turned off for the whole assembly, so tests that share one database and one
 * site session run one at a time.
 */
using System;
using System.Linq;
using Killboard.Models;
using KillParser;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Killboard.Tests
{
    public class KillRepositoryTests
    {
        [Fact]
        public void TopKillersAndLosersOfThisWeek()
        {
            // One hour into the current week keeps the first three mails inside it. The fourth,
            // seven days earlier, falls in the previous week and must not raise Weekly Ace's count
            // above 2.
            DateTime t = ekbCalendar.GetBeginningofCurrentWeek().AddHours(1);
            Mails.Save(t, "Weekly Prey One", "Weekly Enemy Corp", "Rifter", "Weekly Ace", "Sample Corp");
            Mails.Save(t.AddMinutes(1), "Weekly Prey Two", "Weekly Enemy Corp", "Osprey", "Weekly Ace", "Sample Corp");
            Mails.Save(t.AddMinutes(2), "Weekly Loser", "Sample Corp", "Merlin", "Weekly Hunter", "Weekly Enemy Corp");
            Mails.Save(t.AddDays(-7), "Weekly Old Prey", "Weekly Enemy Corp", "Rifter", "Weekly Ace", "Sample Corp");

            KillRepository kr = new KillRepository();
            var killers = kr.GetTopKillersForWeek().ToList();
            Assert.Equal(2, killers.Single(w => w.PilotName.Trim() == "Weekly Ace").KillLossTotal);
            // Weekly Hunter killed a Sample Corp pilot, so it is not a top killer. Weekly Prey One
            // died to Sample Corp, so it is not a top loser.
            Assert.DoesNotContain(killers, w => w.PilotName.Trim() == "Weekly Hunter");

            var losers = kr.GetTopLosersForWeek().ToList();
            Assert.Equal(1, losers.Single(w => w.PilotName.Trim() == "Weekly Loser").KillLossTotal);
            Assert.DoesNotContain(losers, w => w.PilotName.Trim() == "Weekly Prey One");
        }

        [Fact]
        public void SumPilotKillsByShipCountsTheGivenKills()
        {
            int first = Mails.Save(new DateTime(2025, 7, 1, 12, 0, 0), "Pilot Sum Prey One", "Pilot Sum Enemy Corp", "Rifter", "Pilot Sum Ace", "Sample Corp");
            Mails.Save(new DateTime(2025, 7, 2, 12, 0, 0), "Pilot Sum Prey Two", "Pilot Sum Enemy Corp", "Rifter", "Pilot Sum Ace", "Sample Corp");

            KillRepository kr = new KillRepository();
            int pilotID = kr.FindPilot("Pilot Sum Ace").Value;
            IQueryable<ekbKill> kills = kr.GetKillsAndLossesForPilot(pilotID);
            Assert.Equal(2, kr.SumPilotKillsByShip(kills, pilotID).Single(s => s.CatName == "Frigate").Kills);
            // Narrowing the query to the first kill drops the count from 2 to 1, which shows that
            // the sum works over the query it is given.
            Assert.Equal(1, kr.SumPilotKillsByShip(kills.Where(k => k.__ID == first), pilotID).Single(s => s.CatName == "Frigate").Kills);
        }

        [Fact]
        public void SumKillsByShipTellsKillsFromLosses()
        {
            DateTime wednesday = new DateTime(2025, 6, 11, 12, 0, 0);
            Mails.Save(wednesday, "Sum Prey", "Sum Enemy Corp", "Rifter", "Sum Ace", "Sample Corp");
            Mails.Save(wednesday.AddHours(1), "Sum Loser", "Sample Corp", "Osprey", "Sum Hunter", "Sum Enemy Corp");

            // Both mails fall in the week of that Wednesday: the Rifter kill counts as a Frigate
            // kill and the Osprey loss as a Cruiser loss.
            var sums = new KillRepository().SumKillsByShip(CalendarTests.WeekOf(wednesday), 2025).ToDictionary(s => s.CatName);
            Assert.Equal(1, sums["Frigate"].Kills);
            Assert.Equal(0, sums["Frigate"].Losses);
            Assert.Equal(0, sums["Cruiser"].Kills);
            Assert.Equal(1, sums["Cruiser"].Losses);
        }
    }
}
