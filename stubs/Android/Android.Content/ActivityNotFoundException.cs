// Stands in for Mono.Android's Android.Content.ActivityNotFoundException: no activity on this device handles an intent.
using System;
using Android.Runtime;

namespace Android.Content {

	[Register ("android/content/ActivityNotFoundException", DoNotGenerateAcw = true)]
	public class ActivityNotFoundException : Java.Lang.RuntimeException {
		public ActivityNotFoundException (string message) : base (message)
		{
		}

		protected ActivityNotFoundException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
