/*
 * Plain data holder pairing a pilot name with an integer total.
 */
namespace Killboard.Models
{
    public class WeekyTop
    {
        public string PilotName { get; set; }
        public int KillLossTotal { get; set; }

        public WeekyTop()
        {
        }
    }
}
