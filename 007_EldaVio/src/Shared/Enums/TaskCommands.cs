/*
 * Commands a user can run on a task, numbered 0 to 21 with no gaps. Unlike TaskStatus these are
 * plain values, not bits, so a value names exactly one command.
 */
namespace EldaVio.Shared.Enums
{
    public enum TaskCommands
    {
        Confirm = 0,
        EnRoute = 1,
        Start = 2,
        Suspend = 3,
        Close = 4,
        SuspendAndClose = 5,
        NotDone = 6,
        AdditionalInfo = 7,
        Reassign = 8,
        FormFill = 9,
        TaskLoading = 10,
        TaskUnloading = 11,
        Decline = 12,
        Arrived = 13,
        ReassignToMe = 14,
        ReadyForReview = 15,
        RescheduleTaskRequest = 16,
        Custom1 = 17,
        Custom2 = 18,
        Custom3 = 19,
        Custom4 = 20,
        CustomerVisits = 21,
    }
}
