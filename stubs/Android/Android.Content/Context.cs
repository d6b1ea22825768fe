// Stands in for Mono.Android's Android.Content.Context: the app's environment on this machine (files under DeviceData.Folder, system services, broadcasts, activities and services of this process).
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;

namespace Android.Content {

	[Register ("android/content/Context", DoNotGenerateAcw = true)]
	public class Context : Java.Lang.Object {
		public const string ActivityService = "activity";
		public const string NotificationService = "notification";
		public const string TelephonyService = "phone";

		static readonly List<KeyValuePair<BroadcastReceiver, IntentFilter>> receivers = new List<KeyValuePair<BroadcastReceiver, IntentFilter>> ();

		public Context ()
		{
		}

		protected Context (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public virtual string PackageName => PackageManager.AppPackageName;

		public virtual PackageManager PackageManager => PackageManager.Instance;

		public virtual AssetManager Assets => AssetManager.Instance;

		public virtual Context ApplicationContext => Application.Context;

		public virtual Resources Resources => Resources.Device;

		public virtual ContentResolver ContentResolver => ContentResolver.Instance;

		public virtual Java.IO.File GetExternalFilesDir (string type)
		{
			return new Java.IO.File (DeviceData.Directory ("external", type ?? ""));
		}

		public virtual Java.Lang.Object GetSystemService (string name)
		{
			switch (name) {
			case ActivityService: return ActivityManager.Instance;
			case NotificationService: return NotificationManager.Instance;
			case TelephonyService: return Android.Telephony.TelephonyManager.Instance;
			}
			return null;
		}

		// Broadcasts reach the receivers registered in this process whose filter has the action.
		public virtual void SendBroadcast (Intent intent)
		{
			List<BroadcastReceiver> matching;
			lock (receivers)
				matching = receivers.Where (r => r.Value.HasAction (intent?.Action)).Select (r => r.Key).ToList ();
			foreach (var receiver in matching)
				receiver.OnReceive (this, intent);
		}

		public virtual Intent RegisterReceiver (BroadcastReceiver receiver, IntentFilter filter)
		{
			lock (receivers)
				receivers.Add (new KeyValuePair<BroadcastReceiver, IntentFilter> (receiver, filter));
			return null;
		}

		public virtual void UnregisterReceiver (BroadcastReceiver receiver)
		{
			lock (receivers) {
				if (receivers.RemoveAll (r => r.Key == receiver) == 0)
					throw new Java.Lang.IllegalArgumentException ("Receiver not registered: " + receiver);
			}
		}

		public virtual void StartActivity (Intent intent)
		{
			Activity.Start (this, intent, null);
		}

		public virtual ComponentName StartService (Intent service)
		{
			return Android.App.Service.Start (service);
		}

		public virtual ComponentName StartForegroundService (Intent service)
		{
			return Android.App.Service.Start (service);
		}

		public virtual bool StopService (Intent name)
		{
			return Android.App.Service.Stop (name);
		}

		// Every app on this device may read the app's files already: nothing to grant.
		public virtual void GrantUriPermission (string toPackage, Android.Net.Uri uri, ActivityFlags modeFlags)
		{
		}
	}
}
