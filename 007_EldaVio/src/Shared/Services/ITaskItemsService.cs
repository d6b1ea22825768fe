using System;
using System.Collections.Generic;
using EldaVio.Shared.DataModels.DatabaseTables;
using EldaVio.Shared.Enums;

namespace EldaVio.Shared.Services
{
    public interface ITaskItemsService
    {
        /// <summary>
        /// The items the task lists for one entry type; an empty list when there are none.
        /// </summary>
        List<TaskItem> GetTaskItems(Guid taskGuid, EntryType entryType);

        /// <summary>
        /// A task item of the catalog item, whichever task it belongs to.
        /// </summary>
        TaskItem GetTaskItem(Guid catalogItemGuid);

        TaskItem TaskItemByGuid(Guid guid);
    }
}
