// Stands in for Mono.Android's Android.Text.SpannableString.
using System;
using Android.Runtime;

namespace Android.Text {

	[Register ("android/text/SpannableString", DoNotGenerateAcw = true)]
	public class SpannableString : Java.Lang.Object {
		protected SpannableString (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
