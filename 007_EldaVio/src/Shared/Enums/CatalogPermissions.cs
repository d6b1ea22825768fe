/*
 * Catalog permission bits that can be combined: global, private, and a full download on the day's
 * first activation.
 */
using System;

namespace EldaVio.Shared.Enums
{
    [Flags]
    public enum CatalogPermissions
    {
        None = 0,
        GlobalCatalog = 1,
        PrivateCatalog = 2,
        DownloadFullCatalogOnFirstActivationOfTheDay = 4,
    }
}
