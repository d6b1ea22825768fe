// Stand-in for the Android device: its launcher, its data folder and the events that come from its hardware and services.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Com.Rscja.Barcode;
using EldaVio.Droid;
using EldaVio.Shared.Services.Network;
using Firebase.Messaging;
using Honeywell.AIDC.CrossPlatform;
using Plugin.Connectivity;
using Plugin.Geolocator;
using Plugin.Geolocator.Abstractions;
using Plugin.Media;
using SignaturePad.Forms;
using Syncfusion.SfPdfViewer.XForms;
using UniversalBeacon.Library;
using UniversalBeacon.Library.Core.Entities;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using ZXing.Net.Mobile.Forms;

namespace DeviceHost
{
    /// <summary>
    /// The device the app runs on. Start does what tapping the app's icon does: Android creates
    /// MainActivity and runs its OnCreate, OnStart and OnResume.
    /// </summary>
    public class Phone
    {
        private static readonly string[] EventVerbs = { "scan", "photo", "location", "push", "open", "sign", "network", "beacon" };

        private readonly Instrumentation _instrumentation = new Instrumentation();
        private readonly string _data;
        private long _logShown;

        private Phone(string data)
        {
            _data = data;
        }

        public MainActivity Activity { get; private set; }

        /// <summary>
        /// Starts the app on a device whose storage is the data folder: Android's folders under it,
        /// HOME, and the app's Personal folder (files/), where its database lives. With a .otconfig
        /// file, the app starts as when that file is opened. A directory URL is stored as the app's
        /// provider directory setting, as a device provisioned for that directory has it.
        /// </summary>
        public static Phone Start(string dataFolder, string openFile = null, string directory = null)
        {
            var data = Path.GetFullPath(dataFolder);
            Directory.CreateDirectory(data);
            DeviceData.Folder = data;
            // The app keeps its database in the Personal folder, which Xamarin.Android makes the
            // app's files folder; .NET on Linux takes it from XDG_DOCUMENTS_DIR.
            var files = Path.Combine(data, "files");
            Directory.CreateDirectory(files);
            System.Environment.SetEnvironmentVariable("HOME", data);
            System.Environment.SetEnvironmentVariable("XDG_DOCUMENTS_DIR", files);

            if (directory != null)
            {
                var database = EldaVio.Globals.DbConnection.GetConnection();
                database.CreateTable<EldaVio.Shared.DataModels.DatabaseTables.KeyValuePair>();
                database.InsertOrReplace(new EldaVio.Shared.DataModels.DatabaseTables.KeyValuePair { Key = NetworkConnectionWrapperService.Key_ProviderDirectoryURL, Value = directory });
            }

            var phone = new Phone(data);
            phone._logShown = LogLength(data);
            phone.Launch(openFile == null ? LauncherIntent() : OpenFileIntent(openFile));
            return phone;
        }

        private static Intent LauncherIntent()
        {
            var intent = new Intent(Intent.ActionMain);
            intent.AddCategory(Intent.CategoryLauncher);
            return intent;
        }

        /// <summary>
        /// What a file manager sends when the user opens a .otconfig file with the app.
        /// </summary>
        private static Intent OpenFileIntent(string file)
        {
            var path = Path.GetFullPath(file);
            var uri = AndroidX.Core.Content.FileProvider.GetUriForFile(Android.App.Application.Context, "com.android.externalstorage.documents", new Java.IO.File(path));
            var intent = new Intent(Intent.ActionView);
            intent.AddCategory(Intent.CategoryDefault);
            intent.SetData(uri);
            return intent;
        }

        private void Launch(Intent intent)
        {
            var activity = new MainActivity { Intent = intent };
            _instrumentation.CallActivityOnCreate(activity, null);
            _instrumentation.CallActivityOnStart(activity);
            _instrumentation.CallActivityOnResume(activity);
            Activity = activity;
        }

        public bool IsEvent(string verb)
        {
            return EventVerbs.Contains(verb);
        }

