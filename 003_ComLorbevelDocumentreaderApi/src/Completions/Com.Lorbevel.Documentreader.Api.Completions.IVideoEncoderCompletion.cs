/*
 * Lets managed code tell a Java listener that a video recording has finished, and lets Java
 * deliver the same notification to a managed listener. The notification carries a session ID
 * string and a Java File. The constructor checks the handle against the interface's Java class and
 * keeps a global reference to the object's concrete class for the lazy method-ID lookup; Dispose
 * releases that reference. Outgoing calls turn the session ID into a temporary Java string and
 * pass the File by its handle. Incoming calls wrap both references without taking ownership.
 */
using System;
using Android.Runtime;

namespace Com.Lorbevel.Documentreader.Api.Completions
{
	/// <summary>
	/// <para>Listener to get notification when video recording is completed </para>
	/// </summary>
	/// <java-name>com/lorbevel/documentreader/api/completions/IVideoEncoderCompletion</java-name>
	[global::Android.Runtime.Register ("com/lorbevel/documentreader/api/completions/IVideoEncoderCompletion", DoNotGenerateAcw=true)]
	internal class IVideoEncoderCompletionInvoker : global::Java.Lang.Object, IVideoEncoderCompletion {

		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/lorbevel/documentreader/api/completions/IVideoEncoderCompletion", typeof (IVideoEncoderCompletionInvoker));
		
		/// <summary>
		/// Concrete class of the wrapped Java object, held as a global reference between the
		/// constructor and Dispose.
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

		public static global::Com.Lorbevel.Documentreader.Api.Completions.IVideoEncoderCompletion GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Completions.IVideoEncoderCompletion> (handle, transfer);
		}

		/// <summary>
		/// Throws InvalidCastException, naming the object's actual class, when the handle does not
		/// refer to an implementation of the Java interface.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.lorbevel.documentreader.api.completions.IVideoEncoderCompletion"));
			return handle;
		}

		/// <summary>
		/// Zeroing class_ref after deleting it keeps a repeated Dispose from deleting the same
		/// global reference twice.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validate runs first; the object's class then comes back as a local reference, which is
		/// promoted to a global one before the local one is freed.
		/// </summary>
		public IVideoEncoderCompletionInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_onVideoRecorded_Ljava_lang_String_Ljava_io_File_;
#pragma warning disable 0169
		/// <summary>
		/// The delegate is built once and cached; its shape takes the JNI environment, this, and
		/// two object references, with a void return.
		/// </summary>
		static Delegate GetOnVideoRecorded_Ljava_lang_String_Ljava_io_File_Handler ()
		{
			if (cb_onVideoRecorded_Ljava_lang_String_Ljava_io_File_ == null)
				cb_onVideoRecorded_Ljava_lang_String_Ljava_io_File_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnVideoRecorded_Ljava_lang_String_Ljava_io_File_);
			return cb_onVideoRecorded_Ljava_lang_String_Ljava_io_File_;
		}

		/// <summary>
		/// Java-to-managed entry: the session ID is converted to a managed string and the File
		/// wrapped with DoNotTransfer, so Java keeps ownership of both references.
		/// </summary>
		static void n_OnVideoRecorded_Ljava_lang_String_Ljava_io_File_ (IntPtr jnienv, IntPtr native__this, IntPtr native_sessionId, IntPtr native_file)
		{
			global::Com.Lorbevel.Documentreader.Api.Completions.IVideoEncoderCompletion __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Completions.IVideoEncoderCompletion> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string sessionId = JNIEnv.GetString (native_sessionId, JniHandleOwnership.DoNotTransfer);
			global::Java.IO.File file = global::Java.Lang.Object.GetObject<global::Java.IO.File> (native_file, JniHandleOwnership.DoNotTransfer);
			__this.OnVideoRecorded (sessionId, file);
		}
#pragma warning restore 0169

		IntPtr id_onVideoRecorded_Ljava_lang_String_Ljava_io_File_;
		public unsafe void OnVideoRecorded (string sessionId, global::Java.IO.File file)
		{
			// The descriptor names a String and a File in and void out, and must match the Java
			// method exactly for the lookup to succeed.
			if (id_onVideoRecorded_Ljava_lang_String_Ljava_io_File_ == IntPtr.Zero)
				id_onVideoRecorded_Ljava_lang_String_Ljava_io_File_ = JNIEnv.GetMethodID (class_ref, "onVideoRecorded", "(Ljava/lang/String;Ljava/io/File;)V");
			// The temporary Java string is deleted once CallVoidMethod returns, while file is
			// passed as the handle of its existing Java peer and is left alone.
			IntPtr native_sessionId = JNIEnv.NewString (sessionId);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_sessionId);
			__args [1] = new JValue (file);
			JNIEnv.CallVoidMethod  (Handle, id_onVideoRecorded_Ljava_lang_String_Ljava_io_File_, __args);
			JNIEnv.DeleteLocalRef (native_sessionId);
		}

	}
}
