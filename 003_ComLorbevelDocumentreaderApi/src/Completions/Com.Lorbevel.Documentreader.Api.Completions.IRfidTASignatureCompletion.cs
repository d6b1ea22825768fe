/*
 * Lets managed code call a Java implementation of the TA signature completion, and lets Java call
 * a managed one, through the single method onSignatureReceived. The constructor validates the
 * handle against the interface class and keeps a global reference to the object's concrete class
 * in class_ref, which the method-ID lookup uses and Dispose releases. For the outgoing call the
 * signature is copied into a fresh Java array and copied back afterwards. The incoming path does
 * the same in reverse, so edits either side makes to the bytes stay visible to the other.
 */
using System;
using Android.Runtime;

namespace Com.Lorbevel.Documentreader.Api.Completions
{
	/// <summary>
	/// <para>Used to pass TA signature calculated by external infrastructure to SDK.</para>
	/// </summary>
	/// <java-name>com/lorbevel/documentreader/api/completions/IRfidTASignatureCompletion</java-name>
	[global::Android.Runtime.Register ("com/lorbevel/documentreader/api/completions/IRfidTASignatureCompletion", DoNotGenerateAcw=true)]
	internal class IRfidTASignatureCompletionInvoker : global::Java.Lang.Object, IRfidTASignatureCompletion {

		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/lorbevel/documentreader/api/completions/IRfidTASignatureCompletion", typeof (IRfidTASignatureCompletionInvoker));
		
		/// <summary>
		/// Global reference to the wrapped object's concrete class; it must be non-zero when
		/// OnSignatureReceived first looks up its method ID.
		/// </summary>
		IntPtr class_ref;

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public static global::Com.Lorbevel.Documentreader.Api.Completions.IRfidTASignatureCompletion GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Completions.IRfidTASignatureCompletion> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor sees the handle, so an object that does not implement
		/// the interface throws InvalidCastException naming its real class.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.lorbevel.documentreader.api.completions.IRfidTASignatureCompletion"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// The class reference from GetObjectClass is local to the current JNI frame, so it is kept
		/// as a global reference and the local one is deleted straight away.
		/// </summary>
		public IRfidTASignatureCompletionInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_onSignatureReceived_arrayB;
#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate once; _JniMarshal_PPL_V means the JNI environment, this, and one
		/// object reference, with a void return.
		/// </summary>
		static Delegate GetOnSignatureReceived_arrayBHandler ()
		{
			if (cb_onSignatureReceived_arrayB == null)
				cb_onSignatureReceived_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnSignatureReceived_arrayB);
			return cb_onSignatureReceived_arrayB;
		}

		/// <summary>
		/// Java-to-managed entry: the Java byte array is copied into a managed array for the call,
		/// then copied back, so the Java caller sees any in-place edits.
		/// </summary>
		static void n_OnSignatureReceived_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_signature)
		{
			global::Com.Lorbevel.Documentreader.Api.Completions.IRfidTASignatureCompletion __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Completions.IRfidTASignatureCompletion> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] signature = (byte[]) JNIEnv.GetArray (native_signature, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.OnSignatureReceived (signature);
			if (signature != null)
				JNIEnv.CopyArray (signature, native_signature);
		}
#pragma warning restore 0169

		IntPtr id_onSignatureReceived_arrayB;
		public unsafe void OnSignatureReceived (byte[] signature)
		{
			// The descriptor ([B)V means one byte array in and void out; the ID is cached on this
			// instance after the first lookup.
			if (id_onSignatureReceived_arrayB == IntPtr.Zero)
				id_onSignatureReceived_arrayB = JNIEnv.GetMethodID (class_ref, "onSignatureReceived", "([B)V");
			IntPtr native_signature = JNIEnv.NewArray (signature);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_signature);
			JNIEnv.CallVoidMethod  (Handle, id_onSignatureReceived_arrayB, __args);
			// For a non-null signature, copies the Java array's contents back into the managed
			// array, then frees the temporary Java array.
			if (signature != null) {
				JNIEnv.CopyArray (native_signature, signature);
				JNIEnv.DeleteLocalRef (native_signature);
			}
		}

	}
}
