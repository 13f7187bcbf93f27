using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using KillParser;
using System.IO;
using System.Diagnostics;

namespace Killboard.Models
{
    /// <summary>
    /// Wraps a single KillsDataContext. Every Add method submits at once, so inserts are not
    /// batched across calls.
    /// </summary>
    public class KillRepository
    {
        /// <summary>
        /// Owned by this repository. Entities handed out stay tracked, so any later SubmitChanges
        /// also saves edits the caller made to them.
        /// </summary>
        private KillsDataContext dc;

        public KillRepository()
        {
            dc = new KillsDataContext();
            // Only this constructor sets Log, so only here does the context write its generated
            // SQL to the StringWriter. The finalizer dumps that text.
            dc.Log = new StringWriter();
        }
        ~KillRepository()
        {
            // Runs on the finalizer thread. The null check covers instances built with a
            // connection string, whose Log is never set.
            Debug.WriteLine(dc.Log == null ? null : dc.Log.ToString());
        }

        public KillRepository(string connectionString)
        {
            dc = new KillsDataContext(connectionString);
        }

        /// <summary>
        /// Always returns null; the only possible write is inserting the victim pilot.
        /// </summary>
        public int? AddKill(KillMail mail)
        {
            int? pilotID = FindPilot(mail.Victim.Name);
            if (!pilotID.HasValue)
            {
                pilotID = AddPilot(mail.Victim);
            }
            int? killerCorpID = FindCorp(mail.Victim.CorpName);
            return null;
        }

        /// <summary>
        /// Add a pilot to the database.
        /// </summary>
        /// <param name="pilot">The pilot</param>
        /// <returns>The pilot's ID</returns>
        private int? AddPilot(KillParser.Pilot pilot)
        {
            //Still no pilot, add it.
            ekbPilot newPilot = new ekbPilot();
            newPilot.PilotName = pilot.Name;
            dc.ekbPilots.InsertOnSubmit(newPilot);
            // The identity __ID is filled in by SubmitChanges, so reading it before the submit
            // would give the default value.
            dc.SubmitChanges();
            //Return the pilot ID
            return newPilot.__ID;
        }
  

        /// <summary>
        /// Look up a corporation by name in the database, will NOT create as 
        /// corps are an issue.
        /// </summary>
        /// <param name="corpName">The corporations name</param>
        /// <returns>The corporation's ID</returns>
        private int? FindCorp(string corpName)
        {
            //look up the corp by name
            var corps = from c in dc.ekbPlayerCorps
                        where c.CorpName == corpName
                        select c;

            // Count() and First() are separate queries; a row inserted between them is picked up
            // only by the second.
            if (corps.Count() == 0)
            {
                return null;
            }
            return corps.First().__ID;

        }

        /// <summary>
        /// Look up a pilot by name in the database, creating as necessary.
        /// </summary>
        /// <param name="name">The pilot's name</param>
        /// <returns>The pilot's ID</returns>
        public int FindOrAddPilot(string name, int? eveID)
        {
            //look up the pilot by name
            int? pilotNumber = FindPilot(name);

            //if not found
            if (pilotNumber == null)
            {
                //Still no pilot, add it.
                pilotNumber = AddPilot(name,eveID);
            }
            else
            {
                // An existing pilot's game ID is refreshed only when a non-null eveID is supplied.
                CheckAndUpdatePilot(pilotNumber, eveID);

            }
            //Return the pilot ID
            return pilotNumber.Value;
        }

        /// <summary>
        /// Validates the pilot's game ID and updates it as necessary
        /// </summary>
        /// <param name="pilotNumber">The pilot's nubmer in the database</param>
        /// <param name="eveID">The new game ID</param>
        private void CheckAndUpdatePilot(int? pilotNumber, int? eveID)
        {
            //Get the pilot
            var pilots = from p in dc.ekbPilots
                         where p.__ID == pilotNumber
                         select p;
            // Throws InvalidOperationException when no pilot has this number.
            ekbPilot pilot = pilots.First();
            // A null eveID keeps the stored game ID, so the submit then has nothing to write.
            if (eveID != null)
                pilot.eveID = eveID;
            dc.SubmitChanges();
        }

