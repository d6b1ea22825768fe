// Stands in for Mono.Android's Android.Content.Res.Resources and AssetManager: a phone screen, and the app's assets under DeviceData.Folder/assets.
using System;
using System.IO;
using Android.OS;
using Android.Runtime;
using Android.Util;

namespace Android.Content.Res {

	[Register ("android/content/res/Resources", DoNotGenerateAcw = true)]
	public class Resources : Java.Lang.Object {
		internal static readonly Resources Device = new Resources ();

		Resources ()
		{
		}

		// A 1080 x 2160 pixel screen at 420 dpi.
		public DisplayMetrics DisplayMetrics { get; } = new DisplayMetrics { WidthPixels = 1080, HeightPixels = 2160, Density = 2.625f };
	}

	[Register ("android/content/res/AssetManager", DoNotGenerateAcw = true)]
	public sealed class AssetManager : Java.Lang.Object {
		internal static readonly AssetManager Instance = new AssetManager ();

		AssetManager ()
		{
		}

		public Stream Open (string fileName)
		{
			var path = Path.Combine (DeviceData.Directory ("assets"), fileName);
			if (!File.Exists (path))
				throw new Java.IO.FileNotFoundException (fileName);
			return File.OpenRead (path);
		}
	}
}
