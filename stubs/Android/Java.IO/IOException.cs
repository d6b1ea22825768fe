// Stands in for Mono.Android's Java.IO.IOException and FileNotFoundException.
using System;
using Android.Runtime;

namespace Java.IO {

	[Register ("java/io/IOException", DoNotGenerateAcw = true)]
	public class IOException : Java.Lang.Exception {
		public IOException (string message) : base (message)
		{
		}

		protected IOException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}

	[Register ("java/io/FileNotFoundException", DoNotGenerateAcw = true)]
	public class FileNotFoundException : IOException {
		public FileNotFoundException (string message) : base (message)
		{
		}

		protected FileNotFoundException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
