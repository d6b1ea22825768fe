// Stands in for Mono.Android's Java.Lang.Object: the managed peer of a Java object in the in-memory heap.
using System;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang {

	[Register ("java/lang/Object", DoNotGenerateAcw = true)]
	public class Object : IJavaObject, IJavaPeerable, IDisposable {
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/lang/Object", typeof (Object));
		IntPtr handle;

		// A managed object created with new gets a Java object of its own class.
		public unsafe Object ()
		{
			var r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (r.Handle, JniHandleOwnership.TransferLocalRef);
		}

		public Object (IntPtr handle, JniHandleOwnership transfer)
		{
			SetHandle (handle, transfer);
		}

		public IntPtr Handle => handle;

		public JniObjectReference PeerReference => new JniObjectReference (handle, JniObjectReferenceType.Global);

		public virtual JniPeerMembers JniPeerMembers => _members;

		protected virtual IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		protected virtual Type ThresholdType => typeof (Object);

		protected void SetHandle (IntPtr value, JniHandleOwnership transfer)
		{
			if (handle != IntPtr.Zero)
				JniHeap.Unbind (this, handle);
			handle = JniHeap.Adopt (this, value, transfer);
		}

		public static T GetObject<T> (IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
		{
			if (handle == IntPtr.Zero)
				return null;
			var value = JniHeap.ToManaged (JniHeap.Target (handle), typeof (T));
			JniHeap.Release (handle, transfer);
			return (T) value;
		}

		public static T GetObject<T> (IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
		{
			return GetObject<T> (handle, transfer);
		}

		public void Dispose ()
		{
			Dispose (true);
			GC.SuppressFinalize (this);
		}

		protected virtual void Dispose (bool disposing)
		{
			JniHeap.Unbind (this, handle);
			handle = IntPtr.Zero;
		}

		public override string ToString ()
		{
			var target = handle == IntPtr.Zero ? null : JniHeap.Target (handle);
			if (target is string text)
				return text;
			var s = target == null ? null : JniHeap.Call (target, "toString", "()Ljava/lang/String;", new object [0]) as string;
			return s ?? JniHeap.ClassNameOf (JniHeap.Target (handle)) + "@" + GetHashCode ().ToString ("x");
		}
	}
}
