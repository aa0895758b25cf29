namespace Inventory.ItemTypes
{
    /// <summary>
    /// A weapon whose RequiresAmmo is false fires without spending Ammo.
    /// </summary>
    public interface IWeapon : IItem
    {
        bool RequiresAmmo { get; }
        int Ammo { get; }
    }
}
