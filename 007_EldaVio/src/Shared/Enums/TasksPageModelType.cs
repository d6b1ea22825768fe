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
    }
}
