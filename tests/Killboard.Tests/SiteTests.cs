/*
 * Tests drive the killboard web app through Site.Get and Site.Post and assert on the status, the
 * final path and the returned HTML. The Shows helper does the common check and hands back the HTML
 * for extra regex assertions. Kill mails are built with Mails.Text and posted with the password
 * "postpass". Site.WebKill supplies the kill id used in the kill links and display URLs.
 */
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace Killboard.Tests
{
    public class SiteTests
    {
        /// <summary>
        /// Fails unless the status is 200 OK and every given text occurs in the HTML. With no
        /// texts, only the status is checked, as the personal-stats test does.
        /// </summary>
        private static string Shows(string path, params string[] texts)
        {
            Site.Page page = Site.Get(path);
            Assert.Equal(HttpStatusCode.OK, page.Status);
            foreach (string text in texts)
                Assert.Contains(text, page.Html);
            return page.Html;
        }

        [Fact]
        public void HomePageShowsThisWeekAndRecentKills()
        {
            int id = Site.WebKill;
            // All three routes must render the same home content.
            foreach (string path in new[] { "/", "/Default.aspx", "/Home/Index" })
            {
                string html = Shows(path, "Web Victim", "/Kill/KillDisplay2/" + id, "/Kill/ShowKillsByType?shipType=Frigate");
                // The cell after the Frigate link must start with a digit from 1 to 9, so a zero
                // count fails the test.
                Assert.Matches(@"Frigate</a></td>\s*<td>[1-9]", html);
            }
        }

        [Fact]
        public void AboutPage()
        {
            Shows("/Home/About", "About");
        }

        [Fact]
        public void PilotStatsShowTopKillersAndLosers()
        {
            int id = Site.WebKill;
            Shows("/Home/PilotStats", "Top killers this week", "Web Killer", "Top losers this week");
        }

        [Fact]
        public void ShowKillsBytypeNamesTheClass()
        {
            Shows("/Home/ShowKillsBytype?shipType=Cruiser", "Kills by type: Cruiser", "/Kill/ShowKillsByType?shipType=Cruiser");
        }

        [Fact]
        public void KillIndexLinksTheKillPages()
        {
            Shows("/Kill", "/Kill/CorpKillLoss?showKills=True", "/Kill/ShowKillsByType?shipType=Cruiser", "/Kill/PostMail");
        }

        [Fact]
        public void PostMailWithTheRightPasswordShowsTheKill()
        {
            // Fields are alternating name and value pairs: the mail text goes in KMText and the
            // password in postingPass.
            Site.Page page = Site.Post("/Kill/PostMail", "KMText", Mails.Text(new System.DateTime(2026, 3, 3, 3, 3, 3), "Posted Victim", "Posted Corp", "Osprey", "Posted Killer", "Sample Corp"),
                "postingPass", "postpass");
            // page.Path is the final location, so a correct password must land on a KillDisplay2
            // URL with a numeric id.
            Assert.Matches(@"^/Kill/KillDisplay2/\d+$", page.Path);
            Assert.Contains("Posted Victim", page.Html);

            // A wrong password must redisplay the form with the typed mail text and password still
            // filled in.
            page = Site.Post("/Kill/PostMail", "KMText", "some mail text", "postingPass", "wrong");
            Assert.Contains("Invalid posting password.", page.Html);
            Assert.Contains("some mail text", page.Html);
            Assert.Contains("value=\"wrong\"", page.Html);
        }

        [Fact]
        public void KillDisplaysShowTheKill()
        {
            foreach (string action in new[] { "KillDisplay", "KillDisplay2" })
                Shows("/Kill/" + action + "/" + Site.WebKill, "Web Victim", "Web Enemy Corp", "Enemy Alliance", "Rifter", "Hek", "2500",
                    "Web Killer", "Final blow", "Gistii Hijacker", "Archangels", "EMP S (Cargo)", "Items dropped", "1MN Afterburner I");
            // Slot names and meta levels are asserted for KillDisplay2 only.
            Shows("/Kill/KillDisplay2/" + Site.WebKill, "hiPower", "125mm Gatling AutoCannon I</td><td>meta 0", "loPower", "Small Armor Repairer I");
        }

        [Fact]
        public void PostCommentRefusesEmptyFieldsAndWrongPasswords()
        {
            string kill = Site.WebKill.ToString();
            // A comment of a lone space counts as empty, and the poster name is kept in the form.
            Site.Page page = Site.Post("/Kill/PostComment", "killID", kill, "commentText", " ", "posterName", "Commenter", "postingPass", "postpass");
            Assert.Contains("Comment cannot be empty.", page.Html);
            Assert.Contains("value=\"Commenter\"", page.Html);
            page = Site.Post("/Kill/PostComment", "killID", kill, "commentText", "Hello", "posterName", "", "postingPass", "postpass");
            Assert.Contains("You have to tell us who you are.", page.Html);
            page = Site.Post("/Kill/PostComment", "killID", kill, "commentText", "Hello", "posterName", "Commenter", "postingPass", "bad");
            Assert.Contains("Invalid password.", page.Html);
            // A refused comment must not be echoed back in the page.
            Assert.DoesNotContain("Hello", page.Html);

            page = Site.Post("/Kill/PostComment", "killID", kill, "commentText", "Good fight", "posterName", "Commenter", "postingPass", "postpass");
            Assert.Contains("Good fight", page.Html);
            // An accepted comment must then be listed on the kill's own page.
            Shows("/Kill/KillDisplay2/" + kill, "Commenter", "Good fight");
        }

        [Fact]
        public void ShowKillsByTypeListsTheClassKills()
        {
            int id = Site.WebKill;
            string html = Shows("/Kill/ShowKillsByType?shipType=Frigate", "Kills and losses: Frigate", "Web Victim");
            Assert.DoesNotContain("Posted Victim", html);
        }

        [Fact]
        public void CorpKillLossTellsKillsFromLosses()
        {
            // The victim's corp is "Sample Corp", the same corp as the killer in the other posted
            // mail, so "Corp Loser" is expected under losses and not under kills.
            Site.Post("/Kill/PostMail", "KMText", Mails.Text(new System.DateTime(2026, 4, 4, 4, 4, 4), "Corp Loser", "Sample Corp", "Merlin", "Corp Hunter", "Hunter Corp"),
                "postingPass", "postpass");
            int id = Site.WebKill;
            string kills = Shows("/Kill/CorpKillLoss?showKills=True", "<h2>Corp kills</h2>", "Web Victim");
            Assert.DoesNotContain("Corp Loser", kills);
            string losses = Shows("/Kill/CorpKillLoss?showKills=False", "<h2>Corp losses</h2>", "Corp Loser");
            Assert.DoesNotContain("Web Victim", losses);
            // In the losses table, the first number after the Frigate link may be anything, but
            // the next one must be nonzero.
            Assert.Matches(@"Frigate</a></td>\s*<td>\d+</td>\s*<td>[1-9]", losses);
        }

        [Fact]
        public void PersonalStatsShowThePilotsKills()
        {
            string html = Shows("/Kill/KillDisplay2/" + Site.WebKill);
            // The pilot id is taken from the Web Killer link on the kill page. If there is no
            // match, Groups[1] is empty and the stats request is sent with an empty id.
            string pilotID = Regex.Match(html, @"PersonalStats\?pilotID=(\d+)"">Web Killer").Groups[1].Value;
            Shows("/Kill/PersonalStats?pilotID=" + pilotID, "Web Victim", "Frigate");
        }
    }
}
