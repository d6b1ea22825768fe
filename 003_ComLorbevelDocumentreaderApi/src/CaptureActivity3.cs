/*
 * Wraps a Java activity class so .NET code can create it, call its methods and override them.
 * Calls from .NET go out through the shared _members table, which finds each Java method by a
 * "name.signature" string and invokes it on the Java object behind this wrapper. Calls from Java
 * come in through static n_ methods. The runtime reaches these through the Get...Handler methods
 * named in each Register attribute, which create and cache a delegate in the matching cb_ field.
 * Each n_ method finds the managed wrapper for the Java object, converts the arguments, and calls
 * the virtual managed member, so an override in a subclass runs in place of the Java code.
 */
using System;
using System.Text;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using Java.Interop;
namespace Com.Lorbevel.Documentreader.Api {
	/// <java-name>
	/// com/lorbevel/documentreader/api/CaptureActivity3
	/// </java-name>
	[Register ("com/lorbevel/documentreader/api/CaptureActivity3", DoNotGenerateAcw=true)]
	public class CaptureActivity3 : global::Com.Lorbevel.Common.VideoRecordingActivity, global::Android.Hardware.ISensorEventListener, global::Com.Lorbevel.Common.ICameraCallbacks, global::DraranorFragmentUi.IUICallbacks, global::Com.Lorbevel.Documentreader.Api.Completions.IDocumentReaderCompletion {
		/// <summary>
		/// Returns the JNI handle of the Java class that _members resolved. It reads the same
		/// source as ThresholdClass, so the two always name the same Java class.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the runtime this class's own member table, so that method lookups made through the
		/// shared base machinery are resolved against this Java class and not the parent
		/// activity's.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The Java class handle the runtime compares against when it decides how to dispatch a
		/// call on an instance of this type or of a managed subclass.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The managed type paired with ThresholdClass. If an instance's runtime type differs from
		/// this one, it is a managed subclass whose overrides must be respected.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when the runtime wraps a Java object that already exists. transfer says whether the
		/// wrapper takes over the given reference or leaves it with the caller.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected CaptureActivity3 (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <java-name>
		/// &lt;init&gt;
		/// </java-name>
		[Register (".ctor", "()V", "")]
		public unsafe CaptureActivity3 () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means the Java object was created first, for example by Android
			// launching the activity, and this constructor is only attaching the managed peer.
			// Creating a second Java object here would leave the first one without its wrapper.
			if (Handle != IntPtr.Zero)
				return;

			// "()V" selects the Java no-argument constructor. Passing GetType() lets a managed
			// subclass have its own Java class created instead of this one.
			var __ret = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// The handle is attached before the Java constructor runs, so any override that the
			// constructor calls back into can already find this managed object. TransferLocalRef
			// makes the wrapper take the local reference and replace it with its own.
			SetHandle (__ret.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the Java constructor on the object allocated above; it must follow SetHandle
			// for the reason given there.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Holds the delegate for the Java-to-.NET path of getBleManagerCallbacks. It stays null
		/// until the runtime first asks for it and is reused afterwards; every other cb_ field
		/// below works the same way.
		/// </summary>
		static global::System.Delegate? cb_getBleManagerCallbacks;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on the getter below names this method, and the runtime calls it
		/// when it registers natives for a managed subclass that overrides the property.
		/// </summary>
		static global::System.Delegate GetGetBleManagerCallbacksHandler ()
		{
			if (cb_getBleManagerCallbacks == null)
				cb_getBleManagerCallbacks = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetBleManagerCallbacks);
			return cb_getBleManagerCallbacks;
		}

		/// <summary>
		/// Called from Java when a managed subclass overrides BleManagerCallbacks. native__this is
		/// the Java object whose getter was invoked.
		/// </summary>
		static IntPtr n_GetBleManagerCallbacks (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because the reference belongs to the current JNI call frame
			// and must not be freed by the wrapper. The trailing ! relies on Java never calling an
			// instance method on a null object.
			global::Com.Lorbevel.Documentreader.Api.CaptureActivity3 __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.CaptureActivity3> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Java receives a new local reference that its own frame owns. Passing the wrapper's
			// reference directly would let Java hold a handle the wrapper may later release.
			return JNIEnv.ToLocalJniHandle (__this.BleManagerCallbacks);
		}

