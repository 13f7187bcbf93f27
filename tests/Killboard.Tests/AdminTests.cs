/*
 * Drives the admin pages through the running site with one shared cookie session: signing in,
 * saving the configuration, pulling the kill log and using the test pages. The tests expect the
 * posting password to be "postpass" when they start. The configuration test changes that password,
 * then saves "postpass" again, so later mail posts still pass.
 */
using System;
using System.Net;
using System.Web.Caching;
using Killboard.Models;
using Xunit;

namespace Killboard.Tests
{
    public class AdminTests
    {
        /// <summary>
        /// Form fields come as alternating names and values, as Site.Post expects. Only the posting
        /// password varies; the other values are what the sign-in test later looks for on the form,
        /// such as 12345 and blank.png.
        /// </summary>
        private static string[] Config(string postingPassword)
        {
            return new[] { "PostingPassword", postingPassword, "AdminPassword", "adminpass", "ApiRetrievalUser", "12345",
                "ApiRetrievalKey", "samplekey", "ApiCharacterNumber", "67890", "OwningCorpID", "1", "bannerPath", "~Content/Banners/blank.png" };
        }

        private static Site.Page SaveConfig(string postingPassword)
        {
            return Site.Post("/Admin/EditConfig", Config(postingPassword));
        }

        [Fact]
        public void SignInTakesOnlyTheAdminPassword()
        {
            // A stranger's request carries none of the shared session's cookies, so both admin
            // pages redirect it, and Path shows the page it ended on.
            Assert.EndsWith("/Admin/SignIn", Site.GetAsStranger("/Admin/EditConfig").Path);
            Assert.EndsWith("/Admin/SignIn", Site.GetAsStranger("/Admin").Path);
            // A full config form posted without a session is also sent to sign-in, and nothing is
            // saved.
            Site.Page refused = Site.PostAsStranger("/Admin/EditConfig", Config("postpass"));
            Assert.EndsWith("/Admin/SignIn", refused.Path);
            Assert.DoesNotContain("Data Saved.", refused.Html);

            Assert.Contains("Invalid password.", Site.Post("/Admin/SignIn", "adminPassword", "wrong").Html);
            // The sign-in goes through the shared client, so its session cookie stays for later
            // Site.Get and Site.Post calls.
            Site.Page page = Site.Post("/Admin/SignIn", "adminPassword", "adminpass");
            Assert.EndsWith("/Admin/EditConfig", page.Path);
            Assert.Contains("value=\"12345\"", page.Html);
            Assert.Contains("blank.png", page.Html);
        }

        [Fact]
        public void EditConfigSavesTheNewActiveConfiguration()
        {
            // The test signs in itself rather than relying on another test having run first.
            Site.Post("/Admin/SignIn", "adminPassword", "adminpass");
            Site.Page page = SaveConfig("freshpass");
            Assert.Contains("Data Saved.", page.Html);
            Assert.Contains("<img src=\"/Content/Banners/blank.png\"", page.Html);
            // the home page reads the one active configuration: with two it fails
            Assert.Equal(HttpStatusCode.OK, Site.Get("/").Status);

            string mail = Mails.Text(new DateTime(2026, 2, 2, 2, 2, 2), "Config Victim", "Config Corp", "Rifter", "Config Killer", "Sample Corp");
            // Once "freshpass" is saved, the old password no longer lets a mail through and the
            // new one does.
            Assert.Contains("Invalid posting password.", Site.Post("/Kill/PostMail", "KMText", mail, "postingPass", "postpass").Html);
            Assert.Matches(@"/Kill/KillDisplay2/\d+$", Site.Post("/Kill/PostMail", "KMText", mail, "postingPass", "freshpass").Path);

            // Saving "postpass" again puts back the password that the other tests post with.
            Assert.Contains("Data Saved.", SaveConfig("postpass").Html);
        }

        [Fact]
        public void GetXmlAddsTheKillLogOnce()
        {
            // The count of 3 and the time shown come from the kill log the API answers with, not
            // from this test.
            Site.Page page = Site.Get("/Admin/GetXml");
            Assert.Contains("Added (3)", page.Html);
            Assert.Contains("2026-11-09 21:10:00", page.Html);
            // A second pull finds all three kills already stored, so each one is skipped and none
            // is added.
            page = Site.Get("/Admin/GetXml");
            Assert.Contains("Added (0)", page.Html);
            Assert.Contains("Skipped (3)", page.Html);
        }

        [Fact]
        public void ScheduledTaskFetchesTheKillLog()
        {
            // The test calls the cache-removal callback directly, as if the entry with that key
            // had expired. Afterwards the log's kill must be findable by its time.
            new MvcApplication().CacheItemRemoved("GetKillsfromWeb", 60, CacheItemRemovedReason.Expired);
            ekbKill kill = new KillRepository().GetKillByDate(new DateTime(2026, 11, 9, 21, 10, 0));
            Assert.Equal("Log Loser", kill.ekbPilot.PilotName.Trim());
        }

        [Fact]
        public void TestPagesSaveAndParse()
        {
            Assert.Contains("/Test/Submit", Site.Get("/Test").Html);
            Assert.Contains("/Test/SubmitXml", Site.Get("/Test/XMLTest").Html);
            Assert.Equal(HttpStatusCode.OK, Site.Get("/Test/PositionTest").Status);

            string mail = Mails.Text(new DateTime(2026, 1, 7, 7, 7, 7), "Pasted Victim", "Pasted Corp", "Merlin", "Pasted Killer", "Sample Corp");
            Site.Page page = Site.Post("/Test/Submit", "KMText", mail, "postingPass", "wrong");
            Assert.EndsWith("/Test/Submit", page.Path);
            Assert.Contains("Invalid posting password.", page.Html);
            page = Site.Post("/Test/Submit", "KMText", mail, "postingPass", "postpass");
            Assert.Matches(@"/Kill/KillDisplay2/\d+$", page.Path);
            Assert.Contains("Pasted Victim", page.Html);

            // There are two rows, and the second has an empty victim name. So one row is added,
            // and the other is reported by its time with a blank-name error.
            string xml = KillMailXmlParserTests.Log(KillMailXmlParserTests.Row("2026-01-08 08:08:08", "Pasted Xml Victim")
                + KillMailXmlParserTests.Row("2026-01-08 09:09:09", ""));
            Assert.Contains("Invalid posting password.", Site.Post("/Test/SubmitXml", "KMXml", xml, "postingPass", "wrong").Html);
            page = Site.Post("/Test/SubmitXml", "KMXml", xml, "postingPass", "postpass");
            Assert.Contains("Added (1)", page.Html);
            Assert.Contains("2026-01-08 09:09:09: Kill 2026-01-08 09:09:09 had a blank pilot name.", page.Html);
        }
    }
}
