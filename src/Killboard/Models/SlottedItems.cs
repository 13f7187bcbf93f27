using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace Killboard.Models
{
    public class SlottedItems
    {
        public Dictionary<string, List<ekbItemDrop>> ItemsInSlot { get; set; }
        public string[] keysOrder = {"hiPower", "medPower", "loPower", "rigSlot"};

        public SlottedItems(IEnumerable<ekbItemDrop> items)
        {
            IEnumerable<ekbItemDrop> q = items.Where(i => i.CargoFlag == false);

            this.ItemsInSlot = new Dictionary<string, List<ekbItemDrop>>();

            foreach (ekbItemDrop i in q)
            {
                IEnumerable<dgmTypeEffect> p = i.invType.dgmTypeEffects.Where(x => x.dgmEffect.effectName.Contains("Power") || x.dgmEffect.effectName.Equals("rigSlot"));
                if (p.Count() > 0)
                {
                    String k = p.First().dgmEffect.effectName;
                    if (!ItemsInSlot.ContainsKey(k)) ItemsInSlot.Add(k, new List<ekbItemDrop>());
                    ItemsInSlot[k].Add(i);

                }
            }
        }
    }
}