		/// <summary>
		/// The Java method returns a BleManagerCallback object, which is surfaced here as the
		/// IBleManagerCallback interface wrapper.
		/// </summary>
		protected virtual unsafe global::Com.Lorbevel.Documentreader.Api.Ble.Callback.IBleManagerCallback? BleManagerCallbacks {
			[Register ("getBleManagerCallbacks", "()Lcom/lorbevel/documentreader/api/ble/callback/BleManagerCallback;", "GetGetBleManagerCallbacksHandler")]
			get {
				const string __id = "getBleManagerCallbacks.()Lcom/lorbevel/documentreader/api/ble/callback/BleManagerCallback;";
				// The Java result comes back as a local reference held in __rm.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef hands that local reference to GetObject, which becomes
				// responsible for releasing it after finding or creating the wrapper.
				return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Ble.Callback.IBleManagerCallback> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
#pragma warning restore 0169

		/// <summary>
		/// Its delegate type _JniMarshal_PP_Z takes only the environment and this pointers and
		/// returns a Java boolean (Z).
		/// </summary>
		static global::System.Delegate? cb_isSearchBTDevice;
#pragma warning disable 0169
		static global::System.Delegate GetIsSearchBTDeviceHandler ()
		{
			if (cb_isSearchBTDevice == null)
				cb_isSearchBTDevice = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsSearchBTDevice);
			return cb_isSearchBTDevice;
		}

		static bool n_IsSearchBTDevice (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Documentreader.Api.CaptureActivity3 __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.CaptureActivity3> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A primitive result is returned as is; no references are created, so nothing has to
			// be released.
			return __this.IsSearchBTDevice;
		}

		protected virtual unsafe bool IsSearchBTDevice {
			[Register ("isSearchBTDevice", "()Z", "GetIsSearchBTDeviceHandler")]
			get {
				const string __id = "isSearchBTDevice.()Z";
				// InvokeVirtualBooleanMethod returns the Java boolean as a bool, so no conversion
				// or cleanup is needed.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}
#pragma warning restore 0169

		/// <summary>
		/// The name encodes the Java parameter list: an android.hardware.Sensor object followed by
		/// an int.
		/// </summary>
		static global::System.Delegate? cb_onAccuracyChanged_Landroid_hardware_Sensor_I;
#pragma warning disable 0169
		static global::System.Delegate GetOnAccuracyChanged_Landroid_hardware_Sensor_IHandler ()
		{
			if (cb_onAccuracyChanged_Landroid_hardware_Sensor_I == null)
				cb_onAccuracyChanged_Landroid_hardware_Sensor_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_OnAccuracyChanged_Landroid_hardware_Sensor_I);
			return cb_onAccuracyChanged_Landroid_hardware_Sensor_I;
		}

		/// <summary>
		/// native_accuracy arrives as a plain int. The cast on the next lines accepts any value,
		/// including one that matches no named SensorStatus member.
		/// </summary>
		static void n_OnAccuracyChanged_Landroid_hardware_Sensor_I (IntPtr jnienv, IntPtr native__this, IntPtr native_sensor, int native_accuracy)
		{
			global::Com.Lorbevel.Documentreader.Api.CaptureActivity3 __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.CaptureActivity3> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// May yield null if Java passed no sensor; the nullable type carries that through to
			// the override.
			global::Android.Hardware.Sensor? sensor = global::Java.Lang.Object.GetObject<global::Android.Hardware.Sensor> (native_sensor, JniHandleOwnership.DoNotTransfer);
			global::Android.Hardware.SensorStatus accuracy = (global::Android.Hardware.SensorStatus) native_accuracy;
			__this.OnAccuracyChanged (sensor, accuracy);
		}

		/// <summary>
		/// The three Register values are the Java method name, its JNI signature, and the handler
		/// method above. In "(Landroid/hardware/Sensor;I)V", the part in parentheses lists one
		/// Sensor and one int, and V means void.
		/// </summary>
		[Register ("onAccuracyChanged", "(Landroid/hardware/Sensor;I)V", "GetOnAccuracyChanged_Landroid_hardware_Sensor_IHandler")]
		public virtual unsafe void OnAccuracyChanged (global::Android.Hardware.Sensor? sensor, [global::Android.Runtime.GeneratedEnum] global::Android.Hardware.SensorStatus accuracy)
		{
			const string __id = "onAccuracyChanged.(Landroid/hardware/Sensor;I)V";
			try {
				// The argument slots must appear in the same order as in the signature: slot 0 is
				// the Sensor and slot 1 the int.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (sensor);
				// JNI carries the enum as its underlying int, so it is cast back before the call.
				__args [1] = new JniArgumentValue ((int) accuracy);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the sensor wrapper reachable until the Java call returns, so a finalizer
				// cannot release its Java reference while Java is still using it.
				global::System.GC.KeepAlive (sensor);
			}
		}
#pragma warning restore 0169

		static global::System.Delegate? cb_onAnimationShowing_Z;
#pragma warning disable 0169
		static global::System.Delegate GetOnAnimationShowing_ZHandler ()
		{
			if (cb_onAnimationShowing_Z == null)
				cb_onAnimationShowing_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_OnAnimationShowing_Z);
			return cb_onAnimationShowing_Z;
		}

		/// <summary>
		/// A Java boolean maps straight to bool, so unlike the object-taking handlers there is no
		/// GetObject step.
		/// </summary>
		static void n_OnAnimationShowing_Z (IntPtr jnienv, IntPtr native__this, bool isShowing)
		{
			global::Com.Lorbevel.Documentreader.Api.CaptureActivity3 __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.CaptureActivity3> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnAnimationShowing (isShowing);
		}

		[Register ("onAnimationShowing", "(Z)V", "GetOnAnimationShowing_ZHandler")]
		public virtual unsafe void OnAnimationShowing (bool isShowing)
		{
			const string __id = "onAnimationShowing.(Z)V";
			// Only a primitive is passed here, so there is no try/finally; no wrapper needs to be
			// kept alive.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (isShowing);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}
#pragma warning restore 0169

		static global::System.Delegate? cb_onBackPressed;
#pragma warning disable 0169
		static global::System.Delegate GetOnBackPressedHandler ()
		{
			if (cb_onBackPressed == null)
				cb_onBackPressed = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnBackPressed);
			return cb_onBackPressed;
		}

		/// <summary>
		/// Runs when Java dispatches onBackPressed to a managed subclass that overrides it.
		/// </summary>
		static void n_OnBackPressed (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Documentreader.Api.CaptureActivity3 __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.CaptureActivity3> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnBackPressed ();
		}

		/// <summary>
		/// This is an override of the base activity's member. Calling base.OnBackPressed from a
		/// managed override reaches the Java implementation through the invoke below.
		/// </summary>
		[Register ("onBackPressed", "()V", "GetOnBackPressedHandler")]
		public override unsafe void OnBackPressed ()
		{
			const string __id = "onBackPressed.()V";
			// No arguments are passed, so null is given for the argument array. The
			// "name.signature" id is what the method is looked up and cached by, so it must match
			// the Java declaration exactly.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}
#pragma warning restore 0169

		static global::System.Delegate? cb_onButtonClicked_I;
#pragma warning disable 0169
		static global::System.Delegate GetOnButtonClicked_IHandler ()
		{
			if (cb_onButtonClicked_I == null)
				cb_onButtonClicked_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_OnButtonClicked_I);
			return cb_onButtonClicked_I;
		}

		/// <summary>
		/// buttonId is forwarded unchanged; the wrapper gives it no meaning and does no range
		/// check.
		/// </summary>
		static void n_OnButtonClicked_I (IntPtr jnienv, IntPtr native__this, int buttonId)
		{
			global::Com.Lorbevel.Documentreader.Api.CaptureActivity3 __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.CaptureActivity3> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnButtonClicked (buttonId);
		}

		[Register ("onButtonClicked", "(I)V", "GetOnButtonClicked_IHandler")]
		public virtual unsafe void OnButtonClicked (int buttonId)
		{
			const string __id = "onButtonClicked.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (buttonId);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}
#pragma warning restore 0169

		static global::System.Delegate? cb_onCameraOpened_Z;
#pragma warning disable 0169
		static global::System.Delegate GetOnCameraOpened_ZHandler ()
		{
			if (cb_onCameraOpened_Z == null)
				cb_onCameraOpened_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_OnCameraOpened_Z);
			return cb_onCameraOpened_Z;
		}

		/// <summary>
		/// success is the Java boolean that reports whether opening the camera worked, passed to
		/// the override as is.
		/// </summary>
		static void n_OnCameraOpened_Z (IntPtr jnienv, IntPtr native__this, bool success)
		{
			global::Com.Lorbevel.Documentreader.Api.CaptureActivity3 __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.CaptureActivity3> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnCameraOpened (success);
		}

		[Register ("onCameraOpened", "(Z)V", "GetOnCameraOpened_ZHandler")]
		public virtual unsafe void OnCameraOpened (bool success)
		{
			const string __id = "onCameraOpened.(Z)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (success);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}
#pragma warning restore 0169

		/// <summary>
		/// The matching delegate type _JniMarshal_PPILL_V reads as environment, this, int, object,
		/// object, returning void, which matches the n_OnCompleted parameters.
		/// </summary>
		static global::System.Delegate? cb_onCompleted_ILcom_lorbevel_documentreader_api_results_DocumentReaderResults_Lcom_lorbevel_documentreader_api_errors_DocumentReaderException_;
#pragma warning disable 0169
		static global::System.Delegate GetOnCompleted_ILcom_lorbevel_documentreader_api_results_DocumentReaderResults_Lcom_lorbevel_documentreader_api_errors_DocumentReaderException_Handler ()
		{
			if (cb_onCompleted_ILcom_lorbevel_documentreader_api_results_DocumentReaderResults_Lcom_lorbevel_documentreader_api_errors_DocumentReaderException_ == null)
				cb_onCompleted_ILcom_lorbevel_documentreader_api_results_DocumentReaderResults_Lcom_lorbevel_documentreader_api_errors_DocumentReaderException_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILL_V) n_OnCompleted_ILcom_lorbevel_documentreader_api_results_DocumentReaderResults_Lcom_lorbevel_documentreader_api_errors_DocumentReaderException_);
			return cb_onCompleted_ILcom_lorbevel_documentreader_api_results_DocumentReaderResults_Lcom_lorbevel_documentreader_api_errors_DocumentReaderException_;
		}

