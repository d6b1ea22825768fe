// Stands in for Mono.Android's Android.OS.SystemClock: the time since this machine started.
using System;

namespace Android.OS {

	public static class SystemClock {
		public static long ElapsedRealtime ()
		{
			return System.Environment.TickCount64;
		}
	}
}
