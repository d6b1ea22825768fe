// Stands in for Java.Interop's JniArgumentValue: one JNI call argument, read by the heap according to the method signature.
using System;
using System.Runtime.InteropServices;

namespace Java.Interop {

	[StructLayout (LayoutKind.Explicit)]
	public struct JniArgumentValue {
		[FieldOffset (0)] readonly bool z;
		[FieldOffset (0)] readonly sbyte b;
		[FieldOffset (0)] readonly char c;
		[FieldOffset (0)] readonly short s;
		[FieldOffset (0)] readonly int i;
		[FieldOffset (0)] readonly long j;
		[FieldOffset (0)] readonly float f;
		[FieldOffset (0)] readonly double d;
		[FieldOffset (0)] readonly IntPtr l;

		public JniArgumentValue (bool value) : this () { z = value; }
		public JniArgumentValue (int value) : this () { i = value; }
		public JniArgumentValue (long value) : this () { j = value; }
		public JniArgumentValue (float value) : this () { f = value; }
		public JniArgumentValue (double value) : this () { d = value; }
		public JniArgumentValue (IntPtr value) : this () { l = value; }
		public JniArgumentValue (JniObjectReference value) : this () { l = value.Handle; }
		public JniArgumentValue (IJavaPeerable value) : this () { l = value == null ? IntPtr.Zero : value.PeerReference.Handle; }

		// The Java value of the argument, the signature letter telling what it holds.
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

		internal static unsafe object [] ReadAll (string signature, JniArgumentValue* args)
		{
			var types = Signature.Parameters (signature);
			var values = new object [types.Count];
			for (int k = 0; k < values.Length; k++)
				values [k] = args == null ? JniHeap.Default (types [k]) : args [k].Read (types [k]);
			return values;
		}
	}
}
