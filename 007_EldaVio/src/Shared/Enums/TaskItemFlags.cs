/*
 * Task item bits for highlighting and for allowing an entry below the minimum quantity with a
 * warning.
 */
using System;

namespace EldaVio.Shared.Enums
{
    [Flags]
    public enum TaskItemFlags
    {
        None = 0,
        Highlight = 1,
        AllowEntryWithWarningWhenQuantityLessThanMinQuantity = 2,
    }
}