        /// <summary>
        /// Find a Pilot by name.
        /// </summary>
        /// <param name="name">The pilot's name</param>
        /// <returns>The pilot id of the matched Pilot, Null if no match</returns>
        public int? FindPilot(string name)
        {
            //look up the pilot by name
            var pilots = from p in dc.ekbPilots
                         where p.PilotName == name
                         select p;

            if (pilots.Count() == 0)
            {
                return null;
            }
            return pilots.First().__ID;

        }

        /// <summary>
        /// Find a Player Corp
        /// </summary>
        /// <param name="corpName"></param>
        /// <returns></returns>
        internal ekbPlayerCorp FindPlayerCorp(string corpName)
        {
            //look up the player corp by name
            var corps = from c in dc.ekbPlayerCorps
                        where c.CorpName == corpName
                        select c;

            if (corps.Count() == 0)
            {
              return null;
            }
            return corps.First();
        }

        /// <summary>
        /// Find an NPC Corp by name
        /// </summary>
        /// <param name="corpName">the corpname to search for</param>
        /// <returns>The matching corp, or null</returns>
        internal ekbPlayerCorp FindNPCCorp(string corpName)
        {
            var corps = from c in dc.eveNames
                        where c.itemName == corpName
                        select c;

            if (corps.Count() == 0)
            {
                return null;
            }

            // NPC corps live in eveNames, not ekbPlayerCorps. The result is a detached
            // ekbPlayerCorp carrying only __ID (the eveNames itemID); it is never inserted.
            return new ekbPlayerCorp { __ID = corps.First().itemID };
        }

        /// <summary>
        /// Add a new Player Corp
        /// </summary>
        /// <param name="corpName">name of the corp</param>
        /// <returns>The corp we just made</returns>
        public ekbPlayerCorp AddPlayerCorp(string corpName,string allianceName)
        {
            ekbPlayerCorp newCorp = new ekbPlayerCorp();
            // A null alliance name or "none" in any case means no alliance. Any other name is
            // found, or created, before the corp is inserted.
            if (allianceName != null && !allianceName.Equals("none",
                                                             StringComparison.CurrentCultureIgnoreCase))
            {
                ekbAlliance alliance = FindAlliance(allianceName);
                if (alliance == null)
                {
                    alliance = AddAlliance(allianceName);
                }
                // AddAlliance has already submitted, so alliance.__ID holds the real ID here.
                newCorp.AllianceID = alliance.__ID;
            }else
            { newCorp.AllianceID = null; }
            newCorp.CorpName = corpName;
            dc.ekbPlayerCorps.InsertOnSubmit(newCorp);
            dc.SubmitChanges();
            return newCorp;
        }

        /// <summary>
        /// Find an Alliance
        /// </summary>
        /// <param name="allianceName">Name of the alliance you need to find</param>
        /// <returns>The alliance object or NULL</returns>
        public ekbAlliance FindAlliance(string allianceName)
        {
            var alliances = from c in dc.ekbAlliances
                           where c.AllianceName == allianceName
                           select c;
            if (alliances.Count() == 0)
            {
                return null;

            }
            return alliances.First();
        }

        private ekbAlliance AddAlliance(string allianceName)
        {
            ekbAlliance newAlliance = new ekbAlliance();
            newAlliance.AllianceName = allianceName;
            dc.ekbAlliances.InsertOnSubmit(newAlliance);
            dc.SubmitChanges();
            return newAlliance;
        }

        internal invType FindItem(string itemName)
        {
            if (itemName == null)
            {
                return null;
            }
            var items = from i in dc.invTypes
                           where i.typeName == itemName.Trim()
                           select i;
            if (items.Count() == 0)
            {
                return null;

            }
            return items.First();
        }

