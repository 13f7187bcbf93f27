/*
 * Holds one item line from a kill: its name, quantity, and whether it sat in cargo or was
 * destroyed, plus an optional link to a database type record.
 */
namespace KillParser
{
    public class Item
    {
        private string itemName;
        private int itemQty;
        private bool inCargo;
        private bool wasDestroyed;
        /// <summary>
        /// Stays null until a caller assigns it; nothing here looks it up from ItemName.
        /// </summary>
        private Killboard.Models.invType dbItem;

        public string ItemName
        {
            get { return itemName; }
            set { itemName = value; }
        }

        public int ItemQty
        {
            get { return itemQty; }
            set { itemQty = value; }
        }


        public bool InCargo
        {
            get { return inCargo; }
            set { inCargo = value; }
        }


        public bool WasDestroyed
        {
            get { return wasDestroyed; }
            set { wasDestroyed = value; }
        }
        public Killboard.Models.invType DbItem
        {
            get { return dbItem; }
            set { dbItem = value; }
        }

    }
}
