using SQLite;
using System;

namespace EldaVio.DataModels.DatabaseTables
{
    /// <summary>
    /// Puts a catalog item under a catalog item action for a task.
    /// </summary>
    public class TaskCatalogItemAction : ICatalogCategoryAndItem
    {
        [PrimaryKey]
        public Guid Guid { get; set; }

        public string Name { get; set; }

        [Indexed]
        public Guid TaskGuid { get; set; }

        [Indexed]
        public Guid CatalogItemActionGuid { get; set; }

        public Guid CatalogItemGuid { get; set; }
    }
}
