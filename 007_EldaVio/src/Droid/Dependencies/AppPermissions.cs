/*
 * Reports whether the app holds the background location permission.
 */
using Android.App;
using Android.OS;
using EldaVio.Globals;
using System;

namespace EldaVio.Droid.Dependencies
{
    public class AppPermissions : IAppPermissions
    {
        public bool CheckAccessBackgroundLocationPermissions()
        {
            // That permission exists only from API level 29, so older versions count as granted.
            if ((int)Build.VERSION.SdkInt < 29) return true;

            try
            {
                var permissionCode = Application.Context.PackageManager.CheckPermission("android.permission.ACCESS_BACKGROUND_LOCATION", Application.Context.PackageName);
                return permissionCode == Android.Content.PM.Permission.Granted;
            }
            catch (Exception)
            {
                // Any failure of the check counts as not granted.
                return false;
            }
        }
    }
}
