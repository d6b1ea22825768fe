// Stands in for Mono.Android's Android.Widget.Toast: a short message, written to the device log when shown.
using System;
using Android.Content;
using Android.Runtime;

namespace Android.Widget {

	[Register ("android/widget/Toast", DoNotGenerateAcw = true)]
	public class Toast : Java.Lang.Object {
		readonly string text;
		readonly ToastLength duration;

		Toast (string text, ToastLength duration)
		{
			this.text = text;
			this.duration = duration;
		}

		public static Toast MakeText (Context context, string text, [GeneratedEnum] ToastLength duration)
		{
			return new Toast (text, duration);
		}

		public void Show ()
		{
			Android.Util.Log.Info ("Toast", (duration == ToastLength.Long ? "(long) " : "") + text);
		}
	}

	public enum ToastLength {
		Short = 0,
		Long = 1,
	}
}
