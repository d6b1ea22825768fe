namespace EldaVio.Shared.Enums
{
    /// <summary>
    /// Tasks is 0 and therefore the default page model type.
    /// </summary>
    public enum TasksPageModelType
    {
        Tasks = 0,
        Editable = 1,
        TasksOthers = 2,
        TasksUnassigned = 3,
        // The names the task list's tap, menu and multi-selection switches use for the lists
        // above: the user's own list, another employee's list and the unassigned queue.
        Static = Tasks,
        NextEntry = TasksOthers,
        TasksQueue = TasksUnassigned,
        OpenTasks = Tasks,
        AssignedTasks = TasksOthers,
        AssignedClosedTasks = TasksUnassigned,
        Dashboard = Tasks,
        DashboardX1 = 11,
        TaskManagement = 12,
        TaskManagementX1 = 13,
        TaskInfo = TasksOthers,
        TaskInfoX1 = TasksUnassigned,
        TaskDetails = 16,
        TaskDetailsX1 = 17,
    }
}
