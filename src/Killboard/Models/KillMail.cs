/*
 * Parses a text kill mail into a victim, the involved pilots, a system and the lost items, and
 * saves it through KillRepository. Parse(String) stores the text and runs Parse(). That reads the
 * date line, then the victim block up to "Involved parties:", then the pilot blocks up to the
 * first item header. It then rescans the text once for dropped items and once for destroyed items.
 * Any exception marks the mail bad. SaveKill refuses a bad mail; otherwise it resolves or creates
 * corps, pilots and type IDs and returns the saved kill's ID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
namespace Killboard.Models
{
    public class KillMail
    {
        private KillParser.Pilot victim = new KillParser.Pilot();
        private List<KillParser.Pilot> involved = new List<KillParser.Pilot>();
        private KillParser.StarSystem fightSystem = new KillParser.StarSystem();
        private List<KillParser.Item> itemCasualties = new List<KillParser.Item>();

        /// <summary>
        /// Collects exception text from Parse and the names of items FindItem couldn't match.
        /// </summary>
        private List<String> itemsInError = new List<string>();

        private DateTime killTimeUTC;
        private String originalKillText;

        /// <summary>
        /// True only after a Parse run that threw nothing; SaveKill checks it.
        /// </summary>
        private Boolean goodMail = false;

        public DateTime KillTimeUTC
        {
            get { return killTimeUTC; }
            set { killTimeUTC = value; }
        }

        public String OriginalKillText
        {
            get { return originalKillText; }
        }

        public KillParser.Pilot Victim
        {
            get { return victim; }
        }

        public List<KillParser.Pilot> Involved
        {
            get { return involved; }
        }

        public KillParser.StarSystem FightSystem
        {
            get { return fightSystem; }
        }

        public List<KillParser.Item> ItemCasualties
        {
            get { return itemCasualties; }
        }

        public Boolean GoodMail
        {
            get { return goodMail; }
        }

        public KillMail()
        {
        }

        public void Parse(String killText)
        {
            originalKillText = killText;

            try
            {
                // Set before parsing so a run that throws nothing leaves it true; any exception,
                // such as a missing victim field or a bad date, turns it false and is recorded
                // rather than thrown.
                goodMail = true;
                this.Parse();
            }
            catch (Exception e)
            {
                goodMail = false;
                itemsInError.Add(e.ToString());
            }
        }


        public void Parse(FileInfo killFile)
        {
            // The reader is disposed once its whole text has been read and parsed.
            using (TextReader tr = killFile.OpenText())
            Parse(tr);
        }

        public void Parse(TextReader tr)
        {
            String inputString = tr.ReadToEnd();

            Parse(inputString);
        }

        public void Parse()
        {
            // Empty or whitespace-only text throws here, which Parse(String) turns into a bad
            // mail.
            if (originalKillText == null || originalKillText.Trim().Length == 0)
                throw new KillParser.BadKillException("Kill text is empty.");

            //This is the first parse pass. We want all of the general info and the involved parties.

            

            StringReader sr = new StringReader(originalKillText);

            // Order matters: each step reads on from where the previous one stopped on the same
            // reader, so the date must be the first line and the victim block must precede the
            // involved parties.
            ParseDate(sr);
            ParseVictim(sr);
            ParseInvolved(sr);

            sr.Close();

            //This is the second parse pass - dropped items.
            sr = new StringReader(originalKillText);
            // Each item pass gets a fresh reader because ParseItems scans forward from the top for
            // its header.
            ParseItems(sr, "dropped items:");
            sr.Close();

            //Third and last parse. Destroyed items.
            sr = new StringReader(originalKillText);
            ParseItems(sr, "destroyed items:");           
        }

        private void ParseVictim(StringReader sr)
        {
            String buffer = sr.ReadLine();
            Dictionary<String,String> rawobj = new Dictionary<string,string>();

            // Reads name: value lines, skipping blank ones, until the "Involved parties:" line or
            // the end of the text.
            while (buffer != null && !buffer.Trim().Equals("Involved parties:", StringComparison.CurrentCultureIgnoreCase))
            {
                if (buffer.Trim().Length == 0)
                {
                    buffer = sr.ReadLine();
                    continue;
                }

                // Splitting on every colon means a value that itself holds a colon gives more than
                // two parts and fails the mail.
                String[] nvs = buffer.Split(':');

                if(nvs.Length != 2)
                    throw new KillParser.BadKillException("Victim info has an incorrect name/value pair");

                String name = nvs[0].Trim().ToLower();
                String value = nvs[1].Trim();

                // Add throws on a repeated name, so a duplicate field also fails the mail.
                rawobj.Add(name, value);
                buffer = sr.ReadLine();
            }

            // Indexing throws KeyNotFoundException if any of these eight fields is missing;
            // security uses the invariant culture so a dot decimal reads the same on any server
            // locale.
            this.victim.Name = rawobj["victim"];
            this.victim.CorpName = rawobj["corp"];
            this.victim.Alliance = rawobj["alliance"];
            this.victim.Faction = rawobj["faction"];
            this.victim.Ship = rawobj["destroyed"];
            this.victim.DamageTakenOrDone = Convert.ToInt32(rawobj["damage taken"]);
            this.fightSystem.Name = rawobj["system"];
            this.fightSystem.SecStatus = (float)Convert.ToDouble(rawobj["security"], System.Globalization.CultureInfo.InvariantCulture);
        }

        private void ParseDate(StringReader sr)
        {
            String buffer = sr.ReadLine();
            try
            {
                // The line must match exactly: four-digit year first, dot-separated date, 24-hour
                // time with seconds.
                this.KillTimeUTC = DateTime.ParseExact(
                    buffer,
                    "yyyy.MM.dd HH:mm:ss", //This is the EVE time format. It is UTC/GMT.
                null);
            }
            catch (Exception e)
            {
                throw new KillParser.BadKillException("Bad Killdate", e);
            }
        }

        private void ParseInvolved(StringReader sr)
        {
            String buffer = sr.ReadLine();
            List<Dictionary<String, String>> rawobjs = new List<Dictionary<String, String>>();
            Dictionary<String, String> rawobj = new Dictionary<string, string>();

            // Stops at either item header or the end; a blank line closes the current pilot block,
            // so pilots must be separated by blank lines.
            while (buffer != null && !buffer.Trim().Equals("dropped items:", StringComparison.CurrentCultureIgnoreCase)
                && !buffer.Trim().Equals("destroyed items:", StringComparison.CurrentCultureIgnoreCase))
            {
                //At this point, we've fully buffered a pilot's kill info. Add them to the collection.
                if (buffer.Trim().Length == 0)
                {
                    if (rawobj.Count > 0)
                    {
                        rawobjs.Add(rawobj);
                        rawobj = new Dictionary<string, string>();
                    }
                    buffer = sr.ReadLine();
                    continue;
                }

                //The format is name: value, so split on the colon and use the parts.
                String[] splitStrings = buffer.Split(':');

                if (splitStrings.Length != 2)
                    throw new KillParser.BadKillException("Involved info has a malformed name/value pair");

                String name = splitStrings[0].Trim().ToLower();
                String value = splitStrings[1].Trim();

                rawobj.Add(name, value);

                buffer = sr.ReadLine();
            }

            // The last block has no closing blank line when a header or the end follows it
            // directly, so it is added here.
            if (rawobj.Count > 0)
                rawobjs.Add(rawobj);

            foreach (Dictionary<String, String> robj in rawobjs)
            {
                KillParser.Pilot p = new KillParser.Pilot();
                p.Alliance = this.GetSafeString(robj, "alliance");
                p.CorpName = this.GetSafeString(robj, "corp");
                p.DamageTakenOrDone = Convert.ToInt32(this.GetSafeString(robj, "damage done"));
                p.Faction = this.GetSafeString(robj, "faction");
                p.SecStatus = (float)Convert.ToDouble(this.GetSafeString(robj, "security"), System.Globalization.CultureInfo.InvariantCulture);
                p.Ship = this.GetSafeString(robj, "ship");
                p.Weapon = this.GetSafeString(robj, "weapon");

                // Name is the one required field; a block without it throws KeyNotFoundException.
                String tempName = robj["name"];

                //"laid the final blow" screws up the parsing. If this is here, notate that in the
                //involved object's Final Blow property and then remove this text for the rest of
                //the parsing. 
                if (tempName.Contains("(laid the final blow)"))
                {
                    // For example, "Pilot A (laid the final blow)" becomes "Pilot A" with
                    // LaidTheFinalBlow set.
                    tempName = tempName.Replace("(laid the final blow)", "").Trim();
                    p.LaidTheFinalBlow = true;
                }

                p.Name = tempName;

                //This is a player/corp, and in this case, the eve clients writes the killmail as
                //corpname/pilotName.
                if (p.Name.Contains('/'))
                {
                    // The parts are trimmed, so "A / B" gives Name A and CorpName B; any parts
                    // past the second are ignored.
                    String[] rearrange = p.Name.Split('/');

                    for (int i = 0; i < rearrange.Length; i++)
                    {
                        rearrange[i] = rearrange[i].Trim();
                    }

                    p.CorpName = rearrange[1];
                    p.Name = rearrange[0];
                }

                //This is sort of a hail mary, better way of doing this in the future.
                int? npcID = new KillRepository().GetNPCID(p.Name);
                // A name known to GetNPCID marks the pilot as an NPC and is copied to Weapon,
                // which SaveKill later resolves as an item type.
                if (npcID != null)
                {
                    p.IsNPC = true;
                    p.Weapon = p.Name;
                }
                    
                this.Involved.Add(p);
            }

        }

        /// <summary>
        /// Returns null for a missing key instead of throwing like the indexer does.
        /// </summary>
        private String GetSafeString(Dictionary<String,String> raw, String key)
        {
            if (raw.ContainsKey(key))
                return raw[key];
            else
                return null;
        }

        private void ParseItems(StringReader sr, String itemType)
        {
            //Go to the itemtype region.
            String buffer;
            // Skips lines until one equals the header, ignoring case but not surrounding
            // whitespace.
            do
            {
                buffer = sr.ReadLine();
            }
            while (buffer != null && !buffer.Equals(itemType, StringComparison.CurrentCultureIgnoreCase));

            //If we read to null, we've reached the end of the letter - exit.
            if (buffer == null)
                return;

            // Only reached once the header was found; a mail without it adds nothing in this pass.
            KillRepository repository = new KillRepository();

            buffer = sr.ReadLine();

            // Reads items until the other header or the end, so the dropped and destroyed sections
            // may come in either order.
            while (buffer != null && !buffer.Equals("dropped items:", StringComparison.CurrentCultureIgnoreCase)
                && !buffer.Equals("destroyed items:", StringComparison.CurrentCultureIgnoreCase))
            {
                if (buffer.Trim().Length == 0)
                {
                    buffer = sr.ReadLine();
                    continue;
                }

                KillParser.Item currentItem = this.ParseSingleItem(buffer);

                // Compares against the literal header, so only the exact lowercase "dropped
                // items:" argument marks items as not destroyed.
                if (itemType == "dropped items:")
                {
                    currentItem.WasDestroyed = false;
                }
                else
                {
                    currentItem.WasDestroyed = true;
                }

                // An item FindItem can't match is recorded in itemsInError and left out, without
                // failing the mail.
                invType resultItem = repository.FindItem(currentItem.ItemName);
                if (resultItem == null)
                {
                    this.itemsInError.Add(String.Format("Item {0} was not found.", currentItem.ItemName));
                }
                else
                {
                    currentItem.DbItem = resultItem;
                    this.itemCasualties.Add(currentItem);
                }

                buffer = sr.ReadLine();
            }

        }

        private KillParser.Item ParseSingleItem(String inputLine)
        {
            KillParser.Item currentItem = new KillParser.Item();
            // Each bay marker is removed and sets InCargo; for example "Item A, Qty: 5 (Drone
            // Bay)" becomes "Item A, Qty: 5 " with InCargo true.
            currentItem.InCargo = false;

            if (inputLine.Contains("(Cargo"))
            {
                inputLine = inputLine.Replace("(Cargo)", "");
                currentItem.InCargo = true;
            }

            if (inputLine.Contains("(Drone Bay)"))
            {
                inputLine = inputLine.Replace("(Drone Bay)", "");
                currentItem.InCargo = true;
            }

            if (inputLine.Contains("(In Container)"))
            {
                inputLine = inputLine.Replace("(In Container)", "");
                currentItem.InCargo = true;
            }

            // Continuing the example, the parts are "Item A" and " Qty: 5 ", giving quantity 5; a
            // line without a comma counts as one item, and a quantity that isn't a number throws.
            String[] splitString = inputLine.Split(',');

            if (splitString.Length > 1)
            {
                String qty = splitString[1].ToLower().Replace("qty:", "").Trim();
                currentItem.ItemQty = Convert.ToInt32(qty);
            }
            else
            {
                currentItem.ItemQty = 1;
            }

            currentItem.ItemName = splitString[0];

            return currentItem;
        }

        public int SaveKill()
        {

            // Only a mail whose Parse run threw nothing can be saved.
            if (goodMail == false)
                throw new KillParser.CannotSaveException("Killmail is malformed.");
            

            KillRepository repository = new KillRepository();

            //Data Cleanup.
            ekbPlayerCorp corp = repository.FindPlayerCorp(this.victim.CorpName);

            if (corp == null)
                corp = repository.FindNPCCorp(this.victim.CorpName);

            if (corp == null)
                corp = repository.AddPlayerCorp(this.victim.CorpName, this.victim.Alliance);

            // An unknown alliance gives a null ID; it is not added.
            ekbAlliance alliance = repository.FindAlliance(this.victim.Alliance);

            this.victim.CorpID = corp.__ID;
            if (alliance == null)
                this.victim.AllianceID = null;
            else
                this.victim.AllianceID = alliance.__ID;

            // A pilot not found is added, so PilotID is set from here on.
            int? pilotID = repository.FindPilot(this.victim.Name);
            //pilotID should only be null of this is an npc kill.
            if (pilotID == null)
                pilotID = repository.AddPilot(this.victim.Name, this.victim.PilotID);

            this.victim.PilotID = pilotID;
            invType ship = repository.FindItem(this.victim.Ship);
            // An unknown ship name leaves ShipID null.
            this.victim.ShipID = ship == null ? (short?)null : ship.typeID;

            foreach (KillParser.Pilot p in this.involved)
            {
                // Player pilots get the same corp, pilot, alliance and ship resolution as the
                // victim, plus a weapon, with unknown ship or weapon names left null.
                if (!p.IsNPC)
                {
                    corp = repository.FindPlayerCorp(p.CorpName);
                    if (corp == null)
                        corp = repository.FindNPCCorp(p.CorpName);
                    if (corp == null)
                        corp = repository.AddPlayerCorp(p.CorpName, p.Alliance);

                    p.PilotID = repository.FindPilot(p.Name);
                    if (p.PilotID == null)
                        p.PilotID = repository.AddPilot(p.Name, null);

                    p.CorpID = corp.__ID;

                    alliance = repository.FindAlliance(p.Alliance);
                    if (alliance == null)
                        p.AllianceID = null;
                    else
                        p.AllianceID = alliance.__ID;

                    invType item = repository.FindItem(p.Ship);
                    if (item == null)
                        p.ShipID = null;
                    else
                        p.ShipID = item.typeID;

                    item = repository.FindItem(p.Weapon);
                    if (item == null)
                        p.WeaponID = null;
                    else
                        p.WeaponID = item.typeID;
                }
                else //These are all NPCs
                {
                    // NPC pilot and weapon IDs both come from the item type matching the NPC's
                    // name, since ParseInvolved copied that name to Weapon; FindItem must find it,
                    // and the ship ID reuses the weapon ID.
                    p.PilotID = repository.FindItem(p.Name).typeID;
                    p.WeaponID = repository.FindItem(p.Weapon).typeID;
                    p.ShipID = p.WeaponID;
                    corp = repository.FindNPCCorp(p.CorpName);
                    p.CorpID = corp == null ? (int?)null : corp.__ID;
                }

            }

            // The system ID is resolved last; KillRepository.SaveKill then stores everything and
            // returns the new kill's ID.
            fightSystem.SolSystemID = repository.FindSolarSystem(this.fightSystem.Name);
            return repository.SaveKill(this);

        }

        public String GenerateText()
        {
            StringBuilder sb = new StringBuilder();

            return sb.ToString();
            
        }

    }
}
