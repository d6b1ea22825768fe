/*
 * What a form is linked to; None and Unknown are both -1, and Task is 0.
 */
namespace EldaVio.Shared.Enums
{
    public enum FormLinkType
    {
        None = -1,
        Task = 0,
        TaskItem = 1,
        Order = 2,
        OrderItem = 3,
        Attendance = 4,
        Form = 5,
        Bid = 6,
        Unknown = None,
    }
}
