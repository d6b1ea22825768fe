// Stands in for Mono.Android's Android.OS.IBinder: what a bound service hands its clients.
using System;
using Android.Runtime;

namespace Android.OS {

	[Register ("android/os/IBinder")]
	public interface IBinder : IJavaObject {
	}
}
