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
        Static = 4,
        NextEntry = 5,
        TasksQueue = 6,
        OpenTasks = 7,
        AssignedTasks = 8,
        AssignedClosedTasks = 9,
        Dashboard = 10,
        DashboardX1 = 11,
        TaskManagement = 12,
        TaskManagementX1 = 13,
        TaskInfo = 14,
        TaskInfoX1 = 15,
        TaskDetails = 16,
        TaskDetailsX1 = 17,
    }
}
