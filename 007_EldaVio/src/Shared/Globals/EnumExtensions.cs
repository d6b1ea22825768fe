/*
 * Turns an EntryType value into the text shown for it. Most entry types map to a fixed localized
 * string from Strings. The task-workflow types and Custom1 to Custom4 instead read a slot of
 * Config.TaskEntries, so their text follows whatever that list holds when the method runs. A value
 * with no case yields an empty string rather than an exception, including a number cast to
 * EntryType that names no member.
 */
using EldaVio.Globals;
using EldaVio.Shared.Enums;
using System.Resources;

namespace EldaVio.Shared.Globals
{
    public static class EnumExtensions
    {
        /// <summary>
        /// The switch reads Strings and Config on every call and keeps nothing, so the result
        /// always reflects their state at the time of the call.
        /// </summary>
        public static string ToEntryString(this EntryType entryType)
        {
            switch (entryType)
            {
                case EntryType.ClockIn:
                    return Strings.ClockIn;
                case EntryType.ClockOut:
                    return Strings.ClockOut;
                case EntryType.Vacation:
                    return Strings.Vacation;
                case EntryType.MilitaryReserveDuty:
                    return Strings.MilitaryReserve;
                case EntryType.Sickness:
                    return Strings.Sickness;
                case EntryType.OnCall:
                    return Strings.OnCall;
                case EntryType.AmountSold:
                    return Strings.AmountSold;
                case EntryType.Training:
                    return Strings.Training;
                case EntryType.ChildSickness:
                    return Strings.ChildSickness;
                case EntryType.FloatingHoliday:
                    return Strings.FloatingHoliday;
                case EntryType.UnusualEvent:
                    return Strings.UnusualEvent;
                case EntryType.OnCallStart:
                    return Strings.OnCallStart;
                case EntryType.OnCallEnd:
                    return Strings.OnCallEnd;
                case EntryType.TripStart:
                    return Strings.TripStart;
                case EntryType.TripEnd:
                    return Strings.TripEnd;
                case EntryType.ConfirmTask:
                    // Task types index Config.TaskEntries from 0 up to 16, so that list needs at
                    // least 17 items before Custom4 can be shown. With a shorter list the higher
                    // slots throw an index error instead of reaching the empty default.
                    return Config.TaskEntries[0];
                case EntryType.TaskLoading:
                    return Config.TaskEntries[1];
                case EntryType.EnRouteToTask:
                    return Config.TaskEntries[2];
                case EntryType.StartTask:
                    return Config.TaskEntries[3];
                case EntryType.TaskUnloading:
                    return Config.TaskEntries[4];
                case EntryType.SuspendTask:
                    return Config.TaskEntries[5];
                case EntryType.CloseTask:
                    return Config.TaskEntries[6];
                // Slots 7 and 8 are not in case order here: SuspendAndCloseTask reads slot 8 and
                // TaskNotDone reads slot 7. Any reordering of Config.TaskEntries has to keep these
                // two pairings.
                case EntryType.SuspendAndCloseTask:
                    return Config.TaskEntries[8];
                case EntryType.TaskNotDone:
                    return Config.TaskEntries[7];
                case EntryType.DeclineTask:
                    return Config.TaskEntries[9];
                case EntryType.ArrivedToTask:
                    return Config.TaskEntries[10];
                case EntryType.ReadyForReview:
                    return Config.TaskEntries[11];
                case EntryType.RescheduleTaskRequest:
                    return Config.TaskEntries[12];
                case EntryType.Custom1:
                    return Config.TaskEntries[13];
                case EntryType.Custom2:
                    return Config.TaskEntries[14];
                case EntryType.Custom3:
                    return Config.TaskEntries[15];
                case EntryType.Custom4:
                    return Config.TaskEntries[16];
                case EntryType.CreateTask:
                    return Strings.AddTask;
                case EntryType.ReassignTask:
                    return Strings.Reassign;
                // TaskFormFill and FormFilled share one label, so the returned text alone cannot
                // tell them apart.
                case EntryType.TaskFormFill:
                    return Strings.FormFill;
                case EntryType.FormFilled:
                    return Strings.FormFill;
                case EntryType.OfficeWorkStart:
                    return Strings.OfficeWorkStart;
                case EntryType.OfficeWorkEnd:
                    return Strings.OfficeWorkEnd;
                case EntryType.BreakStart:
                    return Strings.BreakStart;
                case EntryType.BreakEnd:
                    return Strings.BreakEnd;
                case EntryType.AbsentStart:
                    return Strings.AbsentStart;
                case EntryType.AbsentEnd:
                    return Strings.AbsentEnd;
                case EntryType.AcceptBid:
                    return Strings.AcceptBid;
                case EntryType.RejectBid:
                    return Strings.RejectBid;
                // An empty string spares callers a null check; any member without a case shows as
                // blank text.
                default:
                    return "";
            }
        }
    }
}
