/*
 * Holds a solar system's name, security status and optional database ID; the ID stays null until
 * assigned, while SecStatus reads 0 if never set.
 */
namespace KillParser
{
    public class StarSystem
    {
        private string name;
        private float secStatus;
        private int? solSystemID;

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public float SecStatus
        {
            get { return secStatus; }
            set { secStatus = value; }
        }
        public int? SolSystemID
        {
            get { return solSystemID; }
            set { solSystemID = value; }
        }
    }
}
