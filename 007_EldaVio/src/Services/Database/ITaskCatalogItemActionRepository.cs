/*
 * Repository of TaskCatalogItemAction rows that adds two lookups to IDBRepository. Both return
 * ICatalogCategoryAndItem sequences: one is keyed by a whole task row, the other by a catalog item
 * action Guid.
 */
using System;
using System.Collections.Generic;
using EldaVio.DataModels.DatabaseTables;
using EldaVio.Shared.Services.Database;

namespace EldaVio.Services.Database
{
    internal interface ITaskCatalogItemActionRepository : IDBRepository<TaskCatalogItemAction>
    {
        IEnumerable<ICatalogCategoryAndItem> GetCatalogItemActions(EldaVio.Shared.DataModels.DatabaseTables.Task task);

        IEnumerable<ICatalogCategoryAndItem> GetCatalogItemActions(Guid catalogItemActionGuid);
    }
}
