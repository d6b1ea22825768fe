/*
 * Availability state; NotBusy is another name for Free, and both are 1.
 */
namespace EldaVio.Shared.Enums
{
    public enum BusyStatus
    {
        None = 0,
        Free = 1,
        Busy = 2,
        OutOfOffice = 3,
        NotBusy = Free,
    }
}
