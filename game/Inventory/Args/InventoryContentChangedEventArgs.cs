using System.Collections.Generic;
using Inventory.ItemTypes;

namespace Inventory.Args
{
    /// <summary>
    /// Published as InventoryContentChanged with the weapons given at spawn.
    /// </summary>
    public class InventoryContentChangedEventArgs
    {
        public InventoryContentChangedEventArgs(IEnumerable<IItem> addedItems)
        {
            AddedItems = addedItems;
        }

        public IEnumerable<IItem> AddedItems { get; private set; }
    }
}
