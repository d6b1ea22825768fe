/*
 * Date filter for task lists; None is another name for All, 0.
 */
namespace EldaVio.Shared.Enums
{
    public enum FilterTasksByDate
    {
        All = 0,
        Today = 1,
        Yesterday = 2,
        Tomorrow = 3,
        ThisWeek = 4,
        ThisMonth = 5,
        None = All,
    }
}
