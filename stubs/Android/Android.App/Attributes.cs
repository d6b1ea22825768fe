// Stands in for Mono.Android's Android.App manifest attributes: Activity, Application, Service, IntentFilter and MetaData.
using System;
using Android.Content.PM;
using Android.Views;

namespace Android.App {

	[AttributeUsage (AttributeTargets.Class, AllowMultiple = false)]
	public sealed class ActivityAttribute : Attribute {
		public string Label { get; set; }
		public string Theme { get; set; }
		public bool Exported { get; set; }
		public bool MainLauncher { get; set; }
		public LaunchMode LaunchMode { get; set; }
		public SoftInput WindowSoftInputMode { get; set; }
		public ConfigChanges ConfigurationChanges { get; set; }
	}

	[AttributeUsage (AttributeTargets.Assembly | AttributeTargets.Class, AllowMultiple = false)]
	public sealed class ApplicationAttribute : Attribute {
		public bool Debuggable { get; set; }
	}

	[AttributeUsage (AttributeTargets.Class, AllowMultiple = false)]
	public sealed class ServiceAttribute : Attribute {
		public bool Exported { get; set; }
	}

	[AttributeUsage (AttributeTargets.Class, AllowMultiple = true)]
	public sealed class IntentFilterAttribute : Attribute {
		public IntentFilterAttribute (string [] actions)
		{
			Actions = actions;
		}

		public string [] Actions { get; }
		public string [] Categories { get; set; }
		public string DataScheme { get; set; }
		public string DataMimeType { get; set; }
		public string DataPathPattern { get; set; }
	}

	[AttributeUsage (AttributeTargets.Assembly | AttributeTargets.Class, AllowMultiple = true)]
	public sealed class MetaDataAttribute : Attribute {
		public MetaDataAttribute (string name)
		{
			Name = name;
		}

		public string Name { get; }
		public string Resource { get; set; }
	}
}
