/*
 * Declares the runtime permissions Xamarin.Essentials must request for Bluetooth LE scanning and
 * for bonding (BluetoothConnect).
 */
using Android.Bluetooth.LE;
using Xamarin.Essentials;

public class CustomPermissionsBLE : Permissions.BasePlatformPermission
{
    /// <summary>
    /// A new array is built each time this property is read.
    /// </summary>
    public override (string androidPermission, bool isRuntime)[] RequiredPermissions => new System.Collections.Generic.List<(string androidPermission, bool isRuntime)>
    {
        (Android.Manifest.Permission.BluetoothScan, true),

        //For bonding, permission is required on API >= 31: BLUETOOTH_CONNECT.
        (Android.Manifest.Permission.BluetoothConnect, true),

    }.ToArray();
}
