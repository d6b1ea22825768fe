/*
 * Per-task option bits combined with OR. They cover the location radius, the quantity-only catalog
 * form and its serial numbers, sending by cluster, and editing downloaded entries.
 */
using System;

namespace EldaVio.Shared.Enums
{
    [Flags]
    public enum TaskFlags
    {
        None = 0,
        ProhibitEntriesOutSideRadius = 1,
        UseQuantityOnlyCatalogItemEntryForm = 2,
        AllowSelectionOfPrivateCatalogItemsRegardlessOfTaskLimitations = 16,
        QuantityOnlyFormShowOnlyCatalogNumber = 32,
        NotAllowedSendEntryByCluster = 128,
        AllowMobileToDownloadLatestEntriesAndContinueEditingThem = 256,
        RequireClosingQuantityOnlyFormSN = 512,
    }
}
