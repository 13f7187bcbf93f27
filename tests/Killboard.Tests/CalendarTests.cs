/*
 * Checks ekbCalendar against the en-US calendar, where weeks start on Sunday and week 1 is the
 * first week with four days in the new year. It also checks that a weekly sum counts a kill late
 * on Saturday but not one at the first moment of the next week.
 */
using System;
using System.Globalization;
using System.Linq;
using Killboard.Models;
using KillParser;
using Xunit;

namespace Killboard.Tests
{
    public class CalendarTests
    {
        private static readonly Calendar calendar = new CultureInfo("en-US").Calendar;

        internal static int WeekOf(DateTime day)
        {
            return calendar.GetWeekOfYear(day, CalendarWeekRule.FirstFourDayWeek, DayOfWeek.Sunday);
        }

        [Theory]
        [InlineData(2026)] // 1 January a Thursday
        [InlineData(2009)] // a Thursday too
        [InlineData(2023)] // a Sunday
        public void BeginningDateAgreesWithWeekOfYear(int year)
        {
            for (DateTime day = new DateTime(year, 1, 1); day.Year == year; day = day.AddDays(1))
            {
                int week = WeekOf(day);
                // Early January days numbered above 50 belong to the previous year's last week, so
                // the loop skips them.
                if (day.Month == 1 && week > 50)
                    continue; // the last week of the year before
                // Passing week - 1 shows that the test expects GetBeginningDate to count weeks
                // from zero.
                DateTime start = ekbCalendar.GetBeginningDate(week - 1, year);
                Assert.Equal(DayOfWeek.Sunday, start.DayOfWeek);
                Assert.InRange(day, start, start.AddDays(6));
            }
        }

        [Fact]
        public void SaturdayKillCountsInItsWeek()
        {
            DateTime saturday = new DateTime(2025, 6, 21, 23, 0, 0);
            Mails.Save(saturday, "Saturday Prey", "Saturday Enemy Corp", "Rifter", "Saturday Ace", "Sample Corp");
            Mails.Save(saturday.AddHours(1), "Sunday Prey", "Saturday Enemy Corp", "Osprey", "Saturday Ace", "Sample Corp");

            var sums = new KillRepository().SumKillsByShip(WeekOf(saturday), 2025).ToDictionary(s => s.CatName);
            Assert.Equal(1, sums["Frigate"].Kills);
            Assert.Equal(0, sums["Cruiser"].Kills); // the next week's first moment
        }
    }
}
