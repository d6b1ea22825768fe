// Stands in for Mono.Android's Android.Provider.Settings: the intent action of the device's settings screen.
using System;

namespace Android.Provider {

	public static class Settings {
		public const string ActionSettings = "android.settings.SETTINGS";
	}
}
