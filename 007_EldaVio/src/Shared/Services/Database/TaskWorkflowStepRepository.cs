using EldaVio.DataModels.DatabaseTables.Workflows;

namespace EldaVio.Shared.Services.Database
{
    /// <summary>
    /// Task workflow step repository using only the base operations.
    /// </summary>
    public class TaskWorkflowStepRepository : DBRepository<TaskWorkflowStep>, ITaskWorkflowStepRepository
    {
        public TaskWorkflowStepRepository() { }
    }
}
