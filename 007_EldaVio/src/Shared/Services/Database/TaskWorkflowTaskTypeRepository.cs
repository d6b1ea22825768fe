using EldaVio.DataModels.DatabaseTables.Workflows;

namespace EldaVio.Shared.Services.Database
{
    /// <summary>
    /// Task workflow task type repository using only the base operations.
    /// </summary>
    public class TaskWorkflowTaskTypeRepository : DBRepository<TaskWorkflowTaskType>, ITaskWorkflowTaskTypeRepository
    {
        public TaskWorkflowTaskTypeRepository() { }
    }
}
