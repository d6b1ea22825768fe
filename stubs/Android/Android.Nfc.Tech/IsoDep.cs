// Stands in for Mono.Android's Android.Nfc.Tech.IsoDep.
using System;
using Android.Runtime;

namespace Android.Nfc.Tech {

	[Register ("android/nfc/tech/IsoDep", DoNotGenerateAcw = true)]
	public sealed class IsoDep : Java.Lang.Object {
		internal IsoDep (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