        internal int SaveKill(KillMail killMail)
        {
            ekbKill eKill = new ekbKill();
            //First see if the kill is already there
            var kills = from k in dc.ekbKills
                        where k.KillTimeUTC.Equals(killMail.KillTimeUTC) && k.VictimID.Equals(killMail.Victim.PilotID)
                        select k;
            // A kill is a duplicate when both KillTimeUTC and victim PilotID match. Reposting the
            // same mail returns the stored ID and inserts nothing.
            if (kills.Count() > 0) //A kill was found check it for a kill id number (could have been a loss?).
            {
                return kills.First().__ID;
            }

            
            eKill.KillTimeUTC = killMail.KillTimeUTC;
            // Victim.PilotID must already be resolved; .Value throws InvalidOperationException
            // when it is null.
            eKill.VictimID = killMail.Victim.PilotID.Value;
            // A missing alliance, corp or solar system ID is stored as -1 rather than null.
            // Queries comparing VictimCorpID with OwningCorpID see -1 as a corp other than the
            // owning one.
            eKill.VictimAllianceID =killMail.Victim.AllianceID == null ?  -1 : killMail.Victim.AllianceID.Value;
            eKill.VictimCorpID = killMail.Victim.CorpID == null ? -1 : killMail.Victim.CorpID.Value;
            eKill.SolarSystemID = killMail.FightSystem.SolSystemID == null ? -1 : killMail.FightSystem.SolSystemID.Value;
            eKill.VictimShipID = killMail.Victim.ShipID;
            eKill.DamageTaken = killMail.Victim.DamageTakenOrDone;

            //Now the invovlied parties (YEAH!, clever people!)
            foreach (KillParser.Pilot p in killMail.Involved)
            {
                ekbInvolved involved = new ekbInvolved();
                if (!p.IsNPC)
                {
                    involved.AllianceID = p.AllianceID;
                    involved.secStatus = (decimal)p.SecStatus;
                    involved.PilotID = p.PilotID.Value;
                    involved.npcID = null;
                }
                else
                {
                    // For an NPC, PilotID carries the NPC's ID, narrowed to short. Alliance, sec
                    // status and PilotID are left unset on the row.
                    involved.npcID = (short)p.PilotID.Value;
                }

                involved.LaidFinalBlow = p.LaidTheFinalBlow;
                involved.CorpID = p.CorpID;
                
                involved.WeaponID = p.WeaponID;
                involved.ShipID = p.ShipID;
                involved.isNPC = p.IsNPC;
                involved.DamageDone = p.DamageTakenOrDone;

                eKill.ekbInvolveds.Add(involved);
            }

            //And now for items!
            foreach (KillParser.Item i in killMail.ItemCasualties)
            {
                ekbItemDrop item = new ekbItemDrop();
                item.DestroyedFlag = i.WasDestroyed;
                item.CargoFlag = i.InCargo;
                // Every item casualty must already have DbItem resolved, or this line throws.
                item.ItemID = i.DbItem.typeID;
                item.itemQty = i.ItemQty;
                eKill.ekbItemDrops.Add(item);
            }
            //Should be done with the for naw
            dc.ekbKills.InsertOnSubmit(eKill);
            // One SubmitChanges inserts the kill together with its involved rows and item drops,
            // because they were added through the kill's child collections. The kill's __ID is
            // read only after the submit.
            dc.SubmitChanges();
            return eKill.__ID;
        }

        internal int? AddPilot(string pilotName, int? eveID)
        {
            //Still no pilot, add it.
            ekbPilot pilot = new ekbPilot();
            pilot.PilotName = pilotName;
            pilot.eveID = eveID;
            dc.ekbPilots.InsertOnSubmit(pilot);
            dc.SubmitChanges();
            //Return the pilot ID
            return pilot.__ID;
        }