		/// <summary>
		/// action is a plain int. results and error are separate Java references, and either may be
		/// null.
		/// </summary>
		static void n_OnCompleted_ILcom_lorbevel_documentreader_api_results_DocumentReaderResults_Lcom_lorbevel_documentreader_api_errors_DocumentReaderException_ (IntPtr jnienv, IntPtr native__this, int action, IntPtr native_results, IntPtr native_error)
		{
			global::Com.Lorbevel.Documentreader.Api.CaptureActivity3 __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.CaptureActivity3> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Lorbevel.Documentreader.Api.Results.DocumentReaderResults? results = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Results.DocumentReaderResults> (native_results, JniHandleOwnership.DoNotTransfer);
			global::Com.Lorbevel.Documentreader.Api.Errors.DocumentReaderException? error = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Errors.DocumentReaderException> (native_error, JniHandleOwnership.DoNotTransfer);
			// The ! only silences the nullable warning; a null results value is still passed to
			// the override unchanged.
			__this.OnCompleted (action, results!, error);
		}

		[Register ("onCompleted", "(ILcom/lorbevel/documentreader/api/results/DocumentReaderResults;Lcom/lorbevel/documentreader/api/errors/DocumentReaderException;)V", "GetOnCompleted_ILcom_lorbevel_documentreader_api_results_DocumentReaderResults_Lcom_lorbevel_documentreader_api_errors_DocumentReaderException_Handler")]
		public virtual unsafe void OnCompleted (int action, global::Com.Lorbevel.Documentreader.Api.Results.DocumentReaderResults? results, global::Com.Lorbevel.Documentreader.Api.Errors.DocumentReaderException? error)
		{
			const string __id = "onCompleted.(ILcom/lorbevel/documentreader/api/results/DocumentReaderResults;Lcom/lorbevel/documentreader/api/errors/DocumentReaderException;)V";
			try {
				// Three slots, in signature order: the int action, then results, then error.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (action);
				__args [1] = new JniArgumentValue (results);
				__args [2] = new JniArgumentValue (error);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Both object arguments are kept alive, since either wrapper could otherwise be
				// collected during the Java call.
				global::System.GC.KeepAlive (results);
				global::System.GC.KeepAlive (error);
			}
		}
#pragma warning restore 0169

