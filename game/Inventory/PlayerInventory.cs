using System;
using System.Collections.Generic;
using System.Linq;
using Inventory.ItemTypes;
using ItemLogic.Interface.Controls.Weapons;

namespace Inventory
{
    /// <summary>
    /// The player's weapons, one of them active.
    /// </summary>
    public class PlayerInventory
    {
        private readonly List<Weapon> weapons = new List<Weapon>();
        private int active;

        public Weapon ActiveWeapon
        {
            get { return weapons[active]; }
        }

        public void Add(IEnumerable<Weapon> items)
        {
            weapons.AddRange(items);
        }

        public IItem GetItem(string name)
        {
            return weapons.FirstOrDefault(w => w.ItemName == name);
        }

        /// <summary>
        /// Steps through the weapons, wrapping round at either end.
        /// </summary>
        public void SelectWeapon(int step)
        {
            active = (active + step + weapons.Count) % weapons.Count;
        }

        /// <exception cref="ArgumentException">No weapon of that name.</exception>
        public void SelectWeapon(string name)
        {
            var index = weapons.FindIndex(w => w.ItemName == name);
            if (index < 0)
            {
                throw new ArgumentException("No weapon named " + name, "name");
            }
            active = index;
        }
    }
}
