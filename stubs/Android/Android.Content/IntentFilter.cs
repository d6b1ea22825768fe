// Stands in for Mono.Android's Android.Content.IntentFilter: the actions a receiver listens for.
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Android.Content {

	[Register ("android/content/IntentFilter", DoNotGenerateAcw = true)]
	public class IntentFilter : Java.Lang.Object {
		readonly List<string> actions = new List<string> ();

		public IntentFilter ()
		{
		}

		public IntentFilter (string action)
		{
			AddAction (action);
		}

		protected IntentFilter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public void AddAction (string action)
		{
			actions.Add (action);
		}

		internal bool HasAction (string action) => actions.Contains (action);
	}
}
