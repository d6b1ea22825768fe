using EldaVio.Shared.DataModels.DatabaseTables;

namespace EldaVio.Shared.Services.Database
{
    /// <summary>
    /// Task type category repository using only the base operations.
    /// </summary>
    public class TaskTypeCategoriesRepository : DBRepository<TaskTypeCategory>, ITaskTypeCategoriesRepository
    {
        public TaskTypeCategoriesRepository() { }
    }
}
