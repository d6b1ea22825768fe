// Stands in for Mono.Android's Java.Nio.ByteBuffer.
using System;
using Android.Runtime;

namespace Java.Nio {

	[Register ("java/nio/ByteBuffer", DoNotGenerateAcw = true)]
	public class ByteBuffer : Java.Lang.Object {
		protected ByteBuffer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
