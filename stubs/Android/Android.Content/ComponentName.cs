// Stands in for Mono.Android's Android.Content.ComponentName: a package and a class in it.
using System;
using Android.Runtime;

namespace Android.Content {

	[Register ("android/content/ComponentName", DoNotGenerateAcw = true)]
	public sealed class ComponentName : Java.Lang.Object {
		public ComponentName (string pkg, string cls)
		{
			PackageName = pkg;
			ClassName = cls;
		}

		public string PackageName { get; }

		public string ClassName { get; }

		public override string ToString () => PackageName + "/" + ClassName;
	}
}
