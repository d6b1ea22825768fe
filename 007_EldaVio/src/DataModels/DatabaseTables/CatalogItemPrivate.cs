using SQLite;
using System;

namespace EldaVio.DataModels.DatabaseTables
{
    /// <summary>
    /// The private stock of a catalog item that the server sent before the item itself; it is
    /// applied when the item comes. -1 means no private stock.
    /// </summary>
    public class CatalogItemPrivate
    {
        public CatalogItemPrivate()
        {
        }

        public CatalogItemPrivate(Guid guid, double unitsInStockPrivate)
        {
            Guid = guid;
            UnitsInStock = unitsInStockPrivate;
        }

        /// <summary>
        /// The Guid of the catalog item.
        /// </summary>
        [PrimaryKey]
        public Guid Guid { get; set; }

        public double UnitsInStock { get; set; }
    }
}