		static global::System.Delegate? cb_onCreate_Landroid_os_Bundle_;
#pragma warning disable 0169
		static global::System.Delegate GetOnCreate_Landroid_os_Bundle_Handler ()
		{
			if (cb_onCreate_Landroid_os_Bundle_ == null)
				cb_onCreate_Landroid_os_Bundle_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnCreate_Landroid_os_Bundle_);
			return cb_onCreate_Landroid_os_Bundle_;
		}

		/// <summary>
		/// On a fresh launch Android passes no saved state, so savedInstanceState reaches the
		/// override as null.
		/// </summary>
		static void n_OnCreate_Landroid_os_Bundle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_savedInstanceState)
		{
			global::Com.Lorbevel.Documentreader.Api.CaptureActivity3 __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.CaptureActivity3> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.OS.Bundle? savedInstanceState = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_savedInstanceState, JniHandleOwnership.DoNotTransfer);
			__this.OnCreate (savedInstanceState);
		}

		/// <summary>
		/// A managed subclass that overrides this must still call base.OnCreate. Android requires
		/// the Java onCreate to run, and this invoke is how the base call reaches it.
		/// </summary>
		[Register ("onCreate", "(Landroid/os/Bundle;)V", "GetOnCreate_Landroid_os_Bundle_Handler")]
		protected override unsafe void OnCreate (global::Android.OS.Bundle? savedInstanceState)
		{
			const string __id = "onCreate.(Landroid/os/Bundle;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (savedInstanceState);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (savedInstanceState);
			}
		}
#pragma warning restore 0169

		static global::System.Delegate? cb_onDestroy;
#pragma warning disable 0169
		static global::System.Delegate GetOnDestroyHandler ()
		{
			if (cb_onDestroy == null)
				cb_onDestroy = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnDestroy);
			return cb_onDestroy;
		}

		/// <summary>
		/// Runs when Java's onDestroy is dispatched to a managed override.
		/// </summary>
		static void n_OnDestroy (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Documentreader.Api.CaptureActivity3 __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.CaptureActivity3> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnDestroy ();
		}

		/// <summary>
		/// As with the other lifecycle overrides, base.OnDestroy from a subclass reaches the Java
		/// implementation through this invoke.
		/// </summary>
		[Register ("onDestroy", "()V", "GetOnDestroyHandler")]
		protected override unsafe void OnDestroy ()
		{
			const string __id = "onDestroy.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}
#pragma warning restore 0169

		static global::System.Delegate? cb_onDismiss_Landroid_content_DialogInterface_;
#pragma warning disable 0169
		static global::System.Delegate GetOnDismiss_Landroid_content_DialogInterface_Handler ()
		{
			if (cb_onDismiss_Landroid_content_DialogInterface_ == null)
				cb_onDismiss_Landroid_content_DialogInterface_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnDismiss_Landroid_content_DialogInterface_);
			return cb_onDismiss_Landroid_content_DialogInterface_;
		}

		/// <summary>
		/// The dialog is wrapped as the IDialogInterface interface because the Java parameter type
		/// is an interface, not a class.
		/// </summary>
		static void n_OnDismiss_Landroid_content_DialogInterface_ (IntPtr jnienv, IntPtr native__this, IntPtr native_dialog)
		{
			global::Com.Lorbevel.Documentreader.Api.CaptureActivity3 __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.CaptureActivity3> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// DoNotTransfer leaves the dialog reference owned by the JNI frame.
			global::Android.Content.IDialogInterface? dialog = global::Java.Lang.Object.GetObject<global::Android.Content.IDialogInterface> (native_dialog, JniHandleOwnership.DoNotTransfer);
			__this.OnDismiss (dialog);
		}

		[Register ("onDismiss", "(Landroid/content/DialogInterface;)V", "GetOnDismiss_Landroid_content_DialogInterface_Handler")]
		public virtual unsafe void OnDismiss (global::Android.Content.IDialogInterface? dialog)
		{
			const string __id = "onDismiss.(Landroid/content/DialogInterface;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (dialog);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (dialog);
			}
		}
#pragma warning restore 0169

		static global::System.Delegate? cb_onFragmentTouchEvent_Landroid_view_MotionEvent_;
#pragma warning disable 0169
		static global::System.Delegate GetOnFragmentTouchEvent_Landroid_view_MotionEvent_Handler ()
		{
			if (cb_onFragmentTouchEvent_Landroid_view_MotionEvent_ == null)
				cb_onFragmentTouchEvent_Landroid_view_MotionEvent_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnFragmentTouchEvent_Landroid_view_MotionEvent_);
			return cb_onFragmentTouchEvent_Landroid_view_MotionEvent_;
		}

		/// <summary>
		/// e is the touch event Java received. Its wrapper is only borrowed for the duration of
		/// this call.
		/// </summary>
		static void n_OnFragmentTouchEvent_Landroid_view_MotionEvent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_e)
		{
			global::Com.Lorbevel.Documentreader.Api.CaptureActivity3 __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.CaptureActivity3> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Views.MotionEvent? e = global::Java.Lang.Object.GetObject<global::Android.Views.MotionEvent> (native_e, JniHandleOwnership.DoNotTransfer);
			__this.OnFragmentTouchEvent (e);
		}

		[Register ("onFragmentTouchEvent", "(Landroid/view/MotionEvent;)V", "GetOnFragmentTouchEvent_Landroid_view_MotionEvent_Handler")]
		public virtual unsafe void OnFragmentTouchEvent (global::Android.Views.MotionEvent? e)
		{
			const string __id = "onFragmentTouchEvent.(Landroid/view/MotionEvent;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (e);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (e);
			}
		}
