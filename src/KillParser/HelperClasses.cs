using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Globalization;
using System.Web.Mvc;
using System.Web;

namespace KillParser
{
    public static class ekbCalendar
    {
        /// <summary>
        /// Finds the Wednesday on or after 1 January, moves forward week weeks, then steps back to
        /// the Sunday on or before that. For 2009 with week 0: the first Wednesday is 7 January, so
        /// the result is Sunday 4 January 2009.
        /// </summary>
        public static DateTime GetBeginningDate(int week, int year)
        {
            DateTime startOfFirstWeek = new DateTime(year, 1, 1);

            while (startOfFirstWeek.DayOfWeek != DayOfWeek.Wednesday)
                startOfFirstWeek = startOfFirstWeek.Add(new TimeSpan(1, 0, 0, 0));

            // Stepping from a Wednesday keeps the date inside the target week, so walking back
            // always lands on that week's Sunday.
            startOfFirstWeek = startOfFirstWeek.Add(new TimeSpan(week * 7, 0, 0, 0));

            while (startOfFirstWeek.DayOfWeek != DayOfWeek.Sunday)
                startOfFirstWeek = startOfFirstWeek.Subtract(new TimeSpan(1, 0, 0, 0));

            return startOfFirstWeek;
        }

        /// <summary>
        /// Gets week number of week
        /// NOTE: Current WeekNumber is 0-based
        /// </summary>
        private static int GetCurrentWeek()
        {
            
            // A fixed culture keeps week numbering the same whatever culture the server runs
            // under.
            CultureInfo ciCurr = new CultureInfo("en-US");
            
            int weekNum = ciCurr.Calendar.GetWeekOfYear(DateTime.Now.ToUniversalTime(),
                                                            CalendarWeekRule.FirstFourDayWeek,
                                                            DayOfWeek.Sunday);

            // GetWeekOfYear is 1-based; GetBeginningDate expects 0 for the first week.
            return weekNum - 1;
        }

        /// <summary>
        /// Gets the last beginning of the week, at 12am
        /// </summary>
        public static DateTime GetBeginningofCurrentWeek()
        {
            int currentWeek = GetCurrentWeek();
            // The result has no time part, so it is midnight on the week's Sunday.
            return GetBeginningDate(currentWeek, GetYearOfWeek(DateTime.Now.ToUniversalTime(), currentWeek));
        }

        /// <summary>
        /// The year that day's week number (0- or 1-based) counts in: the first days of January can
        /// still be in last year's final week (52 or 53).
        /// </summary>
        public static int GetYearOfWeek(DateTime day, int week)
        {
            return (day.Month == 1 && week > 50) ? day.Year - 1 : day.Year;
        }

    }

    public class TooManyConfigsException : Exception
    {
        public TooManyConfigsException() { }
    }

    public class NoConfigException : Exception
    {
        public NoConfigException() { }
    }

    public class BadPasswordException : Exception
    {
        public BadPasswordException() { }
    }

    /// <summary>
    /// Extension Methods for MVC Helpers for Building Links, HTML Images etc
    /// </summary>
    public static class MVCHelpers
    {
        /// <summary>
        /// Builds an img tag for a path relative to the application root
        /// </summary>
        /// <param name="helper"></param>
        /// <param name="name"></param>
        /// <param name="path"></param>
        /// <param name="attributes"></param>
        public static string Image(this HtmlHelper helper, string name, string path, IDictionary<string, object> attributes)
        {
            StringBuilder sb = new StringBuilder();

            // ApplicationPath is "/" at the site root and has no trailing slash under a virtual
            // directory, so one is added to keep the joined path valid.
            string appPath = HttpContext.Current.Request.ApplicationPath.ToLower();
            if (!appPath.EndsWith("/"))
                appPath += "/";

            sb.Append("<img src=\"");
            sb.Append(appPath);
            // path should not start with "/", or the result has a double slash.
            sb.Append(path);
            sb.Append("\"");
            sb.Append(" ");

            if (attributes != null)
            {
                foreach (var attribute in attributes)
                    sb.AppendFormat("{0}=\"{1}\" ", attribute.Key, attribute.Value);
            }
            sb.Append(" />");

            return sb.ToString();
        }

        public static string WebRoot(this HtmlHelper helper)
        {
            string appPath = HttpContext.Current.Request.ApplicationPath.ToLower();
            if (!appPath.EndsWith("/"))
                appPath += "/";

            return appPath;

        }
    }
}
