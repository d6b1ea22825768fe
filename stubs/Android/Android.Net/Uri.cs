// Stands in for Mono.Android's Android.Net.Uri: file and content URIs of this machine's files.
using System;
using Android.Runtime;

namespace Android.Net {

	[Register ("android/net/Uri", DoNotGenerateAcw = true)]
	public class Uri : Java.Lang.Object {
		readonly string text;

		internal Uri (string text)
		{
			this.text = text;
		}

		public static Uri FromFile (Java.IO.File file)
		{
			return new Uri ("file://" + file.AbsolutePath);
		}

		public static Uri Parse (string uriString)
		{
			return new Uri (uriString);
		}

		public string Scheme {
			get {
				int i = text.IndexOf (':');
				return i > 0 ? text.Substring (0, i) : null;
			}
		}

		// The file on this machine a file URI, or a content URI a FileProvider made, names.
		internal string FilePath {
			get {
				if (Scheme == "file")
					return System.Uri.UnescapeDataString (text.Substring ("file://".Length));
				if (Scheme == "content") {
					var rest = text.Substring ("content://".Length);
					int root = rest.IndexOf (AndroidX.Core.Content.FileProvider.RootPath, StringComparison.Ordinal);
					return root < 0 ? null : System.Uri.UnescapeDataString (rest.Substring (root + AndroidX.Core.Content.FileProvider.RootPath.Length - 1));
				}
				return null;
			}
		}

		public override string ToString () => text;
	}
}
