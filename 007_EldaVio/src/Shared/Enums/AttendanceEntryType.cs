namespace EldaVio.Shared.Enums
{
    /// <summary>
    /// The attendance entries that Config.LastAttendanceEntry holds, as EntryType values.
    /// </summary>
    public static class AttendanceEntryType
    {
        /// <summary>
        /// No attendance entry was sent yet.
        /// </summary>
        public const EntryType None = EntryType.None;
    }
}
