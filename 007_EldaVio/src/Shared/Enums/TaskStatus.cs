using System;

namespace EldaVio.Shared.Enums
{
    /// <summary>
    /// Each status is its own bit, up to 1 &lt;&lt; 19. The numbers differ from WorkOrderStatus:
    /// Closed is 32 here but 16 there.
    /// </summary>
    [Flags]
    public enum TaskStatus
    {
        None = 0,
        New = 1,
        SMSSent = 2,
        Acknowledged = 4,
        InProgress = 8,
        Suspended = 16,
        Closed = 32,
        Canceled = 64,
        NotDone = 128,
        EnRoute = 256,
        Loading = 512,
        Unloading = 1024,
        Draft = 2048,
        Decline = 4096,
        Arrived = 8192,
        ReadyForReview = 16384,
        ReadyForApproval = 32768,
        Custom1 = 65536,
        Custom2 = 131072,
        Custom3 = 262144,
        Custom4 = 524288,
        /// <summary>
        /// NotSent is the status of a task before anything was sent for it.
        /// </summary>
        NotSent = None,
        PendingApproval = 1048576,
    }
}
