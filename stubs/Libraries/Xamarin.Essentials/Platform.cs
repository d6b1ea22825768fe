// Stands in for Xamarin.Essentials.Platform (Android): the activity the app hands in, which asks the user for permissions.
using Android.App;
using Android.OS;

namespace Xamarin.Essentials
{
    public static class Platform
    {
        internal static Activity CurrentActivity { get; private set; }

        public static void Init(Activity activity, Bundle bundle) => CurrentActivity = activity;

        /// <summary>The activity passes on the answers to the permission requests made through it.</summary>
        public static void OnRequestPermissionsResult(int requestCode, string[] permissions, Android.Content.PM.Permission[] grantResults) =>
            Permissions.OnRequestPermissionsResult(requestCode, grantResults);
    }
}
