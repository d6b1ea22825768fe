// Stands in for Mono.Android's Android.Content.Intent and ActivityFlags: an action, data, a component and extras.
using System;
using System.Collections.Generic;
using Android.OS;
using Android.Runtime;

namespace Android.Content {

	[Register ("android/content/Intent", DoNotGenerateAcw = true)]
	public class Intent : Java.Lang.Object {
		public const string ActionEdit = "android.intent.action.EDIT";
		public const string ActionMain = "android.intent.action.MAIN";
		public const string ActionMediaScannerScanFile = "android.intent.action.MEDIA_SCANNER_SCAN_FILE";
		public const string ActionView = "android.intent.action.VIEW";
		public const string CategoryDefault = "android.intent.category.DEFAULT";
		public const string CategoryLauncher = "android.intent.category.LAUNCHER";

		Bundle extras;
		readonly List<string> categories = new List<string> ();

		public Intent ()
		{
		}

		public Intent (string action)
		{
			Action = action;
		}

		public Intent (Context packageContext, Type type)
		{
			Component = new ComponentName (packageContext.PackageName, type.FullName);
			ComponentType = type;
		}

		protected Intent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public string Action { get; set; }

		public Android.Net.Uri Data { get; set; }

		public string Scheme => Data?.Scheme;

		internal ComponentName Component { get; private set; }

		// The managed class the intent names, when it names one of this process.
		internal Type ComponentType { get; private set; }

		public ActivityFlags Flags { get; private set; }

		public Bundle Extras => extras;

		public Intent SetAction (string action)
		{
			Action = action;
			return this;
		}

		public Intent AddCategory (string category)
		{
			categories.Add (category);
			return this;
		}

		public Intent AddFlags (ActivityFlags flags)
		{
			Flags |= flags;
			return this;
		}

		public Intent SetFlags (ActivityFlags flags)
		{
			Flags = flags;
			return this;
		}

		public Intent SetData (Android.Net.Uri data)
		{
			Data = data;
			return this;
		}

		public Intent SetComponent (ComponentName component)
		{
			Component = component;
			ComponentType = null;
			return this;
		}

		Intent Put (string name, object value)
		{
			(extras ?? (extras = new Bundle ())).Put (name, value);
			return this;
		}

		public Intent PutExtra (string name, string value) => Put (name, value);
		public Intent PutExtra (string name, bool value) => Put (name, value);
		public Intent PutExtra (string name, int value) => Put (name, value);

		public string GetStringExtra (string name) => extras?.GetString (name);

		public bool GetBooleanExtra (string name, bool defaultValue) => extras == null ? defaultValue : extras.GetBoolean (name, defaultValue);

		public override string ToString () =>
			"Intent { " + (Action != null ? "act=" + Action + " " : "") + (Data != null ? "dat=" + Data + " " : "") + (Component != null ? "cmp=" + Component + " " : "") + (extras != null ? "(has extras) " : "") + "}";
	}

	[Flags]
	public enum ActivityFlags {
		GrantReadUriPermission = 0x1,
		GrantWriteUriPermission = 0x2,
		ClearTop = 0x4000000,
		NewTask = 0x10000000,
		SingleTop = 0x20000000,
	}
}
