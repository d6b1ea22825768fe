// Stands in for Mono.Android's Android.Content.ContextWrapper: a context that hands on to the app's context.
using System;
using Android.Runtime;

namespace Android.Content {

	[Register ("android/content/ContextWrapper", DoNotGenerateAcw = true)]
	public class ContextWrapper : Context {
		public ContextWrapper ()
		{
		}

		protected ContextWrapper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