#pragma warning restore 0169

		static global::System.Delegate? cb_onFrame_arrayB;
#pragma warning disable 0169
		static global::System.Delegate GetOnFrame_arrayBHandler ()
		{
			if (cb_onFrame_arrayB == null)
				cb_onFrame_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnFrame_arrayB);
			return cb_onFrame_arrayB;
		}

		/// <summary>
		/// Java passes a byte array reference. The managed override works on a copy, not on the
		/// Java array itself.
		/// </summary>
		static void n_OnFrame_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_data)
		{
			global::Com.Lorbevel.Documentreader.Api.CaptureActivity3 __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.CaptureActivity3> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// GetArray copies the Java array into a new managed byte[].
			byte[]? data = (byte[]?) JNIEnv.GetArray (native_data, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// data is passed with ! even when Java supplied no array.
			__this.OnFrame (data!);
			// After the override returns, any bytes it changed are copied back into the Java
			// array. For example, if it sets data[0] to 255, the Java caller sees 255. With no
			// array there is nothing to copy back.
			if (data != null)
				JNIEnv.CopyArray (data, native_data);
		}

		/// <summary>
		/// "([B)V" means one byte array and a void return.
		/// </summary>
		[Register ("onFrame", "([B)V", "GetOnFrame_arrayBHandler")]
		public virtual unsafe void OnFrame (byte[] data)
		{
			const string __id = "onFrame.([B)V";
			// NewArray makes a Java array holding a copy of the managed bytes, because Java cannot
			// read a managed byte[] directly.
			var native_data = JNIEnv.NewArray (data);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_data);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Copy-back and cleanup run only when a managed array was given, so changes the
				// Java code made reach the caller's array before the local reference is freed.
				if (data != null) {
					JNIEnv.CopyArray (native_data, data);
					// Frees the local reference created by NewArray. Without this, frames that
					// call OnFrame repeatedly would build up local references.
					JNIEnv.DeleteLocalRef (native_data);
				}
				global::System.GC.KeepAlive (data);
			}
		}
#pragma warning restore 0169

		static global::System.Delegate? cb_onPause;
#pragma warning disable 0169
		static global::System.Delegate GetOnPauseHandler ()
		{
			if (cb_onPause == null)
				cb_onPause = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnPause);
			return cb_onPause;
		}

		/// <summary>
		/// Runs when Java's onPause is dispatched to a managed override.
		/// </summary>
		static void n_OnPause (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Documentreader.Api.CaptureActivity3 __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.CaptureActivity3> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnPause ();
		}

		[Register ("onPause", "()V", "GetOnPauseHandler")]
		protected override unsafe void OnPause ()
		{
			const string __id = "onPause.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}
#pragma warning restore 0169

		static global::System.Delegate? cb_onRequestPermissionsResult_IarrayLjava_lang_String_I;
#pragma warning disable 0169
		static global::System.Delegate GetOnRequestPermissionsResult_IarrayLjava_lang_String_IHandler ()
		{
			if (cb_onRequestPermissionsResult_IarrayLjava_lang_String_I == null)
				cb_onRequestPermissionsResult_IarrayLjava_lang_String_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILI_V) n_OnRequestPermissionsResult_IarrayLjava_lang_String_I);
			return cb_onRequestPermissionsResult_IarrayLjava_lang_String_I;
		}

		/// <summary>
		/// The signature "(I[Ljava/lang/String;I)V" ends in a single int, not an int array, so
		/// grantResults arrives as one value.
		/// </summary>
		static void n_OnRequestPermissionsResult_IarrayLjava_lang_String_I (IntPtr jnienv, IntPtr native__this, int requestCode, IntPtr native_permissions, int native_grantResults)
		{
			global::Com.Lorbevel.Documentreader.Api.CaptureActivity3 __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.CaptureActivity3> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the Java String array into a new managed string[].
			string[]? permissions = (string[]?) JNIEnv.GetArray (native_permissions, JniHandleOwnership.DoNotTransfer, typeof (string));
			// The int is cast to the Permission enum without any check on its value.
			global::Android.Content.PM.Permission grantResults = (global::Android.Content.PM.Permission) native_grantResults;
			__this.OnRequestPermissionsResult (requestCode, permissions!, grantResults);
			// Writes the managed array back into the Java array after the override, so replacing
			// an element in permissions is visible to the Java caller.
			if (permissions != null)
				JNIEnv.CopyArray (permissions, native_permissions);
		}

		[Register ("onRequestPermissionsResult", "(I[Ljava/lang/String;I)V", "GetOnRequestPermissionsResult_IarrayLjava_lang_String_IHandler")]
		public virtual unsafe void OnRequestPermissionsResult (int requestCode, string[] permissions, [global::Android.Runtime.GeneratedEnum] global::Android.Content.PM.Permission grantResults)
		{
			const string __id = "onRequestPermissionsResult.(I[Ljava/lang/String;I)V";
			// Builds a Java String array from the managed strings for the call.
			var native_permissions = JNIEnv.NewArray (permissions);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (requestCode);
				__args [1] = new JniArgumentValue (native_permissions);
				__args [2] = new JniArgumentValue ((int) grantResults);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Copy-back and the local reference release are both skipped when permissions is
				// null.
				if (permissions != null) {
					JNIEnv.CopyArray (native_permissions, permissions);
					JNIEnv.DeleteLocalRef (native_permissions);
				}
				global::System.GC.KeepAlive (permissions);
			}
		}