        internal int? FindSolarSystem(string systemName)
        {
            //look up the system by name
            var systems = from s in dc.mapSolarSystems
                         where s.solarSystemName == systemName
                         select s;

            if (systems.Count() == 0)
            {
                return null;
            }
            return systems.First().solarSystemID;

        }

        /// <summary>
        /// Get a kill by id
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        internal ekbKill GetKill(int id)
        {
             var kills = from k in dc.ekbKills
                        where k.__ID==id
                        select k;
             // First() throws InvalidOperationException for an unknown ID rather than returning
             // null.
             return kills.First();
        }

        /// <summary>
        /// Gets the corp name
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public string GetCorpName(int id)
        {
            var results = from c in dc.ekbCorpViews
                          where c.corpid==id
                          select c;
            // Throws InvalidOperationException when ekbCorpViews has no row for the ID. GetNPCCorp
            // is the variant that returns "unknown" instead.
            return results.First().corpname;
        }

        /// <summary>
        /// Gets the alilance name
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public string GetAllianceName(int id)
        {
            var results = from a in dc.ekbAlliances
                          where a.__ID == id
                          select a;
            return results.First().AllianceName;
            
        }

        /// <summary>
        /// Get the name of the InvType we need
        /// </summary>
        /// <param name="id">the invtype to find</param>
        /// <returns></returns>
        public string GetItemName(short? id)
        {
            invType invType = GetInvType (id);
            if (invType == null)
            {
                // The fallback text is returned for any missing type, not only ships.
                return "Ship ID not found";
            }
            return invType.typeName;
        }

        /// <summary>
        /// Get the InvType we need
        /// </summary>
        /// <param name="id">the invtype to find</param>
        /// <returns></returns>
        public invType GetInvType(short? id)
        {
            var results = from t in dc.invTypes
                          where t.typeID==id
                          select t;
            if (results.Count() == 0)
            {
                return null;
            }
            return results.First();

        }

        /// <summary>
        /// Return a named attribute
        /// </summary>
        /// <param name="typeID">THe type of ship</param>
        /// <param name="attributeName">the ship's attribtute</param>
        /// <returns>the intValue of the attribute</returns>
        public int GetIntAttribute(short? typeID, string attributeName)
        {
            var attributes = from a in dc.dgmAttributeTypes
                             where a.attributeName == attributeName
                             select a;
            // Throws InvalidOperationException if no attribute type is named "metaLevel".
            int attrNum = attributes.First().attributeID;

            var attValues = from t in dc.dgmTypeAttributes
                            where t.typeID == typeID && t.attributeID == attrNum
                            select t;

            // This assumes the attribute is stored in valueInt. It throws when the attribute name
            // is unknown, when the type lacks it, or when only valueFloat is set.
            return attValues.First().valueInt.Value;

        }

        /// <summary>
        /// Return the meta level attribute
        /// </summary>
        /// <param name="typeID">THe type of ship</param>
        /// <returns>the value of the meta level attribute</returns>
        public int GetMetaLevel(short? typeID)
        {
            var attributes = from a in dc.dgmAttributeTypes
                             where a.attributeName == "metaLevel"
                             select a;
            int attrNum = attributes.First().attributeID;

            var attValues = from t in dc.dgmTypeAttributes
                            where t.typeID == typeID && t.attributeID == attrNum
                            select t;

            dgmTypeAttribute metaLevel = attValues.First();
            // metaLevel may be stored in either column, so valueInt is tried first and valueFloat
            // second.
            if (metaLevel.valueInt != null)
            {
                return metaLevel.valueInt.Value;
            }
            else if (metaLevel.valueFloat != null)
            {
                // The float is truncated toward zero; 2.9 becomes 2.
                return (int)metaLevel.valueFloat.Value;
            }
            // A row with neither column set counts as meta level 0. A missing row still throws at
            // First().
            return 0; //Not a value so 0
        }

