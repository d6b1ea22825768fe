// Stands in for Mono.Android's Android.Content.PM.Permission: the result of a permission check.
using System;

namespace Android.Content.PM {

	public enum Permission {
		Denied = -1,
		Granted = 0,
	}
}
