/*
 * Which task list to show: regular, closed or not done.
 */
namespace EldaVio.Shared.Enums
{
    public enum TasksListType
    {
        Regular = 0,
        Closed = 1,
        NotDone = 2,
    }
}
