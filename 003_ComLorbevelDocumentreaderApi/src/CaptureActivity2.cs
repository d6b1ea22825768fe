/*
 * Exposes a Java capture activity to C# through JNI, in two directions. Managed calls go through
 * the shared static member table `_members`, which invokes the Java method of the same name and
 * signature on the bound Java object. Java calls come back through the static `n_*` connectors:
 * each builds the managed wrapper for the Java `this` and calls the virtual C# member, so a C#
 * override takes effect. Each connector's delegate is created once, on first request, by the
 * handler named in its Register attribute, and is cached in a static field. A Java instance must
 * be bound to the wrapper, by either constructor, before any member is called.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Lorbevel.Documentreader.Api {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.lorbevel.documentreader.api']/class[@name='CaptureActivity2']"
	[global::Android.Runtime.Register ("com/lorbevel/documentreader/api/CaptureActivity2", DoNotGenerateAcw=true)]
	public class CaptureActivity2 : global::Com.Lorbevel.Common.VideoRecordingActivity, global::Android.Hardware.ISensorEventListener, global::Com.Lorbevel.Common.ICameraCallbacks, global::Com.Lorbevel.Documentreader.Api.Completions.IDocumentReaderCompletion {
		/// <summary>
		/// One JNI member table shared by every instance and member of this type. Each call below
		/// passes a "name.signature" string that is looked up against the Java class when it is
		/// invoked, so a mismatched string is not caught by the C# compiler.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/lorbevel/documentreader/api/CaptureActivity2", typeof (CaptureActivity2));

		/// <summary>
		/// `new` hides the same-named member of the base activity, so code in this type gets this
		/// Java class's handle rather than its parent's.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the runtime and the base classes this type's member table instead of the base
		/// activity's, so inherited plumbing resolves methods against the right Java class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Java class handle reported to the runtime as the boundary class for this peer. It is the
		/// same handle that class_ref returns.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed type paired with ThresholdClass, taken from the member table rather than typeof,
		/// so both values come from one source.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when the runtime wraps a Java object that already exists: the handle and its
		/// ownership mode go straight to the base, and no new Java object is created.
		/// </summary>
		protected CaptureActivity2 (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.lorbevel.documentreader.api']/class[@name='CaptureActivity2']/constructor[@name='CaptureActivity2' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe CaptureActivity2 () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle here means a Java object is already bound to this wrapper, so the
			// constructor returns without creating a second one.
			if (Handle != IntPtr.Zero)
				return;

			// Passes the runtime type rather than typeof(CaptureActivity2), so the Java object is
			// created for the most-derived registered type. The "()V" signature selects the Java
			// no-argument constructor.
			var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// The handle is bound before the Java constructor runs in the next step, and this
			// wrapper takes ownership of the local reference. This order lets a Java call made
			// during construction map back to this managed object.
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the Java constructor on the object just allocated and bound. It must come after
			// SetHandle.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Cached connector delegate for getBleManagerCallbacks. It stays null until the runtime
		/// first asks for it.
		/// </summary>
		static Delegate? cb_getBleManagerCallbacks;
#pragma warning disable 0169
		static Delegate GetGetBleManagerCallbacksHandler ()
		{
			if (cb_getBleManagerCallbacks == null)
				cb_getBleManagerCallbacks = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetBleManagerCallbacks);
			return cb_getBleManagerCallbacks;
		}

		/// <summary>
		/// Java-to-managed path for getBleManagerCallbacks. It must return a raw JNI reference
		/// rather than a managed object because Java reads the return value directly.
		/// </summary>
		static IntPtr n_GetBleManagerCallbacks (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer: the Java `this` reference belongs to the JNI caller, so the wrapper
			// is found or created without taking ownership of it.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.CaptureActivity2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Reads the virtual property, so a subclass override supplies the value. The result is
			// handed to Java as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.BleManagerCallbacks);
		}
#pragma warning restore 0169

		/// <summary>
		/// Nullable because the Java getter may return null, which becomes a null interface
		/// reference.
		/// </summary>
		protected virtual unsafe global::Com.Lorbevel.Documentreader.Api.Ble.Callback.IBleManagerCallback? BleManagerCallbacks {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api']/class[@name='CaptureActivity2']/method[@name='getBleManagerCallbacks' and count(parameter)=0]"
			[Register ("getBleManagerCallbacks", "()Lcom/lorbevel/documentreader/api/ble/callback/BleManagerCallback;", "GetGetBleManagerCallbacksHandler")]
			get {
				// Calls the Java getter virtually and wraps the returned reference, taking
				// ownership with TransferLocalRef so the wrapper rather than this method releases
				// it.
				return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Ble.Callback.IBleManagerCallback> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getBleManagerCallbacks.()Lcom/lorbevel/documentreader/api/ble/callback/BleManagerCallback;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached connector delegate for isSearchBTDevice, filled on the first request by the
		/// handler below.
		/// </summary>
		static Delegate? cb_isSearchBTDevice;
#pragma warning disable 0169
		static Delegate GetIsSearchBTDeviceHandler ()
		{
			if (cb_isSearchBTDevice == null)
				cb_isSearchBTDevice = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsSearchBTDevice);
			return cb_isSearchBTDevice;
		}

		/// <summary>
		/// Returns the managed property value to Java as a JNI boolean. There are no reference
		/// arguments to wrap besides `this`.
		/// </summary>
		static bool n_IsSearchBTDevice (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.CaptureActivity2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsSearchBTDevice;
		}
#pragma warning restore 0169

		/// <summary>
		/// Read-only and protected. Java answers through the virtual call, and a C# subclass can
		/// override the getter, which Java then reaches via n_IsSearchBTDevice.
		/// </summary>
		protected virtual unsafe bool IsSearchBTDevice {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api']/class[@name='CaptureActivity2']/method[@name='isSearchBTDevice' and count(parameter)=0]"
			[Register ("isSearchBTDevice", "()Z", "GetIsSearchBTDeviceHandler")]
			get {
				// A null argument pointer matches the empty parameter list in "()Z".
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("isSearchBTDevice.()Z", this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Cached connector delegate for getFrameRatio(int). The `_I` suffix keeps it distinct from
		/// any other overload.
		/// </summary>
		static Delegate? cb_getFrameRatio_I;
#pragma warning disable 0169
		static Delegate GetGetFrameRatio_IHandler ()
		{
			if (cb_getFrameRatio_I == null)
				cb_getFrameRatio_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_D) n_GetFrameRatio_I);
			return cb_getFrameRatio_I;
		}

		/// <summary>
		/// The int orientation arrives from Java unconverted and goes straight to the virtual
		/// method. The double result returns to Java as-is.
		/// </summary>
		static double n_GetFrameRatio_I (IntPtr jnienv, IntPtr native__this, int orientation)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.CaptureActivity2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.GetFrameRatio (orientation);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api']/class[@name='CaptureActivity2']/method[@name='getFrameRatio' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getFrameRatio", "(I)D", "GetGetFrameRatio_IHandler")]
		protected virtual unsafe double GetFrameRatio (int orientation)
		{
			// A one-slot argument buffer on the stack, matching the single int in "(I)D".
			// stackalloc is the reason the method is marked unsafe.
			var __a = stackalloc JniArgumentValue [1];
			__a [0] = new JniArgumentValue (orientation);
			// For example, GetFrameRatio(90) places 90 in slot 0 and returns whatever double the
			// Java getFrameRatio(90) yields. This wrapper does not validate the orientation value.
			var __rm = _members.InstanceMethods.InvokeVirtualDoubleMethod ("getFrameRatio.(I)D", this, __a);
			return __rm;
		}

		/// <summary>
		/// Cached connector for the ISensorEventListener accuracy callback.
		/// </summary>
		static Delegate? cb_onAccuracyChanged_Landroid_hardware_Sensor_I;
#pragma warning disable 0169
		static Delegate GetOnAccuracyChanged_Landroid_hardware_Sensor_IHandler ()
		{
			if (cb_onAccuracyChanged_Landroid_hardware_Sensor_I == null)
				cb_onAccuracyChanged_Landroid_hardware_Sensor_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_OnAccuracyChanged_Landroid_hardware_Sensor_I);
			return cb_onAccuracyChanged_Landroid_hardware_Sensor_I;
		}

		/// <summary>
		/// Java calls this when sensor accuracy changes on an object backed by a managed subclass.
		/// It converts both arguments before dispatching to the virtual method.
		/// </summary>
		static void n_OnAccuracyChanged_Landroid_hardware_Sensor_I (IntPtr jnienv, IntPtr native__this, IntPtr native_sensor, int native_accuracy)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.CaptureActivity2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The sensor is wrapped without taking ownership, because the reference belongs to the
			// Java caller.
			var sensor = global::Java.Lang.Object.GetObject<global::Android.Hardware.Sensor> (native_sensor, JniHandleOwnership.DoNotTransfer)!;
			// A C# enum cast does no range check, so an accuracy value outside SensorStatus still
			// reaches the override as a raw number.
			global::Android.Hardware.SensorStatus accuracy = (global::Android.Hardware.SensorStatus) native_accuracy;
			__this.OnAccuracyChanged (sensor, accuracy);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api']/class[@name='CaptureActivity2']/method[@name='onAccuracyChanged' and count(parameter)=2 and parameter[1][@type='android.hardware.Sensor'] and parameter[2][@type='int']]"
		[Register ("onAccuracyChanged", "(Landroid/hardware/Sensor;I)V", "GetOnAccuracyChanged_Landroid_hardware_Sensor_IHandler")]
		public virtual unsafe void OnAccuracyChanged (global::Android.Hardware.Sensor? sensor, [global::Android.Runtime.GeneratedEnum] global::Android.Hardware.SensorStatus accuracy)
		{
			// The try/finally exists so that GC.KeepAlive runs even if the Java call throws.
			try {
				var __a = stackalloc JniArgumentValue [2];
				// A null sensor is sent as a null JNI reference (IntPtr.Zero) rather than
				// rejected.
				__a [0] = new JniArgumentValue (sensor == null ? IntPtr.Zero : ((global::Java.Lang.Object) sensor).Handle);
				__a [1] = new JniArgumentValue ((int) accuracy);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onAccuracyChanged.(Landroid/hardware/Sensor;I)V", this, __a);
			} finally {
				// Keeps the sensor wrapper reachable until the JNI call that uses its raw handle
				// has returned, so the handle cannot be released mid-call.
				GC.KeepAlive (sensor);
			}
		}

		/// <summary>
		/// Cached connector for onBackPressed.
		/// </summary>
		static Delegate? cb_onBackPressed;
#pragma warning disable 0169
		static Delegate GetOnBackPressedHandler ()
		{
			if (cb_onBackPressed == null)
				cb_onBackPressed = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnBackPressed);
			return cb_onBackPressed;
		}

		/// <summary>
		/// Entry point when Java dispatches onBackPressed to a managed override. It takes no
		/// arguments besides `this`.
		/// </summary>
		static void n_OnBackPressed (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.CaptureActivity2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnBackPressed ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api']/class[@name='CaptureActivity2']/method[@name='onBackPressed' and count(parameter)=0]"
		[Register ("onBackPressed", "()V", "GetOnBackPressedHandler")]
		public override unsafe void OnBackPressed ()
		{
			// Although this overrides the base activity's member, it invokes onBackPressed through
			// this class's own member table. A C# subclass that overrides this and calls base ends
			// up here.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("onBackPressed.()V", this, null);
		}

		/// <summary>
		/// Cached connector for onCameraOpened(boolean), part of the camera callbacks interface
		/// this class implements.
		/// </summary>
		static Delegate? cb_onCameraOpened_Z;
#pragma warning disable 0169
		static Delegate GetOnCameraOpened_ZHandler ()
		{
			if (cb_onCameraOpened_Z == null)
				cb_onCameraOpened_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_OnCameraOpened_Z);
			return cb_onCameraOpened_Z;
		}

		/// <summary>
		/// The JNI boolean success flag is forwarded unchanged to the virtual method.
		/// </summary>
		static void n_OnCameraOpened_Z (IntPtr jnienv, IntPtr native__this, bool success)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.CaptureActivity2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnCameraOpened (success);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api']/class[@name='CaptureActivity2']/method[@name='onCameraOpened' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("onCameraOpened", "(Z)V", "GetOnCameraOpened_ZHandler")]
		public virtual unsafe void OnCameraOpened (bool success)
		{
			// One argument slot for the boolean in "(Z)V".
			var __a = stackalloc JniArgumentValue [1];
			__a [0] = new JniArgumentValue (success);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("onCameraOpened.(Z)V", this, __a);
		}

		/// <summary>
		/// Cached connector for onCompleted, the document-reader completion callback that this
		/// class implements.
		/// </summary>
		static Delegate? cb_onCompleted_ILcom_lorbevel_documentreader_api_results_DocumentReaderResults_Lcom_lorbevel_documentreader_api_errors_DocumentReaderException_;
#pragma warning disable 0169
		static Delegate GetOnCompleted_ILcom_lorbevel_documentreader_api_results_DocumentReaderResults_Lcom_lorbevel_documentreader_api_errors_DocumentReaderException_Handler ()
		{
			if (cb_onCompleted_ILcom_lorbevel_documentreader_api_results_DocumentReaderResults_Lcom_lorbevel_documentreader_api_errors_DocumentReaderException_ == null)
				cb_onCompleted_ILcom_lorbevel_documentreader_api_results_DocumentReaderResults_Lcom_lorbevel_documentreader_api_errors_DocumentReaderException_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILL_V) n_OnCompleted_ILcom_lorbevel_documentreader_api_results_DocumentReaderResults_Lcom_lorbevel_documentreader_api_errors_DocumentReaderException_);
			return cb_onCompleted_ILcom_lorbevel_documentreader_api_results_DocumentReaderResults_Lcom_lorbevel_documentreader_api_errors_DocumentReaderException_;
		}

		/// <summary>
		/// Java-to-managed path for the completion callback. The action code, results and error all
		/// pass to the virtual OnCompleted in their original order.
		/// </summary>
		static void n_OnCompleted_ILcom_lorbevel_documentreader_api_results_DocumentReaderResults_Lcom_lorbevel_documentreader_api_errors_DocumentReaderException_ (IntPtr jnienv, IntPtr native__this, int action, IntPtr native_results, IntPtr native_error)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.CaptureActivity2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// results and error are wrapped without taking ownership. The `!` only silences
			// nullability warnings, so a null reference from Java still arrives as null.
			var results = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Results.DocumentReaderResults> (native_results, JniHandleOwnership.DoNotTransfer)!;
			var error = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Errors.DocumentReaderException> (native_error, JniHandleOwnership.DoNotTransfer)!;
			__this.OnCompleted (action, results, error);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api']/class[@name='CaptureActivity2']/method[@name='onCompleted' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='com.lorbevel.documentreader.api.results.DocumentReaderResults'] and parameter[3][@type='com.lorbevel.documentreader.api.errors.DocumentReaderException']]"
		[Register ("onCompleted", "(ILcom/lorbevel/documentreader/api/results/DocumentReaderResults;Lcom/lorbevel/documentreader/api/errors/DocumentReaderException;)V", "GetOnCompleted_ILcom_lorbevel_documentreader_api_results_DocumentReaderResults_Lcom_lorbevel_documentreader_api_errors_DocumentReaderException_Handler")]
		public virtual unsafe void OnCompleted (int action, global::Com.Lorbevel.Documentreader.Api.Results.DocumentReaderResults? results, global::Com.Lorbevel.Documentreader.Api.Errors.DocumentReaderException? error)
		{
			// The finally block keeps both reference arguments alive until the JNI call returns,
			// even if the call throws.
			try {
				var __a = stackalloc JniArgumentValue [3];
				__a [0] = new JniArgumentValue (action);
				// A null results object is passed as a null JNI reference.
				__a [1] = new JniArgumentValue (results == null ? IntPtr.Zero : ((global::Java.Lang.Object) results).Handle);
				// The error is cast to Java.Lang.Throwable rather than Java.Lang.Object, because a
				// Java exception wrapper derives from the throwable base and exposes its handle
				// from there.
				__a [2] = new JniArgumentValue (error == null ? IntPtr.Zero : ((global::Java.Lang.Throwable) error).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onCompleted.(ILcom/lorbevel/documentreader/api/results/DocumentReaderResults;Lcom/lorbevel/documentreader/api/errors/DocumentReaderException;)V", this, __a);
			} finally {
				GC.KeepAlive (results);
				GC.KeepAlive (error);
			}
		}

		/// <summary>
		/// Cached connector for the activity's onCreate.
		/// </summary>
		static Delegate? cb_onCreate_Landroid_os_Bundle_;
#pragma warning disable 0169
		static Delegate GetOnCreate_Landroid_os_Bundle_Handler ()
		{
			if (cb_onCreate_Landroid_os_Bundle_ == null)
				cb_onCreate_Landroid_os_Bundle_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnCreate_Landroid_os_Bundle_);
			return cb_onCreate_Landroid_os_Bundle_;
		}

		static void n_OnCreate_Landroid_os_Bundle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_savedInstanceState)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.CaptureActivity2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// There is no `!` here: savedInstanceState is legitimately null when the activity
			// starts without saved state.
			var savedInstanceState = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_savedInstanceState, JniHandleOwnership.DoNotTransfer);
			__this.OnCreate (savedInstanceState);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api']/class[@name='CaptureActivity2']/method[@name='onCreate' and count(parameter)=1 and parameter[1][@type='android.os.Bundle']]"
		[Register ("onCreate", "(Landroid/os/Bundle;)V", "GetOnCreate_Landroid_os_Bundle_Handler")]
		protected override unsafe void OnCreate (global::Android.OS.Bundle? savedInstanceState)
		{
			try {
				var __a = stackalloc JniArgumentValue [1];
				__a [0] = new JniArgumentValue (savedInstanceState == null ? IntPtr.Zero : ((global::Java.Lang.Object) savedInstanceState).Handle);
				// Invokes onCreate through this class's member table, passing a null JNI reference
				// when no saved state exists.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onCreate.(Landroid/os/Bundle;)V", this, __a);
			} finally {
				GC.KeepAlive (savedInstanceState);
			}
		}

		/// <summary>
		/// Cached connector for onDestroy.
		/// </summary>
		static Delegate? cb_onDestroy;
#pragma warning disable 0169
		static Delegate GetOnDestroyHandler ()
		{
			if (cb_onDestroy == null)
				cb_onDestroy = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnDestroy);
			return cb_onDestroy;
		}

		/// <summary>
		/// Java-to-managed path for onDestroy. It only resolves `this` and calls the virtual
		/// method.
		/// </summary>
		static void n_OnDestroy (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.CaptureActivity2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnDestroy ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api']/class[@name='CaptureActivity2']/method[@name='onDestroy' and count(parameter)=0]"
		[Register ("onDestroy", "()V", "GetOnDestroyHandler")]
		protected override unsafe void OnDestroy ()
		{
			// Invokes this class's onDestroy. A subclass override that calls base reaches the Java
			// implementation through here.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("onDestroy.()V", this, null);
		}

		/// <summary>
		/// Cached connector for onDismiss from the dialog interface.
		/// </summary>
		static Delegate? cb_onDismiss_Landroid_content_DialogInterface_;
#pragma warning disable 0169
		static Delegate GetOnDismiss_Landroid_content_DialogInterface_Handler ()
		{
			if (cb_onDismiss_Landroid_content_DialogInterface_ == null)
				cb_onDismiss_Landroid_content_DialogInterface_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnDismiss_Landroid_content_DialogInterface_);
			return cb_onDismiss_Landroid_content_DialogInterface_;
		}

		static void n_OnDismiss_Landroid_content_DialogInterface_ (IntPtr jnienv, IntPtr native__this, IntPtr native_dialog)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.CaptureActivity2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The dialog is wrapped as the interface type and may be null.
			var dialog = global::Java.Lang.Object.GetObject<global::Android.Content.IDialogInterface> (native_dialog, JniHandleOwnership.DoNotTransfer);
			__this.OnDismiss (dialog);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api']/class[@name='CaptureActivity2']/method[@name='onDismiss' and count(parameter)=1 and parameter[1][@type='android.content.DialogInterface']]"
		[Register ("onDismiss", "(Landroid/content/DialogInterface;)V", "GetOnDismiss_Landroid_content_DialogInterface_Handler")]
		public virtual unsafe void OnDismiss (global::Android.Content.IDialogInterface? dialog)
		{
			try {
				var __a = stackalloc JniArgumentValue [1];
				// The interface is cast to Java.Lang.Object to get its handle. A non-null dialog
				// therefore must be a Java peer object, or the cast throws InvalidCastException.
				__a [0] = new JniArgumentValue (dialog == null ? IntPtr.Zero : ((global::Java.Lang.Object) dialog).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onDismiss.(Landroid/content/DialogInterface;)V", this, __a);
			} finally {
				GC.KeepAlive (dialog);
			}
		}

		/// <summary>
		/// Cached connector for onFrame(byte[]), the per-frame camera callback.
		/// </summary>
		static Delegate? cb_onFrame_arrayB;
#pragma warning disable 0169
		static Delegate GetOnFrame_arrayBHandler ()
		{
			if (cb_onFrame_arrayB == null)
				cb_onFrame_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnFrame_arrayB);
			return cb_onFrame_arrayB;
		}

		static void n_OnFrame_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_data)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.CaptureActivity2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the Java byte array into a new managed array. The managed override works on
			// this copy, not on Java memory.
			var data = (byte[]?) JNIEnv.GetArray (native_data, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.OnFrame (data);
			// After the override returns, any bytes it changed are copied back into the Java array
			// so the Java caller sees them. With a null array there is nothing to copy.
			if (data != null)
				JNIEnv.CopyArray (data, native_data);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api']/class[@name='CaptureActivity2']/method[@name='onFrame' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("onFrame", "([B)V", "GetOnFrame_arrayBHandler")]
		public virtual unsafe void OnFrame (byte[]? data)
		{
			// Copies data into a new Java byte array whose local reference this method owns and
			// must delete.
			var native_data = JNIEnv.NewArray (data);
			try {
				var __a = stackalloc JniArgumentValue [1];
				__a [0] = new JniArgumentValue (native_data);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onFrame.([B)V", this, __a);
			} finally {
				// Only a non-null input is copied back and freed. The copy-back makes edits the
				// Java onFrame made visible in the caller's array; for example, a 4-byte frame
				// zeroed in Java reads as four zeros here afterwards.
				if (data != null) {
					JNIEnv.CopyArray (native_data, data);
					// Deletes the array's local reference right away, so a steady stream of frames
					// does not fill the JNI local reference table.
					JNIEnv.DeleteLocalRef (native_data);
				}
				GC.KeepAlive (data);
			}
		}

		/// <summary>
		/// Cached connector for onPause.
		/// </summary>
		static Delegate? cb_onPause;
#pragma warning disable 0169
		static Delegate GetOnPauseHandler ()
		{
			if (cb_onPause == null)
				cb_onPause = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnPause);
			return cb_onPause;
		}

		/// <summary>
		/// Java-to-managed path for onPause with no arguments besides `this`.
		/// </summary>
		static void n_OnPause (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.CaptureActivity2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnPause ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api']/class[@name='CaptureActivity2']/method[@name='onPause' and count(parameter)=0]"
		[Register ("onPause", "()V", "GetOnPauseHandler")]
		protected override unsafe void OnPause ()
		{
			// Invokes this class's onPause through the member table.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("onPause.()V", this, null);
		}

		/// <summary>
		/// Cached connector for onRequestPermissionsResult as declared here with signature
		/// "(I[Ljava/lang/String;I)V".
		/// </summary>
		static Delegate? cb_onRequestPermissionsResult_IarrayLjava_lang_String_I;
#pragma warning disable 0169
		static Delegate GetOnRequestPermissionsResult_IarrayLjava_lang_String_IHandler ()
		{
			if (cb_onRequestPermissionsResult_IarrayLjava_lang_String_I == null)
				cb_onRequestPermissionsResult_IarrayLjava_lang_String_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILI_V) n_OnRequestPermissionsResult_IarrayLjava_lang_String_I);
			return cb_onRequestPermissionsResult_IarrayLjava_lang_String_I;
		}

		static void n_OnRequestPermissionsResult_IarrayLjava_lang_String_I (IntPtr jnienv, IntPtr native__this, int requestCode, IntPtr native_permissions, int native_grantResults)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.CaptureActivity2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The Java String[] is copied into a managed string array, which may be null.
			var permissions = (string[]?) JNIEnv.GetArray (native_permissions, JniHandleOwnership.DoNotTransfer, typeof (string));
			// The third JNI argument is a single int, cast to the Permission enum without a range
			// check.
			global::Android.Content.PM.Permission grantResults = (global::Android.Content.PM.Permission) native_grantResults;
			__this.OnRequestPermissionsResult (requestCode, permissions, grantResults);
			// Copies the string array back into the Java array after the override, in case the
			// override replaced entries.
			if (permissions != null)
				JNIEnv.CopyArray (permissions, native_permissions);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api']/class[@name='CaptureActivity2']/method[@name='onRequestPermissionsResult' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String[]'] and parameter[3][@type='android.content.pm.Permission']]"
		[Register ("onRequestPermissionsResult", "(I[Ljava/lang/String;I)V", "GetOnRequestPermissionsResult_IarrayLjava_lang_String_IHandler")]
		public virtual unsafe void OnRequestPermissionsResult (int requestCode, string[]? permissions, [global::Android.Runtime.GeneratedEnum] global::Android.Content.PM.Permission grantResults)
		{
			// Creates a Java String[] from the managed array. This method owns the local
			// reference.
			var native_permissions = JNIEnv.NewArray (permissions);
			try {
				var __a = stackalloc JniArgumentValue [3];
				__a [0] = new JniArgumentValue (requestCode);
				__a [1] = new JniArgumentValue (native_permissions);
				__a [2] = new JniArgumentValue ((int) grantResults);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onRequestPermissionsResult.(I[Ljava/lang/String;I)V", this, __a);
			} finally {
				// For a non-null array, changes made on the Java side are copied back into the
				// managed array, and the temporary Java array's local reference is deleted.
				if (permissions != null) {
					JNIEnv.CopyArray (native_permissions, permissions);
					JNIEnv.DeleteLocalRef (native_permissions);
				}
				GC.KeepAlive (permissions);
			}
		}

		/// <summary>
		/// Cached connector for onResume.
		/// </summary>
		static Delegate? cb_onResume;
#pragma warning disable 0169
		static Delegate GetOnResumeHandler ()
		{
			if (cb_onResume == null)
				cb_onResume = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnResume);
			return cb_onResume;
		}

		/// <summary>
		/// Java-to-managed path for onResume.
		/// </summary>
		static void n_OnResume (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.CaptureActivity2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnResume ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api']/class[@name='CaptureActivity2']/method[@name='onResume' and count(parameter)=0]"
		[Register ("onResume", "()V", "GetOnResumeHandler")]
		protected override unsafe void OnResume ()
		{
			// Invokes this class's onResume through the member table.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("onResume.()V", this, null);
		}

		/// <summary>
		/// Cached connector for the sensor-reading callback of ISensorEventListener.
		/// </summary>
		static Delegate? cb_onSensorChanged_Landroid_hardware_SensorEvent_;
#pragma warning disable 0169
		static Delegate GetOnSensorChanged_Landroid_hardware_SensorEvent_Handler ()
		{
			if (cb_onSensorChanged_Landroid_hardware_SensorEvent_ == null)
				cb_onSensorChanged_Landroid_hardware_SensorEvent_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnSensorChanged_Landroid_hardware_SensorEvent_);
			return cb_onSensorChanged_Landroid_hardware_SensorEvent_;
		}

		static void n_OnSensorChanged_Landroid_hardware_SensorEvent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_e)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.CaptureActivity2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The event is wrapped without ownership because the Java caller holds the reference.
			var e = global::Java.Lang.Object.GetObject<global::Android.Hardware.SensorEvent> (native_e, JniHandleOwnership.DoNotTransfer)!;
			__this.OnSensorChanged (e);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api']/class[@name='CaptureActivity2']/method[@name='onSensorChanged' and count(parameter)=1 and parameter[1][@type='android.hardware.SensorEvent']]"
		[Register ("onSensorChanged", "(Landroid/hardware/SensorEvent;)V", "GetOnSensorChanged_Landroid_hardware_SensorEvent_Handler")]
		public virtual unsafe void OnSensorChanged (global::Android.Hardware.SensorEvent? e)
		{
			// The try/finally keeps the event wrapper alive until the JNI call has used its
			// handle.
			try {
				var __a = stackalloc JniArgumentValue [1];
				// A null event is sent as a null JNI reference.
				__a [0] = new JniArgumentValue (e == null ? IntPtr.Zero : ((global::Java.Lang.Object) e).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onSensorChanged.(Landroid/hardware/SensorEvent;)V", this, __a);
			} finally {
				GC.KeepAlive (e);
			}
		}

		/// <summary>
		/// Cached connector for performBroadcast(Intent).
		/// </summary>
		static Delegate? cb_performBroadcast_Landroid_content_Intent_;
#pragma warning disable 0169
		static Delegate GetPerformBroadcast_Landroid_content_Intent_Handler ()
		{
			if (cb_performBroadcast_Landroid_content_Intent_ == null)
				cb_performBroadcast_Landroid_content_Intent_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_PerformBroadcast_Landroid_content_Intent_);
			return cb_performBroadcast_Landroid_content_Intent_;
		}

		static void n_PerformBroadcast_Landroid_content_Intent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_intent)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.CaptureActivity2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The Intent is wrapped without taking ownership.
			var intent = global::Java.Lang.Object.GetObject<global::Android.Content.Intent> (native_intent, JniHandleOwnership.DoNotTransfer)!;
			__this.PerformBroadcast (intent);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api']/class[@name='CaptureActivity2']/method[@name='performBroadcast' and count(parameter)=1 and parameter[1][@type='android.content.Intent']]"
		[Register ("performBroadcast", "(Landroid/content/Intent;)V", "GetPerformBroadcast_Landroid_content_Intent_Handler")]
		public override unsafe void PerformBroadcast (global::Android.Content.Intent? intent)
		{
			// Overrides the base member but dispatches to the Java performBroadcast of this class.
			// The intent stays reachable until the call returns.
			try {
				var __a = stackalloc JniArgumentValue [1];
				__a [0] = new JniArgumentValue (intent == null ? IntPtr.Zero : ((global::Java.Lang.Object) intent).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("performBroadcast.(Landroid/content/Intent;)V", this, __a);
			} finally {
				GC.KeepAlive (intent);
			}
		}

		/// <summary>
		/// Cached connector for performCustomization.
		/// </summary>
		static Delegate? cb_performCustomization;
#pragma warning disable 0169
		static Delegate GetPerformCustomizationHandler ()
		{
			if (cb_performCustomization == null)
				cb_performCustomization = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_PerformCustomization);
			return cb_performCustomization;
		}

		/// <summary>
		/// Java-to-managed path with no arguments besides `this`.
		/// </summary>
		static void n_PerformCustomization (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.CaptureActivity2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.PerformCustomization ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api']/class[@name='CaptureActivity2']/method[@name='performCustomization' and count(parameter)=0]"
		[Register ("performCustomization", "()V", "GetPerformCustomizationHandler")]
		public virtual unsafe void PerformCustomization ()
		{
			// Invokes this class's Java performCustomization.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("performCustomization.()V", this, null);
		}

		/// <summary>
		/// Cached connector for performRequestFromCore, whose arguments are a response object, a
		/// boolean and a string.
		/// </summary>
		static Delegate? cb_performRequestFromCore_Lcom_lorbevel_common_http_RequestResponseData_ZLjava_lang_String_;
#pragma warning disable 0169
		static Delegate GetPerformRequestFromCore_Lcom_lorbevel_common_http_RequestResponseData_ZLjava_lang_String_Handler ()
		{
			if (cb_performRequestFromCore_Lcom_lorbevel_common_http_RequestResponseData_ZLjava_lang_String_ == null)
				cb_performRequestFromCore_Lcom_lorbevel_common_http_RequestResponseData_ZLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLZL_V) n_PerformRequestFromCore_Lcom_lorbevel_common_http_RequestResponseData_ZLjava_lang_String_);
			return cb_performRequestFromCore_Lcom_lorbevel_common_http_RequestResponseData_ZLjava_lang_String_;
		}

		static void n_PerformRequestFromCore_Lcom_lorbevel_common_http_RequestResponseData_ZLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_responseData, bool isSync, IntPtr native_hash)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.CaptureActivity2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var responseData = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Common.Http.RequestResponseData> (native_responseData, JniHandleOwnership.DoNotTransfer)!;
			// Copies the Java string into a managed string without taking ownership of
			// native_hash. The isSync flag passes through unchanged.
			var hash = JNIEnv.GetString (native_hash, JniHandleOwnership.DoNotTransfer);
			__this.PerformRequestFromCore (responseData, isSync, hash!);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api']/class[@name='CaptureActivity2']/method[@name='performRequestFromCore' and count(parameter)=3 and parameter[1][@type='com.lorbevel.common.http.RequestResponseData'] and parameter[2][@type='boolean'] and parameter[3][@type='java.lang.String']]"
		[Register ("performRequestFromCore", "(Lcom/lorbevel/common/http/RequestResponseData;ZLjava/lang/String;)V", "GetPerformRequestFromCore_Lcom_lorbevel_common_http_RequestResponseData_ZLjava_lang_String_Handler")]
		public virtual unsafe void PerformRequestFromCore (global::Com.Lorbevel.Common.Http.RequestResponseData? responseData, bool isSync, string? hash)
		{
			// Creates a new Java string local reference for hash. This method owns it and must
			// delete it.
			IntPtr native_hash = JNIEnv.NewString (hash);
			try {
				var __a = stackalloc JniArgumentValue [3];
				// A null responseData becomes a null JNI reference. The three slots follow the L,
				// Z, L order of the signature.
				__a [0] = new JniArgumentValue (responseData == null ? IntPtr.Zero : ((global::Java.Lang.Object) responseData).Handle);
				__a [1] = new JniArgumentValue (isSync);
				__a [2] = new JniArgumentValue (native_hash);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("performRequestFromCore.(Lcom/lorbevel/common/http/RequestResponseData;ZLjava/lang/String;)V", this, __a);
			} finally {
				// Deletes the string's local reference even if the call threw, so repeated calls
				// do not accumulate references.
				JNIEnv.DeleteLocalRef (native_hash);
				// Only responseData needs KeepAlive: hash was copied into an independent Java
				// string, which was just released.
				GC.KeepAlive (responseData);
			}
		}

		/// <summary>
		/// Cached connector for setCameraFragmentParameters.
		/// </summary>
		static Delegate? cb_setCameraFragmentParameters;
#pragma warning disable 0169
		static Delegate GetSetCameraFragmentParametersHandler ()
		{
			if (cb_setCameraFragmentParameters == null)
				cb_setCameraFragmentParameters = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_SetCameraFragmentParameters);
			return cb_setCameraFragmentParameters;
		}

		/// <summary>
		/// Java-to-managed path that calls the protected virtual method, so a subclass can supply
		/// its own camera fragment setup.
		/// </summary>
		static void n_SetCameraFragmentParameters (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.CaptureActivity2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetCameraFragmentParameters ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api']/class[@name='CaptureActivity2']/method[@name='setCameraFragmentParameters' and count(parameter)=0]"
		[Register ("setCameraFragmentParameters", "()V", "GetSetCameraFragmentParametersHandler")]
		protected virtual unsafe void SetCameraFragmentParameters ()
		{
			// Invokes the Java setCameraFragmentParameters of this class with no arguments.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setCameraFragmentParameters.()V", this, null);
		}

		/// <summary>
		/// Cached connector for shouldUseBleDevice, which returns a boolean.
		/// </summary>
		static Delegate? cb_shouldUseBleDevice;
#pragma warning disable 0169
		static Delegate GetShouldUseBleDeviceHandler ()
		{
			if (cb_shouldUseBleDevice == null)
				cb_shouldUseBleDevice = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_ShouldUseBleDevice);
			return cb_shouldUseBleDevice;
		}

		/// <summary>
		/// Returns the virtual method's result to Java as a JNI boolean.
		/// </summary>
		static bool n_ShouldUseBleDevice (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.CaptureActivity2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ShouldUseBleDevice ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api']/class[@name='CaptureActivity2']/method[@name='shouldUseBleDevice' and count(parameter)=0]"
		[Register ("shouldUseBleDevice", "()Z", "GetShouldUseBleDeviceHandler")]
		protected virtual unsafe bool ShouldUseBleDevice ()
		{
			// The Java result is returned unchanged. This wrapper adds no caching, so each call
			// crosses JNI.
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("shouldUseBleDevice.()Z", this, null);
			return __rm;
		}

		/// <summary>
		/// Cached connector for showBTDeviceHelpDialog.
		/// </summary>
		static Delegate? cb_showBTDeviceHelpDialog;
#pragma warning disable 0169
		static Delegate GetShowBTDeviceHelpDialogHandler ()
		{
			if (cb_showBTDeviceHelpDialog == null)
				cb_showBTDeviceHelpDialog = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ShowBTDeviceHelpDialog);
			return cb_showBTDeviceHelpDialog;
		}

		/// <summary>
		/// Java-to-managed path with no arguments besides `this`.
		/// </summary>
		static void n_ShowBTDeviceHelpDialog (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.CaptureActivity2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ShowBTDeviceHelpDialog ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api']/class[@name='CaptureActivity2']/method[@name='showBTDeviceHelpDialog' and count(parameter)=0]"
		[Register ("showBTDeviceHelpDialog", "()V", "GetShowBTDeviceHelpDialogHandler")]
		protected virtual unsafe void ShowBTDeviceHelpDialog ()
		{
			// Invokes this class's Java showBTDeviceHelpDialog.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("showBTDeviceHelpDialog.()V", this, null);
		}

		/// <summary>
		/// Cached connector for completeUsingBleDevice.
		/// </summary>
		static Delegate? cb_completeUsingBleDevice;
#pragma warning disable 0169
		static Delegate GetCompleteUsingBleDeviceHandler ()
		{
			if (cb_completeUsingBleDevice == null)
				cb_completeUsingBleDevice = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_CompleteUsingBleDevice);
			return cb_completeUsingBleDevice;
		}

		/// <summary>
		/// Java-to-managed path with no arguments besides `this`.
		/// </summary>
		static void n_CompleteUsingBleDevice (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.CaptureActivity2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.CompleteUsingBleDevice ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api']/class[@name='CaptureActivity2']/method[@name='completeUsingBleDevice' and count(parameter)=0]"
		[Register ("completeUsingBleDevice", "()V", "GetCompleteUsingBleDeviceHandler")]
		protected virtual unsafe void CompleteUsingBleDevice ()
		{
			// Invokes this class's Java completeUsingBleDevice.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("completeUsingBleDevice.()V", this, null);
		}

		/// <summary>
		/// Cached connector for connectToTorch.
		/// </summary>
		static Delegate? cb_connectToTorch;
#pragma warning disable 0169
		static Delegate GetConnectToTorchHandler ()
		{
			if (cb_connectToTorch == null)
				cb_connectToTorch = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ConnectToTorch);
			return cb_connectToTorch;
		}

		/// <summary>
		/// Java-to-managed path with no arguments besides `this`.
		/// </summary>
		static void n_ConnectToTorch (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.CaptureActivity2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ConnectToTorch ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api']/class[@name='CaptureActivity2']/method[@name='connectToTorch' and count(parameter)=0]"
		[Register ("connectToTorch", "()V", "GetConnectToTorchHandler")]
		protected virtual unsafe void ConnectToTorch ()
		{
			// Invokes this class's Java connectToTorch.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("connectToTorch.()V", this, null);
		}

		/// <summary>
		/// Cached connector for onBleServiceConnected.
		/// </summary>
		static Delegate? cb_onBleServiceConnected;
#pragma warning disable 0169
		static Delegate GetOnBleServiceConnectedHandler ()
		{
			if (cb_onBleServiceConnected == null)
				cb_onBleServiceConnected = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnBleServiceConnected);
			return cb_onBleServiceConnected;
		}

		/// <summary>
		/// Java-to-managed path with no arguments besides `this`.
		/// </summary>
		static void n_OnBleServiceConnected (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.CaptureActivity2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnBleServiceConnected ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api']/class[@name='CaptureActivity2']/method[@name='onBleServiceConnected' and count(parameter)=0]"
		[Register ("onBleServiceConnected", "()V", "GetOnBleServiceConnectedHandler")]
		protected virtual unsafe void OnBleServiceConnected ()
		{
			// Invokes this class's Java onBleServiceConnected.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("onBleServiceConnected.()V", this, null);
		}

		/// <summary>
		/// Cached connector for updateBatteryLevel(int, ImageView).
		/// </summary>
		static Delegate? cb_updateBatteryLevel_ILandroid_widget_ImageView_;
#pragma warning disable 0169
		static Delegate GetUpdateBatteryLevel_ILandroid_widget_ImageView_Handler ()
		{
			if (cb_updateBatteryLevel_ILandroid_widget_ImageView_ == null)
				cb_updateBatteryLevel_ILandroid_widget_ImageView_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIL_V) n_UpdateBatteryLevel_ILandroid_widget_ImageView_);
			return cb_updateBatteryLevel_ILandroid_widget_ImageView_;
		}

		static void n_UpdateBatteryLevel_ILandroid_widget_ImageView_ (IntPtr jnienv, IntPtr native__this, int percent, IntPtr native_batteryIv)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.CaptureActivity2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The image view is wrapped without ownership. The int percent needs no conversion.
			var batteryIv = global::Java.Lang.Object.GetObject<global::Android.Widget.ImageView> (native_batteryIv, JniHandleOwnership.DoNotTransfer)!;
			__this.UpdateBatteryLevel (percent, batteryIv);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api']/class[@name='CaptureActivity2']/method[@name='updateBatteryLevel' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='android.widget.ImageView']]"
		[Register ("updateBatteryLevel", "(ILandroid/widget/ImageView;)V", "GetUpdateBatteryLevel_ILandroid_widget_ImageView_Handler")]
		protected virtual unsafe void UpdateBatteryLevel (int percent, global::Android.Widget.ImageView? batteryIv)
		{
			// The try/finally keeps batteryIv reachable until the Java call returns.
			try {
				var __a = stackalloc JniArgumentValue [2];
				// The percent value is not range-checked here: 42 is sent as 42, and an
				// out-of-range value is sent unchanged.
				__a [0] = new JniArgumentValue (percent);
				__a [1] = new JniArgumentValue (batteryIv == null ? IntPtr.Zero : ((global::Java.Lang.Object) batteryIv).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("updateBatteryLevel.(ILandroid/widget/ImageView;)V", this, __a);
			} finally {
				GC.KeepAlive (batteryIv);
			}
		}

		/// <summary>
		/// Cached connector for verifyBleState.
		/// </summary>
		static Delegate? cb_verifyBleState;
#pragma warning disable 0169
		static Delegate GetVerifyBleStateHandler ()
		{
			if (cb_verifyBleState == null)
				cb_verifyBleState = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_VerifyBleState);
			return cb_verifyBleState;
		}

		/// <summary>
		/// Java-to-managed path with no arguments besides `this`.
		/// </summary>
		static void n_VerifyBleState (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.CaptureActivity2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.VerifyBleState ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api']/class[@name='CaptureActivity2']/method[@name='verifyBleState' and count(parameter)=0]"
		[Register ("verifyBleState", "()V", "GetVerifyBleStateHandler")]
		protected virtual unsafe void VerifyBleState ()
		{
			// Invokes this class's Java verifyBleState with a null argument pointer, matching
			// "()V".
			_members.InstanceMethods.InvokeVirtualVoidMethod ("verifyBleState.()V", this, null);
		}

	}
}
