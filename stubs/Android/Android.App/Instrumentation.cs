// Stands in for Mono.Android's Android.App.Instrumentation: how the device host runs an activity's lifecycle.
using System;
using Android.Content;
using Android.OS;
using Android.Runtime;

namespace Android.App {

	[Register ("android/app/Instrumentation", DoNotGenerateAcw = true)]
	public class Instrumentation : Java.Lang.Object {
		public void CallActivityOnCreate (Activity activity, Bundle icicle) => activity.PerformCreate (icicle);

		public void CallActivityOnStart (Activity activity) => activity.PerformStart ();

		public void CallActivityOnResume (Activity activity) => activity.PerformResume ();

		public void CallActivityOnPause (Activity activity) => activity.PerformPause ();

		public void CallActivityOnStop (Activity activity) => activity.PerformStop ();

		public void CallActivityOnDestroy (Activity activity) => activity.PerformDestroy ();

		public void CallActivityOnNewIntent (Activity activity, Intent intent)
		{
			activity.Intent = intent;
			activity.PerformNewIntent (intent);
		}
	}
}
