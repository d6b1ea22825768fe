/*
 * Task type option bits. Several names also appear in Permissions3, Permissions4 or TaskFlags at
 * other bit values; AutoOpenCloseTaskEntry is 16 here but 16384 in Permissions3, so converting
 * between these enums by number gives the wrong name.
 */
using System;

namespace EldaVio.Shared.Enums
{
    [Flags]
    public enum TaskTypeFlags
    {
        None = 0,
        AddCatalogItemsToEntries = 8,
        AutoOpenCloseTaskEntry = 16,
        AutoOpenScanInCloseTaskEntry = 32,
        AutoOpenScanInCloseTaskEntryAllowSync = 64,
        RequireSendingFormWithEntry = 256,
        AddCatalogItemsToEntriesInQuantityOnlyScreen = 512,
        AllowDeletingCatalogItemsInQuantityOnlyListFromWholeList = 1024,
        RequireClosingQuantityOnlyFormSN = 2048,
    }
}
