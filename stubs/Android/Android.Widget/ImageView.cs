// Stands in for Mono.Android's Android.Widget.ImageView with its ScaleType.
using System;
using Android.Runtime;
using Android.Views;

namespace Android.Widget {

	[Register ("android/widget/ImageView", DoNotGenerateAcw = true)]
	public class ImageView : View {
		protected ImageView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register ("android/widget/ImageView$ScaleType", DoNotGenerateAcw = true)]
		public sealed class ScaleType : Java.Lang.Object {
			internal ScaleType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
		}
	}
}
