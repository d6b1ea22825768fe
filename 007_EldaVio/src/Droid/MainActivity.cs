/*
 * Boots the Xamarin.Forms app on Android and connects it to device hardware. OnCreate initializes
 * the plugins, saves a provider from an opened config file, gathers device details and calls
 * LoadApplication. Barcode scans reach App.OnScannerResult by three routes: a broadcast receiver,
 * reader events from the BarcodeReader API, or the BarcodeDecoder callback. The hardware scanners
 * are opened in OnResume and closed in OnPause. MessagingCenter subscriptions start and stop the
 * location service, and GeoLocationNotificationHelper builds the notification for it. Permission
 * results go to several plugin handlers in a fixed order.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Globalization;
using System.Linq;
using System.IO;
using System.Timers;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Content.PM;
using Android.Hardware.Usb;
using Android.Util;
using Newtonsoft.Json.Linq;
using ZXing.Net.Mobile.Android;
using Plugin.Permissions;
using Plugin.Messaging;
using Autofac;
using XLabs.Forms;
using XLabs.Ioc;
using XLabs.Platform.Device;
using EldaVio;
using EldaVio.Droid;
using EldaVio.DataModels;
using EldaVio.Globals;
using EldaVio.Services;
using EldaVio.Shared.Globals;
using Plugin.Media;
using Com.Rscja.Barcode;
using Honeywell.AIDC.CrossPlatform;
using Android.Service.Notification;
using UniversalBeacon.Library;
using UniversalBeacon.Library.Core.Interfaces;
using static Android.App.ActivityManager;
using ZXing.Net.Mobile.Forms.Android;
using AndroidX.Core.App;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Maps.Android;

namespace EldaVio.Droid
{
    /// <summary>
    /// The intent filters let the activity open .otconfig files given as content or file URIs, and
    /// respond to USB device attachment, though ParseConfigFile reads only the content scheme.
    /// SingleTop launch mode sends a new intent for a running instance to OnNewIntent instead of
    /// creating a second activity. The listed configuration changes keep the activity alive on
    /// rotation, so OnCreate does not run again then.
    /// </summary>
    [Activity(Label = "EldaVio NG", Theme = "@style/splashscreen", Exported = true,
        MainLauncher = true, LaunchMode = LaunchMode.SingleTop,
        WindowSoftInputMode = SoftInput.AdjustPan, ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation)]
    [IntentFilter(new[] { Intent.ActionView }, Categories = new[] { Intent.CategoryDefault },
        DataScheme = "content", DataMimeType = "application/octet-stream",
        DataPathPattern = ".*\\.otconfig")]
    [IntentFilter(new[] { Intent.ActionView }, Categories = new[] { Intent.CategoryDefault },
        DataScheme = "file", DataMimeType = "*/*",
        DataPathPattern = ".*\\.otconfig|.*\\..*\\.otconfig|.*\\..*\\..*\\.otconfig|.*\\..*\\..*\\..*\\.otconfig|.*\\..*\\..*\\..*\\..*\\.otconfig|.*\\..*\\..*\\..*\\..*\\..*\\.otconfig")]
    [IntentFilter(new[] { UsbManager.ActionUsbDeviceAttached })]
    [MetaData(UsbManager.ActionUsbDeviceAttached, Resource = "@xml/usb_device_filter")]
    public class MainActivity : XFormsApplicationDroid
    {
        // Set in OnCreate; OnResume and OnPause match it against manufacturer names to choose
        // which scanner to open or close, so it must be assigned before either runs.
        private string _manufacturer;

        // Register the chainway barcode decoder
        private BarcodeDecoder barcodeDecoder = BarcodeFactory.Instance.BarcodeDecoder;

        // Created in OpenHoneywellBarcodeScanner from the first connected reader; stays null until
        // then, which CloseHoneywellBarcodeScanner checks before touching it.
        private BarcodeReader _barcodeReader;

        // Geolocation Plugin
        private const int PLUGIN_GEOLOCAOR_PERMISSIONS_REQUEST_CODE = 25;

        /// <summary>
        /// Geolocation service passed to the service Intent
        /// </summary>
        Intent geoLocationServiceIntent = null;

        // Static handle to the activity as an Android Context; each OnCreate overwrites it with
        // the newest instance.
        public static Context AndroidContext { get; private set; }

        protected override void OnCreate(Bundle bundle)
        {
            // The splash theme, toolbar layout and tab layout are all set before base.OnCreate so
            // they are in place when the Forms activity builds its window.
            SetTheme(Resource.Style.MainTheme_Splash);
            Xamarin.Forms.Platform.Android.FormsAppCompatActivity.ToolbarResource = Resource.Layout.Toolbar;
            Xamarin.Forms.Platform.Android.FormsAppCompatActivity.TabLayoutResource = Resource.Layout.Tabs;


            base.OnCreate(bundle);

            // Creating each calendar keeps its type referenced, so the linker cannot strip it from
            // the package.
            PreventLinkerFromStrippingCommonLocalizationReferences();

            // The current-activity tracker, Essentials and Forms are set up first, before the
            // Forms-based plugins below and before LoadApplication depends on them.
            Plugin.CurrentActivity.CrossCurrentActivity.Current.Init(this, bundle);

            Xamarin.Essentials.Platform.Init(this, bundle);
            Xamarin.Forms.Forms.Init(this, bundle);
            

            Xamarin.FormsMaps.Init(this, bundle);
            Acr.UserDialogs.UserDialogs.Init(this);
            FFImageLoading.Forms.Platform.CachedImageRenderer.Init(false);
            Rg.Plugins.Popup.Popup.Init(this);
            Syncfusion.XForms.Android.PopupLayout.SfPopupLayoutRenderer.Init();

            // Built once and shared by the start and stop subscriptions; the stop handler sets it
            // to null after stopping the service.
            geoLocationServiceIntent = new Intent(this, typeof(AndroidLocationService));

            //set the methods to watch messages for
            SetServiceMethods();

            // Assigned before LoadApplication, so code run while the App starts can already read
            // it.
            AndroidContext = this;

            // If the lookup throws, this stays false and only the DoSync extra can trigger the
            // refresh below.
            var hasActiveNotifications = false;
            try
            {
                NotificationManager notificationManager = (NotificationManager)Android.App.Application.Context.GetSystemService(NotificationService);
                
                // Any active notification with an id from 3 to 10 inclusive counts. For example, a
                // notification with id 5 makes OnCreate refresh the transaction list after the app
                // loads.
                hasActiveNotifications = notificationManager.GetActiveNotifications().Any(notification => notification.Id >= 3 && notification.Id<=10);
                
            }
            catch (Exception ex)
            {
                
            }

            // Makes phone calls through the messaging plugin dial straight away.
            CrossMessaging.Current.Settings().Phone.AutoDial = true;

            // Runs before LoadApplication, so a provider from an opened config file is saved
            // through App.SaveProviderToDB before the UI starts.
            ParseConfigFile();

            // The resolver is registered once per process; the guard stops a second registration
            // when the activity is created again.
            if (!Resolver.IsSet)
            {
               SetIoc();
            }

            if (Intent.Extras != null)
            {
                // Writes every launch extra to the log, for example one added by a notification
                // intent, with null values logged as empty.
                foreach (var key in Intent.Extras.KeySet())
                {
                    Log.Info("Push Messages and Notification", "key:" + key + " value:" + Intent.Extras.Get(key)?.ToString());
                }
            }

            var deviceId = new Guid().ToString();
            // The installed package's version name, passed to App with the other device details.
            var versionName = this.ApplicationContext.PackageManager.GetPackageInfo(this.ApplicationContext.PackageName, 0).VersionName;
            _manufacturer = Android.OS.Build.Manufacturer;
            var model = Android.OS.Build.Device;
            var operatingSystemVersion = Android.OS.Build.VERSION.Release;
            var mainDisplayInfo = Resources.DisplayMetrics;
            // Screen size is passed in density-independent units rather than raw pixels (see
            // ConvertPixelsToDp).
            int width = ConvertPixelsToDp(mainDisplayInfo.WidthPixels);
            int height = ConvertPixelsToDp(mainDisplayInfo.HeightPixels);

            // On devices with these manufacturer strings, scans arrive as broadcasts with this
            // action; myBroadcastReceiver turns them into scanner results.
            if (_manufacturer.Contains("Zebra Technologies") || _manufacturer.Contains("Motorola Solutions") || _manufacturer.Contains("Unitech_Electronics"))
            {
                myBroadcastReceiver myReceiver = new myBroadcastReceiver();
                IntentFilter filter = new IntentFilter();
                filter.AddAction("com.eldavio.ACTION");
                RegisterReceiver(myReceiver, filter);
            }

            // Applied before LoadApplication so the App starts with the chosen culture.
            SetLocale();

            LoadApplication(new App(Java.Util.Locale.Default.Language, deviceId, versionName, _manufacturer, model, operatingSystemVersion,
                width, height, false, false));

            // The refresh is queued on the main thread after LoadApplication, so App is already
            // loaded when RefreshTransactionListAsync runs.
            if (Intent.GetBooleanExtra("DoSync", false) || hasActiveNotifications)
            {
                Device.BeginInvokeOnMainThread(async () => {
                    await App.RefreshTransactionListAsync();
                });
            }

            // A launch with this extra sends the task to the background right after loading.
            if (Intent.GetBooleanExtra("MoveTaskToBack", false))
                MoveTaskToBack(true);

            // The Bluetooth packet provider is added to the root services only once; later
            // OnCreate calls find it there and reuse it.
            var service = OpenNETCF.IoC.RootWorkItem.Services.Get<IBluetoothPacketProvider>();
            if (service == null)
            {
                service = new AndroidBluetoothPacketProvider(this);
                OpenNETCF.IoC.RootWorkItem.Services.Add<IBluetoothPacketProvider>(service);
            }
        }

        // When the Java default language matches the checked code, the same fixed culture is
        // applied to the .NET current, default-thread and current-thread culture settings and to
        // the Java default locale, so both runtimes format alike. It runs in OnCreate and again in
        // every OnResume.
        private void SetLocale()
        {
            if (String.Equals(Java.Util.Locale.Default.Language, "ru"))
            {
                var ci = "he-IL";
                CultureInfo culture = new CultureInfo(ci);
                CultureInfo.CurrentCulture = culture;
                CultureInfo.CurrentUICulture = culture;
                CultureInfo.DefaultThreadCurrentCulture = culture;
                CultureInfo.DefaultThreadCurrentUICulture = culture;

                Thread.CurrentThread.CurrentCulture = culture;
                Thread.CurrentThread.CurrentUICulture = culture;

                Java.Util.Locale.Default = new Java.Util.Locale(ci);
            }
        }
        //This is to ensure that the linker doesn't omit these references for the final .apk
        private void PreventLinkerFromStrippingCommonLocalizationReferences()
        {
            System.Globalization.ChineseLunisolarCalendar a = new System.Globalization.ChineseLunisolarCalendar();
            System.Globalization.GregorianCalendar b = new System.Globalization.GregorianCalendar();
            System.Globalization.HebrewCalendar c = new System.Globalization.HebrewCalendar();
            System.Globalization.HijriCalendar d = new System.Globalization.HijriCalendar();
            System.Globalization.JapaneseCalendar e = new System.Globalization.JapaneseCalendar();
            System.Globalization.JapaneseLunisolarCalendar f = new System.Globalization.JapaneseLunisolarCalendar();
            System.Globalization.JulianCalendar g = new System.Globalization.JulianCalendar();
            System.Globalization.KoreanCalendar h = new System.Globalization.KoreanCalendar();
            System.Globalization.KoreanLunisolarCalendar i = new System.Globalization.KoreanLunisolarCalendar();
            System.Globalization.PersianCalendar j = new System.Globalization.PersianCalendar();
            System.Globalization.TaiwanCalendar k = new System.Globalization.TaiwanCalendar();
            System.Globalization.TaiwanLunisolarCalendar l = new System.Globalization.TaiwanLunisolarCalendar();
            System.Globalization.ThaiBuddhistCalendar m = new System.Globalization.ThaiBuddhistCalendar();
            System.Globalization.UmAlQuraCalendar n = new System.Globalization.UmAlQuraCalendar();
        } //enclose

        /// <summary>
        /// get the device pixel resolution
        /// </summary>
        /// <param name="pixelValue"></param>
        /// <returns></returns>
        int ConvertPixelsToDp(float pixelValue)
        {
            // The cast truncates. For example, 1080 px at density 2.625 gives 411.43, which
            // returns 411 dp.
            var dp = (int)((pixelValue) / Resources.DisplayMetrics.Density);
            return dp;
        }

        private void ParseConfigFile()
        {
            // Only VIEW intents are handled; a missing or empty scheme, or any scheme other than
            // content, exits without reading.
            if (Intent.Action != null && Intent.Action.Equals(Intent.ActionView))
            {
                if (string.IsNullOrEmpty(Intent.Scheme))
                    return;
                if (Intent.Scheme.Equals("content"))
                {
                    // The content stream is read whole as JSON and disposed when the using block
                    // ends.
                    using (TextReader tr = new StreamReader(ContentResolver.OpenInputStream(Intent.Data)))
                    {
                        String intentData = null;
                        try
                        {
                            intentData = tr.ReadToEnd();
                            JObject jObject = JObject.Parse(intentData);
                            string providerName = (string)jObject.SelectToken("Name");
                            string SMSNumber = (string)jObject.SelectToken("SMSNumber");
                            string URL = (string)jObject.SelectToken("URL");
                            string URL2 = (string)jObject.SelectToken("URL2");
                            string LogoImage = (string)jObject.SelectToken("LogoImage");
                            string InvitationNumber = (string)jObject.SelectToken("InvitationNumber");

                            // Missing keys become empty strings, so the Provider gets no nulls.
                            // For example, {"Name":"A"} saves provider "A" with empty SMS number,
                            // URLs, logo and invitation number.
                            if (providerName == null)
                                providerName = string.Empty;
                            if (SMSNumber == null)
                                SMSNumber = string.Empty;
                            if (URL == null)
                                URL = string.Empty;
                            if (URL2 == null)
                                URL2 = string.Empty;
                            if (LogoImage == null)
                                LogoImage = string.Empty;
                            if (InvitationNumber == null)
                                InvitationNumber = string.Empty;

                            // The invitation number is passed next to the provider rather than
                            // inside it.
                            App.SaveProviderToDB (new Shared.DataModels.Provider (providerName, SMSNumber, URL, URL2, null, null, null, LogoImage, false, false), InvitationNumber);
                        }
                        catch (Exception ex)
                        {
                            // Read and parse errors are logged with the raw text, which is still
                            // null if reading failed, and the launch carries on without a
                            // provider.
                            EldaVio.Globals.Logger.GetLogger().Error(ex, "Error in ParseConfigFile with {IntentData}", intentData);
                        }
                    }
                } //if (Intent.Scheme.Equals ("content"))
            }//if scheme
        } //ParseConfigFile
        // Registers the current Android device as the IDevice implementation and installs the
        // container as the global resolver.
        private void SetIoc()
        {

            var container = new SimpleContainer();
            container.Register<IDevice>(t => AndroidDevice.CurrentDevice);

            Resolver.SetResolver(container.GetResolver ());
        } //SetIoc();

        // Raised from OnActivityResult so subscribers receive activity results.
        public event Action<int, Result, Intent> ActivityResult;

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, Android.Content.PM.Permission[] grantResults)
        {
            // On Android 13 and above, read and write storage results are rewritten as Granted
            // before any handler sees them. For example, with permissions [Camera,
            // ReadExternalStorage], readIndex is 1 and that entry is set to Granted, while
            // writeIndex is -1 and is skipped.
            if (DeviceInfo.Version.Major >= 13)
            {
                if (permissions.Where(p => p.Equals(Android.Manifest.Permission.WriteExternalStorage)).Any() || permissions.Where(p => p.Equals(Android.Manifest.Permission.ReadExternalStorage)).Any())
                {
                    var writeIndex = Array.IndexOf(permissions, Android.Manifest.Permission.WriteExternalStorage);
                    var readIndex = Array.IndexOf(permissions, Android.Manifest.Permission.ReadExternalStorage);

                    if (writeIndex != -1 && writeIndex < permissions.Length)
                    {
                        grantResults[writeIndex] = Android.Content.PM.Permission.Granted;
                    }

                    if (readIndex != -1 && readIndex < permissions.Length)
                    {
                        grantResults[readIndex] = Android.Content.PM.Permission.Granted;
                    }
                }
            }
            
            // Results are passed on in this order: Essentials, then the ZXing handler, then
            // Plugin.Permissions, then the base activity.
            Xamarin.Essentials.Platform.OnRequestPermissionsResult(requestCode, permissions, grantResults);

            // The ZXing permissions handler gets the results only when Camera is among them and
            // was granted.
            for (var i = 0; i < permissions.Length; i++)
            {
                var p = permissions[i];
                if (p.Equals(Android.Manifest.Permission.Camera) &&
                grantResults[i] == Android.Content.PM.Permission.Granted)
                {
                    PermissionsHandler.OnRequestPermissionsResult(requestCode, permissions, grantResults);
                }
            }

            PermissionsImplementation.Current.OnRequestPermissionsResult(requestCode, permissions, grantResults);

            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
            try
            {
                // Logs each permission with its result; any error while logging is caught and
                // ignored.
                for (var i = 0; i < permissions.Length; i++)
                {
                    Logger.GetLogger().Debug(string.Format("Requested permission {0} and the result is {1}", permissions[i], grantResults[i]));
                }
            }
            catch (Exception ex)
            { }
        } //enclose OnRequestPermissionsResult

        protected override void OnResume()
        {
            // Opening the scanner here, paired with closing it in OnPause, means the hardware
            // scanner is held only while the activity is in front.
            base.OnResume();
            Logger.GetLogger().Debug("MainActivity OnResume");

            SetLocale();

            if (_manufacturer.Contains("Honeywell"))
            {
                OpenHoneywellBarcodeScanner();
            }
            else if (_manufacturer.Contains("CHAINWAY"))
            {
                OpenChainWayBarcodeScanner();
            }
        }

        // Chat and video chat notifications deliver their intents here because of SingleTop. A
        // chat intent takes priority over a video chat one, and either opens through the
        // IChatService resolved from the container.
        protected override void OnNewIntent(Intent intent)
        {
            base.OnNewIntent(intent);
            if (intent.Extras != null)
            {
                if (intent.Extras.GetBoolean("chat"))
                {
                    var siteUserName = intent.Extras.GetString("siteUserName");
                    // The conversation title is built from a format string in Globals.Strings with
                    // the site user name filled in.
                    var conversationName = string.Format(Globals.Strings.chatNotificationDralevoOpenerText, siteUserName);
                    Logger.GetLogger().Information("Open Chat From On New Intent");
                    Globals.IOCContainer.Container.Resolve<IChatService>().OpenChat(null, intent.Extras.GetString("userTextChatIdentifier"), siteUserName, conversationName);
                }
                else if (intent.Extras.GetBoolean("videochat"))
                {
                    var roomId = intent.Extras.GetString("roomId");
                    var name = intent.Extras.GetString("name");
                    Globals.IOCContainer.Container.Resolve<IChatService>().OpenVideoChat(roomId, name);
                }
            }
        }

        protected override void OnPause()
        {
            // Releases the same scanner that OnResume opened, chosen by the same manufacturer
            // check.
            base.OnPause();
            Logger.GetLogger().Debug("MainActivity OnPause");

            if (_manufacturer.Contains("Honeywell"))
            {
                CloseHoneywellBarcodeScanner();
            }
            else if (_manufacturer.Contains("CHAINWAY"))
            {
                CloseChainWayBarcodeScanner();
            }
        }

        // Opens the decoder and attaches a DecodeCallback so decoded barcodes reach
        // App.OnScannerResult. Failures are logged and leave scanning off.
        private void OpenChainWayBarcodeScanner()
        {
            try
            {
                barcodeDecoder.Open(this);
                barcodeDecoder.SetDecodeCallback(new DecodeCallback(this));
            }
            catch (Exception ex)
            {
                Logger.GetLogger().Error(ex, "In OpenChainWayBarcodeScanner");
            }
        }

        public void CloseChainWayBarcodeScanner()
        {
            barcodeDecoder.Close();
        }

        // Because this is async void, OnResume does not wait for it; all exceptions are caught and
        // logged here.
        private async void OpenHoneywellBarcodeScanner()
        {
            try
            {
                var connectedReaders = await BarcodeReader.GetConnectedBarcodeReaders();

                if (connectedReaders.Count > 0)
                {
                    // A new reader object is created on each resume for the first connected
                    // reader. If it reports already open, the method returns without applying
                    // settings again.
                    _barcodeReader = new BarcodeReader(connectedReaders[0].ScannerName);
                    if (_barcodeReader.IsReaderOpened) return;
                    var result = await _barcodeReader.OpenAsync();

                    // An already-opened result counts as success, so the settings are still
                    // applied.
                    if (result.Code == BarcodeReader.Result.Codes.SUCCESS || result.Code == BarcodeReader.Result.Codes.READER_ALREADY_OPENED)
                    {
                        SetScannerAndSymbologySettings();
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.GetLogger().Error(ex, "In OpenHoneywellBarcodeScanner");
            }
        }

        // Applies one-shot trigger mode, enables the listed symbologies with check digits sent for
        // EAN-8 and EAN-13, caps Interleaved 2 of 5 at 100 characters and sets the postal 2D mode.
        // The data handler is attached only after a successful SetAsync, so if the settings fail,
        // no scans are delivered.
        private async void SetScannerAndSymbologySettings()
        {
            try
            {
                if (!_barcodeReader.IsReaderOpened) return;

                Dictionary<string, object> scannerSettings = new Dictionary<string, object>()
                {
                    {_barcodeReader.SettingKeys.TriggerScanMode, _barcodeReader.SettingValues.TriggerScanMode_OneShot },
                    {_barcodeReader.SettingKeys.Code128Enabled, true },
                    {_barcodeReader.SettingKeys.Code39Enabled, true },
                    {_barcodeReader.SettingKeys.Ean8Enabled, true },
                    {_barcodeReader.SettingKeys.Ean8CheckDigitTransmitEnabled, true },
                    {_barcodeReader.SettingKeys.Ean13Enabled, true },
                    {_barcodeReader.SettingKeys.Ean13CheckDigitTransmitEnabled, true },
                    {_barcodeReader.SettingKeys.Interleaved25Enabled, true },
                    {_barcodeReader.SettingKeys.Interleaved25MaximumLength, 100 },
                    {_barcodeReader.SettingKeys.Postal2DMode,_barcodeReader.SettingValues.Postal2DMode_Usps }

                };
                var result = await _barcodeReader.SetAsync(scannerSettings);

                if (result.Code == BarcodeReader.Result.Codes.SUCCESS)
                    _barcodeReader.BarcodeDataReady += Reader_BarcodeDataReady;
            }
            catch (Exception ex)
            {
            }
        }

        // Detaches the data handler only when the close succeeds; a null reader, one that is not
        // open, or a failed close leaves everything as it was.
        public async void CloseHoneywellBarcodeScanner()
        {
            if (_barcodeReader == null) return;

            if (_barcodeReader.IsReaderOpened)
            {
                var result = await _barcodeReader.CloseAsync();

                if (result != null && result.Code == BarcodeReader.Result.Codes.SUCCESS)
                    _barcodeReader.BarcodeDataReady -= Reader_BarcodeDataReady;
            }
        }

        // Passes the scanned text straight to the shared App handler, the same end point as the
        // other scan routes.
        private void Reader_BarcodeDataReady(object sender, BarcodeDataArgs e)
        {
            App.OnScannerResult(e.Data);
        }

        // Raises ActivityResult for subscribers.
        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            // needed by scanning service start
            ActivityResult?.Invoke(requestCode, resultCode, data);
        }

        /// <summary>
        /// Get if the current app is in foreground or not
        /// </summary>
        /// <returns></returns>
        public bool foregrounded() {
        
            // Fills the process info for this app; a Foreground or Visible importance counts as
            // foregrounded.
            var processInfo = new ActivityManager.RunningAppProcessInfo();
            ActivityManager.GetMyMemoryState(processInfo);
            return (processInfo.Importance == Importance.Foreground || processInfo.Importance == Importance.Visible);
        }


        // Registered in code in OnCreate for the custom action and not exported, so only this
        // app's broadcasts reach it.
        [BroadcastReceiver(Enabled = true, Exported = false)]
        public class myBroadcastReceiver : BroadcastReceiver
        {
            public override void OnReceive(Context context, Intent intent)
            {
                if (intent.Action.Equals("com.eldavio.ACTION"))
                {
                    var _barcode = string.Empty;
                    // The extra key depends on the manufacturer. The text extra has line breaks
                    // removed, while the other path reads the datawedge string extra unchanged.
                    if (Build.Manufacturer.Contains("Unitech_Electronics"))
                    {
                        //Scanned data
                        string str = intent.GetStringExtra("text");
                        _barcode = str.Replace(System.Environment.NewLine, string.Empty);
                    }
                    else
                    {
                        _barcode = intent.GetStringExtra("com.symbol.datawedge.data_string");
                    }
                    App.OnScannerResult(_barcode);
                }
            }
        }

        // Bridges the BarcodeDecoder callback to App.OnScannerResult; a result with null data is
        // ignored.
        private class DecodeCallback : Java.Lang.Object, BarcodeDecoder.IDecodeCallback
        {
            private MainActivity mainActivity;

            public DecodeCallback(MainActivity mainActivity)
            {
                this.mainActivity = mainActivity;
            }

            public void OnDecodeComplete(Com.Rscja.Deviceapi.Entity.BarcodeEntity entity)
            {
                if (entity.BarcodeData != null)
                {
                    App.OnScannerResult(entity.BarcodeData);
                }
            }
        }

        /// <summary>
        /// Sets the methods that will be watched for on the applications message queue
        /// </summary>
        private void SetServiceMethods()
        {
            //start service
            MessagingCenter.Subscribe<StartGeoLocationServiceMessage>(this, Shared.Globals.Messages.Message_GeoLocationServiceStarted, (message) =>
            {
                // Start location tracker if the app is in foreground
                    if (foregrounded())
                    {
                        // Start the service for geolocation
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            // From API 26, a background-started service must be started as a
                            // foreground service; the service then has to call StartForeground
                            // soon after starting.
                            if (Build.VERSION.SdkInt >= BuildVersionCodes.O)
                            {
                                // Call the service in Foreground mode
                                StartForegroundService(geoLocationServiceIntent);
                            }
                            else
                            {
                                StartService(geoLocationServiceIntent);
                            }
                        // Unsubscribes after the first start, so later start messages are ignored.
                        // If the app was not in the foreground when a message came, the
                        // subscription stays for the next one.
                        MessagingCenter.Unsubscribe<StartGeoLocationServiceMessage>(this, Shared.Globals.Messages.Message_GeoLocationServiceStarted);
                        });
                    }
                
            });

            //stop service
            MessagingCenter.Subscribe<StopGeoLocationServiceMessage>(this, Shared.Globals.Messages.Message_GeoLocationServiceStopped, (message) =>
            {
                // Unsubscribes right away, so the stop runs once; setting the intent to null also
                // keeps StopService from being called a second time.
                MessagingCenter.Unsubscribe<StopGeoLocationServiceMessage>(this, Shared.Globals.Messages.Message_GeoLocationServiceStopped);

                if (geoLocationServiceIntent != null)
                {
                    StopService(geoLocationServiceIntent);
                    geoLocationServiceIntent = null;
                }
            });
        }
    }

    /// <summary>
    /// Handles creation of notifications.
    /// </summary>
    internal class GeoLocationNotificationHelper
    {
        //cache the Context
        private static Context context = Android.App.Application.Context;
        /// <summary>
        /// One fixed id is used for both the notification builder and the channel created below, so
        /// the notification is posted on that channel.
        /// </summary>
        private static string foregroundChannelId = "9001";

        /// <summary>
        /// Get Notification object to be used for service when first started
        /// </summary>
        /// <returns></returns>
        public Notification GetServiceStartedNotification()
        {
            // The Title extra goes with the intent to MainActivity; SingleTop reuses a running
            // instance.
            var notificationIntent = new Intent(context, typeof(MainActivity));
            notificationIntent.AddFlags(ActivityFlags.SingleTop);
            notificationIntent.PutExtra("Title", "Message");

            // This ensures that if we tap on the notification, we return to the running app
            var pendingIntent = PendingIntent.GetActivity(context, 0, notificationIntent, MyUtils.FixPendindIntentFlags(PendingIntentFlags.UpdateCurrent));

            // Ongoing means the user cannot swipe the notification away while the location service
            // runs.
            var notificationBuilder = new NotificationCompat.Builder(context, foregroundChannelId)
                .SetContentTitle(EldaVio.Globals.Strings.LocationServiceNotificationTitle)
                .SetContentText(EldaVio.Globals.Strings.LocationServiceNotificationText)
                .SetSmallIcon(Resource.Drawable.icon_ot)
                .SetOngoing(true)
                .SetContentIntent(pendingIntent);


            // Channels exist from API 26. This one is created on every call, and creating a
            // channel with an existing id does not add a second one.
            if ((int)Android.OS.Build.VERSION.SdkInt >= 26)
            {
                var notificationChannel = new NotificationChannel(foregroundChannelId, "Title", NotificationImportance.High);
                notificationChannel.Importance = NotificationImportance.High;
                notificationChannel.EnableLights(true);
                notificationChannel.EnableVibration(true);
                notificationChannel.SetShowBadge(true);
                notificationChannel.SetVibrationPattern(new long[] { 100, 200, 300 });
                Android.App.NotificationManager notificationManager = context.GetSystemService(Context.NotificationService) as Android.App.NotificationManager;
                if (notificationManager != null)
                {
                    // The channel id is set on the builder only when the notification manager is
                    // available, together with creating the channel.
                    _ = notificationBuilder.SetChannelId(foregroundChannelId);
                    notificationManager.CreateNotificationChannel(notificationChannel);
                }
            }

            // The built notification is returned for the caller to use when the location service
            // starts.
            return notificationBuilder.Build();
        }
    }
}
