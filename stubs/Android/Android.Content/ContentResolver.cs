// Stands in for Mono.Android's Android.Content.ContentResolver: file and content URIs of this machine's files.
using System;
using System.IO;
using Android.Runtime;

namespace Android.Content {

	[Register ("android/content/ContentResolver", DoNotGenerateAcw = true)]
	public class ContentResolver : Java.Lang.Object {
		internal static readonly ContentResolver Instance = new ContentResolver ();

		ContentResolver ()
		{
		}

		public Stream OpenInputStream (Android.Net.Uri uri)
		{
			var path = uri?.FilePath ?? throw new Java.IO.FileNotFoundException ("No content provider: " + uri);
			if (!File.Exists (path))
				throw new Java.IO.FileNotFoundException (path + ": open failed: ENOENT (No such file or directory)");
			return File.OpenRead (path);
		}
	}
}