        /// <summary>
        /// A device event; returns what to print, or null.
        /// </summary>
        public string Event(string verb, List<string> args)
        {
            switch (verb)
            {
                case "scan":
                    if (args.Count == 0)
                        return "usage: scan <barcode or picture file>";
                    return Scan(string.Join(" ", args));
                case "photo":
                    if (args.Count != 1 || !File.Exists(args[0]))
                        return "usage: photo <picture file> (an existing file)";
                    // The camera or gallery gives this picture to the next photo the app asks for.
                    CrossMedia.PictureFile = Path.GetFullPath(args[0]);
                    return null;
                case "location":
                    if (args.Count != 2 || !Commands.TryNumber(args[0], out var latitude) || !Commands.TryNumber(args[1], out var longitude))
                        return "usage: location <latitude> <longitude>";
                    CrossGeolocator.SetPosition(new Position(latitude, longitude) { Timestamp = DateTimeOffset.Now, Accuracy = 10 });
                    return null;
                case "push":
                    if (args.Count == 0 || args.Any(a => !a.Contains('=')))
                        return "usage: push <key>=<value> ...";
                    return Push(args);
                case "open":
                    if (args.Count != 1 || !File.Exists(args[0]))
                        return "usage: open <file.otconfig> (an existing file)";
                    // Opened from a file manager, the app gets a new MainActivity for the file.
                    Launch(OpenFileIntent(args[0]));
                    return null;
                case "network":
                    if (args.Count != 1 || (args[0] != "on" && args[0] != "off"))
                        return "usage: network on|off";
                    CrossConnectivity.SetConnected(args[0] == "on");
                    return null;
                case "beacon":
                    double temperature = 0;
                    uint battery = 0;
                    if ((args.Count != 2 && args.Count != 4) || !TryAddress(args[0], out var address) || !short.TryParse(args[1], NumberStyles.Integer, CultureInfo.InvariantCulture, out var rssi)
                        || (args.Count == 4 && (!Commands.TryNumber(args[2], out temperature) || !uint.TryParse(args[3], NumberStyles.None, CultureInfo.InvariantCulture, out battery))))
                        return "usage: beacon <address> <rssi> [<temperature C> <battery mV>]";
                    return Beacon(address, rssi, args.Count == 4 ? new TlmEddystoneFrame { TemperatureInC = temperature, BatteryInMilliV = battery } : null);
                case "sign":
                    // A finger draws a scribble on the signature pad shown, or on the pad of a PDF
                    // viewer in signature mode, which places it at the foot of the page shown.
                    var pad = Screen.VisiblePage == null ? null : Screen.VisiblePage.Descendants().OfType<SignaturePadView>().FirstOrDefault();
                    var viewer = Screen.VisiblePage == null ? null : Screen.VisiblePage.Descendants().OfType<SfPdfViewer>().FirstOrDefault(v => v.AnnotationMode == AnnotationMode.HandwrittenSignature && v.PageNumber > 0);
                    if (pad != null)
                        pad.Strokes = new[] { new[] { new Point(10, 40), new Point(30, 10), new Point(50, 40), new Point(70, 10), new Point(90, 40) } };
                    else if (viewer != null)
                        viewer.AddAnnotation(new HandwrittenSignature(new List<List<float>> { new List<float> { 10, 40, 30, 10, 50, 40, 70, 10, 90, 40 } }, viewer.PageNumber, new Point(60, 720)));
                    else
                        return "no signature pad on the screen";
                    return null;
                default:
                    return null;
            }
        }

