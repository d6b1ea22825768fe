// Stands in for Mono.Android's Java.Net namespace: its URL type, which the app names only through a using directive.
using System;
using Android.Runtime;

namespace Java.Net {

	[Register ("java/net/URL", DoNotGenerateAcw = true)]
	public sealed class URL : Java.Lang.Object {
		internal URL (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
