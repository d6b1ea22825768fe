/*
 * Wraps the Java class com/lorbevel/documentreader/api/nfc/BleNfcTag so C# code can create it from
 * a BLEWrapper and use it as an IUniversalNfcTag through JNI. Calls go two ways. The public
 * members look up the Java method by name and signature in the shared _members table and invoke it
 * on the Java object. The static n_ methods take calls arriving from Java, find the managed peer
 * and run the matching virtual member, so a C# subclass can override it. Each Get...Handler builds
 * the delegate for that inbound path on first use and caches it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Lorbevel.Documentreader.Api.Nfc {

	[global::Android.Runtime.Register ("com/lorbevel/documentreader/api/nfc/BleNfcTag", DoNotGenerateAcw=true)]
	public class BleNfcTag : global::Java.Lang.Object, global::Com.Lorbevel.Documentreader.Api.Nfc.IUniversalNfcTag {
		/// <summary>
		/// JNI class handle for BleNfcTag, taken from the shared _members table instead of being
		/// looked up again.
		/// </summary>
		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Gives the base Java.Lang.Object the member table that every JNI lookup in this class
		/// uses.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the base which Java class and managed type this
		/// wrapper binds. The base uses them when it dispatches JNI calls.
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
		/// Used when the runtime wraps an existing Java object. The handle is adopted as transfer
		/// says, and no Java constructor runs.
		/// </summary>
		protected BleNfcTag (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Built once for the type from the JNI class name. Every constructor and method lookup
		/// below goes through it, so the name must match the Java class exactly.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/lorbevel/documentreader/api/nfc/BleNfcTag", typeof (BleNfcTag));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.lorbevel.documentreader.api.nfc']/class[@name='BleNfcTag']/constructor[@name='BleNfcTag' and count(parameter)=1 and parameter[1][@type='com.lorbevel.documentreader.api.ble.BLEWrapper']]"
		[Register (".ctor", "(Lcom/lorbevel/documentreader/api/ble/BLEWrapper;)V", "")]
		public unsafe BleNfcTag (global::Com.Lorbevel.Documentreader.Api.Ble.BLEWrapper bleManager) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means a Java object already backs this instance. Running the Java
			// constructor again would create a second object.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null bleManager is passed as IntPtr.Zero, so the Java constructor receives
				// null.
				__args [0] = new JniArgumentValue ((bleManager == null) ? IntPtr.Zero : ((global::Java.Lang.Object) bleManager).Handle);
				// Construction runs in three steps and in this order: allocate the Java object,
				// bind its handle here, then run the Java constructor. The handle must be set
				// before FinishCreateInstance so the constructor runs on this instance.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/lorbevel/documentreader/api/ble/BLEWrapper;)V", GetType (), __args);
				// TransferLocalRef makes this instance take over the local reference returned by
				// the allocation.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/lorbevel/documentreader/api/ble/BLEWrapper;)V", this, __args);
			} finally {
				// Keeps bleManager's managed wrapper reachable until the JNI calls finish, so its
				// handle cannot be released while Java uses it.
				global::System.GC.KeepAlive (bleManager);
			}
		}
		/// <summary>
		/// Cached delegate for Java-to-C# calls of getBleManager, created the first time it is
		/// requested.
		/// </summary>
		static Delegate cb_getBleManager;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on BleManager. The runtime asks for it when it binds a
		/// C# override of getBleManager to the Java method.
		/// </summary>
		static Delegate GetGetBleManagerHandler ()
		{
			if (cb_getBleManager == null)
				cb_getBleManager = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBleManager);
			return cb_getBleManager;
		}

		static IntPtr n_GetBleManager (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer: the reference belongs to the JNI caller, so the peer lookup does not
			// take ownership of it.
			global::Com.Lorbevel.Documentreader.Api.Nfc.BleNfcTag __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Nfc.BleNfcTag> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed result goes back to Java as a new local JNI reference, which the Java
			// caller then owns.
			return JNIEnv.ToLocalJniHandle (__this.BleManager);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.nfc']/class[@name='BleNfcTag']/method[@name='getBleManager' and count(parameter)=0]"
		public virtual unsafe global::Com.Lorbevel.Documentreader.Api.Ble.BLEWrapper BleManager {
			[Register ("getBleManager", "()Lcom/lorbevel/documentreader/api/ble/BLEWrapper;", "GetGetBleManagerHandler")]
			get {
				const string __id = "getBleManager.()Lcom/lorbevel/documentreader/api/ble/BLEWrapper;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// GetObject with TransferLocalRef finds or creates the managed BLEWrapper for the
				// returned reference and releases that local reference.
				return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Ble.BLEWrapper> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Inbound path for getTranscieveTimeout. The int result crosses JNI without conversion.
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
			global::Com.Lorbevel.Documentreader.Api.Nfc.BleNfcTag __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Nfc.BleNfcTag> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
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
		/// Sends a Java call of setTranscieveTimeout to the C# setter, so an override of the
		/// property also sees values set from Java.
		/// </summary>
		static void n_SetTranscieveTimeout_I (IntPtr jnienv, IntPtr native__this, int i)
		{
			global::Com.Lorbevel.Documentreader.Api.Nfc.BleNfcTag __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Nfc.BleNfcTag> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.TranscieveTimeout = i;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.nfc']/class[@name='BleNfcTag']/method[@name='getTranscieveTimeout' and count(parameter)=0]"
		public virtual unsafe int TranscieveTimeout {
			[Register ("getTranscieveTimeout", "()I", "GetGetTranscieveTimeoutHandler")]
			get {
				const string __id = "getTranscieveTimeout.()I";
				// The int comes straight from the Java getter. Its unit and range are decided on
				// the Java side.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
			[Register ("setTranscieveTimeout", "(I)V", "GetSetTranscieveTimeout_IHandler")]
			set {
				const string __id = "setTranscieveTimeout.(I)V";
				// The single int argument lives in a stack buffer that lasts only for this call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		static Delegate cb_cardAbsent;
#pragma warning disable 0169
		static Delegate GetCardAbsentHandler ()
		{
			if (cb_cardAbsent == null)
				cb_cardAbsent = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_CardAbsent);
			return cb_cardAbsent;
		}

		/// <summary>
		/// Sends a Java call of cardAbsent to the virtual C# CardAbsent, so an override also runs
		/// when Java calls it.
		/// </summary>
		static void n_CardAbsent (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Documentreader.Api.Nfc.BleNfcTag __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Nfc.BleNfcTag> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CardAbsent ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.nfc']/class[@name='BleNfcTag']/method[@name='cardAbsent' and count(parameter)=0]"
		[Register ("cardAbsent", "()V", "GetCardAbsentHandler")]
		public virtual unsafe void CardAbsent ()
		{
			// Forwards to the Java cardAbsent method. Nothing is returned or converted.
			const string __id = "cardAbsent.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		static Delegate cb_connect;
#pragma warning disable 0169
		static Delegate GetConnectHandler ()
		{
			if (cb_connect == null)
				cb_connect = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Connect);
			return cb_connect;
		}

		/// <summary>
		/// Sends a Java call of connect to the virtual C# Connect.
		/// </summary>
		static void n_Connect (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Documentreader.Api.Nfc.BleNfcTag __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Nfc.BleNfcTag> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Connect ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.nfc']/class[@name='BleNfcTag']/method[@name='connect' and count(parameter)=0]"
		[Register ("connect", "()V", "GetConnectHandler")]
		public virtual unsafe void Connect ()
		{
			const string __id = "connect.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Delegate cache for inbound sendApduCommand calls, whose byte arrays must be converted in
		/// both directions.
		/// </summary>
		static Delegate cb_sendApduCommand_arrayB;
#pragma warning disable 0169
		static Delegate GetSendApduCommand_arrayBHandler ()
		{
			if (cb_sendApduCommand_arrayB == null)
				cb_sendApduCommand_arrayB = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SendApduCommand_arrayB);
			return cb_sendApduCommand_arrayB;
		}

		static IntPtr n_SendApduCommand_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_bytes)
		{
			global::Com.Lorbevel.Documentreader.Api.Nfc.BleNfcTag __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Nfc.BleNfcTag> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java byte array into a new managed array. DoNotTransfer leaves the
			// caller's reference untouched.
			byte[] bytes = (byte[]) JNIEnv.GetArray (native_bytes, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The managed reply is copied into a new Java array and returned to Java as a local
			// reference.
			var __ret = JNIEnv.NewArray (__this.SendApduCommand (bytes));
			// Writes the managed input back into the caller's Java array, so changes the C# method
			// made to it reach Java. A null input leaves nothing to copy.
			if (bytes != null)
				JNIEnv.CopyArray (bytes, native_bytes);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.nfc']/class[@name='BleNfcTag']/method[@name='sendApduCommand' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("sendApduCommand", "([B)[B", "GetSendApduCommand_arrayBHandler")]
		public virtual unsafe byte[] SendApduCommand (byte[] bytes)
		{
			const string __id = "sendApduCommand.([B)[B";
			// Copies the managed bytes into a new Java array. A 5-byte command becomes a separate
			// 5-element Java byte[]; Java never sees the managed array itself.
			IntPtr native_bytes = JNIEnv.NewArray (bytes);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_bytes);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The Java reply is copied into a new managed byte[], and TransferLocalRef
				// releases its local reference.
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				// This block is in finally, so it runs even when the Java call throws. Any change
				// Java made to the command array is copied back, then the temporary local
				// reference is deleted. For a null command no array was made, so this is skipped.
				if (bytes != null) {
					JNIEnv.CopyArray (native_bytes, bytes);
					JNIEnv.DeleteLocalRef (native_bytes);
				}
				// Keeps the managed input reachable until the copy-back has finished.
				global::System.GC.KeepAlive (bytes);
			}
		}

	}
}
