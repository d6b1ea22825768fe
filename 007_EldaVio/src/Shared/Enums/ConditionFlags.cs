/*
 * Condition bits; AutomaticallyBarcodeScannerEntry, 1, is the one flag besides None.
 */
using System;

namespace EldaVio.Shared.Enums
{
    [Flags]
    public enum ConditionFlags
    {
        None = 0,
        AutomaticallyBarcodeScannerEntry = 1,
    }
}
