// Stands in for Mono.Android's Android.OS.Bundle: a map of keys to values, as Intent extras carry them.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Runtime;
using Java.Interop;

namespace Android.OS {

	[Register ("android/os/Bundle", DoNotGenerateAcw = true)]
	public sealed class Bundle : Java.Lang.Object {
		readonly Dictionary<string, object> values = new Dictionary<string, object> ();

		public Bundle ()
		{
		}

		internal Bundle (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		internal void Put (string key, object value) => values [key] = value;

		internal bool TryGet (string key, out object value) => values.TryGetValue (key, out value);

		public ICollection<string> KeySet () => values.Keys.ToList ();

		// A value as the Java object it is on the Java side.
		public Java.Lang.Object Get (string key)
		{
			if (!values.TryGetValue (key, out var v) || v == null)
				return null;
			switch (v) {
			case Java.Lang.Object o: return o;
			case bool b: return new Java.Lang.Boolean (b);
			case int i: return new Java.Lang.Integer (i);
			case long l: return new Java.Lang.Long (l);
			}
			return new Java.Lang.Object (JniHeap.NewRef (v is string ? v : v.ToString ()), JniHandleOwnership.TransferLocalRef);
		}

		public bool GetBoolean (string key) => GetBoolean (key, false);

		public bool GetBoolean (string key, bool defaultValue) => values.TryGetValue (key, out var v) && v is bool b ? b : defaultValue;

		public string GetString (string key) => values.TryGetValue (key, out var v) ? v as string : null;

		public override string ToString () =>
			"Bundle[{" + string.Join (", ", values.Select (e => e.Key + "=" + (e.Value is bool b ? (b ? "true" : "false") : e.Value))) + "}]";
	}
}
