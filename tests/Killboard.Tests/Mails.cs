/*
 * Text fills one fixed mail layout in which only the time, victim, victim corp, ship, killer and
 * killer corp vary. Save parses that text and returns the ID that SaveKill gives back.
 */
using System;
using System.Globalization;
using Killboard.Models;

namespace Killboard.Tests
{
    /// <summary>
    /// Pasted kill mails in the game's text format, saved through the program's own KillMail.
    /// </summary>
    public static class Mails
    {
        public static string Text(DateTime time, string victim, string victimCorp, string ship, string killer, string killerCorp)
        {
            // The invariant culture keeps the dots and colons in the time whatever the machine's
            // culture, for example 2026.05.20 12:30:00.
            return time.ToString("yyyy.MM.dd HH:mm:ss", CultureInfo.InvariantCulture) + @"

Victim: " + victim + @"
Corp: " + victimCorp + @"
Alliance: Enemy Alliance
Faction: NONE
Destroyed: " + ship + @"
System: Hek
Security: 0.5
Damage Taken: 2500

Involved parties:

Name: " + killer + @" (laid the final blow)
Security: 1.5
Corp: " + killerCorp + @"
Alliance: NONE
Faction: NONE
Ship: Stabber
Weapon: 125mm Gatling AutoCannon I
Damage Done: 2000

Name: Gistii Hijacker / Archangels
Damage Done: 500

Destroyed items:

125mm Gatling AutoCannon I
EMP S, Qty: 100 (Cargo)

Dropped items:

1MN Afterburner I
Small Armor Repairer I, Qty: 2
";
        }

        public static int Save(DateTime time, string victim, string victimCorp, string ship, string killer, string killerCorp)
        {
            KillMail mail = new KillMail();
            mail.Parse(Text(time, victim, victimCorp, ship, killer, killerCorp));
            // Saving the same text twice returns the stored kill's ID, as KillMailTests expects.
            return mail.SaveKill();
        }
    }
}
