using Inventory.ItemTypes;

namespace ItemLogic.Interface.EventArguments
{
    /// <summary>
    /// Published as WeaponActivated after each spawn and each weapon select.
    /// </summary>
    public class WeaponActivatedEventArgs
    {
        public WeaponActivatedEventArgs(IWeapon activatedWeapon)
        {
            ActivatedWeapon = activatedWeapon;
        }

        public IWeapon ActivatedWeapon { get; private set; }
    }
}
