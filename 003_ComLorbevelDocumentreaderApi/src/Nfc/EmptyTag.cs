/*
 * Wraps the Java class com/lorbevel/documentreader/api/nfc/EmptyTag as an IUniversalNfcTag built
 * with no arguments, exposing its transceive timeout, connect and sendApduCommand through JNI.
 * Outbound members find the Java method by name and signature in _members and invoke it on the
 * Java object. The static n_ methods carry calls from Java back to the managed peer's virtual
 * members, so a C# subclass can override them.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Lorbevel.Documentreader.Api.Nfc {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.lorbevel.documentreader.api.nfc']/class[@name='EmptyTag']"
	[global::Android.Runtime.Register ("com/lorbevel/documentreader/api/nfc/EmptyTag", DoNotGenerateAcw=true)]
	public class EmptyTag : global::Java.Lang.Object, global::Com.Lorbevel.Documentreader.Api.Nfc.IUniversalNfcTag {
		/// <summary>
		/// JNI class handle for EmptyTag, read from the shared member table.
		/// </summary>
		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Member table the base Java.Lang.Object uses for every JNI lookup in this class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Binds this wrapper to the EmptyTag Java class and managed type. The base uses these when
		/// it dispatches JNI calls.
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
		/// Wraps an existing Java object without running a Java constructor. The handle is owned as
		/// transfer says.
		/// </summary>
		protected EmptyTag (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Created once for the type. The JNI name must match the Java class, or every lookup here
		/// fails.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/lorbevel/documentreader/api/nfc/EmptyTag", typeof (EmptyTag));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.lorbevel.documentreader.api.nfc']/class[@name='EmptyTag']/constructor[@name='EmptyTag' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe EmptyTag () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a Java object already backs this instance, no new one is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// No arguments are passed, so the argument buffer is null and the signature is
				// ()V.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// The handle is bound before the Java constructor runs, and this instance owns the
				// returned local reference.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}
		/// <summary>
		/// Lazily created delegate for Java calls of getTranscieveTimeout.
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
			// Looks up the managed peer without taking ownership of the caller's reference, then
			// reads the virtual property so an override answers.
			global::Com.Lorbevel.Documentreader.Api.Nfc.EmptyTag __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Nfc.EmptyTag> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.TranscieveTimeout;
		}
#pragma warning restore 0169

		static Delegate cb_setTranscieveTimeout_I;
#pragma warning disable 0169
		static Delegate GetSetTranscieveTimeout_IHandler ()
		{
			if (cb_setTranscieveTimeout_I == null)
				cb_setTranscieveTimeout_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetTranscieveTimeout_I);
			return cb_setTranscieveTimeout_I;
		}

		/// <summary>
		/// Handles Java calls of setTranscieveTimeout. The int is passed to the C# setter
		/// unchanged.
		/// </summary>
		static void n_SetTranscieveTimeout_I (IntPtr jnienv, IntPtr native__this, int timeout)
		{
			global::Com.Lorbevel.Documentreader.Api.Nfc.EmptyTag __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Nfc.EmptyTag> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.TranscieveTimeout = timeout;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.nfc']/class[@name='EmptyTag']/method[@name='getTranscieveTimeout' and count(parameter)=0]"
		public virtual unsafe int TranscieveTimeout {
			[Register ("getTranscieveTimeout", "()I", "GetGetTranscieveTimeoutHandler")]
			get {
				const string __id = "getTranscieveTimeout.()I";
				// Reads the timeout from the Java getter. Its meaning and limits are set on the
				// Java side.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
			[Register ("setTranscieveTimeout", "(I)V", "GetSetTranscieveTimeout_IHandler")]
			set {
				const string __id = "setTranscieveTimeout.(I)V";
				// One-slot stack buffer holding the new timeout for the Java setter.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Lazily created delegate for Java calls of connect.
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
			global::Com.Lorbevel.Documentreader.Api.Nfc.EmptyTag __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Nfc.EmptyTag> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Connect ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.nfc']/class[@name='EmptyTag']/method[@name='connect' and count(parameter)=0]"
		[Register ("connect", "()V", "GetConnectHandler")]
		public virtual unsafe void Connect ()
		{
			// Calls the Java connect method on this object, with no arguments and no result.
			const string __id = "connect.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Delegate cache for sendApduCommand calls made from Java.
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
			global::Com.Lorbevel.Documentreader.Api.Nfc.EmptyTag __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Nfc.EmptyTag> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Makes a managed copy of the caller's Java byte array without taking over its
			// reference.
			byte[] apduCommand = (byte[]) JNIEnv.GetArray (native_apduCommand, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// Runs the virtual SendApduCommand and copies its byte[] reply into a new Java array
			// for the caller.
			var __ret = JNIEnv.NewArray (__this.SendApduCommand (apduCommand));
			// Copies the managed input back, so edits made by the C# method show in the caller's
			// Java array.
			if (apduCommand != null)
				JNIEnv.CopyArray (apduCommand, native_apduCommand);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.nfc']/class[@name='EmptyTag']/method[@name='sendApduCommand' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("sendApduCommand", "([B)[B", "GetSendApduCommand_arrayBHandler")]
		public virtual unsafe byte[] SendApduCommand (byte[] apduCommand)
		{
			const string __id = "sendApduCommand.([B)[B";
			// The command is copied into a temporary Java array. A 3-byte command gives a
			// 3-element array that the Java method reads and may change.
			IntPtr native_apduCommand = JNIEnv.NewArray (apduCommand);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_apduCommand);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Converts the Java reply to a managed byte[] and releases its local reference.
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				// Runs even if the call throws. Java-side changes to the command are copied back
				// and the temporary array's reference is deleted. A null command made no array, so
				// nothing happens.
				if (apduCommand != null) {
					JNIEnv.CopyArray (native_apduCommand, apduCommand);
					JNIEnv.DeleteLocalRef (native_apduCommand);
				}
				// Holds the command array alive until the copy-back completes.
				global::System.GC.KeepAlive (apduCommand);
			}
		}

	}
}