        internal ekbKill GetKillByDate(DateTime killUTC)
        {
            var kills = from k in dc.ekbKills
                        where k.KillTimeUTC.Equals(killUTC)
                        select k;
            if (kills.Count() > 0)
            {
                // Returns the first kill at that exact time, ignoring the victim; other kills at
                // the same time are not returned.
                return kills.First();
            }else
            {
                return null;
            }
        }

        internal int FindOrAddCorp(string corpName)
        {
            int? corpID = FindCorp(corpName);
            if (!corpID.HasValue)
            {
                // A corp created this way never has an alliance.
                corpID = AddPlayerCorp(corpName);
            }
            return corpID.Value;
        }

        private int? AddPlayerCorp(string corpName)
        {
            //Still no Corp, add it.
            ekbPlayerCorp playerCorp = new ekbPlayerCorp();
            playerCorp.AllianceID = null;
            playerCorp.CorpName = corpName;
            dc.ekbPlayerCorps.InsertOnSubmit(playerCorp);
            dc.SubmitChanges();
            return playerCorp.__ID;
        }

        internal int FindOrAddAlliance(string allianceName)
        {
            ekbAlliance alliance = FindAlliance(allianceName);
            if (alliance==null)
            {
                alliance = AddAlliance(allianceName);
            }
            return alliance.__ID;
        }

        internal void AddKill(ekbKill eKill)
        {
            dc.ekbKills.InsertOnSubmit(eKill);
            dc.SubmitChanges();
        }

        public IEnumerable<invGroup> GetShipTypes()
        {
            var results = from c in dc.invGroups
                          where c.categoryID == 6
                          select c;
            // Returns the deferred query, which runs again every time it is enumerated.
            return results;
        }

        /// <summary>
        /// Sums the sheet kills by type of ship
        /// </summary>
        /// <param name="week"></param>
        /// <param name="year"></param>
        /// <returns></returns>
        public IEnumerable<KillStats> SumKillsByShip(int week, int year)
        {
            ekbConfig config = GetConfiguration();
           
            IEnumerable<invGroup> shipTypes = GetShipTypes();
            // killsForWeek is an unexecuted query. Each Count() below runs its own database query,
            // so this makes two round trips per ship group.
            IQueryable<ekbKill> killsForWeek = GetKillsForWeek(week, year);
            List<KillStats> allKills = new List<KillStats>();
            foreach (var shipType in shipTypes )
            {
                KillStats killStats = new KillStats();
                killStats.CatName = shipType.groupName;
               IQueryable<ekbKill> resultLosses = from c in killsForWeek
                                 where (c.invType.invGroup.groupID == shipType.groupID &&
                                        c.VictimCorpID==config.OwningCorpID)
                                 select c;
                int losses = resultLosses.Count();

                IQueryable<ekbKill> resultKills = from c in killsForWeek
                                 where (c.invType.invGroup.groupID == shipType.groupID &&
                                        c.VictimCorpID != config.OwningCorpID)
                                 select c;
                int kills =  resultKills.Count();

                
                killStats.Kills = kills;
                killStats.Losses=losses;

                allKills.Add(killStats);

            }

            return allKills;

        }

