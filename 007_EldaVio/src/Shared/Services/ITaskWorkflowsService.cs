using System.Collections.Generic;
using EldaVio.DataModels.DatabaseTables.Workflows;
using EldaVio.Shared.Enums;
using Task = EldaVio.Shared.DataModels.DatabaseTables.Task;

namespace EldaVio.Shared.Services
{
    public interface ITaskWorkflowsService
    {
        /// <summary>
        /// The steps the task's workflow offers from the task's current status, for one entry type
        /// or for all; an empty list when the task type has no enabled workflow.
        /// </summary>
        List<TaskWorkflowStep> GetTaskWorkflowSteps(Task task, EntryType? entryType = null);

        bool HasTaskWorkflow();
    }
}
