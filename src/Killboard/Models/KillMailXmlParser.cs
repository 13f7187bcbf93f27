/*
 * Turns EVE API kill XML into stored kill records. The string and XmlDocument overloads both end
 * in the XDocument overload. That overload walks each row of the kills rowset and builds an
 * ekbKill with its victim, attackers and item drops, resolving names to IDs through
 * KillRepository. It stores the kill unless one with the same time already exists. Per-kill
 * outcomes are collected in KMParseResults by kill time, so a bad kill is recorded and the
 * remaining rows still run.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;

namespace Killboard.Models
{
    public class KillMailXmlParser
    {
        public KillMailXmlParser()
        {

        }

        public KMParseResults ParseXML(string xml)
        {
            StringReader xmlText = new StringReader(xml);
            XDocument doc;

            // DTD content is ignored and no resolver is set, so the loader fetches no external
            // entities or documents while reading.
            XmlReaderSettings settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null };
            using (XmlReader reader = XmlReader.Create(xmlText, settings))
            {
                doc = XDocument.Load(reader);
            }
            return ParseXML(doc);
        }

        /// <summary>
        /// Serialises the document back to a string and reparses it, so this overload gets the same
        /// reader settings as the string one.
        /// </summary>
        public KMParseResults ParseXML(XmlDocument xml)
        {
            return ParseXML(xml.InnerXml);
        }

        public KMParseResults ParseXML(XDocument doc)
        {
            KillRepository db = new KillRepository();
            KMParseResults results = new KMParseResults();

            // Only row elements whose parent rowset is named kills, under eveapi/result, qualify.
            // The nested attackers and items rowsets sit inside each kill row and are not matched
            // here.
            var kills = doc.Elements("eveapi").Elements("result").Elements("rowset").Elements("row").Where(c => (string)c.Parent.Attribute("name") == "kills");
            foreach (var kill in kills)
            {
                String killTime = (string)kill.Attribute("killTime");
                // The time must match this exact pattern or ParseExact throws. That happens
                // outside the try, so a bad time ends the whole parse instead of landing in the
                // error list.
                DateTime kKillTime = DateTime.ParseExact(killTime, "yyyy-MM-dd HH:mm:ss", null);

                //Check and see if we have this drop. There is no unique GenericKill ID provided by CCP, but
                //for most purposes, datetime is adequatly unique. Configure your pocket GenericKill Board properly
                //and you should have no problem.
                ekbKill existingKill = db.GetKillByDate(kKillTime);

                // Everything from here is per kill. Any exception, including a missing attribute
                // on an (int) cast, is caught below and filed under this kill's time.
                try
                {
                    ekbKill newKill = new ekbKill();
                    newKill.KillTimeUTC = kKillTime;
                    newKill.eveKillNumber = (int)kill.Attribute("killID");
                    newKill.SolarSystemID = (int)kill.Attribute("solarSystemID");

                    var victim = from c in kill.Elements("victim")
                                 select c;

                    // A kill must have exactly one victim element; zero or several raise
                    // BadKillException.
                    if (victim.Count() != 1)
                    {
                        throw new KillParser.BadKillException(String.Format("Bad victim count on kill: {0}", killTime));
                    }

                    String victimName = (String)victim.First().Attribute("characterName");
                    if (victimName.Length == 0)
                    {
                        throw new KillParser.BadKillException($"Kill {killTime} had a blank pilot name.");
                    }
                    //Victim stuff first.
                    newKill.VictimID = db.FindOrAddPilot(victimName, (int)victim.First().Attribute("characterID"));
                    newKill.VictimCorpID = db.FindOrAddCorp((String)victim.First().Attribute("corporationName"));
                    String victimAlliance = "NONE";
                    // When allianceID is 0 the alliance name is not read, and the literal NONE is
                    // looked up or added instead.
                    if ((int)victim.First().Attribute("allianceID") != 0)
                    {
                        victimAlliance = (string)victim.First().Attribute("allianceName");
                    }
                    newKill.VictimAllianceID = db.FindOrAddAlliance(victimAlliance);
                    // The cast goes through int?, so a missing shipTypeID yields a null ship
                    // instead of an exception.
                    newKill.VictimShipID = (short?)(int?)victim.First().Attribute("shipTypeID");
                    newKill.DamageTaken = (int)victim.First().Attribute("damageTaken");

                    //Get attackers. Our enitie object Involved refers to all attacker-ish types, so NPC, non-player, corp and alliance kill sources.
                    var attackers = kill.Elements("rowset").Elements("row").Where(k => (string)k.Parent.Attribute("name") == "attackers");

                    foreach (var attacker in attackers)
                    {
                        // A characterID of 0 marks the attacker as an NPC. It gets no pilot, its
                        // corporation ID is stored directly, and its ship type fills the npc, ship
                        // and weapon fields.
                        if ((int)attacker.Attribute("characterID") == 0)
                        {
                            //This is an NPC.
                            var kInvolved = new ekbInvolved();
                            kInvolved.CorpID = (int)attacker.Attribute("corporationID");
                            kInvolved.npcID = (short)(int)attacker.Attribute("shipTypeID");
                            kInvolved.PilotID = null;
                            kInvolved.ShipID = (short?)(int?)attacker.Attribute("shipTypeID");
                            kInvolved.WeaponID = (short?)(int?)attacker.Attribute("shipTypeID");
                            kInvolved.LaidFinalBlow = (int)attacker.Attribute("finalBlow") == 1;
                            kInvolved.isNPC = true;
                            kInvolved.DamageDone = (int?)attacker.Attribute("damageDone");
                            newKill.ekbInvolveds.Add(kInvolved);
                        }
                        else
                        {
                            var kInvolved = new ekbInvolved();
                            kInvolved.PilotID = db.FindOrAddPilot((string)attacker.Attribute("characterName"), (int)attacker.Attribute("characterID"));
                            kInvolved.CorpID = db.FindOrAddCorp((string)attacker.Attribute("corporationName"));
                            String allianceName = "NONE";
                            if ((int)attacker.Attribute("allianceID") != 0)
                            {
                                allianceName = (string)attacker.Attribute("allianceName");
                            }
                            kInvolved.AllianceID = db.FindOrAddAlliance(allianceName);
                            // Nullable casts leave security status, ship, weapon and damage null
                            // when an attribute is missing; finalBlow, by contrast, must be
                            // present.
                            kInvolved.secStatus = (decimal?)attacker.Attribute("securityStatus");
                            kInvolved.ShipID = (short?)(int?)attacker.Attribute("shipTypeID");
                            kInvolved.WeaponID = (short?)(int?)attacker.Attribute("weaponTypeID");
                            kInvolved.DamageDone = (int?)attacker.Attribute("damageDone");
                            kInvolved.LaidFinalBlow = (int)attacker.Attribute("finalBlow") == 1;
                            newKill.ekbInvolveds.Add(kInvolved);
                        }
                    }

                    //Now the items dropped and destroyed.
                    var items = kill.Elements("rowset").Elements("row").Where(k => (string)k.Parent.Attribute("name") == "items");

                    // Each item row can yield up to two ekbItemDrop records. For example,
                    // qtyDropped 3 and qtyDestroyed 2 give one record of 3 with DestroyedFlag
                    // false and one of 2 with DestroyedFlag true. A zero quantity gives no record
                    // for that side.
                    foreach (var item in items)
                    {
                        int DropQty = (int)item.Attribute("qtyDropped");
                        int DestroyedQty = (int)item.Attribute("qtyDestroyed");
                        short typeID = (short)(int)item.Attribute("typeID");
                        bool CargoFlag = false;

                        int FlagID = (int)item.Attribute("flag");
                        switch (FlagID)
                        {
                            case 5: //cargo bay
                            case 87: //drone bay
                                CargoFlag = true;
                                break;
                        }

                        ekbItemDrop idDropped = null;
                        ekbItemDrop idDestroyed = null;

                        if (DropQty > 0)
                        {
                            idDropped = new ekbItemDrop();
                            idDropped.ItemID = typeID;
                            idDropped.itemQty = DropQty;
                            idDropped.DestroyedFlag = false;
                            idDropped.CargoFlag = CargoFlag;
                        }

                        if (DestroyedQty > 0)
                        {
                            idDestroyed = new ekbItemDrop();
                            idDestroyed.ItemID = typeID;
                            idDestroyed.itemQty = DestroyedQty;
                            idDestroyed.DestroyedFlag = true;
                            idDestroyed.CargoFlag = CargoFlag;
                        }

                        if (idDropped != null)
                        {
                            newKill.ekbItemDrops.Add(idDropped);
                        }

                        if (idDestroyed != null)
                        {
                            newKill.ekbItemDrops.Add(idDestroyed);
                        }

                    }
                    //Save off the kill.
                    if (existingKill != null)
                    {
                        //Kill already exists, skip it.
                        results.KMsSkipped.Add(kKillTime);
                        // The duplicate check comes after the whole kill is built, so the
                        // FindOrAdd calls above have already run for a skipped kill. Continue
                        // moves on to the next row.
                        continue;
                    }
                    else
                    {
                        new KillRepository().AddKill(newKill);
                        results.KMsAdded.Add(kKillTime);
                    }
                }
                catch (Exception e)
                {
                    results.KMsInError.Add(kKillTime);
                    // Assigning through the indexer means a second failure at the same time
                    // replaces the first exception instead of throwing, while KMsInError keeps
                    // both times.
                    results.errors[kKillTime] = e;
                }

            }
            return results;

        }
    
    }

    /// <summary>
    /// Outcome lists keyed by kill time. For each row that gets past time parsing, its time lands
    /// in exactly one of added, skipped or in-error.
    /// </summary>
    public class KMParseResults
    {
        public List<DateTime> KMsAdded = new List<DateTime>();
        public List<DateTime> KMsSkipped = new List<DateTime>();
        public List<DateTime> KMsInError = new List<DateTime>();
        public Dictionary<DateTime, Exception> errors = new Dictionary<DateTime, Exception>();
    }
}
