/*
 * Holds one row of a kill summary: a category name with its kill and loss counts, as returned by
 * KillRepository's summing methods.
 */
namespace Killboard.Models
{
    public class KillStats
    {
        string _catName;
        int _kills;
        int _losses;

        public string CatName
        {
            get { return _catName; }
            set { _catName = value; }
        }

        public int Kills
        {
            get { return _kills; }
            set { _kills = value; }
        }

        public int Losses
        {
            get { return _losses; }
            set { _losses = value; }
        }
    }
}
