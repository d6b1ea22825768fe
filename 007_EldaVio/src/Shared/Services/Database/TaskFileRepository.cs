using EldaVio.Shared.DataModels.DatabaseTables;

namespace EldaVio.Shared.Services.Database
{
    /// <summary>
    /// Task file repository using only the base operations.
    /// </summary>
    public class TaskFileRepository : DBRepository<TaskFile>, ITaskFileRepository
    {
        public TaskFileRepository() { }
    }
}
