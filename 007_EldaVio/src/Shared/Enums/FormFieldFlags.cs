/*
 * Form field bits combined with OR and tested with a bitwise AND or HasFlag. Every named value
 * except None and SendDataToServerBits is a single bit.
 */
using System;

namespace EldaVio.Shared.Enums
{
    [Flags]
    public enum FormFieldFlags
    {
        None = 0,
        Required = 1,
        MultiLine = 2,
        ReadOnly = 4,
        CausesValidation = 64,
        AcquireOnce = 128,
        AllowSettingValueOnce = 256,
        DoNotSendDataToServer = 512,
        MultiScan = 2048,
        BlockDuplicates = 4096,
        ScanOnly = 8192,
        DisplayInFormReviewScreen = 65536,
        MultiSelection = 131072,
        AllowDeleteRowsCreatedByInitialValue = 524288,
        AllowAddRowsCreatedByInitialValue = 1048576,
        UseNewTasksProtocol = 4194304,
        AllowDelayedSigning = 8388608,
        AllowDeleteTableRowsCreatedManually = 16777216,
        AlwaysSendDataToServer = 33554432,
        /// <summary>
        /// Mask of both send bits: 33554432 + 512 is AlwaysSendDataToServer |
        /// DoNotSendDataToServer, so ANDing a value with it gives that value's send setting.
        /// </summary>
        SendDataToServerBits = 33554944,
    }
}
