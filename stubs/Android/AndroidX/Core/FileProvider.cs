// Stands in for AndroidX's AndroidX.Core.Content.FileProvider: content URIs for the app's files, which ContentResolver opens again.
using System;
using Android.Content;
using Android.Runtime;

namespace AndroidX.Core.Content {

	[Register ("androidx/core/content/FileProvider", DoNotGenerateAcw = true)]
	public class FileProvider : Java.Lang.Object {
		internal const string RootPath = "/root/";

		public static Android.Net.Uri GetUriForFile (Context context, string authority, Java.IO.File file)
		{
			return Android.Net.Uri.Parse ("content://" + authority + RootPath.TrimEnd ('/') + file.AbsolutePath);
		}
	}
}