        /// <summary>
        /// Sum all the kills by ship type
        /// </summary>
        /// <returns></returns>
        public IEnumerable<KillStats> SumKillsByShip()
        {
            ekbConfig config =GetConfiguration();
            
            var shipTypes = GetShipTypes();
            List<KillStats> allKills =new List<KillStats>();
            foreach (var shipType in shipTypes )
            {
                KillStats killStats = new KillStats();
                killStats.CatName = shipType.groupName;
               var resultLosses = from c in dc.ekbKills
                                 where (c.invType.invGroup.groupID == shipType.groupID &&
                                        c.VictimCorpID==config.OwningCorpID) 
                                 select c;
                int losses =resultLosses.Count();

                var resultKills = from c in dc.ekbKills
                                 where (c.invType.invGroup.groupID == shipType.groupID &&
                                        c.VictimCorpID !=config.OwningCorpID)
                                 select c;
                int kills =resultKills.Count();

                
                killStats.Kills = kills;
                killStats.Losses=losses;

                allKills.Add(killStats);

            }

            return allKills;

        }
        /// <summary>
        /// Gets all kills done in a given week
        /// </summary>
        /// <param name="week">week number</param>
        /// <param name="year">year</param>
        /// <returns>A IEnumable of ekbKills</returns>
        public IQueryable<ekbKill> GetKillsForWeek(int week, int year)
        {
            // Callers pass a week number one higher than ekbCalendar.GetBeginningDate takes. For
            // example, week 5 asks the calendar for week 4.
            week--;
            DateTime start = ekbCalendar.GetBeginningDate(week, year);
            // The range is half-open, [start, start + 7 days), so a kill at exactly the next
            // week's start is not counted twice.
            DateTime end = start.Add(new TimeSpan(7, 0, 0, 0));

            var results = from c in dc.ekbKills
                          where (c.KillTimeUTC >= start) && (c.KillTimeUTC < end)
                          select c;
            return results;
        }


        /// <summary>
        /// Load the most recent kills
        /// </summary>
        /// <param name="count"></param>
        /// <returns></returns>
        public object GetMostRecentKills(int count)
        {
            int myCorp = GetMyCorpFromConfig();
            var kills = from c in dc.ekbKills
                        where c.VictimCorpID != myCorp
                        orderby c.KillTimeUTC descending
                        select c;
            
            
            // The result is still a deferred query. It runs when the caller enumerates it, while
            // this repository's context is alive.
            return (kills.Take(count));
        }

        private int GetMyCorpFromConfig()
        {
            var configs = from c in dc.ekbConfigs
                          where c.configActive == true
                          select c;
            // More than one active config is an error here. GetConfiguration instead silently
            // takes the first one.
            if (configs.Count() > 1)
            {
                throw new TooManyConfigsException();
            }

            if (configs.Count() == 0)
            {
                throw new NoConfigException();
            }
            if (configs.First().OwningCorpID == null)
            {
                // With no owning corp configured, 0 is used, so every kill whose victim corp is
                // not 0 counts as recent.
                return 0;
            }
            return configs.First().OwningCorpID.Value;
        }

        public int? GetNPCID(string name)
        {

            var ids = from c in dc.invTypes
                      where c.typeName == name
                      select c;
            if (ids.Count() == 0)
            {
                return null;
            }
            return ids.First().typeID;

        }

        public string GetNPCCorp(int corpID)
        {
            var corps = from c in dc.ekbCorpViews
                      where c.corpid == corpID
                      select c;
            if (corps.Count() == 0)
            {
                return "unknown";
            }
            return corps.First().corpname;
        }

        /// <summary>
        /// Check the password to see if its valid
        /// </summary>
        /// <param name="postingPass">the password to check</param>
        /// <returns>true or false</returns>
        public bool CheckPassword(string postingPass)
        {
            ekbConfig config = GetConfiguration();
            string pass = config.PostingPassword;
            // Only the supplied password is trimmed; the stored one is compared as is. A null
            // postingPass throws NullReferenceException.
            if (postingPass.Trim().Equals(pass))
            {
                return true;
            }
            else { return false; }
        }
        /// <summary>
        /// Check the admin password to see if its valid
        /// </summary>
        /// <param name="adminPassword">the password to check</param>
        /// <returns>true or false</returns>
        public bool CheckAdminPassword(string adminPassword)
        {
            ekbConfig config = GetConfiguration();
            // Here the stored admin password is trimmed and the supplied one is not, with ordinal,
            // case-sensitive equality.
            if (config.AdminPassword.Trim().Equals(adminPassword))
            {
                return true;
            }
            return false;
        }

        public ekbConfig GetConfiguration()
        {
            var configs = from c in dc.ekbConfigs
                          where c.configActive == true
                          select c;
            if (configs.Count() == 0)
            {
                throw new NoConfigException();
            }

           return configs.First();
        }

