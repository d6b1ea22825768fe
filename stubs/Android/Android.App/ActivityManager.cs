// Stands in for Mono.Android's Android.App.ActivityManager: the state of this app's process and task.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Runtime;

namespace Android.App {

	[Register ("android/app/ActivityManager", DoNotGenerateAcw = true)]
	public class ActivityManager : Java.Lang.Object {
		internal static readonly ActivityManager Instance = new ActivityManager ();

		ActivityManager ()
		{
		}

		// Foreground while one of the app's activities is in front.
		public static void GetMyMemoryState (RunningAppProcessInfo outState)
		{
			outState.Importance = Activity.Resumed != null ? Importance.Foreground : Activity.Running.Length > 0 ? Importance.Cached : Importance.Service;
		}

		// The app's task, while any of its activities exists.
		public IList<RunningTaskInfo> GetRunningTasks (int maxNum)
		{
			var running = Activity.Running;
			var tasks = new List<RunningTaskInfo> ();
			if (running.Length > 0 && maxNum > 0)
				tasks.Add (new RunningTaskInfo { BaseActivity = new ComponentName (Application.Context.PackageName, running [0].GetType ().FullName) });
			return tasks;
		}

		[Register ("android/app/ActivityManager$RunningAppProcessInfo", DoNotGenerateAcw = true)]
		public class RunningAppProcessInfo : Java.Lang.Object {
			public Importance Importance { get; set; }
		}

		[Register ("android/app/ActivityManager$RunningTaskInfo", DoNotGenerateAcw = true)]
		public class RunningTaskInfo : Java.Lang.Object {
			public ComponentName BaseActivity { get; set; }
		}
	}

	public enum Importance {
		Foreground = 100,
		Visible = 200,
		Service = 300,
		Cached = 400,
	}
}
