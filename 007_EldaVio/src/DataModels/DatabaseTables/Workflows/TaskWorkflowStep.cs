using EldaVio.Shared.Enums;
using SQLite;
using System;

namespace EldaVio.DataModels.DatabaseTables.Workflows
{
    /// <summary>
    /// One step of a workflow: in a task status (Status) the step offers an entry type with its
    /// form, actions and conditions.
    /// </summary>
    public class TaskWorkflowStep
    {
        public TaskWorkflowStep()
        {
        }

        public TaskWorkflowStep(long id, TaskStatus status, Guid formGuid, EntryType entryType, TaskWorkflowStepFlags flags,
            ClientActionFlags clientActions, ConditionFlags conditions, long taskWorkflowId,
            int tasksInWorkOrderAndPreviousInRouteMustHaveStatusMask)
        {
            Id = id;
            Status = status;
            FormGuid = formGuid;
            EntryType = entryType;
            Flags = flags;
            ClientActions = clientActions;
            Conditions = conditions;
            TaskWorkflowId = taskWorkflowId;
            TasksInWorkOrderAndPreviousInRouteMustHaveStatusMask = tasksInWorkOrderAndPreviousInRouteMustHaveStatusMask;
        }

        [PrimaryKey]
        public long Id { get; set; }

        /// <summary>
        /// The task status the step applies in.
        /// </summary>
        public TaskStatus Status { get; set; }

        public Guid FormGuid { get; set; }

        public EntryType EntryType { get; set; }

        public TaskWorkflowStepFlags Flags { get; set; }

        public ClientActionFlags ClientActions { get; set; }

        public ConditionFlags Conditions { get; set; }

        [Indexed]
        public long TaskWorkflowId { get; set; }

        /// <summary>
        /// A TaskStatus mask that the other tasks of the work order, earlier in the route, must
        /// match before this step may be taken; 0 for none.
        /// </summary>
        public int TasksInWorkOrderAndPreviousInRouteMustHaveStatusMask { get; set; }

        /// <summary>
        /// Set when the step is looked up: another task blocks it.
        /// </summary>
        [Ignore]
        public bool IsBlockedByOtherTask { get; set; }

        public bool CheckFlags(TaskWorkflowStepFlags flagToCheck)
        {
            return (Flags & flagToCheck) > 0;
        }

        public bool CheckClientActionFlags(ClientActionFlags flagToCheck)
        {
            return (ClientActions & flagToCheck) > 0;
        }

        public bool CheckConditionFlags(ConditionFlags flagToCheck)
        {
            return (Conditions & flagToCheck) > 0;
        }
    }
}
