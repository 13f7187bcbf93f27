/*
 * Holds one pilot taking part in a kill: names, optional IDs, ship, weapon, damage, security
 * status and a link to a database pilot record. IDs are nullable, so a pilot, corp, alliance, ship
 * or weapon can be carried by name alone until a match is assigned. Every property reads and
 * writes its backing field directly, with no checks or derived values.
 */
namespace KillParser
{
    public class Pilot
    {
        /// <summary>
        /// Both flags start false, so a pilot counts as a player without the final blow unless a
        /// caller sets them.
        /// </summary>
        private bool isNPC = false;
        private bool laidTheFinalBlow = false;
        private int? corpID;
        private int? allianceID;
        private int? pilotID;
        private string name;
        private string corpName;
        private string alliance;
        private string faction;
        private string ship;
        private string weapon;
        /// <summary>
        /// These IDs are short? rather than int?, so they can only hold values up to 32767.
        /// </summary>
        private short? shipID;
        private short? weaponID;
        /// <summary>
        /// One field serves both roles, damage taken or damage done; a pilot that never has it set
        /// reads 0.
        /// </summary>
        private int damageTakenorDone;
        /// <summary>
        /// Not nullable, so an unset status reads 0 and looks the same as a real 0.
        /// </summary>
        private float secStatus;
        private Killboard.Models.ekbPilot dbPilot;

        public bool IsNPC
        {
            get { return isNPC; }
            set { isNPC = value; }
        }

        public bool LaidTheFinalBlow
        {
            get { return laidTheFinalBlow; }
            set { laidTheFinalBlow = value; }
        }


        public int? CorpID
        {
            get { return corpID; }
            set { corpID = value; }
        }

        public int? AllianceID
        {
            get { return allianceID; }
            set { allianceID = value; }
        }


        public int? PilotID
        {
            get { return pilotID; }
            set { pilotID = value; }
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }
                
        public string CorpName
        {
            get { return corpName; }
            set { corpName = value; }
        }


        public string Alliance
        {
            get { return alliance; }
            set { alliance = value; }
        }
        

        public string Faction
        {
            get { return faction; }
            set { faction = value; }
        }

        public string Ship
        {
            get { return ship; }
            set { ship = value; }
        }

        public string Weapon
        {
            get { return weapon; }
            set { weapon = value; }
        }


        public short? ShipID
        {
            get { return shipID; }
            set { shipID = value; }
        }

        public short? WeaponID
        {
            get { return weaponID; }
            set { weaponID = value; }
        }

        public int DamageTakenOrDone
        {
            get { return damageTakenorDone; }
            set { damageTakenorDone = value; }
        }


        public float SecStatus
        {
            get { return secStatus; }
            set { secStatus = value; }
        }

        public Killboard.Models.ekbPilot DbPilot
        {
            // Null until a caller assigns the matching database record.
            get { return dbPilot; }
            set { dbPilot = value; }
        }
    
    }
}