        /// <summary>
        /// Call this before SaveNewConfig so that only one config stays active. GetMyCorpFromConfig
        /// throws when it finds several.
        /// </summary>
        public void DeactivateConfigs()
        {
            var configs = from c in dc.ekbConfigs
                          where c.configActive == true
                          select c;
            foreach (ekbConfig c in configs)
            {
                c.configActive = false;
            }
            // Commits the flag changes made to every entity that was active.
            dc.SubmitChanges();
        }

        public void SaveNewConfig(ekbConfig config)
        {
            dc.ekbConfigs.InsertOnSubmit(config);
            dc.SubmitChanges();
        }

        /// <summary>
        /// Gets the kills and losses of a ship class by its group name
        /// </summary>
        /// <param name="shipType"></param>
        /// <returns></returns>
        public IQueryable<ekbKill> GetKillsAndLossesByType(string shipType)
        {
            // config is fetched but not used in the filter, so both kills and losses of the group
            // are returned. It still throws NoConfigException when no config is active.
            ekbConfig config = GetConfiguration();
            var results = from c in dc.ekbKills
                          where (c.invType.invGroup.groupName == shipType.Trim()) 
                          select c;
            return results;
        }

        /// <summary>
        /// Gets all the kills by the corp
        /// </summary>
        /// <returns>all of the kills by the corp</returns>
        public IQueryable<ekbKill> GetAllKills()
        {
            ekbConfig config = GetConfiguration();
            var results = from c in dc.ekbKills
                          where c.VictimCorpID != config.OwningCorpID                          
                          select c;
            return results;
        }

        /// <summary>
        /// Ability to get all the losses.
        /// </summary>
        /// <returns>The collection of losses</returns>
        public IQueryable<ekbKill> GetAllLosses()
        {
            ekbConfig config = GetConfiguration();
            var results = from c in dc.ekbKills
                          where c.VictimCorpID == config.OwningCorpID
                          select c;
            return results;
        }

        public IEnumerable<KillStats> SumPilotKillsByShip(IQueryable<ekbKill> killQuery, int pilotID)
        {
            var shipTypes = GetShipTypes();
            List<KillStats> allKills = new List<KillStats>();
            foreach (var shipType in shipTypes)
            {
                KillStats killStats = new KillStats();
                killStats.CatName = shipType.groupName;
                var resultLosses = from c in killQuery
                                   where (c.invType.invGroup.groupID == shipType.groupID &&
                                          c.VictimID == pilotID) 
                                   select c;

                int losses = resultLosses.Count();

                // This counts joined rows, one per matching ekbInvolveds row, not distinct kills.
                var resultKills = from c in killQuery
                                  join involved in dc.ekbInvolveds on c.__ID equals involved.KillID
                                  where (c.invType.invGroup.groupID == shipType.groupID &&
                                         involved.PilotID == pilotID)
                                  select c;
                

                int kills = resultKills.Count();


                killStats.Kills = kills;
                killStats.Losses = losses;

                allKills.Add(killStats);

            }

            return allKills;
        }

        /// <summary>
        /// Gets the kills a pilot has either done or been associated with.
        /// </summary>
        /// <returns></returns>
        public IQueryable<ekbKill> GetKillsAndLossesForPilot(int pilotID)
        {
            //Basically join the killmail and the involved parties and select only the ones the user is involved in.
            var results = dc.ekbKills
                                  .Join(dc.ekbInvolveds, kill => kill.__ID,
                                        involved => involved.KillID,
                                        (kill, involved) => new { kill, involved })
                                  .Where(joined => (joined.involved.PilotID == pilotID))
                                  .Select(joined => joined.kill);
            var victims = from c in dc.ekbKills
                          where c.VictimID == pilotID
                          select c;
            // Union drops duplicates, so a kill where the pilot is both victim and involved party
            // appears once.
            var union = results.Union(victims);
            return union;
        }

