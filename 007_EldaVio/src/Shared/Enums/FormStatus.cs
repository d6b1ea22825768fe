using System;

namespace EldaVio.Shared.Enums
{
    /// <summary>
    /// Marked [Flags]: each status is its own bit, from 1 up to 4.
    /// </summary>
    [Flags]
    public enum FormStatus
    {
        None = 0,
        UnPublished = 1,
        Published = 2,
        PreDeleted = 4,
        /// <summary>
        /// CreateTest is the unpublished status of a form under test; Disabled forms are never
        /// shown.
        /// </summary>
        CreateTest = UnPublished,
        Disabled = 8,
    }
}
