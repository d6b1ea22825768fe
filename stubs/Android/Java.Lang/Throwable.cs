// Stands in for Mono.Android's Java.Lang.Throwable and the Java exceptions the project names: a System.Exception with a Java object behind it.
using System;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang {

	[Register ("java/lang/Throwable", DoNotGenerateAcw = true)]
	public class Throwable : System.Exception, IJavaObject, IJavaPeerable {
		internal const string MessageField = "detailMessage.Ljava/lang/String;";
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/lang/Throwable", typeof (Throwable));
		IntPtr handle;

		public unsafe Throwable ()
		{
			var r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			handle = JniHeap.Adopt (this, r.Handle, JniHandleOwnership.TransferLocalRef);
		}

		public Throwable (string message) : this ()
		{
			JniHeap.SetField (this, MessageField, message);
		}

		public Throwable (IntPtr handle, JniHandleOwnership transfer)
		{
			this.handle = JniHeap.Adopt (this, handle, transfer);
		}

		public IntPtr Handle => handle;

		public JniObjectReference PeerReference => new JniObjectReference (handle, JniObjectReferenceType.Global);

		public virtual JniPeerMembers JniPeerMembers => _members;

		protected virtual IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		protected virtual Type ThresholdType => typeof (Throwable);

		public override string Message => handle == IntPtr.Zero ? null : JniHeap.Field (this, MessageField) as string;

		public void Dispose ()
		{
			Dispose (true);
		}

		protected virtual void Dispose (bool disposing)
		{
			JniHeap.Unbind (this, handle);
			handle = IntPtr.Zero;
		}

		public override string ToString ()
		{
			var name = JniHeap.ClassNameOf (JniHeap.Target (handle)) ?? GetType ().FullName;
			return Message == null ? name : name + ": " + Message;
		}
	}

	[Register ("java/lang/Exception", DoNotGenerateAcw = true)]
	public class Exception : Throwable {
		public Exception () { }
		public Exception (string message) : base (message) { }
		public Exception (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}

	[Register ("java/lang/RuntimeException", DoNotGenerateAcw = true)]
	public class RuntimeException : Exception {
		public RuntimeException () { }
		public RuntimeException (string message) : base (message) { }
		public RuntimeException (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}

	[Register ("java/lang/NullPointerException", DoNotGenerateAcw = true)]
	public class NullPointerException : RuntimeException {
		public NullPointerException () { }
		public NullPointerException (string message) : base (message) { }
		public NullPointerException (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}

	[Register ("java/lang/IllegalArgumentException", DoNotGenerateAcw = true)]
	public class IllegalArgumentException : RuntimeException {
		public IllegalArgumentException (string message) : base (message) { }
		public IllegalArgumentException (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}
}
