namespace Inventory.ItemTypes
{
    /// <summary>
    /// Lookups by name take the first item with that ItemName.
    /// </summary>
    public interface IItem
    {
        string ItemName { get; }
    }
}
