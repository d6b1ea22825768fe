using EldaVio.Shared.Enums;
using SQLite;

namespace EldaVio.DataModels.DatabaseTables.Workflows
{
    /// <summary>
    /// A workflow of steps that tasks of its task types go through.
    /// </summary>
    public class TaskWorkflow
    {
        public TaskWorkflow()
        {
        }

        public TaskWorkflow(long id, TaskWorkflowStatus status)
        {
            Id = id;
            Status = status;
        }

        [PrimaryKey]
        public long Id { get; set; }

        public TaskWorkflowStatus Status { get; set; }
    }
}
