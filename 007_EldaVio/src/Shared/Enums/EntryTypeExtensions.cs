using System.Collections.Generic;
using System.Linq;

namespace EldaVio.Shared.Enums
{
    public static class EntryTypeExtensions
    {
        /// <summary>
        /// The attendance entries: clock in and out, the absence reports and the start and end
        /// pairs, the entries forms are linked to as Attendance.
        /// </summary>
        public static bool IsAttendanceEntry(this EntryType entryType)
        {
            switch (entryType)
            {
                case EntryType.ClockIn:
                case EntryType.ClockOut:
                case EntryType.Vacation:
                case EntryType.MilitaryReserveDuty:
                case EntryType.Sickness:
                case EntryType.OnCall:
                case EntryType.AmountSold:
                case EntryType.Training:
                case EntryType.ChildSickness:
                case EntryType.FloatingHoliday:
                case EntryType.UnusualEvent:
                case EntryType.OnCallStart:
                case EntryType.OnCallEnd:
                case EntryType.TripStart:
                case EntryType.TripEnd:
                case EntryType.OfficeWorkStart:
                case EntryType.OfficeWorkEnd:
                case EntryType.BreakStart:
                case EntryType.BreakEnd:
                case EntryType.AbsentStart:
                case EntryType.AbsentEnd:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// False for a null list.
        /// </summary>
        public static bool ContainsEntryType(this IEnumerable<EntryType> entryTypes, EntryType entryType)
        {
            return entryTypes != null && entryTypes.Contains(entryType);
        }
    }
}
