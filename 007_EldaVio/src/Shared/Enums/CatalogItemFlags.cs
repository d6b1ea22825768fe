/*
 * Catalog item bits for the billing rule and the serial number rules.
 */
using System;

namespace EldaVio.Shared.Enums
{
    [Flags]
    public enum CatalogItemFlags
    {
        None = 0,
        MustBeBilled = 1,
        RequiresSN = 2,
        AllowAnySN = 4,
    }
}
