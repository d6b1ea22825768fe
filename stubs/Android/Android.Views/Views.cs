// Stands in for Mono.Android's Android.Views SoftInput and MeasureSpecMode enums.
using System;

namespace Android.Views {

	[Flags]
	public enum SoftInput {
		AdjustPan = 0x20,
	}

	public enum MeasureSpecMode {
		Unspecified = 0,
		Exactly = 0x40000000,
		AtMost = unchecked ((int) 0x80000000),
	}
}
