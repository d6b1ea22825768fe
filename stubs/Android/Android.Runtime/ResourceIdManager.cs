// Stands in for Mono.Android's Android.Runtime.ResourceIdManager: library resource ids need no update here.
using System;

namespace Android.Runtime {

	public static class ResourceIdManager {
		public static void UpdateIdValues ()
		{
		}
	}
}
