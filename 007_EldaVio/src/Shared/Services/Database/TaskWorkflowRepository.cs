using EldaVio.DataModels.DatabaseTables.Workflows;

namespace EldaVio.Shared.Services.Database
{
    /// <summary>
    /// Task workflow repository using only the base operations.
    /// </summary>
    public class TaskWorkflowRepository : DBRepository<TaskWorkflow>, ITaskWorkflowRepository
    {
        public TaskWorkflowRepository() { }
    }
}