#pragma warning restore 0169

		static global::System.Delegate? cb_onResume;
#pragma warning disable 0169
		static global::System.Delegate GetOnResumeHandler ()
		{
			if (cb_onResume == null)
				cb_onResume = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnResume);
			return cb_onResume;
		}

		/// <summary>
		/// Runs when Java's onResume is dispatched to a managed override.
		/// </summary>
		static void n_OnResume (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Documentreader.Api.CaptureActivity3 __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.CaptureActivity3> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnResume ();
		}

		[Register ("onResume", "()V", "GetOnResumeHandler")]
		protected override unsafe void OnResume ()
		{
			const string __id = "onResume.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}
#pragma warning restore 0169

		static global::System.Delegate? cb_onSensorChanged_Landroid_hardware_SensorEvent_;
#pragma warning disable 0169
		static global::System.Delegate GetOnSensorChanged_Landroid_hardware_SensorEvent_Handler ()
		{
			if (cb_onSensorChanged_Landroid_hardware_SensorEvent_ == null)
				cb_onSensorChanged_Landroid_hardware_SensorEvent_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnSensorChanged_Landroid_hardware_SensorEvent_);
			return cb_onSensorChanged_Landroid_hardware_SensorEvent_;
		}

		/// <summary>
		/// e wraps the Java SensorEvent; it is borrowed, not owned, by the managed side.
		/// </summary>
		static void n_OnSensorChanged_Landroid_hardware_SensorEvent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_e)
		{
			global::Com.Lorbevel.Documentreader.Api.CaptureActivity3 __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.CaptureActivity3> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Hardware.SensorEvent? e = global::Java.Lang.Object.GetObject<global::Android.Hardware.SensorEvent> (native_e, JniHandleOwnership.DoNotTransfer);
			__this.OnSensorChanged (e);
		}

		[Register ("onSensorChanged", "(Landroid/hardware/SensorEvent;)V", "GetOnSensorChanged_Landroid_hardware_SensorEvent_Handler")]
		public virtual unsafe void OnSensorChanged (global::Android.Hardware.SensorEvent? e)
		{
			const string __id = "onSensorChanged.(Landroid/hardware/SensorEvent;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (e);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (e);
			}
		}
#pragma warning restore 0169

		static global::System.Delegate? cb_onUiReady;
#pragma warning disable 0169
		static global::System.Delegate GetOnUiReadyHandler ()
		{
			if (cb_onUiReady == null)
				cb_onUiReady = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnUiReady);
			return cb_onUiReady;
		}

		/// <summary>
		/// Has no arguments: it only finds the managed peer and calls the override.
		/// </summary>
		static void n_OnUiReady (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Documentreader.Api.CaptureActivity3 __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.CaptureActivity3> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnUiReady ();
		}

		[Register ("onUiReady", "()V", "GetOnUiReadyHandler")]
		public virtual unsafe void OnUiReady ()
		{
			const string __id = "onUiReady.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}
#pragma warning restore 0169

		static global::System.Delegate? cb_performBroadcast_Landroid_content_Intent_;
#pragma warning disable 0169
		static global::System.Delegate GetPerformBroadcast_Landroid_content_Intent_Handler ()
		{
			if (cb_performBroadcast_Landroid_content_Intent_ == null)
				cb_performBroadcast_Landroid_content_Intent_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_PerformBroadcast_Landroid_content_Intent_);
			return cb_performBroadcast_Landroid_content_Intent_;
		}

		/// <summary>
		/// intent may be null; the nullable type passes that through to the override.
		/// </summary>
		static void n_PerformBroadcast_Landroid_content_Intent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_intent)
		{
			global::Com.Lorbevel.Documentreader.Api.CaptureActivity3 __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.CaptureActivity3> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Content.Intent? intent = global::Java.Lang.Object.GetObject<global::Android.Content.Intent> (native_intent, JniHandleOwnership.DoNotTransfer);
			__this.PerformBroadcast (intent);
		}

		/// <summary>
		/// PerformBroadcast overrides a member of the base activity, so the Java signature here has
		/// to match the one the base class declares.
		/// </summary>
		[Register ("performBroadcast", "(Landroid/content/Intent;)V", "GetPerformBroadcast_Landroid_content_Intent_Handler")]
		public override unsafe void PerformBroadcast (global::Android.Content.Intent? intent)
		{
			const string __id = "performBroadcast.(Landroid/content/Intent;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (intent);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (intent);
			}
		}
#pragma warning restore 0169

		static global::System.Delegate? cb_performCustomization;
