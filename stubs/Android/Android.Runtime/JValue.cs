// Stands in for Mono.Android's Android.Runtime.JValue: one argument of a JNIEnv call.
using System;
using System.Runtime.InteropServices;
using Java.Interop;

namespace Android.Runtime {

	[StructLayout (LayoutKind.Explicit)]
	public struct JValue {
		[FieldOffset (0)] readonly bool z;
		[FieldOffset (0)] readonly sbyte b;
		[FieldOffset (0)] readonly char c;
		[FieldOffset (0)] readonly short s;
		[FieldOffset (0)] readonly int i;
		[FieldOffset (0)] readonly long j;
		[FieldOffset (0)] readonly float f;
		[FieldOffset (0)] readonly double d;
		[FieldOffset (0)] readonly IntPtr l;

		public JValue (bool value) : this () { z = value; }
		public JValue (int value) : this () { i = value; }
		public JValue (IntPtr value) : this () { l = value; }
		public JValue (IJavaObject value) : this () { l = value == null ? IntPtr.Zero : value.Handle; }

		internal object Read (char type)
		{
			switch (type) {
			case 'Z': return z;
			case 'B': return b;
			case 'C': return c;
			case 'S': return s;
			case 'I': return i;
			case 'J': return j;
			case 'F': return f;
			case 'D': return d;
			}
			return JniHeap.Target (l);
		}
	}
}
