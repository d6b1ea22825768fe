// Stands in for Mono.Android's Android.Content.PM.PackageManager and PackageInfo: this app is the one app installed, with every permission granted.
using System;
using System.Reflection;
using Android.Runtime;

namespace Android.Content.PM {

	[Register ("android/content/pm/PackageManager", DoNotGenerateAcw = true)]
	public class PackageManager : Java.Lang.Object {
		internal const string AppPackageName = "com.EldaVio.Droid";
		internal static readonly PackageManager Instance = new PackageManager ();

		PackageManager ()
		{
		}

		// The user of this device has granted what the app asks for.
		public Permission CheckPermission (string permName, string packageName)
		{
			return packageName == AppPackageName ? Permission.Granted : Permission.Denied;
		}

		public PackageInfo GetPackageInfo (string packageName, PackageInfoFlags flags)
		{
			if (packageName != AppPackageName)
				throw new NameNotFoundException (packageName);
			var version = (Assembly.GetEntryAssembly () ?? Assembly.GetExecutingAssembly ()).GetName ().Version;
			return new PackageInfo { VersionName = version?.ToString () ?? "1.0" };
		}

		// No other app is installed on this device.
		public Intent GetLaunchIntentForPackage (string packageName)
		{
			if (packageName != AppPackageName || Android.App.Activity.MainType == null)
				return null;
			var intent = new Intent (Android.App.Application.Context, Android.App.Activity.MainType);
			intent.SetAction (Intent.ActionMain);
			intent.AddCategory (Intent.CategoryLauncher);
			return intent;
		}

		[Register ("android/content/pm/PackageManager$NameNotFoundException", DoNotGenerateAcw = true)]
		public class NameNotFoundException : Java.Lang.Exception {
			public NameNotFoundException (string name) : base (name)
			{
			}

			protected NameNotFoundException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
		}
	}

	[Register ("android/content/pm/PackageInfo", DoNotGenerateAcw = true)]
	public class PackageInfo : Java.Lang.Object {
		public string VersionName { get; set; }
	}

	[Flags]
	public enum PackageInfoFlags {
		None = 0,
	}

	[Flags]
	public enum ConfigChanges {
		Orientation = 0x80,
		ScreenSize = 0x400,
	}

	public enum LaunchMode {
		Multiple = 0,
		SingleTop = 1,
	}
}
