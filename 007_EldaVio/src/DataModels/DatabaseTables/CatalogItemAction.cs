using SQLite;
using System;

namespace EldaVio.DataModels.DatabaseTables
{
    /// <summary>
    /// A named group of catalog items offered for tasks, listed ahead of the catalogue categories.
    /// </summary>
    public class CatalogItemAction : ICatalogCategoryAndItem
    {
        [PrimaryKey]
        public Guid Guid { get; set; }

        public string Name { get; set; }
    }
}
