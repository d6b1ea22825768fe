/*
 * Wraps the Java class com/lorbevel/documentreader/api/nfc/IsoDepUniversalWrapper, which is built
 * around an Android IsoDep tag and exposed as an IUniversalNfcTag. C# calls to the timeout,
 * Connect and SendApduCommand are looked up by JNI name and signature in _members and run on the
 * Java object. The static n_ methods carry calls from Java back to the managed peer's virtual
 * members. Each handler delegate is made on first request and cached.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Lorbevel.Documentreader.Api.Nfc {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.lorbevel.documentreader.api.nfc']/class[@name='IsoDepUniversalWrapper']"
	[global::Android.Runtime.Register ("com/lorbevel/documentreader/api/nfc/IsoDepUniversalWrapper", DoNotGenerateAcw=true)]
	public class IsoDepUniversalWrapper : global::Java.Lang.Object, global::Com.Lorbevel.Documentreader.Api.Nfc.IUniversalNfcTag {
		/// <summary>
		/// JNI class handle for IsoDepUniversalWrapper, taken from the member table.
		/// </summary>
		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Member table the base class uses for every JNI lookup made by this wrapper.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Java class and managed type this wrapper binds, used by the base when it dispatches JNI
		/// calls.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists. No Java constructor runs, and the handle is
		/// owned as transfer says.
		/// </summary>
		protected IsoDepUniversalWrapper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Created once for the type. Every constructor and method lookup below goes through it.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/lorbevel/documentreader/api/nfc/IsoDepUniversalWrapper", typeof (IsoDepUniversalWrapper));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.lorbevel.documentreader.api.nfc']/class[@name='IsoDepUniversalWrapper']/constructor[@name='IsoDepUniversalWrapper' and count(parameter)=1 and parameter[1][@type='android.nfc.tech.IsoDep']]"
		[Register (".ctor", "(Landroid/nfc/tech/IsoDep;)V", "")]
		public unsafe IsoDepUniversalWrapper (global::Android.Nfc.Tech.IsoDep tagToWrap) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means the Java object exists, so no second one is
			// created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The IsoDep's own JNI handle is passed, so Java wraps the same tag object. A null
				// tag is sent as Java null.
				__args [0] = new JniArgumentValue ((tagToWrap == null) ? IntPtr.Zero : ((global::Java.Lang.Object) tagToWrap).Handle);
				// Allocates the Java object first. Its handle is bound to this instance before the
				// Java constructor runs in FinishCreateInstance.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/nfc/tech/IsoDep;)V", GetType (), __args);
				// This instance takes over the local reference to the new Java object.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/nfc/tech/IsoDep;)V", this, __args);
			} finally {
				// Keeps the managed IsoDep reachable until construction ends, so its handle stays
				// valid while Java uses it.
				global::System.GC.KeepAlive (tagToWrap);
			}
		}
		/// <summary>
		/// Delegate cache for Java calls of getTranscieveTimeout.
		/// </summary>
		static Delegate cb_getTranscieveTimeout;
#pragma warning disable 0169
		static Delegate GetGetTranscieveTimeoutHandler ()
		{
			if (cb_getTranscieveTimeout == null)
				cb_getTranscieveTimeout = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetTranscieveTimeout);
			return cb_getTranscieveTimeout;
		}

		static int n_GetTranscieveTimeout (IntPtr jnienv, IntPtr native__this)
		{
			// Finds the managed peer without owning the caller's reference, then reads the virtual
			// property so a C# override answers.
			global::Com.Lorbevel.Documentreader.Api.Nfc.IsoDepUniversalWrapper __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Nfc.IsoDepUniversalWrapper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.TranscieveTimeout;
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for Java calls of setTranscieveTimeout.
		/// </summary>
		static Delegate cb_setTranscieveTimeout_I;
#pragma warning disable 0169
		static Delegate GetSetTranscieveTimeout_IHandler ()
		{
			if (cb_setTranscieveTimeout_I == null)
				cb_setTranscieveTimeout_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetTranscieveTimeout_I);
			return cb_setTranscieveTimeout_I;
		}

		/// <summary>
		/// Passes the int set from Java to the C# setter unchanged.
		/// </summary>
		static void n_SetTranscieveTimeout_I (IntPtr jnienv, IntPtr native__this, int timeout)
		{
			global::Com.Lorbevel.Documentreader.Api.Nfc.IsoDepUniversalWrapper __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Nfc.IsoDepUniversalWrapper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.TranscieveTimeout = timeout;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.nfc']/class[@name='IsoDepUniversalWrapper']/method[@name='getTranscieveTimeout' and count(parameter)=0]"
		public virtual unsafe int TranscieveTimeout {
			[Register ("getTranscieveTimeout", "()I", "GetGetTranscieveTimeoutHandler")]
			get {
				const string __id = "getTranscieveTimeout.()I";
				// The int comes straight back from the Java getter. Its unit and range are set on
				// the Java side.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
			[Register ("setTranscieveTimeout", "(I)V", "GetSetTranscieveTimeout_IHandler")]
			set {
				const string __id = "setTranscieveTimeout.(I)V";
				// Stack buffer holding the single int argument for the Java setter.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Delegate cache for Java calls of connect, run on the managed peer's Connect.
		/// </summary>
		static Delegate cb_connect;
#pragma warning disable 0169
		static Delegate GetConnectHandler ()
		{
			if (cb_connect == null)
				cb_connect = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Connect);
			return cb_connect;
		}

		static void n_Connect (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Documentreader.Api.Nfc.IsoDepUniversalWrapper __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Nfc.IsoDepUniversalWrapper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Connect ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.nfc']/class[@name='IsoDepUniversalWrapper']/method[@name='connect' and count(parameter)=0]"
		[Register ("connect", "()V", "GetConnectHandler")]
		public virtual unsafe void Connect ()
		{
			// Calls the Java connect method on this object, with no arguments and no result.
			const string __id = "connect.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Delegate cache for Java calls of sendApduCommand.
		/// </summary>
		static Delegate cb_sendApduCommand_arrayB;
#pragma warning disable 0169
		static Delegate GetSendApduCommand_arrayBHandler ()
		{
			if (cb_sendApduCommand_arrayB == null)
				cb_sendApduCommand_arrayB = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SendApduCommand_arrayB);
			return cb_sendApduCommand_arrayB;
		}

		static IntPtr n_SendApduCommand_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_apduCommand)
		{
			global::Com.Lorbevel.Documentreader.Api.Nfc.IsoDepUniversalWrapper __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Nfc.IsoDepUniversalWrapper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Makes a managed copy of the caller's Java byte array, leaving its reference with the
			// caller.
			byte[] apduCommand = (byte[]) JNIEnv.GetArray (native_apduCommand, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// Runs the virtual SendApduCommand and copies the managed reply into a new Java array
			// that is returned.
			var __ret = JNIEnv.NewArray (__this.SendApduCommand (apduCommand));
			// Copies the input back so changes made by the C# method reach the Java array. Skipped
			// when the input is null.
			if (apduCommand != null)
				JNIEnv.CopyArray (apduCommand, native_apduCommand);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.nfc']/class[@name='IsoDepUniversalWrapper']/method[@name='sendApduCommand' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("sendApduCommand", "([B)[B", "GetSendApduCommand_arrayBHandler")]
		public virtual unsafe byte[] SendApduCommand (byte[] apduCommand)
		{
			const string __id = "sendApduCommand.([B)[B";
			// Copies the command into a temporary Java array. A 4-byte command becomes a 4-element
			// Java byte[] passed to the Java method.
			IntPtr native_apduCommand = JNIEnv.NewArray (apduCommand);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_apduCommand);
				// Runs sendApduCommand on the Java object. The reply comes back as a local
				// reference that the next line converts and releases.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				// Runs even if the Java call throws. Java-side changes are copied into the managed
				// command, then the temporary local reference is deleted. A null command needs
				// neither step.
				if (apduCommand != null) {
					JNIEnv.CopyArray (native_apduCommand, apduCommand);
					JNIEnv.DeleteLocalRef (native_apduCommand);
				}
				// Keeps the command array reachable until the copy-back is finished.
				global::System.GC.KeepAlive (apduCommand);
			}
		}

	}
}
