/*
 * Client action bits; OpenBarcodeScanner, 1, is the one flag besides None.
 */
using System;

namespace EldaVio.Shared.Enums
{
    [Flags]
    public enum ClientActionFlags
    {
        None = 0,
        OpenBarcodeScanner = 1,
    }
}
