using Inventory.ItemTypes;
using ItemLogic.Interface.EventArguments;

namespace ItemLogic.Interface.Controls.Weapons
{
    /// <summary>
    /// A weapon of the inventory; one made with ammo spends a bullet a shot.
    /// </summary>
    public class Weapon : IWeapon
    {
        public Weapon(string itemName, int ammo = 0)
        {
            ItemName = itemName;
            Ammo = ammo;
            RequiresAmmo = ammo > 0;
        }

        public string ItemName { get; private set; }
        public bool RequiresAmmo { get; private set; }
        public int Ammo { get; private set; }
        public bool Fireing { get; private set; }

        /// <summary>
        /// BeginFireing fires one shot, unless the weapon needs ammo and has none; EndFireing stops.
        /// </summary>
        public void Use(IWeaponUsageArgs args)
        {
            Fireing = args.State == FireingState.BeginFireing && (!RequiresAmmo || Ammo > 0);
            if (Fireing && RequiresAmmo)
            {
                Ammo--;
            }
        }
    }
}
