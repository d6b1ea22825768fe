// Stands in for Java.Interop's JniObjectReference and JniObjectReferenceType: a handle into the in-memory Java heap.
using System;

namespace Java.Interop {

	public enum JniObjectReferenceType {
		Invalid = 0,
		Local = 1,
		Global = 2,
		WeakGlobal = 3,
	}

	public struct JniObjectReference {
		public IntPtr Handle { get; }
		public JniObjectReferenceType Type { get; }

		public JniObjectReference (IntPtr handle, JniObjectReferenceType type = JniObjectReferenceType.Invalid)
		{
			Handle = handle;
			Type = type;
		}

		public override string ToString () => $"0x{Handle.ToInt64 ():x}/{Type}";
	}
}
