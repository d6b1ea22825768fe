using System;
using System.Collections.Generic;
using Autofac;
using EldaVio.Globals;
using EldaVio.Shared.DataModels.DatabaseTables;
using EldaVio.Shared.Enums;
using EldaVio.Shared.Services.Database;

namespace EldaVio.Shared.Services
{
    public class TaskItemsService : ITaskItemsService
    {
        private readonly ITaskItemsRepository _taskItemsRepository;

        public TaskItemsService()
        {
            _taskItemsRepository = IOCContainer.Container.Resolve<ITaskItemsRepository>();
        }

        public List<TaskItem> GetTaskItems(Guid taskGuid, EntryType entryType)
        {
            return _taskItemsRepository.FindAllWithoutChildren(taskItem => taskItem.TaskGuid == taskGuid && taskItem.EntryType == entryType) ?? new List<TaskItem>();
        }

        public TaskItem GetTaskItem(Guid catalogItemGuid)
        {
            return _taskItemsRepository.FindWithoutChildren(taskItem => taskItem.CatalogItemGuid == catalogItemGuid);
        }

        public TaskItem TaskItemByGuid(Guid guid)
        {
            return _taskItemsRepository.FindWithoutChildren(taskItem => taskItem.Guid == guid);
        }
    }
}
