// Stands in for Mono.Android's Android.Util.DisplayMetrics: the size and density of the screen.
using System;
using Android.Runtime;

namespace Android.Util {

	[Register ("android/util/DisplayMetrics", DoNotGenerateAcw = true)]
	public class DisplayMetrics : Java.Lang.Object {
		public float Density { get; set; }
		public int HeightPixels { get; set; }
		public int WidthPixels { get; set; }
	}
}