        /// <summary>
        /// A code read: by the camera when the app shows its scanner page (a picture file is shown
        /// to the camera), else by the device's own scanner: on a Honeywell or Chainway device its
        /// reader that MainActivity opened; on a Zebra, Motorola or Unitech device the broadcasts
        /// its scanner sends, which Android hands to the receivers the app registered; on others
        /// a DataWedge broadcast, handed to the receiver MainActivity declares.
        /// </summary>
        private string Scan(string code)
        {
            if (Screen.VisiblePage is ZXingScannerPage scanner)
            {
                if (File.Exists(code))
                    return scanner.ScanPicture(Path.GetFullPath(code)) == null ? "no code in the picture" : null;
                scanner.ScanText(code);
                return null;
            }
            if (Build.Manufacturer.Contains("Honeywell"))
            {
                BarcodeReader.ReportScan(code);
                return null;
            }
            if (Build.Manufacturer.Contains("CHAINWAY"))
            {
                BarcodeDecoder.ReportScan(code);
                return null;
            }
            if (Build.Manufacturer.Contains("Zebra Technologies") || Build.Manufacturer.Contains("Motorola Solutions"))
            {
                // DataWedge's intent output, set to the action the app listens for.
                var dataWedge = new Intent("com.eldavio.ACTION");
                dataWedge.PutExtra("com.symbol.datawedge.data_string", code);
                Android.App.Application.Context.SendBroadcast(dataWedge);
                return null;
            }
            if (Build.Manufacturer.Contains("Unitech_Electronics"))
            {
                // The scan service's intent output, set to the action the app listens for, and its
                // decode broadcast.
                var output = new Intent("com.eldavio.ACTION");
                output.PutExtra("text", code);
                Android.App.Application.Context.SendBroadcast(output);
                var decoded = new Intent("android.intent.ACTION_DECODE_DATA");
                decoded.PutExtra("barcode_string", code);
                Android.App.Application.Context.SendBroadcast(decoded);
                return null;
            }
            var intent = new Intent("com.eldavio.ACTION");
            intent.PutExtra("com.symbol.datawedge.data_string", code);
            new MainActivity.myBroadcastReceiver().OnReceive(Activity, intent);
            return null;
        }

        /// <summary>
        /// A beacon in range sends a packet: its address and signal, with telemetry its Eddystone
        /// TLM frame; the app's Bluetooth scanner hears it while it scans.
        /// </summary>
        private static string Beacon(ulong address, short rssi, TlmEddystoneFrame telemetry)
        {
            var packet = new BLEAdvertisementPacket { BluetoothAddress = address, RawSignalStrengthInDBm = rssi };
            if (telemetry != null)
                packet.Frames.Add(telemetry);
            return AndroidBluetoothPacketProvider.ReportPacket(packet) ? null : "no Bluetooth scan hears it";
        }

        /// <summary>
        /// A Bluetooth address written as six hex bytes, e.g. AC:23:3F:A0:01:02.
        /// </summary>
        private static bool TryAddress(string text, out ulong address)
        {
            address = 0;
            var parts = text.Split(':');
            if (parts.Length != 6)
                return false;
            foreach (var part in parts)
            {
                if (part.Length != 2 || !byte.TryParse(part, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out var b))
                    return false;
                address = (address << 8) | b;
            }
            return true;
        }

        /// <summary>
        /// A push message, delivered to the app's messaging service on a worker thread as
        /// Firebase does.
        /// </summary>
        private string Push(List<string> pairs)
        {
            var builder = new RemoteMessage.Builder("device");
            foreach (var pair in pairs)
            {
                var at = pair.IndexOf('=');
                builder.AddData(pair.Substring(0, at), pair.Substring(at + 1));
            }
            var message = builder.Build();
            var delivery = Task.Run(() => new PushServiceFCM().OnMessageReceived(message));
            HeadlessPlatform.Queue.RunUntil(() => delivery.IsCompleted, TimeSpan.FromSeconds(10));
            return delivery.IsFaulted ? "!! " + delivery.Exception.InnerException.Message : null;
        }

        /// <summary>
        /// Toasts shown since the last call, from the device log.
        /// </summary>
        public List<string> NewToasts()
        {
            var toasts = new List<string>();
            var log = Path.Combine(_data, "logcat.txt");
            if (!File.Exists(log))
                return toasts;
            using (var stream = new FileStream(log, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                if (stream.Length < _logShown)
                    _logShown = 0;
                stream.Seek(_logShown, SeekOrigin.Begin);
                using (var reader = new StreamReader(stream))
                {
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        var at = line.IndexOf(" I Toast: ", StringComparison.Ordinal);
                        if (at >= 0)
                            toasts.Add(line.Substring(at + " I Toast: ".Length));
                    }
                    _logShown = stream.Length;
                }
            }
            return toasts;
        }

        private static long LogLength(string data)
        {
            var log = Path.Combine(data, "logcat.txt");
            return File.Exists(log) ? new FileInfo(log).Length : 0;
        }

        /// <summary>
        /// The user leaves the app: MainActivity is paused, stopped and destroyed.
        /// </summary>
        public void Stop()
        {
            _instrumentation.CallActivityOnPause(Activity);
            _instrumentation.CallActivityOnStop(Activity);
            _instrumentation.CallActivityOnDestroy(Activity);
        }
    }
}
