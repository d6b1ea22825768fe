// Stands in for Mono.Android's Android.Views.ContextThemeWrapper.
using System;
using Android.Content;
using Android.Runtime;

namespace Android.Views {

	[Register ("android/view/ContextThemeWrapper", DoNotGenerateAcw = true)]
	public class ContextThemeWrapper : ContextWrapper {
		public ContextThemeWrapper ()
		{
		}

		protected ContextThemeWrapper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
