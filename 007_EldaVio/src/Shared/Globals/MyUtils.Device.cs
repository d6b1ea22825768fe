using System;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Autofac;
using EldaVio.Droid;
using EldaVio.Globals;
using EldaVio.Shared.DataModels;
using EldaVio.Shared.Enums;
using EldaVio.Shared.Services;
using PhoneNumbers;
using Plugin.Messaging;
using Plugin.Permissions;
using Plugin.Permissions.Abstractions;
using Xamarin.Forms;
using Application = Android.App.Application;

namespace EldaVio.Shared.Globals
{
    /// <summary>
    /// Helpers that reach the device: permissions, location, phone, notifications, scanners and
    /// downloaded files.
    /// </summary>
    public static partial class MyUtils
    {
        private const string NotificationChannelId = "EldaVioNotificationChannel";
        private static int _notificationId = 1000;

        #region Permissions

        /// <summary>
        /// True when the permission is granted, asking the user first when it is not.
        /// </summary>
        public static async Task<bool> IsPermissions(Permission permission)
        {
            if (await CrossPermissions.Current.CheckPermissionStatusAsync(permission) == PermissionStatus.Granted)
            {
                return true;
            }

            var request = await CrossPermissions.Current.RequestPermissionsAsync(permission);
            return request.ContainsKey(permission) && request[permission] == PermissionStatus.Granted;
        }

        public static Task<bool> GetReadImagePermission()
        {
            return IsPermissions(Permission.Storage);
        }

        /// <summary>
        /// The camera permission for the barcode scanner; a refusal is explained to the user.
        /// </summary>
        public static async Task<bool> ZXingScannerCanUseCamera()
        {
            if (await IsPermissions(Permission.Camera))
            {
                return true;
            }

            await AlertAsync(Strings.PermissionDeniedMessage, Strings.PermissionDeniede, Strings.OK);
            return false;
        }

        #endregion

        #region Location

        public static Location GetLastKnownLocation()
        {
            return IOCContainer.Container.Resolve<ILocationService>().GetLastKnownLocation();
        }

        /// <summary>
        /// A fresh fix from the location service, labelled GPS below 100 m accuracy and Network
        /// above; null when no fix can be had.
        /// </summary>
        public static async Task<Location> GetLocationAsync()
        {
            try
            {
                var position = await IOCContainer.Container.Resolve<ILocationService>().GetPositionAsync();
                if (position == null)
                {
                    return null;
                }

                return new Location
                {
                    Latitude = position.Latitude,
                    Longitude = position.Longitude,
                    HasLocation = Math.Abs(position.Latitude) > 0 && Math.Abs(position.Longitude) > 0,
                    Heading = position.Heading,
                    Speed = position.Speed,
                    Accuracy = position.Accuracy,
                    TimeStamp = position.Timestamp.DateTime,
                    Type = position.Accuracy < 100 ? LocationType.GPS : LocationType.Network
                };
            }
            catch (Exception ex)
            {
                Logger.GetLogger().Information(ex, "GetLocationAsync - no location");
                return null;
            }
        }

        #endregion

        #region Phone

        public static void MakeAPhoneCall(string number, IPhoneCallTask phoneCallTask)
        {
            phoneCallTask.MakePhoneCall(number);
        }

        /// <summary>
        /// A phone number as wa.me expects it: country code and number, digits only. A local
        /// number takes the device's country.
        /// </summary>
        public static Task<string> NumberTrimForWhatsapp(string number)
        {
            var digits = new string((number ?? string.Empty).Where(char.IsDigit).ToArray());
            try
            {
                var region = DependencyService.Get<ILocalize>()?.GetCurrentCountryCode()?.ToUpperInvariant() ?? RegionInfo.CurrentRegion.TwoLetterISORegionName;
                var phoneNumber = PhoneNumberUtil.GetInstance().Parse(number, region);
                return System.Threading.Tasks.Task.FromResult(phoneNumber.CountryCode.ToString() + phoneNumber.NationalNumber);
            }
            catch (NumberParseException)
            {
                return System.Threading.Tasks.Task.FromResult(digits);
            }
        }

        #endregion

        #region Scanners

