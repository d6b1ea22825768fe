// Stands in for Mono.Android's Android.App.Activity: a screen of this process, whose lifecycle the device host drives through Instrumentation.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace Android.App {

	[Register ("android/app/Activity", DoNotGenerateAcw = true)]
	public class Activity : ContextThemeWrapper {
		// The activities created and not yet destroyed, oldest first, and the one in front.
		static readonly List<Activity> running = new List<Activity> ();
		static Activity resumed;
		static Type mainType;

		public Activity ()
		{
		}

		protected Activity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public Intent Intent { get; set; }

		internal int ThemeId { get; private set; }

		public void SetTheme (int resid)
		{
			ThemeId = resid;
		}

		// The task goes behind the other apps: its activity in front is paused and stopped.
		public bool MoveTaskToBack (bool nonRoot)
		{
			var front = resumed;
			if (front == null)
				return false;
			front.PerformPause ();
			front.PerformStop ();
			return true;
		}

		// The activity closes: it is paused, stopped and destroyed, and the one it was started from
		// (left running by Start) is in front again.
		public void Finish ()
		{
			PerformPause ();
			PerformStop ();
			PerformDestroy ();
			resumed = Running.LastOrDefault ();
		}

		public void StartActivityForResult (Intent intent, int requestCode)
		{
			Start (this, intent, requestCode);
		}

		// Every permission is granted on this device, so the answer comes at once.
		public void RequestPermissions (string [] permissions, int requestCode)
		{
			var results = permissions.Select (p => PackageManager.CheckPermission (p, PackageName)).ToArray ();
			OnRequestPermissionsResult (requestCode, permissions, results);
		}

		protected virtual void OnCreate (Bundle savedInstanceState)
		{
		}

		protected virtual void OnStart ()
		{
		}

		protected virtual void OnResume ()
		{
		}

		protected virtual void OnPause ()
		{
		}

		protected virtual void OnStop ()
		{
		}

		protected virtual void OnDestroy ()
		{
		}

		protected virtual void OnNewIntent (Intent intent)
		{
		}

		protected virtual void OnActivityResult (int requestCode, [GeneratedEnum] Result resultCode, Intent data)
		{
		}

		public virtual void OnRequestPermissionsResult (int requestCode, string [] permissions, [GeneratedEnum] Permission [] grantResults)
		{
		}

		public virtual void OnBackPressed ()
		{
		}

		internal void PerformCreate (Bundle savedInstanceState)
		{
			lock (running)
				running.Add (this);
			OnCreate (savedInstanceState);
		}

		internal void PerformStart () => OnStart ();

		internal void PerformResume ()
		{
			resumed = this;
			OnResume ();
		}

		internal void PerformPause ()
		{
			if (resumed == this)
				resumed = null;
			OnPause ();
		}

		internal void PerformStop () => OnStop ();

		internal void PerformDestroy ()
		{
			lock (running)
				running.Remove (this);
			OnDestroy ();
		}

		internal void PerformNewIntent (Intent intent) => OnNewIntent (intent);

		internal static Activity Resumed => resumed;

		internal static Activity [] Running {
			get {
				lock (running)
					return running.ToArray ();
			}
		}

		// The activity the app's launcher icon starts.
		internal static Type MainType {
			get {
				if (mainType == null)
					mainType = AppDomain.CurrentDomain.GetAssemblies ()
						.SelectMany (a => { try { return a.GetTypes (); } catch (ReflectionTypeLoadException e) { return e.Types.Where (t => t != null).ToArray (); } })
						.FirstOrDefault (t => typeof (Activity).IsAssignableFrom (t) && t.GetCustomAttribute<ActivityAttribute> ()?.MainLauncher == true);
				return mainType;
			}
		}

		// An intent for an activity of this app goes to it: a new intent for the one running,
		// else a new activity. No other app is installed to handle any other intent.
		internal static void Start (Context context, Intent intent, int? requestCode)
		{
			var type = intent?.ComponentType;
			if (type == null || !typeof (Activity).IsAssignableFrom (type))
				throw new ActivityNotFoundException ("No Activity found to handle " + intent);
			var instrumentation = new Instrumentation ();
			var live = Running.LastOrDefault (a => a.GetType () == type);
			if (live != null) {
				instrumentation.CallActivityOnNewIntent (live, intent);
				return;
			}
			var activity = (Activity) Activator.CreateInstance (type);
			activity.Intent = intent;
			instrumentation.CallActivityOnCreate (activity, null);
			instrumentation.CallActivityOnStart (activity);
			instrumentation.CallActivityOnResume (activity);
		}
	}

	public enum Result {
		Canceled = 0,
		FirstUser = 1,
		Ok = -1,
	}
}
