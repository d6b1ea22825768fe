using SQLite;
using System;

namespace EldaVio.DataModels.DatabaseTables.Workflows
{
    /// <summary>
    /// Puts a task type under a workflow.
    /// </summary>
    public class TaskWorkflowTaskType
    {
        public TaskWorkflowTaskType()
        {
        }

        public TaskWorkflowTaskType(long id, Guid taskTypeGuid, long taskWorkflowId)
        {
            Id = id;
            TaskTypeGuid = taskTypeGuid;
            TaskWorkflowId = taskWorkflowId;
        }

        [PrimaryKey]
        public long Id { get; set; }

        [Indexed]
        public Guid TaskTypeGuid { get; set; }

        public long TaskWorkflowId { get; set; }
    }
}
