// Stands in for Mono.Android's Android.OS.Environment: the shared storage lies under DeviceData.Folder/storage.
using System;

namespace Android.OS {

	public static class Environment {
		public const string DirectoryPictures = "Pictures";

		public static Java.IO.File ExternalStorageDirectory => new Java.IO.File (DeviceData.Directory ("storage"));

		public static Java.IO.File GetExternalStoragePublicDirectory (string type)
		{
			return new Java.IO.File (DeviceData.Directory ("storage", type ?? ""));
		}
	}
}
