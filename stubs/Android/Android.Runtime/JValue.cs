// Stands in for Mono.Android's Android.Runtime.JValue: one argument of a JNIEnv call.
using System;
using Java.Interop;

namespace Android.Runtime {

	public struct JValue {
		readonly JniArgumentValue value;

		public JValue (bool value) { this.value = new JniArgumentValue (value); }
		public JValue (int value) { this.value = new JniArgumentValue (value); }
		public JValue (IntPtr value) { this.value = new JniArgumentValue (value); }
		public JValue (IJavaObject value) { this.value = new JniArgumentValue (value == null ? IntPtr.Zero : value.Handle); }

		internal object Read (char type) => value.Read (type);
	}
}