        public ekbPilot GetPilot(string pilotName)
        {
            var pilots = from p in dc.ekbPilots
                          where p.PilotName.Equals(pilotName)
                          select p;
            // Throws InvalidOperationException when no pilot has that name.
            return pilots.First();
        }

     

        /// <summary>
        /// Here we show the top killers for the week
        /// </summary>
        /// <returns>enumberable<weekytop></returns>
        public IEnumerable<WeekyTop> GetTopKillersForWeek()
        {
            DateTime weekBeginning = ekbCalendar.GetBeginningofCurrentWeek();
            ekbConfig config = GetConfiguration();

            //the owning corp's pilots on this week's kills
            var joinedResults = from kill in dc.ekbKills
                                join involved in dc.ekbInvolveds on kill.__ID equals involved.KillID
                                where kill.KillTimeUTC >= weekBeginning
                                      && kill.VictimCorpID != config.OwningCorpID
                                      && involved.CorpID == config.OwningCorpID
                                select involved;

            // Grouping is by pilot name. Each group counts that pilot's involved rows.
            var groups = joinedResults.GroupBy(involved => involved.ekbPilot.PilotName).Select(g => new WeekyTop(){
                PilotName = g.Key,
                KillLossTotal = g.Count()}
                );

            // Only the ten highest totals are returned; ties at the cutoff fall out in whatever
            // order the database gives.
            return groups.OrderByDescending(c => c.KillLossTotal).Take(10);
        }

        /// <summary>
        /// Here we show the top losers for the week
        /// </summary>
        /// <returns>enumberable<weekytop></returns>
        public IEnumerable<WeekyTop> GetTopLosersForWeek()
        {
            // get the beggining of the week. The week starts at roll over
            DateTime weekBeginning = ekbCalendar.GetBeginningofCurrentWeek();
            ekbConfig config = GetConfiguration();

            //get the kills
            var joinedResults = from kill in dc.ekbKills
                                join pilotInfo in dc.ekbPilots on kill.VictimID equals pilotInfo.__ID
                                where kill.KillTimeUTC >= weekBeginning
                                      && kill.VictimCorpID == config.OwningCorpID
                                select kill;

            //sets the select call to return a WeekyTop based on below.
            var groups = joinedResults.GroupBy(loss => loss.ekbPilot.PilotName).Select(g => new WeekyTop(){
                PilotName = g.Key,
                KillLossTotal = g.Distinct().Count()}
                );

            return groups.OrderByDescending(c => c.KillLossTotal).Take(10);

           
        }

        /// <summary>
        /// Save a comment to the database
        /// </summary>
        /// <param name="id">the id of the kill we are posting against</param>
        /// <param name="commentText">the comment for the kill</param>
        /// <param name="posterName">the username of the poster</param>
        /// <param name="postingPass">the postingPassword</param>
        public void AddComment(int id, string commentText, string posterName, string postingPass)
        {
            ekbConfig config = GetConfiguration();
            // This comparison trims neither side, unlike CheckPassword, so a password with
            // surrounding spaces is rejected.
            if (postingPass != config.PostingPassword)
            {
                throw new BadPasswordException();
            }

            // Trimming happens before the length check, so surrounding whitespace does not use up
            // the limit. A 300-character comment keeps its first 255 characters.
            commentText = commentText.Trim();
            if (commentText.Length > 255)
            {
                commentText = commentText.Substring(0, 255);
            }
            posterName = posterName.Trim();

            // Poster names longer than 50 characters are cut to 50. A null commentText or
            // posterName throws before this point.
            if (posterName.Length > 50)
            {
                posterName = posterName.Substring(0, 50);
            }

            //Add the comment now.
            ekbComment comment = new ekbComment();
            comment.Comment = commentText;
            comment.Name = posterName;
            // Comment times are stored in UTC, matching KillTimeUTC.
            comment.TimeStamp = DateTime.UtcNow;
            comment.KillID = id;
            dc.ekbComments.InsertOnSubmit(comment);
            dc.SubmitChanges();

        }
    }
}
