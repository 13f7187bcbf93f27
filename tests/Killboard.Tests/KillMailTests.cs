/*
 * Saves pasted mails through KillMail and reads them back with KillRepository. It checks that
 * victim, corps, alliance, ship, system, attackers and items each land where expected. It also
 * checks that saving the same mail twice gives the same kill, that unknown names become nulls
 * instead of stopping the save, and that a mail that fails to parse throws and leaves the kill
 * count unchanged.
 */
using System;
using System.Linq;
using Killboard.Models;
using KillParser;
using Xunit;

namespace Killboard.Tests
{
    public class KillMailTests
    {
        [Fact]
        public void PastedMailIsSavedAndReadBack()
        {
            int id = Mails.Save(new DateTime(2026, 5, 20, 12, 30, 0), "Paste Victim", "Paste Enemy Corp", "Rifter", "Paste Killer", "Sample Corp");

            KillRepository kr = new KillRepository();
            ekbKill kill = kr.GetKill(id);
            Assert.Equal("Paste Victim", kill.ekbPilot.PilotName.Trim());
            Assert.Equal("Paste Enemy Corp", kr.GetCorpName(kill.VictimCorpID));
            Assert.Equal("Enemy Alliance", kr.GetAllianceName(kill.VictimAllianceID).Trim());
            Assert.Equal("Rifter", kill.invType.typeName);
            Assert.Equal("Hek", kill.mapSolarSystem.solarSystemName);
            Assert.Equal(2500, kill.DamageTaken);

            ekbInvolved killer = kill.ekbInvolveds.Single(i => !i.isNPC);
            Assert.Equal("Paste Killer", killer.ekbPilot.PilotName.Trim());
            Assert.True(killer.LaidFinalBlow);
            Assert.Equal("Sample Corp", kr.GetCorpName(killer.CorpID.Value));
            Assert.Equal((short)484, killer.WeaponID);
            ekbInvolved npc = kill.ekbInvolveds.Single(i => i.isNPC);
            // The mail's NPC line has no pilot, so PilotID is null and the NPC is identified by
            // npcID.
            Assert.Null(npc.PilotID);
            Assert.Equal((short)16877, npc.npcID);
            Assert.Equal("Archangels", kr.GetNPCCorp(npc.CorpID.Value));
            Assert.False(npc.LaidFinalBlow);

            var items = kill.ekbItemDrops.ToList();
            // The four items are the mail's two destroyed lines and two dropped lines. The checks
            // below tell them apart by type ID, destroyed flag and quantity.
            Assert.Equal(4, items.Count);
            ekbItemDrop cargo = items.Single(i => i.CargoFlag);
            Assert.Equal("EMP S", cargo.invType.typeName);
            Assert.True(cargo.DestroyedFlag);
            Assert.Equal(100, cargo.itemQty);
            Assert.True(items.Single(i => i.ItemID == 484).DestroyedFlag);
            Assert.False(items.Single(i => i.ItemID == 439).DestroyedFlag);
            Assert.Equal(2, items.Single(i => i.ItemID == 523).itemQty);

            // the same mail again is the same kill
            Assert.Equal(id, Mails.Save(new DateTime(2026, 5, 20, 12, 30, 0), "Paste Victim", "Paste Enemy Corp", "Rifter", "Paste Killer", "Sample Corp"));
        }

        [Fact]
        public void MailWithUnknownNamesBigStacksAndNoClosingBlankLineIsSavedWhole()
        {
            KillMail mail = new KillMail();
            // The edits drop the blank line after the last attacker, rename the NPC corp to one
            // not in the database and raise the cargo quantity to 40000. The ship name is unknown
            // as well.
            mail.Parse(Mails.Text(new DateTime(2026, 5, 22, 12, 0, 0), "Odd Victim", "Odd Enemy Corp", "Mystery Hull", "Odd Killer", "Sample Corp")
                .Replace("Archangels\nDamage Done: 500\n\n", "Unknown Pirates\nDamage Done: 500\n")
                .Replace("Qty: 100", "Qty: 40000"));

            ekbKill kill = new KillRepository().GetKill(mail.SaveKill());
            // The unknown ship and the unknown NPC corp are stored as nulls, and the rest of the
            // mail is still saved.
            Assert.Null(kill.VictimShipID);
            Assert.Null(kill.ekbInvolveds.Single(i => i.isNPC).CorpID);
            Assert.Equal(40000, kill.ekbItemDrops.Single(i => i.CargoFlag).itemQty);
        }

        [Fact]
        public void MalformedMailIsNotSaved()
        {
            // The count is taken through a fresh data context before and after, so it reflects the
            // database rather than one context's state.
            int before = new KillsDataContext().ekbKills.Count();
            KillMail mail = new KillMail();
            mail.Parse("2026.05.20 13:00:00\n\nVictim Malformed\nCorp: Nobody\n");

            Assert.False(mail.GoodMail);
            Assert.Throws<CannotSaveException>(() => mail.SaveKill());
            Assert.Equal(before, new KillsDataContext().ekbKills.Count());
        }
    }
}
