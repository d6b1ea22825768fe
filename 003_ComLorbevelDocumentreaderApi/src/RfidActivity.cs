/*
 * Binds a Java activity class to .NET so managed code can call its methods and subclasses can
 * override them. Calls go both ways. Managed members forward to the Java implementation through
 * the shared static `_members` table, which looks up each method by a "name.signature" id. Java
 * calls back into managed overrides through the static `n_*` methods. Each `n_*` method is reached
 * via a delegate that a `Get…Handler` method builds on first request and caches in its matching
 * `cb_*` field. The third argument of each `Register` attribute names that handler, which links
 * each Java method to its managed override.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Lorbevel.Documentreader.Api
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.lorbevel.documentreader.api']/class[@name='RfidActivity']"
	[global::Android.Runtime.Register ("com/lorbevel/documentreader/api/RfidActivity", DoNotGenerateAcw=true)]
	public partial class RfidActivity : global::Com.Lorbevel.Common.VideoRecordingActivity {
		/// <summary>
		/// Stays null until the runtime first asks for the handler; after that, every request
		/// reuses the same delegate.
		/// </summary>
		static Delegate cb_getBleManagerCallbacks;
#pragma warning disable 0169
		/// <summary>
		/// Named by the `Register` attribute on `BleManagerCallbacks`, so the runtime calls it when
		/// a managed subclass overrides that property and Java needs a callable entry point.
		/// </summary>
		static Delegate GetGetBleManagerCallbacksHandler ()
		{
			if (cb_getBleManagerCallbacks == null)
				cb_getBleManagerCallbacks = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBleManagerCallbacks);
			return cb_getBleManagerCallbacks;
		}

		/// <summary>
		/// Entry point from Java: finds the managed peer for the Java object, reads the possibly
		/// overridden property, and hands the result back as a JNI handle.
		/// </summary>
		static IntPtr n_GetBleManagerCallbacks (IntPtr jnienv, IntPtr native__this)
		{
			// `DoNotTransfer` leaves the incoming reference owned by the JNI caller, so this
			// wrapper lookup never frees it.
			global::Com.Lorbevel.Documentreader.Api.RfidActivity __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.RfidActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A fresh local reference is returned because Java becomes responsible for the object
			// handed back.
			return JNIEnv.ToLocalJniHandle (__this.BleManagerCallbacks);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached callback delegate for `isSearchBTDevice`, filled on first request by the handler
		/// below.
		/// </summary>
		static Delegate cb_isSearchBTDevice;
#pragma warning disable 0169
		/// <summary>
		/// Resolved through the `Register` attribute on `IsSearchBTDevice` when that property is
		/// overridden in managed code.
		/// </summary>
		static Delegate GetIsSearchBTDeviceHandler ()
		{
			if (cb_isSearchBTDevice == null)
				cb_isSearchBTDevice = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsSearchBTDevice);
			return cb_isSearchBTDevice;
		}

		/// <summary>
		/// Returns the managed property value straight to Java; a `bool` needs no handle
		/// conversion, unlike object results.
		/// </summary>
		static bool n_IsSearchBTDevice (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Documentreader.Api.RfidActivity __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.RfidActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsSearchBTDevice;
		}
#pragma warning restore 0169

		/// <summary>
		/// Reads and writes a Java instance field directly, not a method, so there is no callback
		/// path and managed subclasses cannot override it.
		/// </summary>
		public bool IsNeedToStopPolling {
			[Register ("isNeedToStopPolling")]
			get {
				// The id is the field name plus its JNI type code, and `Z` is the JNI code for
				// boolean; a wrong code would make the field lookup fail at run time.
				const string __id = "isNeedToStopPolling.Z";
				var __rm = _members.InstanceFields.GetBooleanValue (__id, this);
				return __rm;
			}
			[Register ("isNeedToStopPolling")]
			set {
				const string __id = "isNeedToStopPolling.Z";
				// Writes the field on this Java object; the empty `finally` guards no resources.
				try {
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached callback delegate for `completeUsingBleDevice`.
		/// </summary>
		static Delegate cb_completeUsingBleDevice;
#pragma warning disable 0169
		/// <summary>
		/// Found by the runtime through the `Register` attribute on `CompleteUsingBleDevice`.
		/// </summary>
		static Delegate GetCompleteUsingBleDeviceHandler ()
		{
			if (cb_completeUsingBleDevice == null)
				cb_completeUsingBleDevice = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_CompleteUsingBleDevice);
			return cb_completeUsingBleDevice;
		}

		/// <summary>
		/// Java calls this when it dispatches `completeUsingBleDevice`; the call goes to the
		/// managed override if one exists.
		/// </summary>
		static void n_CompleteUsingBleDevice (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Documentreader.Api.RfidActivity __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.RfidActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CompleteUsingBleDevice ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached callback delegate for `onBackPressed`.
		/// </summary>
		static Delegate cb_onBackPressed;
#pragma warning disable 0169
		/// <summary>
		/// Handler named by the `Register` attribute on `OnBackPressed`.
		/// </summary>
		static Delegate GetOnBackPressedHandler ()
		{
			if (cb_onBackPressed == null)
				cb_onBackPressed = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnBackPressed);
			return cb_onBackPressed;
		}

		/// <summary>
		/// Routes the Java back-press dispatch to the managed `OnBackPressed`, including any
		/// subclass override.
		/// </summary>
		static void n_OnBackPressed (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Documentreader.Api.RfidActivity __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.RfidActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnBackPressed ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached callback delegate for `onBleServiceConnected`.
		/// </summary>
		static Delegate cb_onBleServiceConnected;
#pragma warning disable 0169
		/// <summary>
		/// Handler named by the `Register` attribute on `OnBleServiceConnected`.
		/// </summary>
		static Delegate GetOnBleServiceConnectedHandler ()
		{
			if (cb_onBleServiceConnected == null)
				cb_onBleServiceConnected = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnBleServiceConnected);
			return cb_onBleServiceConnected;
		}

		/// <summary>
		/// Java entry for `onBleServiceConnected`, forwarded to the managed virtual method.
		/// </summary>
		static void n_OnBleServiceConnected (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Documentreader.Api.RfidActivity __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.RfidActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnBleServiceConnected ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached callback delegate for `onCreate(Bundle)`.
		/// </summary>
		static Delegate cb_onCreate_Landroid_os_Bundle_;
#pragma warning disable 0169
		/// <summary>
		/// The `Action` shape carries one extra handle for the `Bundle` argument, matching
		/// `(Landroid/os/Bundle;)V`.
		/// </summary>
		static Delegate GetOnCreate_Landroid_os_Bundle_Handler ()
		{
			if (cb_onCreate_Landroid_os_Bundle_ == null)
				cb_onCreate_Landroid_os_Bundle_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnCreate_Landroid_os_Bundle_);
			return cb_onCreate_Landroid_os_Bundle_;
		}

		/// <summary>
		/// Converts the saved-state handle to a managed `Bundle` wrapper before calling the managed
		/// `OnCreate`.
		/// </summary>
		static void n_OnCreate_Landroid_os_Bundle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_savedInstanceState)
		{
			global::Com.Lorbevel.Documentreader.Api.RfidActivity __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.RfidActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The `Bundle` reference stays owned by Java, so `DoNotTransfer` is used here as well.
			global::Android.OS.Bundle p0 = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_savedInstanceState, JniHandleOwnership.DoNotTransfer);
			__this.OnCreate (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached callback delegate for `onDismiss(DialogInterface)`.
		/// </summary>
		static Delegate cb_onDismiss_Landroid_content_DialogInterface_;
#pragma warning disable 0169
		/// <summary>
		/// Handler named by the `Register` attribute on `OnDismiss`.
		/// </summary>
		static Delegate GetOnDismiss_Landroid_content_DialogInterface_Handler ()
		{
			if (cb_onDismiss_Landroid_content_DialogInterface_ == null)
				cb_onDismiss_Landroid_content_DialogInterface_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnDismiss_Landroid_content_DialogInterface_);
			return cb_onDismiss_Landroid_content_DialogInterface_;
		}

		/// <summary>
		/// Wraps the Java dialog handle as the managed `IDialogInterface` before calling the
		/// managed `OnDismiss`.
		/// </summary>
		static void n_OnDismiss_Landroid_content_DialogInterface_ (IntPtr jnienv, IntPtr native__this, IntPtr native_dialog)
		{
			global::Com.Lorbevel.Documentreader.Api.RfidActivity __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.RfidActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.IDialogInterface p0 = global::Java.Lang.Object.GetObject<global::Android.Content.IDialogInterface> (native_dialog, JniHandleOwnership.DoNotTransfer);
			__this.OnDismiss (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached callback delegate for `onPause`.
		/// </summary>
		static Delegate cb_onPause;
#pragma warning disable 0169
		/// <summary>
		/// Handler named by the `Register` attribute on `OnPause`.
		/// </summary>
		static Delegate GetOnPauseHandler ()
		{
			if (cb_onPause == null)
				cb_onPause = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnPause);
			return cb_onPause;
		}

		/// <summary>
		/// Java entry for the `onPause` lifecycle call, forwarded to the managed override.
		/// </summary>
		static void n_OnPause (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Documentreader.Api.RfidActivity __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.RfidActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnPause ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached callback delegate for `onRequestPermissionsResult`, whose Java signature here
		/// takes a single int as its third argument.
		/// </summary>
		static Delegate cb_onRequestPermissionsResult_IarrayLjava_lang_String_I;
#pragma warning disable 0169
		/// <summary>
		/// The `Action` shape (env, this, int, array handle, int) must line up with
		/// `(I[Ljava/lang/String;I)V`.
		/// </summary>
		static Delegate GetOnRequestPermissionsResult_IarrayLjava_lang_String_IHandler ()
		{
			if (cb_onRequestPermissionsResult_IarrayLjava_lang_String_I == null)
				cb_onRequestPermissionsResult_IarrayLjava_lang_String_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr, int>) n_OnRequestPermissionsResult_IarrayLjava_lang_String_I);
			return cb_onRequestPermissionsResult_IarrayLjava_lang_String_I;
		}

		/// <summary>
		/// Copies the Java string array into a managed array, casts the int to `Permission`, and
		/// calls the managed method.
		/// </summary>
		static void n_OnRequestPermissionsResult_IarrayLjava_lang_String_I (IntPtr jnienv, IntPtr native__this, int requestCode, IntPtr native_permissions, int native_grantResults)
		{
			global::Com.Lorbevel.Documentreader.Api.RfidActivity __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.RfidActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// `p1` is a managed copy, so any change made by the override does not reach Java until
			// it is copied back below.
			string[] p1 = (string[]) JNIEnv.GetArray (native_permissions, JniHandleOwnership.DoNotTransfer, typeof (string));
			// A plain cast keeps any int value, even one with no named `Permission` member.
			global::Android.Content.PM.Permission p2 = (global::Android.Content.PM.Permission) native_grantResults;
			__this.OnRequestPermissionsResult (requestCode, p1, p2);
			// Writes the managed array back into the Java array so that element changes made by
			// the override show up on the Java side.
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_permissions);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached callback delegate for `onResume`.
		/// </summary>
		static Delegate cb_onResume;
#pragma warning disable 0169
		/// <summary>
		/// Handler named by the `Register` attribute on `OnResume`.
		/// </summary>
		static Delegate GetOnResumeHandler ()
		{
			if (cb_onResume == null)
				cb_onResume = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnResume);
			return cb_onResume;
		}

		/// <summary>
		/// Java entry for the `onResume` lifecycle call, forwarded to the managed override.
		/// </summary>
		static void n_OnResume (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Documentreader.Api.RfidActivity __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.RfidActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnResume ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached callback delegate for `onRfidNotification(int, List)`.
		/// </summary>
		static Delegate cb_onRfidNotification_ILjava_util_List_;
#pragma warning disable 0169
		/// <summary>
		/// The `Action` shape (env, this, int, list handle) matches `(ILjava/util/List;)V`.
		/// </summary>
		static Delegate GetOnRfidNotification_ILjava_util_List_Handler ()
		{
			if (cb_onRfidNotification_ILjava_util_List_ == null)
				cb_onRfidNotification_ILjava_util_List_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr>) n_OnRfidNotification_ILjava_util_List_);
			return cb_onRfidNotification_ILjava_util_List_;
		}

		/// <summary>
		/// Passes the progress int through unchanged and wraps the Java list for the managed
		/// `OnRfidNotification`.
		/// </summary>
		static void n_OnRfidNotification_ILjava_util_List_ (IntPtr jnienv, IntPtr native__this, int progress, IntPtr native_finishedDataGroups)
		{
			global::Com.Lorbevel.Documentreader.Api.RfidActivity __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.RfidActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// `JavaList<string>` wraps the Java list rather than copying it, and `DoNotTransfer`
			// leaves Java as the owner of the reference.
			global::System.Collections.Generic.IList<string> p1 = global::Android.Runtime.JavaList<string>.FromJniHandle (native_finishedDataGroups, JniHandleOwnership.DoNotTransfer);
			__this.OnRfidNotification (progress, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached callback delegate for `onRfidReadingFinished(int)`.
		/// </summary>
		static Delegate cb_onRfidReadingFinished_I;
#pragma warning disable 0169
		/// <summary>
		/// Handler named by the `Register` attribute on `OnRfidReadingFinished`.
		/// </summary>
		static Delegate GetOnRfidReadingFinished_IHandler ()
		{
			if (cb_onRfidReadingFinished_I == null)
				cb_onRfidReadingFinished_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_OnRfidReadingFinished_I);
			return cb_onRfidReadingFinished_I;
		}

		/// <summary>
		/// The error code int passes through unchanged to the managed `OnRfidReadingFinished`.
		/// </summary>
		static void n_OnRfidReadingFinished_I (IntPtr jnienv, IntPtr native__this, int errorCode)
		{
			global::Com.Lorbevel.Documentreader.Api.RfidActivity __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.RfidActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnRfidReadingFinished (errorCode);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached callback delegate for `onRfidRequest(String)`, the one callback here that returns
		/// a string.
		/// </summary>
		static Delegate cb_onRfidRequest_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// The `Func` returns an `IntPtr` because the Java method returns a `String` reference.
		/// </summary>
		static Delegate GetOnRfidRequest_Ljava_lang_String_Handler ()
		{
			if (cb_onRfidRequest_Ljava_lang_String_ == null)
				cb_onRfidRequest_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnRfidRequest_Ljava_lang_String_);
			return cb_onRfidRequest_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the Java string argument, calls the managed `OnRfidRequest`, and returns its
		/// result as a new Java string.
		/// </summary>
		static IntPtr n_OnRfidRequest_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_requestValue)
		{
			global::Com.Lorbevel.Documentreader.Api.RfidActivity __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.RfidActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_requestValue, JniHandleOwnership.DoNotTransfer);
			// `NewString` creates the Java string Java receives as the return value.
			IntPtr __ret = JNIEnv.NewString (__this.OnRfidRequest (p0));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached callback delegate for `performBroadcast(Intent)`.
		/// </summary>
		static Delegate cb_performBroadcast_Landroid_content_Intent_;
#pragma warning disable 0169
		/// <summary>
		/// Handler named by the `Register` attribute on `PerformBroadcast`.
		/// </summary>
		static Delegate GetPerformBroadcast_Landroid_content_Intent_Handler ()
		{
			if (cb_performBroadcast_Landroid_content_Intent_ == null)
				cb_performBroadcast_Landroid_content_Intent_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_PerformBroadcast_Landroid_content_Intent_);
			return cb_performBroadcast_Landroid_content_Intent_;
		}

		/// <summary>
		/// Wraps the Java `Intent` handle and forwards it to the managed `PerformBroadcast`.
		/// </summary>
		static void n_PerformBroadcast_Landroid_content_Intent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_intent)
		{
			global::Com.Lorbevel.Documentreader.Api.RfidActivity __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.RfidActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Intent p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Intent> (native_intent, JniHandleOwnership.DoNotTransfer);
			__this.PerformBroadcast (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached callback delegate for `performCustomization`.
		/// </summary>
		static Delegate cb_performCustomization;
#pragma warning disable 0169
		/// <summary>
		/// Handler named by the `Register` attribute on `PerformCustomization`.
		/// </summary>
		static Delegate GetPerformCustomizationHandler ()
		{
			if (cb_performCustomization == null)
				cb_performCustomization = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_PerformCustomization);
			return cb_performCustomization;
		}

		/// <summary>
		/// Java entry for `performCustomization`, forwarded to the managed virtual method.
		/// </summary>
		static void n_PerformCustomization (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Documentreader.Api.RfidActivity __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.RfidActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.PerformCustomization ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached callback delegate for `performRequestFromCore`, which takes three arguments.
		/// </summary>
		static Delegate cb_performRequestFromCore_Lcom_lorbevel_common_http_RequestResponseData_ZLjava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// The `Action` shape (env, this, object handle, bool, string handle) matches
		/// `(Lcom/.../RequestResponseData;ZLjava/lang/String;)V`.
		/// </summary>
		static Delegate GetPerformRequestFromCore_Lcom_lorbevel_common_http_RequestResponseData_ZLjava_lang_String_Handler ()
		{
			if (cb_performRequestFromCore_Lcom_lorbevel_common_http_RequestResponseData_ZLjava_lang_String_ == null)
				cb_performRequestFromCore_Lcom_lorbevel_common_http_RequestResponseData_ZLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, bool, IntPtr>) n_PerformRequestFromCore_Lcom_lorbevel_common_http_RequestResponseData_ZLjava_lang_String_);
			return cb_performRequestFromCore_Lcom_lorbevel_common_http_RequestResponseData_ZLjava_lang_String_;
		}

		/// <summary>
		/// Wraps the request object, passes `isSync` through, converts the hash handle to a managed
		/// string, then calls the managed method.
		/// </summary>
		static void n_PerformRequestFromCore_Lcom_lorbevel_common_http_RequestResponseData_ZLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_requestData, bool isSync, IntPtr native_hash)
		{
			global::Com.Lorbevel.Documentreader.Api.RfidActivity __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.RfidActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Lorbevel.Common.Http.RequestResponseData p0 = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Common.Http.RequestResponseData> (native_requestData, JniHandleOwnership.DoNotTransfer);
			// A null Java string here yields a null managed `hash`.
			string p2 = JNIEnv.GetString (native_hash, JniHandleOwnership.DoNotTransfer);
			__this.PerformRequestFromCore (p0, isSync, p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached callback delegate for `shouldUseBleDevice`.
		/// </summary>
		static Delegate cb_shouldUseBleDevice;
#pragma warning disable 0169
		/// <summary>
		/// Handler named by the `Register` attribute on `ShouldUseBleDevice`.
		/// </summary>
		static Delegate GetShouldUseBleDeviceHandler ()
		{
			if (cb_shouldUseBleDevice == null)
				cb_shouldUseBleDevice = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_ShouldUseBleDevice);
			return cb_shouldUseBleDevice;
		}

		/// <summary>
		/// Returns the managed method's boolean result straight to Java.
		/// </summary>
		static bool n_ShouldUseBleDevice (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Documentreader.Api.RfidActivity __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.RfidActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ShouldUseBleDevice ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached callback delegate for `connectToTorch`.
		/// </summary>
		static Delegate cb_connectToTorch;
#pragma warning disable 0169
		/// <summary>
		/// Handler named by the `Register` attribute on `ConnectToTorch`.
		/// </summary>
		static Delegate GetConnectToTorchHandler ()
		{
			if (cb_connectToTorch == null)
				cb_connectToTorch = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ConnectToTorch);
			return cb_connectToTorch;
		}

		/// <summary>
		/// Java entry for `connectToTorch`, forwarded to the managed virtual method.
		/// </summary>
		static void n_ConnectToTorch (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Documentreader.Api.RfidActivity __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.RfidActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ConnectToTorch ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached callback delegate for `showBTDeviceHelpDialog`.
		/// </summary>
		static Delegate cb_showBTDeviceHelpDialog;
#pragma warning disable 0169
		/// <summary>
		/// Handler named by the `Register` attribute on `ShowBTDeviceHelpDialog`.
		/// </summary>
		static Delegate GetShowBTDeviceHelpDialogHandler ()
		{
			if (cb_showBTDeviceHelpDialog == null)
				cb_showBTDeviceHelpDialog = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ShowBTDeviceHelpDialog);
			return cb_showBTDeviceHelpDialog;
		}

		/// <summary>
		/// Java entry for `showBTDeviceHelpDialog`, forwarded to the managed virtual method.
		/// </summary>
		static void n_ShowBTDeviceHelpDialog (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Documentreader.Api.RfidActivity __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.RfidActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ShowBTDeviceHelpDialog ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached callback delegate for `updateBatteryLevel(int, ImageView)`.
		/// </summary>
		static Delegate cb_updateBatteryLevel_ILandroid_widget_ImageView_;
#pragma warning disable 0169
		/// <summary>
		/// The `Action` shape (env, this, int, view handle) matches
		/// `(ILandroid/widget/ImageView;)V`.
		/// </summary>
		static Delegate GetUpdateBatteryLevel_ILandroid_widget_ImageView_Handler ()
		{
			if (cb_updateBatteryLevel_ILandroid_widget_ImageView_ == null)
				cb_updateBatteryLevel_ILandroid_widget_ImageView_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr>) n_UpdateBatteryLevel_ILandroid_widget_ImageView_);
			return cb_updateBatteryLevel_ILandroid_widget_ImageView_;
		}

		/// <summary>
		/// Passes `percent` through unchanged and wraps the view handle for the managed
		/// `UpdateBatteryLevel`.
		/// </summary>
		static void n_UpdateBatteryLevel_ILandroid_widget_ImageView_ (IntPtr jnienv, IntPtr native__this, int percent, IntPtr native_batteryIv)
		{
			global::Com.Lorbevel.Documentreader.Api.RfidActivity __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.RfidActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Widget.ImageView p1 = global::Java.Lang.Object.GetObject<global::Android.Widget.ImageView> (native_batteryIv, JniHandleOwnership.DoNotTransfer);
			__this.UpdateBatteryLevel (percent, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached callback delegate for `verifyBleState`.
		/// </summary>
		static Delegate cb_verifyBleState;
#pragma warning disable 0169
		/// <summary>
		/// Handler named by the `Register` attribute on `VerifyBleState`.
		/// </summary>
		static Delegate GetVerifyBleStateHandler ()
		{
			if (cb_verifyBleState == null)
				cb_verifyBleState = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_VerifyBleState);
			return cb_verifyBleState;
		}

		/// <summary>
		/// Java entry for `verifyBleState`, forwarded to the managed virtual method.
		/// </summary>
		static void n_VerifyBleState (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Documentreader.Api.RfidActivity __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.RfidActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.VerifyBleState ();
		}
#pragma warning restore 0169

		/// <summary>
		/// The single lookup table every member here uses. It pairs the JNI class name with this
		/// managed type and resolves each method and field by its "name.signature" id.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/lorbevel/documentreader/api/RfidActivity", typeof (RfidActivity));

		/// <summary>
		/// Raw handle of the Java class, taken from the shared member table.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Exposes the shared table so the base class resolves members against this Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with `ThresholdType`, tells the runtime which Java class and managed type this
		/// binding covers, so it can tell this class apart from managed subclasses of it.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object instead of creating one; `transfer` says whether this
		/// wrapper takes over the passed reference.
		/// </summary>
		protected RfidActivity (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.lorbevel.documentreader.api']/class[@name='RfidActivity']/constructor[@name='RfidActivity' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe RfidActivity () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means the base constructor already attached a Java object, so
			// creating another one would leave the managed peer bound to the wrong instance.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Passes `GetType()` so that for a managed subclass the Java object is created for
				// that subclass, not just for this class. The handle is set before
				// `FinishCreateInstance` runs the no-argument constructor, so Java calls made
				// during construction find this managed peer.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api']/class[@name='RfidActivity']/method[@name='getBleManagerCallbacks' and count(parameter)=0]"
		[Register ("getBleManagerCallbacks", "()Lcom/lorbevel/documentreader/api/ble/callback/BleManagerCallback;", "GetGetBleManagerCallbacksHandler")]
		protected virtual unsafe global::Com.Lorbevel.Documentreader.Api.Ble.Callback.IBleManagerCallback BleManagerCallbacks {
			[Register ("getBleManagerCallbacks", "()Lcom/lorbevel/documentreader/api/ble/callback/BleManagerCallback;", "GetGetBleManagerCallbacksHandler")]
			get {
				// The id is the Java method name plus its JNI signature; both must match the Java
				// class exactly or the lookup fails at run time.
				const string __id = "getBleManagerCallbacks.()Lcom/lorbevel/documentreader/api/ble/callback/BleManagerCallback;";
				try {
					// On the shared table, a virtual invoke from a managed subclass targets this
					// class's Java method directly, so a subclass override can call the base
					// without being dispatched back to itself.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// `TransferLocalRef` lets the wrapper take ownership of the local reference
					// the Java call returned and release it.
					return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Ble.Callback.IBleManagerCallback> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api']/class[@name='RfidActivity']/method[@name='isSearchBTDevice' and count(parameter)=0]"
		[Register ("isSearchBTDevice", "()Z", "GetIsSearchBTDeviceHandler")]
		protected virtual unsafe bool IsSearchBTDevice {
			[Register ("isSearchBTDevice", "()Z", "GetIsSearchBTDeviceHandler")]
			get {
				// The id is the method name plus its signature `()Z`, a no-argument method
				// returning boolean.
				const string __id = "isSearchBTDevice.()Z";
				try {
					// The boolean comes back directly, with no handle to manage.
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api']/class[@name='RfidActivity']/method[@name='completeUsingBleDevice' and count(parameter)=0]"
		[Register ("completeUsingBleDevice", "()V", "GetCompleteUsingBleDeviceHandler")]
		protected virtual unsafe void CompleteUsingBleDevice ()
		{
			// Same forwarding scheme as the other void methods: look up the method by id, then
			// invoke it on this object with no arguments.
			const string __id = "completeUsingBleDevice.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api']/class[@name='RfidActivity']/method[@name='onBackPressed' and count(parameter)=0]"
		[Register ("onBackPressed", "()V", "GetOnBackPressedHandler")]
		public override unsafe void OnBackPressed ()
		{
			// Forwards the back press to the Java implementation; managed overrides that call the
			// base end up here.
			const string __id = "onBackPressed.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api']/class[@name='RfidActivity']/method[@name='onBleServiceConnected' and count(parameter)=0]"
		[Register ("onBleServiceConnected", "()V", "GetOnBleServiceConnectedHandler")]
		protected virtual unsafe void OnBleServiceConnected ()
		{
			// The id must match the `onBleServiceConnected` signature exactly for the lookup to
			// succeed.
			const string __id = "onBleServiceConnected.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api']/class[@name='RfidActivity']/method[@name='onCreate' and count(parameter)=1 and parameter[1][@type='android.os.Bundle']]"
		[Register ("onCreate", "(Landroid/os/Bundle;)V", "GetOnCreate_Landroid_os_Bundle_Handler")]
		protected override unsafe void OnCreate (global::Android.OS.Bundle savedInstanceState)
		{
			// Lifecycle call forwarded to the Java `onCreate`; overrides in managed subclasses
			// normally call the base so this runs.
			const string __id = "onCreate.(Landroid/os/Bundle;)V";
			try {
				// One argument slot on the stack, matching the single `Bundle` parameter.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null `savedInstanceState` is passed as a zero handle, which Java receives as
				// null.
				__args [0] = new JniArgumentValue ((savedInstanceState == null) ? IntPtr.Zero : ((global::Java.Lang.Object) savedInstanceState).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the managed `Bundle` wrapper reachable until the Java call returns, so its
				// handle is not released mid-call.
				GC.KeepAlive (savedInstanceState);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api']/class[@name='RfidActivity']/method[@name='onDismiss' and count(parameter)=1 and parameter[1][@type='android.content.DialogInterface']]"
		[Register ("onDismiss", "(Landroid/content/DialogInterface;)V", "GetOnDismiss_Landroid_content_DialogInterface_Handler")]
		public virtual unsafe void OnDismiss (global::Android.Content.IDialogInterface dialog)
		{
			// The id names `onDismiss` with its `DialogInterface` parameter signature.
			const string __id = "onDismiss.(Landroid/content/DialogInterface;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The interface is cast to `Java.Lang.Object` to reach its handle; a null dialog
				// becomes a zero handle.
				__args [0] = new JniArgumentValue ((dialog == null) ? IntPtr.Zero : ((global::Java.Lang.Object) dialog).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the dialog wrapper alive until the Java call has finished using its
				// handle.
				GC.KeepAlive (dialog);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api']/class[@name='RfidActivity']/method[@name='onPause' and count(parameter)=0]"
		[Register ("onPause", "()V", "GetOnPauseHandler")]
		protected override unsafe void OnPause ()
		{
			// Lifecycle call forwarded to the Java `onPause` with no arguments.
			const string __id = "onPause.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api']/class[@name='RfidActivity']/method[@name='onRequestPermissionsResult' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String[]'] and parameter[3][@type='int']]"
		[Register ("onRequestPermissionsResult", "(I[Ljava/lang/String;I)V", "GetOnRequestPermissionsResult_IarrayLjava_lang_String_IHandler")]
		public virtual unsafe void OnRequestPermissionsResult (int requestCode, string[] permissions, [global::Android.Runtime.GeneratedEnum] global::Android.Content.PM.Permission grantResults)
		{
			// The id encodes an int, a string array and a single int as the third parameter.
			const string __id = "onRequestPermissionsResult.(I[Ljava/lang/String;I)V";
			// Creates a Java copy of the managed array to pass along.
			IntPtr native_permissions = JNIEnv.NewArray (permissions);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (requestCode);
				__args [1] = new JniArgumentValue (native_permissions);
				// The `Permission` value is sent as its underlying int.
				__args [2] = new JniArgumentValue ((int) grantResults);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Java may change the array, so its contents are copied back into the caller's
				// managed array before the local reference is freed; with a null array there is
				// nothing to copy or free.
				if (permissions != null) {
					JNIEnv.CopyArray (native_permissions, permissions);
					JNIEnv.DeleteLocalRef (native_permissions);
				}
				GC.KeepAlive (permissions);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api']/class[@name='RfidActivity']/method[@name='onResume' and count(parameter)=0]"
		[Register ("onResume", "()V", "GetOnResumeHandler")]
		protected override unsafe void OnResume ()
		{
			// Lifecycle call forwarded to the Java `onResume` with no arguments.
			const string __id = "onResume.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api']/class[@name='RfidActivity']/method[@name='onRfidNotification' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.util.List']]"
		[Register ("onRfidNotification", "(ILjava/util/List;)V", "GetOnRfidNotification_ILjava_util_List_Handler")]
		public virtual unsafe void OnRfidNotification (int progress, global::System.Collections.Generic.IList<string> finishedDataGroups)
		{
			// The id encodes an int plus a `java.util.List` argument.
			const string __id = "onRfidNotification.(ILjava/util/List;)V";
			// Builds a Java list handle from the managed list; this is a local reference this
			// method must free.
			IntPtr native_finishedDataGroups = global::Android.Runtime.JavaList<string>.ToLocalJniHandle (finishedDataGroups);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (progress);
				__args [1] = new JniArgumentValue (native_finishedDataGroups);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Frees the list reference whether the Java call succeeds or throws.
				JNIEnv.DeleteLocalRef (native_finishedDataGroups);
				GC.KeepAlive (finishedDataGroups);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api']/class[@name='RfidActivity']/method[@name='onRfidReadingFinished' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("onRfidReadingFinished", "(I)V", "GetOnRfidReadingFinished_IHandler")]
		public virtual unsafe void OnRfidReadingFinished (int errorCode)
		{
			// The id encodes a single int argument.
			const string __id = "onRfidReadingFinished.(I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// `errorCode` is sent unchanged as a JNI int.
				__args [0] = new JniArgumentValue (errorCode);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api']/class[@name='RfidActivity']/method[@name='onRfidRequest' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("onRfidRequest", "(Ljava/lang/String;)Ljava/lang/String;", "GetOnRfidRequest_Ljava_lang_String_Handler")]
		public virtual unsafe string OnRfidRequest (string requestValue)
		{
			// The id encodes one `String` argument and a `String` result.
			const string __id = "onRfidRequest.(Ljava/lang/String;)Ljava/lang/String;";
			// The argument is turned into a new Java string local reference, freed in the
			// `finally` block.
			IntPtr native_requestValue = JNIEnv.NewString (requestValue);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_requestValue);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// `TransferLocalRef` lets the conversion free the returned string reference after
				// it has been read into a managed string.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs after the return value has been read, so freeing the argument string cannot
				// affect the result.
				JNIEnv.DeleteLocalRef (native_requestValue);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api']/class[@name='RfidActivity']/method[@name='performBroadcast' and count(parameter)=1 and parameter[1][@type='android.content.Intent']]"
		[Register ("performBroadcast", "(Landroid/content/Intent;)V", "GetPerformBroadcast_Landroid_content_Intent_Handler")]
		public override unsafe void PerformBroadcast (global::Android.Content.Intent intent)
		{
			// Overrides the base class's member and forwards to the Java `performBroadcast`.
			const string __id = "performBroadcast.(Landroid/content/Intent;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null `intent` is sent as a zero handle.
				__args [0] = new JniArgumentValue ((intent == null) ? IntPtr.Zero : ((global::Java.Lang.Object) intent).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the `Intent` wrapper alive through the Java call.
				GC.KeepAlive (intent);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api']/class[@name='RfidActivity']/method[@name='performCustomization' and count(parameter)=0]"
		[Register ("performCustomization", "()V", "GetPerformCustomizationHandler")]
		public virtual unsafe void PerformCustomization ()
		{
			// Forwarded with no arguments to the Java `performCustomization`.
			const string __id = "performCustomization.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api']/class[@name='RfidActivity']/method[@name='performRequestFromCore' and count(parameter)=3 and parameter[1][@type='com.lorbevel.common.http.RequestResponseData'] and parameter[2][@type='boolean'] and parameter[3][@type='java.lang.String']]"
		[Register ("performRequestFromCore", "(Lcom/lorbevel/common/http/RequestResponseData;ZLjava/lang/String;)V", "GetPerformRequestFromCore_Lcom_lorbevel_common_http_RequestResponseData_ZLjava_lang_String_Handler")]
		public virtual unsafe void PerformRequestFromCore (global::Com.Lorbevel.Common.Http.RequestResponseData requestData, bool isSync, string hash)
		{
			// The id encodes a request object, a boolean and a `String` argument, in that order.
			const string __id = "performRequestFromCore.(Lcom/lorbevel/common/http/RequestResponseData;ZLjava/lang/String;)V";
			// Only `hash` needs a new Java reference; `requestData` already has one, and `isSync`
			// is a plain value.
			IntPtr native_hash = JNIEnv.NewString (hash);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// Argument order must follow the signature: request object, then `isSync`, then
				// `hash`.
				__args [0] = new JniArgumentValue ((requestData == null) ? IntPtr.Zero : ((global::Java.Lang.Object) requestData).Handle);
				__args [1] = new JniArgumentValue (isSync);
				__args [2] = new JniArgumentValue (native_hash);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Frees the hash string reference and keeps `requestData` alive until the call has
				// returned.
				JNIEnv.DeleteLocalRef (native_hash);
				GC.KeepAlive (requestData);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api']/class[@name='RfidActivity']/method[@name='shouldUseBleDevice' and count(parameter)=0]"
		[Register ("shouldUseBleDevice", "()Z", "GetShouldUseBleDeviceHandler")]
		protected virtual unsafe bool ShouldUseBleDevice ()
		{
			// The id names `shouldUseBleDevice`, a no-argument method returning boolean.
			const string __id = "shouldUseBleDevice.()Z";
			try {
				// The boolean is returned as is, with no handle cleanup needed.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api']/class[@name='RfidActivity']/method[@name='connectToTorch' and count(parameter)=0]"
		[Register ("connectToTorch", "()V", "GetConnectToTorchHandler")]
		protected virtual unsafe void ConnectToTorch ()
		{
			// Forwarded with no arguments to the Java `connectToTorch`.
			const string __id = "connectToTorch.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api']/class[@name='RfidActivity']/method[@name='showBTDeviceHelpDialog' and count(parameter)=0]"
		[Register ("showBTDeviceHelpDialog", "()V", "GetShowBTDeviceHelpDialogHandler")]
		protected virtual unsafe void ShowBTDeviceHelpDialog ()
		{
			// Forwarded with no arguments to the Java `showBTDeviceHelpDialog`.
			const string __id = "showBTDeviceHelpDialog.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api']/class[@name='RfidActivity']/method[@name='updateBatteryLevel' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='android.widget.ImageView']]"
		[Register ("updateBatteryLevel", "(ILandroid/widget/ImageView;)V", "GetUpdateBatteryLevel_ILandroid_widget_ImageView_Handler")]
		protected virtual unsafe void UpdateBatteryLevel (int percent, global::Android.Widget.ImageView batteryIv)
		{
			// The id encodes an int and an `ImageView` argument.
			const string __id = "updateBatteryLevel.(ILandroid/widget/ImageView;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (percent);
				// A null `batteryIv` is sent as a zero handle; `percent` is passed unchanged and
				// not range-checked here.
				__args [1] = new JniArgumentValue ((batteryIv == null) ? IntPtr.Zero : ((global::Java.Lang.Object) batteryIv).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the view wrapper alive until the Java call has finished with its handle.
				GC.KeepAlive (batteryIv);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api']/class[@name='RfidActivity']/method[@name='verifyBleState' and count(parameter)=0]"
		[Register ("verifyBleState", "()V", "GetVerifyBleStateHandler")]
		protected virtual unsafe void VerifyBleState ()
		{
			// Forwarded with no arguments to the Java `verifyBleState`.
			const string __id = "verifyBleState.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

	}
}