#pragma warning disable 0169
		static global::System.Delegate GetPerformCustomizationHandler ()
		{
			if (cb_performCustomization == null)
				cb_performCustomization = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_PerformCustomization);
			return cb_performCustomization;
		}

		/// <summary>
		/// Java reaches the managed PerformCustomization through this entry point.
		/// </summary>
		static void n_PerformCustomization (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Documentreader.Api.CaptureActivity3 __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.CaptureActivity3> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.PerformCustomization ();
		}

		[Register ("performCustomization", "()V", "GetPerformCustomizationHandler")]
		public virtual unsafe void PerformCustomization ()
		{
			const string __id = "performCustomization.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}
#pragma warning restore 0169

		static global::System.Delegate? cb_performRequestFromCore_Lcom_lorbevel_common_http_RequestResponseData_ZLjava_lang_String_;
#pragma warning disable 0169
		static global::System.Delegate GetPerformRequestFromCore_Lcom_lorbevel_common_http_RequestResponseData_ZLjava_lang_String_Handler ()
		{
			if (cb_performRequestFromCore_Lcom_lorbevel_common_http_RequestResponseData_ZLjava_lang_String_ == null)
				cb_performRequestFromCore_Lcom_lorbevel_common_http_RequestResponseData_ZLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLZL_V) n_PerformRequestFromCore_Lcom_lorbevel_common_http_RequestResponseData_ZLjava_lang_String_);
			return cb_performRequestFromCore_Lcom_lorbevel_common_http_RequestResponseData_ZLjava_lang_String_;
		}

		/// <summary>
		/// Besides the two standard pointers, it takes an object, a boolean and a Java string.
		/// These match the L, Z and L in _JniMarshal_PPLZL_V.
		/// </summary>
		static void n_PerformRequestFromCore_Lcom_lorbevel_common_http_RequestResponseData_ZLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_responseData, bool isSync, IntPtr native_hash)
		{
			global::Com.Lorbevel.Documentreader.Api.CaptureActivity3 __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.CaptureActivity3> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Lorbevel.Common.Http.RequestResponseData? responseData = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Common.Http.RequestResponseData> (native_responseData, JniHandleOwnership.DoNotTransfer);
			// GetString copies the Java string into a managed string, so the override never holds
			// the Java reference.
			string? hash = JNIEnv.GetString (native_hash, JniHandleOwnership.DoNotTransfer);
			// Both responseData and hash are passed with ! even if Java supplied null.
			__this.PerformRequestFromCore (responseData!, isSync, hash!);
		}

		[Register ("performRequestFromCore", "(Lcom/lorbevel/common/http/RequestResponseData;ZLjava/lang/String;)V", "GetPerformRequestFromCore_Lcom_lorbevel_common_http_RequestResponseData_ZLjava_lang_String_Handler")]
		public virtual unsafe void PerformRequestFromCore (global::Com.Lorbevel.Common.Http.RequestResponseData? responseData, bool isSync, string? hash)
		{
			const string __id = "performRequestFromCore.(Lcom/lorbevel/common/http/RequestResponseData;ZLjava/lang/String;)V";
			// The managed string has no Java counterpart, so a new Java string is made for the
			// call.
			var native_hash = JNIEnv.NewString (hash);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (responseData);
				__args [1] = new JniArgumentValue (isSync);
				__args [2] = new JniArgumentValue (native_hash);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Releases the string made above. The finally block makes sure this happens even
				// if the Java call throws.
				JNIEnv.DeleteLocalRef (native_hash);
				// Only responseData needs KeepAlive: hash was copied into a new Java string and is
				// not used by the call.
				global::System.GC.KeepAlive (responseData);
			}
		}
#pragma warning restore 0169

		static global::System.Delegate? cb_setCameraFragmentParameters;
#pragma warning disable 0169
		static global::System.Delegate GetSetCameraFragmentParametersHandler ()
		{
			if (cb_setCameraFragmentParameters == null)
				cb_setCameraFragmentParameters = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_SetCameraFragmentParameters);
			return cb_setCameraFragmentParameters;
		}

		/// <summary>
		/// Forwards to the protected virtual below, so a managed subclass can replace the Java
		/// behaviour.
		/// </summary>
		static void n_SetCameraFragmentParameters (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Documentreader.Api.CaptureActivity3 __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.CaptureActivity3> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetCameraFragmentParameters ();
		}

		[Register ("setCameraFragmentParameters", "()V", "GetSetCameraFragmentParametersHandler")]
		protected virtual unsafe void SetCameraFragmentParameters ()
		{
			const string __id = "setCameraFragmentParameters.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}
#pragma warning restore 0169

		static global::System.Delegate? cb_shouldUseBleDevice;
#pragma warning disable 0169
		static global::System.Delegate GetShouldUseBleDeviceHandler ()
		{
			if (cb_shouldUseBleDevice == null)
				cb_shouldUseBleDevice = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_ShouldUseBleDevice);
			return cb_shouldUseBleDevice;
		}

		/// <summary>
		/// Returns the override's bool straight to Java as the JNI boolean result.
		/// </summary>
		static bool n_ShouldUseBleDevice (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Documentreader.Api.CaptureActivity3 __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.CaptureActivity3> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ShouldUseBleDevice ();
		}

		/// <summary>
		/// Being protected virtual, only subclasses can call or override it.
		/// </summary>
		[Register ("shouldUseBleDevice", "()Z", "GetShouldUseBleDeviceHandler")]
		protected virtual unsafe bool ShouldUseBleDevice ()
		{
			const string __id = "shouldUseBleDevice.()Z";
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			return __rm;
		}
#pragma warning restore 0169

		static global::System.Delegate? cb_completeUsingBleDevice;
