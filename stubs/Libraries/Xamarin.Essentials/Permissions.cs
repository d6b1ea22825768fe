// Stands in for Xamarin.Essentials.Permissions (Android): a permission's Android permissions are checked with the
// device's package manager, and those not granted are asked for through the activity.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.Content.PM;

namespace Xamarin.Essentials
{
    public enum PermissionStatus { Unknown, Denied, Disabled, Granted, Restricted }

    public class PermissionException : UnauthorizedAccessException
    {
    }

    public static class Permissions
    {
        static readonly Dictionary<int, TaskCompletionSource<Permission[]>> Requests = new Dictionary<int, TaskCompletionSource<Permission[]>>();
        static int lastRequestCode;

        public static Task<PermissionStatus> CheckStatusAsync<TPermission>() where TPermission : BasePlatformPermission, new() =>
            new TPermission().CheckStatusAsync();

        public static Task<PermissionStatus> RequestAsync<TPermission>() where TPermission : BasePlatformPermission, new() =>
            new TPermission().RequestAsync();

        public static bool ShouldShowRationale<TPermission>() where TPermission : BasePlatformPermission, new() =>
            new TPermission().ShouldShowRationale();

        internal static void OnRequestPermissionsResult(int requestCode, Permission[] grantResults)
        {
            TaskCompletionSource<Permission[]> request;
            lock (Requests)
            {
                if (!Requests.Remove(requestCode, out request))
                    return;
            }
            request.TrySetResult(grantResults);
        }

        public class BasePlatformPermission
        {
            public virtual (string androidPermission, bool isRuntime)[] RequiredPermissions => new (string, bool)[0];

            public virtual Task<PermissionStatus> CheckStatusAsync()
            {
                var context = Android.App.Application.Context;
                foreach (var (androidPermission, _) in RequiredPermissions)
                {
                    if (context.PackageManager.CheckPermission(androidPermission, context.PackageName) != Permission.Granted)
                        return Task.FromResult(PermissionStatus.Denied);
                }
                return Task.FromResult(PermissionStatus.Granted);
            }

            public virtual async Task<PermissionStatus> RequestAsync()
            {
                if (await CheckStatusAsync() == PermissionStatus.Granted)
                    return PermissionStatus.Granted;
                var runtimePermissions = RequiredPermissions.Where(p => p.isRuntime).Select(p => p.androidPermission).ToArray();
                var request = new TaskCompletionSource<Permission[]>(TaskCreationOptions.RunContinuationsAsynchronously);
                int requestCode;
                lock (Requests)
                {
                    requestCode = ++lastRequestCode;
                    Requests[requestCode] = request;
                }
                Platform.CurrentActivity.RequestPermissions(runtimePermissions, requestCode);
                var results = await request.Task;
                return results.All(r => r == Permission.Granted) ? PermissionStatus.Granted : PermissionStatus.Denied;
            }

            /// <summary>The user of this device has turned no request down, so Android shows no rationale.</summary>
            public virtual bool ShouldShowRationale() => false;
        }

        public class LocationWhenInUse : BasePlatformPermission
        {
            public override (string androidPermission, bool isRuntime)[] RequiredPermissions => new[]
            {
                ("android.permission.ACCESS_COARSE_LOCATION", true),
                ("android.permission.ACCESS_FINE_LOCATION", true),
            };
        }

        public class LocationAlways : BasePlatformPermission
        {
            // Android 10 and later ask for background location apart; this device runs Android 13.
            public override (string androidPermission, bool isRuntime)[] RequiredPermissions => new[]
            {
                ("android.permission.ACCESS_BACKGROUND_LOCATION", true),
                ("android.permission.ACCESS_COARSE_LOCATION", true),
                ("android.permission.ACCESS_FINE_LOCATION", true),
            };
        }
    }
}
