/*
 * Builds API kill log XML by hand and feeds it to KillMailXmlParser. It checks which kill times
 * are added, skipped or put in error, and what is stored. Row and Log are shared with AdminTests,
 * which posts the same XML through the site.
 */
using System;
using System.Linq;
using Killboard.Models;
using Xunit;

namespace Killboard.Tests
{
    public class KillMailXmlParserTests
    {
        internal static string Row(string time, string victim)
        {
            // Every row has the same killID and attackers, so only the kill time and the victim
            // name tell rows apart. Item 185 carries flag 5, and the test below expects it to be
            // stored as cargo.
            return @"<row killID=""7001"" solarSystemID=""30002510"" killTime=""" + time + @""" moonID=""0"">
  <victim characterID=""9001"" characterName=""" + victim + @""" corporationID=""98001"" corporationName=""Xml Enemy Corp"" allianceID=""0"" allianceName="""" damageTaken=""1500"" shipTypeID=""603"" />
  <rowset name=""attackers"">
    <row characterID=""9002"" characterName=""Xml Killer"" corporationID=""98002"" corporationName=""Sample Corp"" allianceID=""0"" allianceName="""" securityStatus=""2.1"" damageDone=""1200"" finalBlow=""1"" weaponTypeID=""484"" shipTypeID=""622"" />
    <row characterID=""0"" characterName="""" corporationID=""1000124"" corporationName=""Archangels"" allianceID=""0"" allianceName="""" securityStatus=""0"" damageDone=""300"" finalBlow=""0"" weaponTypeID=""16877"" shipTypeID=""16877"" />
  </rowset>
  <rowset name=""items"">
    <row typeID=""484"" flag=""0"" qtyDropped=""1"" qtyDestroyed=""0"" />
    <row typeID=""185"" flag=""5"" qtyDropped=""0"" qtyDestroyed=""50"" />
  </rowset>
</row>";
        }

        internal static string Log(string rows)
        {
            return @"<?xml version=""1.0"" encoding=""UTF-8""?><eveapi version=""2""><result><rowset name=""kills"">" + rows + "</rowset></result></eveapi>";
        }

        [Fact]
        public void KillLogIsAddedThenSkipped()
        {
            string xml = Log(Row("2026-05-21 10:00:00", "Xml Victim") + Row("2026-05-21 11:00:00", "Xml Other Victim")
                + Row("2026-05-21 12:00:00", ""));
            DateTime first = new DateTime(2026, 5, 21, 10, 0, 0);

            KMParseResults results = new KillMailXmlParser().ParseXML(xml);
            // The results list kill times, not IDs. The row with an empty victim name goes into
            // KMsInError, and its error is keyed by that time.
            Assert.Equal(new[] { first, first.AddHours(1) }, results.KMsAdded);
            Assert.Equal(new[] { first.AddHours(2) }, results.KMsInError);
            Assert.Contains("blank pilot name", results.errors[first.AddHours(2)].Message);

            ekbKill kill = new KillRepository().GetKillByDate(first);
            Assert.Equal("Xml Victim", kill.ekbPilot.PilotName.Trim());
            Assert.Equal(1500, kill.DamageTaken);
            Assert.Equal(2, kill.ekbInvolveds.Count);
            Assert.True(kill.ekbItemDrops.Single(i => i.ItemID == 185).CargoFlag);

            // Parsing the same XML again adds nothing and skips the two stored kills. The
            // blank-name row is not among the skipped.
            results = new KillMailXmlParser().ParseXML(xml);
            Assert.Empty(results.KMsAdded);
            Assert.Equal(new[] { first, first.AddHours(1) }, results.KMsSkipped);
        }
    }
}
