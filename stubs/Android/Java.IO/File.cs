// Stands in for Mono.Android's Java.IO.File: a path on this machine.
using System;
using Android.Runtime;
using Java.Interop;

namespace Java.IO {

	[Register ("java/io/File", DoNotGenerateAcw = true)]
	public class File : Java.Lang.Object {
		public File (string pathname)
			: base (JniHeap.NewRef (new JavaInstance (JniHeap.Class ("java/io/File"), pathname ?? throw new Java.Lang.NullPointerException ())), JniHandleOwnership.TransferLocalRef)
		{
		}

		protected File (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public string Path => (string) JniHeap.Instance (this).Payload;

		public string AbsolutePath => System.IO.Path.GetFullPath (Path);

		public override string ToString () => Path;
	}
}
