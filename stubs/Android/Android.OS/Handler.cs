// Stands in for Mono.Android's Android.OS.Handler.
using System;
using Android.Runtime;

namespace Android.OS {

	[Register ("android/os/Handler", DoNotGenerateAcw = true)]
	public class Handler : Java.Lang.Object {
		protected Handler (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
