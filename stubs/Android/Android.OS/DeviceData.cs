// Stands in for the device's storage: DeviceData.Folder (ELDAVIO_DATA, else <temp>/eldavio-device) is the folder on this machine that Application.Context's files, assets and external storage answer from.
using System;
using System.IO;

namespace Android.OS {

	// The device host sets Folder to its --data folder before it starts an activity. Beneath it:
	//   assets/      the app's assets (AssetManager.Open)
	//   files/       Context.FilesDir
	//   cache/       Context.CacheDir
	//   external/    Context.GetExternalFilesDir (a type names a subfolder)
	//   storage/     Environment.ExternalStorageDirectory and its public directories
	//   logcat.txt   what Android.Util.Log and Toast write
	public static class DeviceData {
		static string folder;

		public static string Folder {
			get {
				if (folder == null) {
					var env = System.Environment.GetEnvironmentVariable ("ELDAVIO_DATA");
					folder = string.IsNullOrEmpty (env) ? Path.Combine (Path.GetTempPath (), "eldavio-device") : env;
				}
				return folder;
			}
			set {
				folder = value;
			}
		}

		// A folder under Folder, made when first asked for.
		internal static string Directory (params string [] parts)
		{
			var path = Path.GetFullPath (Path.Combine (Folder, Path.Combine (parts)));
			System.IO.Directory.CreateDirectory (path);
			return path;
		}
	}
}
