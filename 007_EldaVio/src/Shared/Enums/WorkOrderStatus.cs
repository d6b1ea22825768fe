/*
 * Work order state bits. None is another name for NotSet, 0, and the bits differ from TaskStatus
 * (New is 2 here, 1 there), so the two do not convert by number.
 */
using System;

namespace EldaVio.Shared.Enums
{
    [Flags]
    public enum WorkOrderStatus
    {
        NotSet = 0,
        Draft = 1,
        New = 2,
        InProgress = 4,
        Suspended = 8,
        Closed = 16,
        Canceled = 32,
        NotDone = 64,
        EnRoute = 128,
        None = NotSet,
        CreatedByOffice = 256,
    }
}
