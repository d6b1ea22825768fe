/*
 * Bits for enabled system modules, combined with OR. HideEmergencyMenu, HideLocationMenu and
 * NavigateToAddressNotXY change or hide behaviour rather than add a module, so a set bit does not
 * always mean an extra feature.
 */
using System;

namespace EldaVio.Shared.Enums
{
    [Flags]
    public enum SystemModules
    {
        None = 0,
        Tasks = 1,
        TimeSheet = 2,
        IVR = 4,
        WAP = 8,
        SaveLocation = 16,
        SMS = 32,
        EmergencyModule = 64,
        NoPrivacyModule = 128,
        Orders = 1024,
        Forms = 2048,
        RouteOptimization = 16384,
        EditPhotoInMobile = 32768,
        Distribution = 8388608,
        HideEmergencyMenu = 33554432,
        HideLocationMenu = 67108864,
        NavigateToAddressNotXY = 268435456,
    }
}
