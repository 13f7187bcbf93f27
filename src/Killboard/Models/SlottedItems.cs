/*
 * Groups a kill's fitted items by slot, leaving out cargo-flagged items. Each item's slot comes
 * from the first type effect whose name contains "Power" or equals "rigSlot", and items with no
 * such effect are left out.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace Killboard.Models
{
    public class SlottedItems
    {
        public Dictionary<string, List<ekbItemDrop>> ItemsInSlot { get; set; }
        /// <summary>
        /// Sets the slot display order. A slot with no items has no dictionary key, and any other
        /// effect name containing "Power" adds a key not listed here.
        /// </summary>
        public string[] keysOrder = {"hiPower", "medPower", "loPower", "rigSlot"};

        public SlottedItems(IEnumerable<ekbItemDrop> items)
        {
            IEnumerable<ekbItemDrop> fittedItems = items.Where(i => i.CargoFlag == false);

            this.ItemsInSlot = new Dictionary<string, List<ekbItemDrop>>();

            foreach (ekbItemDrop i in fittedItems)
            {
                IEnumerable<dgmTypeEffect> slotEffects = i.invType.dgmTypeEffects.Where(x => x.dgmEffect.effectName.Contains("Power") || x.dgmEffect.effectName.Equals("rigSlot"));
                if (slotEffects.Count() > 0)
                {
                    String slot = slotEffects.First().dgmEffect.effectName;
                    if (!ItemsInSlot.ContainsKey(slot)) ItemsInSlot.Add(slot, new List<ekbItemDrop>());
                    ItemsInSlot[slot].Add(i);

                }
            }
        }
    }
}