        /// <summary>
        /// Devices with a built-in scanner (Honeywell, Chainway, Zebra, Motorola, Unitech); the
        /// camera scanner is not used on them.
        /// </summary>
        public static bool IsIntegratedBarcodeScanner
        {
            get
            {
                var manufacturer = Config.Manufacturer ?? string.Empty;
                return manufacturer.Contains("Honeywell") || manufacturer.Contains("CHAINWAY") || manufacturer.Contains("Zebra Technologies") ||
                       manufacturer.Contains("Motorola Solutions") || manufacturer.Contains("Unitech");
            }
        }

        /// <summary>
        /// A barcode may be stored as "FORMAT:text" with a ZXing format name; the text part.
        /// </summary>
        public static string GetBarcodeString(string barcode)
        {
            int separator = barcode?.IndexOf(':') ?? -1;
            if (separator > 0 && Enum.TryParse(barcode.Substring(0, separator), out ZXing.BarcodeFormat _))
            {
                return barcode.Substring(separator + 1);
            }
            return barcode;
        }

        /// <summary>
        /// The format named before the text, CODE_128 when none is.
        /// </summary>
        public static ZXing.BarcodeFormat GetBarcodeFormatOrDefault(string barcode)
        {
            int separator = barcode?.IndexOf(':') ?? -1;
            if (separator > 0 && Enum.TryParse(barcode.Substring(0, separator), out ZXing.BarcodeFormat format))
            {
                return format;
            }
            return ZXing.BarcodeFormat.CODE_128;
        }

        public static string GetDorviNorPackageName()
        {
            return "com.dorvinor.metering";
        }

        #endregion

        #region Activity

        /// <summary>
        /// Gives the main activity time to come back to the front after another app (camera,
        /// gallery) returns.
        /// </summary>
        public static System.Threading.Tasks.Task TaskDelayWaitingForMainActivity()
        {
            return System.Threading.Tasks.Task.Delay(500);
        }

        /// <summary>
        /// Pending intents must state their mutability from Android 12 on.
        /// </summary>
        public static PendingIntentFlags FixPendindIntentFlags(PendingIntentFlags flags)
        {
            return flags | PendingIntentFlags.Immutable;
        }

        /// <summary>
        /// Opens a file downloaded into the app's OTFiles folder with the app the device has for
        /// it.
        /// </summary>
        public static void OpenDownloadedFile(string fileName)
        {
            var path = System.IO.Path.Combine($"{Application.Context.GetExternalFilesDir("")}/OTFiles", fileName);
            Device.OpenUri(new Uri(path));
        }

        #endregion

        #region Notifications

        /// <summary>
        /// A notification that opens the app; with doSync the app syncs when opened from it.
        /// </summary>
        public static void ShowNotification(string message, bool doSync)
        {
            var intent = LaunchIntent();
            intent.PutExtra("DoSync", doSync);
            Notify(message, intent);
        }

        /// <summary>
        /// A text or video chat request; the app opens the chat when opened from it.
        /// </summary>
        public static void ShowChatRequestNotification(string message, bool isVideoChat)
        {
            var intent = LaunchIntent();
            intent.PutExtra(isVideoChat ? "videochat" : "chat", true);
            Notify(message, intent);
        }

        public static void ShowDownloadCompletedNotification(string message)
        {
            Notify(message, LaunchIntent());
        }

        /// <summary>
        /// Brings the running app to the front, or starts it.
        /// </summary>
        private static Intent LaunchIntent()
        {
            var intent = Application.Context.PackageManager.GetLaunchIntentForPackage(Application.Context.PackageName);
            intent.SetFlags(ActivityFlags.SingleTop);
            return intent;
        }

        private static void Notify(string message, Intent intent)
        {
            var notificationManager = (NotificationManager)Application.Context.GetSystemService(Context.NotificationService);
            if (Build.VERSION.SdkInt >= BuildVersionCodes.O)
            {
                notificationManager.CreateNotificationChannel(new NotificationChannel(NotificationChannelId, NotificationChannelId, NotificationImportance.Default));
            }

            var pendingIntent = PendingIntent.GetActivity(Application.Context, 0, intent, FixPendindIntentFlags(PendingIntentFlags.UpdateCurrent));
            var notificationBuilder = new AndroidX.Core.App.NotificationCompat.Builder(Application.Context, NotificationChannelId)
                .SetAutoCancel(true)
                .SetContentIntent(pendingIntent)
                .SetContentTitle("EldaVio")
                .SetContentText(message)
                .SetSmallIcon(Resource.Drawable.icon);
            notificationManager.Notify(System.Threading.Interlocked.Increment(ref _notificationId), notificationBuilder.Build());
        }

        #endregion
    }
}
