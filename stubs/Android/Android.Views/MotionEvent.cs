// Stands in for Mono.Android's Android.Views.MotionEvent.
using System;
using Android.Runtime;

namespace Android.Views {

	[Register ("android/view/MotionEvent", DoNotGenerateAcw = true)]
	public sealed class MotionEvent : Java.Lang.Object {
		internal MotionEvent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
