// Stands in for AndroidX's AndroidX.Fragment.App.Fragment.
using System;
using Android.Runtime;

namespace AndroidX.Fragment.App {

	[Register ("androidx/fragment/app/Fragment", DoNotGenerateAcw = true)]
	public class Fragment : Java.Lang.Object {
		public Fragment ()
		{
		}

		protected Fragment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
