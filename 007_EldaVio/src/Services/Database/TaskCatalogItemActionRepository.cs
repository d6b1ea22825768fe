/*
 * Reads TaskCatalogItemAction link rows. For a task, it gathers the linked action Guids from this
 * repository, then asks the catalog item action repository, resolved from the IOC container at
 * construction, for the actions with those Guids. The Guid overload returns the matching link rows
 * themselves.
 */
using Autofac;
using EldaVio.DataModels.DatabaseTables;
using EldaVio.Globals;
using EldaVio.Shared.DataModels.DatabaseTables;
using EldaVio.Shared.Services.Database;
using System;
using System.Collections.Generic;
using System.Linq;

namespace EldaVio.Services.Database
{
    class TaskCatalogItemActionRepository :
        DBRepository<TaskCatalogItemAction>,
        ITaskCatalogItemActionRepository
    {
        private ICatalogItemActionRepository catalogItemActionRepository;

        public TaskCatalogItemActionRepository() : base()
        {
            catalogItemActionRepository = IOCContainer.Container.Resolve<ICatalogItemActionRepository>();
        }

        public IEnumerable<ICatalogCategoryAndItem> GetCatalogItemActions(Task task)
        {
            ISet<Guid> catalogItemActionGuids = new HashSet<Guid>();
            // A null task leaves the set empty, so the final query matches nothing; the HashSet
            // drops duplicate Guids when several rows link the same action.
            var catalogItemActions = task == null ? null : FindAll(catalogItemAction => catalogItemAction.TaskGuid == task.Guid);
            if (catalogItemActions != null)
            {
                foreach (TaskCatalogItemAction ti in catalogItemActions)
                {
                    catalogItemActionGuids.Add(ti.CatalogItemActionGuid);
                }
            }
            return catalogItemActionRepository.FindAll(catalogItemAction => catalogItemActionGuids.Contains(catalogItemAction.Guid));
        }

        public IEnumerable<ICatalogCategoryAndItem> GetCatalogItemActions(Guid catalogItemActionGuid)
        {
            return FindAll(catalogItemAction => catalogItemAction.CatalogItemActionGuid == catalogItemActionGuid);
        }
    }
}