#pragma warning disable 0169
		static global::System.Delegate GetCompleteUsingBleDeviceHandler ()
		{
			if (cb_completeUsingBleDevice == null)
				cb_completeUsingBleDevice = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_CompleteUsingBleDevice);
			return cb_completeUsingBleDevice;
		}

		/// <summary>
		/// Java reaches the managed CompleteUsingBleDevice through this entry point.
		/// </summary>
		static void n_CompleteUsingBleDevice (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Documentreader.Api.CaptureActivity3 __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.CaptureActivity3> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.CompleteUsingBleDevice ();
		}

		[Register ("completeUsingBleDevice", "()V", "GetCompleteUsingBleDeviceHandler")]
		protected virtual unsafe void CompleteUsingBleDevice ()
		{
			const string __id = "completeUsingBleDevice.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}
#pragma warning restore 0169

		static global::System.Delegate? cb_connectToTorch;
#pragma warning disable 0169
		static global::System.Delegate GetConnectToTorchHandler ()
		{
			if (cb_connectToTorch == null)
				cb_connectToTorch = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ConnectToTorch);
			return cb_connectToTorch;
		}

		/// <summary>
		/// Java reaches the managed ConnectToTorch through this entry point.
		/// </summary>
		static void n_ConnectToTorch (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Documentreader.Api.CaptureActivity3 __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.CaptureActivity3> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ConnectToTorch ();
		}

		[Register ("connectToTorch", "()V", "GetConnectToTorchHandler")]
		protected virtual unsafe void ConnectToTorch ()
		{
			const string __id = "connectToTorch.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}
#pragma warning restore 0169

		static global::System.Delegate? cb_onBleServiceConnected;
#pragma warning disable 0169
		static global::System.Delegate GetOnBleServiceConnectedHandler ()
		{
			if (cb_onBleServiceConnected == null)
				cb_onBleServiceConnected = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnBleServiceConnected);
			return cb_onBleServiceConnected;
		}

		/// <summary>
		/// Java reaches the managed OnBleServiceConnected through this entry point.
		/// </summary>
		static void n_OnBleServiceConnected (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Documentreader.Api.CaptureActivity3 __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.CaptureActivity3> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnBleServiceConnected ();
		}

		[Register ("onBleServiceConnected", "()V", "GetOnBleServiceConnectedHandler")]
		protected virtual unsafe void OnBleServiceConnected ()
		{
			const string __id = "onBleServiceConnected.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}
#pragma warning restore 0169

		static global::System.Delegate? cb_showBTDeviceHelpDialog;
#pragma warning disable 0169
		static global::System.Delegate GetShowBTDeviceHelpDialogHandler ()
		{
			if (cb_showBTDeviceHelpDialog == null)
				cb_showBTDeviceHelpDialog = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ShowBTDeviceHelpDialog);
			return cb_showBTDeviceHelpDialog;
		}

		/// <summary>
		/// Java reaches the managed ShowBTDeviceHelpDialog through this entry point.
		/// </summary>
		static void n_ShowBTDeviceHelpDialog (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Documentreader.Api.CaptureActivity3 __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.CaptureActivity3> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ShowBTDeviceHelpDialog ();
		}

		[Register ("showBTDeviceHelpDialog", "()V", "GetShowBTDeviceHelpDialogHandler")]
		protected virtual unsafe void ShowBTDeviceHelpDialog ()
		{
			const string __id = "showBTDeviceHelpDialog.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}
#pragma warning restore 0169

		static global::System.Delegate? cb_updateBatteryLevel_ILandroid_widget_ImageView_;
#pragma warning disable 0169
		static global::System.Delegate GetUpdateBatteryLevel_ILandroid_widget_ImageView_Handler ()
		{
			if (cb_updateBatteryLevel_ILandroid_widget_ImageView_ == null)
				cb_updateBatteryLevel_ILandroid_widget_ImageView_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIL_V) n_UpdateBatteryLevel_ILandroid_widget_ImageView_);
			return cb_updateBatteryLevel_ILandroid_widget_ImageView_;
		}

		/// <summary>
		/// percent is forwarded unchanged; the binding applies no 0 to 100 limit. batteryIv is
		/// passed with ! even if Java supplied null.
		/// </summary>
		static void n_UpdateBatteryLevel_ILandroid_widget_ImageView_ (IntPtr jnienv, IntPtr native__this, int percent, IntPtr native_batteryIv)
		{
			global::Com.Lorbevel.Documentreader.Api.CaptureActivity3 __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.CaptureActivity3> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the ImageView reference without taking ownership of it.
			global::Android.Widget.ImageView? batteryIv = global::Java.Lang.Object.GetObject<global::Android.Widget.ImageView> (native_batteryIv, JniHandleOwnership.DoNotTransfer);
			__this.UpdateBatteryLevel (percent, batteryIv!);
		}

		[Register ("updateBatteryLevel", "(ILandroid/widget/ImageView;)V", "GetUpdateBatteryLevel_ILandroid_widget_ImageView_Handler")]
		protected virtual unsafe void UpdateBatteryLevel (int percent, global::Android.Widget.ImageView batteryIv)
		{
			// In "(ILandroid/widget/ImageView;)V", the int comes first and the ImageView second,
			// and the slots below follow that order.
			const string __id = "updateBatteryLevel.(ILandroid/widget/ImageView;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (percent);
				__args [1] = new JniArgumentValue (batteryIv);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the ImageView wrapper alive across the Java call.
				global::System.GC.KeepAlive (batteryIv);
			}
		}
#pragma warning restore 0169

		static global::System.Delegate? cb_verifyBleState;
#pragma warning disable 0169
		static global::System.Delegate GetVerifyBleStateHandler ()
		{
			if (cb_verifyBleState == null)
				cb_verifyBleState = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_VerifyBleState);
			return cb_verifyBleState;
		}

		/// <summary>
		/// Java reaches the managed VerifyBleState through this entry point.
		/// </summary>
		static void n_VerifyBleState (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Documentreader.Api.CaptureActivity3 __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.CaptureActivity3> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.VerifyBleState ();
		}

		[Register ("verifyBleState", "()V", "GetVerifyBleStateHandler")]
		protected virtual unsafe void VerifyBleState ()
		{
			const string __id = "verifyBleState.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}
#pragma warning restore 0169

		/// <summary>
		/// The member table every call in this class goes through. It is created during type
		/// initialization before any member can use it, even though it is declared last. Its Java
		/// class name must equal the one in the class's Register attribute, or lookups would target
		/// a different class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/lorbevel/documentreader/api/CaptureActivity3", typeof (CaptureActivity3));
	}
}
