using System.Collections.Generic;
using System.Linq;
using Autofac;
using EldaVio.DataModels.DatabaseTables.Workflows;
using EldaVio.Globals;
using EldaVio.Shared.Enums;
using EldaVio.Shared.Services.Database;
using Task = EldaVio.Shared.DataModels.DatabaseTables.Task;

namespace EldaVio.Shared.Services
{
    /// <summary>
    /// A task type is linked to a workflow (TaskWorkflowTaskType); the workflow's steps say which
    /// entries may be made from which task status.
    /// </summary>
    public class TaskWorkflowsService : ITaskWorkflowsService
    {
        private readonly ITaskWorkflowRepository _taskWorkflowRepository;
        private readonly ITaskWorkflowTaskTypeRepository _taskWorkflowTaskTypeRepository;
        private readonly ITaskWorkflowStepRepository _taskWorkflowStepRepository;
        private readonly ITasksService _tasksService;

        public TaskWorkflowsService()
        {
            _taskWorkflowRepository = IOCContainer.Container.Resolve<ITaskWorkflowRepository>();
            _taskWorkflowTaskTypeRepository = IOCContainer.Container.Resolve<ITaskWorkflowTaskTypeRepository>();
            _taskWorkflowStepRepository = IOCContainer.Container.Resolve<ITaskWorkflowStepRepository>();
            _tasksService = IOCContainer.Container.Resolve<ITasksService>();
        }

        public List<TaskWorkflowStep> GetTaskWorkflowSteps(Task task, EntryType? entryType = null)
        {
            var steps = new List<TaskWorkflowStep>();
            var taskWorkflowTaskType = _taskWorkflowTaskTypeRepository.FindWithoutChildren(workflowTaskType => workflowTaskType.TaskTypeGuid == task.TaskTypeGuid);
            if (taskWorkflowTaskType == null)
            {
                return steps;
            }

            var taskWorkflow = _taskWorkflowRepository.FindWithoutChildren(workflow => workflow.Id == taskWorkflowTaskType.TaskWorkflowId);
            if (taskWorkflow == null || taskWorkflow.Status != TaskWorkflowStatus.Enabled)
            {
                return steps;
            }

            steps = (_taskWorkflowStepRepository.FindAllWithoutChildren(step => step.TaskWorkflowId == taskWorkflow.Id) ?? steps)
                .Where(step => (step.Status & task.Status) != 0 && (entryType == null || step.EntryType == entryType))
                .ToList();
            steps.ForEach(step => step.IsBlockedByOtherTask = IsBlockedByOtherTask(step, task));
            return steps;
        }

        public bool HasTaskWorkflow()
        {
            return _taskWorkflowRepository.Exists(workflow => workflow.Status == TaskWorkflowStatus.Enabled);
        }

        /// <summary>
        /// A step with a status mask waits until the other tasks of the task's work order, and the
        /// task before it in the route, have one of the mask's statuses.
        /// </summary>
        private bool IsBlockedByOtherTask(TaskWorkflowStep step, Task task)
        {
            var statusMask = (TaskStatus)step.TasksInWorkOrderAndPreviousInRouteMustHaveStatusMask;
            if (statusMask == TaskStatus.None)
            {
                return false;
            }

            var otherTasks = _tasksService.GetTasks().Where(otherTask => !otherTask.Guid.Equals(task.Guid)).ToList();
            var relatedTasks = task.WorkOrderID != 0 ? otherTasks.Where(otherTask => otherTask.WorkOrderID == task.WorkOrderID).ToList() : new List<Task>();
            var previousInRoute = otherTasks.Where(otherTask => otherTask.OrderInRoute < task.OrderInRoute).OrderByDescending(otherTask => otherTask.OrderInRoute).FirstOrDefault();
            if (previousInRoute != null)
            {
                relatedTasks.Add(previousInRoute);
            }

            return relatedTasks.Any(relatedTask => (relatedTask.Status & statusMask) == 0);
        }
    }
}
