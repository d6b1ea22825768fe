using EldaVio.Shared.DataModels.DatabaseTables;

namespace EldaVio.Shared.Services.Database
{
    /// <summary>
    /// Task item repository using only the base operations.
    /// </summary>
    public class TaskItemsRepository : DBRepository<TaskItem>, ITaskItemsRepository
    {
        public TaskItemsRepository() { }
    }
}
