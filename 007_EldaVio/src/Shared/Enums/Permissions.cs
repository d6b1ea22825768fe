/*
 * First permission bit set. Each value is one bit of a 32-bit int, so a single int holds any mix
 * of them, and one permission is tested with a bitwise AND or HasFlag. The names cover task
 * actions, templates required per action, files, catalog items, POIs and task reassignment.
 */
using System;

namespace EldaVio.Shared.Enums
{
    [Flags]
    public enum Permissions
    {
        None = 0,
        ViewMaps = 1,
        ViewFreeBusy = 2,
        ViewReports = 4,
        ViewTaskAck = 8,
        ViewTaskStart = 16,
        ViewTaskEnd = 32,
        ViewTaskClose = 64,
        ViewTaskNotDone = 128,
        ViewAddTask = 256,
        ViewOtherTaskReport = 512,
        ReopenNotDoneTask = 1024,
        SendBeaconDataToServer = 2048,
        RequireTemplateSelectionOnTaskAck = 4096,
        RequireTemplateSelectionOnTaskStart = 8192,
        RequireTemplateSelectionOnTaskEnd = 16384,
        RequireTemplateSelectionOnTaskClose = 32768,
        RequireTemplateSelectionOnTaskNotDone = 65536,
        EnableAttachingFilesToEntries = 131072,
        RequireFilesOnTaskEnd = 262144,
        AddCatalogItemsToEntries = 1048576,
        RequireCatalogItemsOnTaskEnd = 2097152,
        RequireCatalogItemsOnTaskClose = 4194304,
        AddCustomerOrder = 8388608,
        CreatePoi = 33554432,
        HideAllPoisNotAssociatedWithEmployee = 67108864,
        SearchInGlobalCatalog = 268435456,
        AutoSendTaskAckWhenViewingTaskDetails = 536870912,
        /// <summary>
        /// ReassignTasks is bit 30, 1073741824; bit 31 would be the int sign bit and make the value
        /// negative.
        /// </summary>
        ReassignTasks = 1073741824,
    }
}
