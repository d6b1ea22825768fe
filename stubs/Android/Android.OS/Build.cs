// Stands in for Mono.Android's Android.OS.Build and BuildVersionCodes: a generic Android 13 device.
using System;

namespace Android.OS {

	public static class Build {
		public static string Manufacturer => "unknown";
		public static string Device => "generic";
		public static string Model => "generic";

		public static class VERSION {
			public static string Release => "13";
			public static BuildVersionCodes SdkInt => BuildVersionCodes.Tiramisu;
		}
	}

	public enum BuildVersionCodes {
		M = 23,
		N = 24,
		O = 26,
		P = 28,
		Q = 29,
		R = 30,
		S = 31,
		Tiramisu = 33,
	}
}
