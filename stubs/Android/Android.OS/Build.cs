// Stands in for Mono.Android's Android.OS.Build and BuildVersionCodes: a generic Android 13 device, or the maker and model the device host is started with.
using System;

namespace Android.OS {

	public static class Build {
		public static string Manufacturer { get; set; } = "unknown";
		public static string Device { get; set; } = "generic";

		public static class VERSION {
			public static string Release => "13";
			public static BuildVersionCodes SdkInt => BuildVersionCodes.Tiramisu;
		}
	}

	public enum BuildVersionCodes {
		M = 23,
		O = 26,
		Tiramisu = 33,
	}
}
