/*
 * Wraps a Java parameter object over JNI so managed code can read and write its public fields and
 * call its methods. Each field property resolves its Java field by a "name.signature" id through
 * the shared static _members table. Each method property goes through the same table, using
 * InstanceMethods and invoking virtually. Each virtual method also has a cached static Delegate
 * and an n_ callback, registered by name, so a call made from the Java side can reach a managed
 * override. Setters that pass objects or strings create a local JNI reference, hand it to Java,
 * and delete it in a finally block. Getters take over the local reference Java returns and convert
 * it to a managed value.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Collections.Generic;
using static Java.Interop.JniObjectReference;

namespace Com.Lorbevel.Documentreader.Api.Params {
	[global::Android.Runtime.Register ("com/lorbevel/documentreader/api/params/ProcessParam", DoNotGenerateAcw=true)]
	public class ProcessParam : global::Java.Lang.Object {
		/// <summary>
		/// One peer-member table shared by every ProcessParam instance; all field and method ids
		/// below are resolved against the Java class named here.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/lorbevel/documentreader/api/params/ProcessParam", typeof (ProcessParam));

		/// <summary>
		/// Raw handle of the bound Java class, taken from the same peer table that the overrides
		/// below use.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning the shared table makes base-class JNI operations resolve members against this
		/// Java class rather than java.lang.Object.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		/// <summary>
		/// Handle of the Java class this wrapper binds to, taken from the same shared table as
		/// class_ref.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed type registered with the peer table, reported alongside ThresholdClass so the
		/// pair always describes the same binding.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer says whether this wrapper takes over the given
		/// reference or leaves it with the caller.
		/// </summary>
		protected ProcessParam (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Creates a new Java object through its no-argument constructor, whose JNI signature is
		/// "()V".
		/// </summary>
		[Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
		public unsafe ProcessParam() : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base constructor was given IntPtr.Zero, so a nonzero Handle here means a Java
			// peer is already attached and creating a second one would orphan it.
			if (Handle != IntPtr.Zero)
				return;

			// GetType() is passed rather than typeof(ProcessParam), so a managed subclass is
			// created with its own runtime type.
			JniObjectReference __jobjectRef = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// The handle must be set before FinishCreateInstance, which receives this wrapper and
			// needs its Java reference in place.
			SetHandle (__jobjectRef.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}


	/// <summary>
	/// Cached delegate for the getCoreJson callback; it starts null and is filled on first request.
	/// </summary>
	static Delegate cb_getCoreJson;
#pragma warning disable 0169
	/// <summary>
	/// Builds the marshalling delegate on first use and returns the same instance afterwards; the
	/// name matches the third Register argument on CoreJson.
	/// </summary>
	static Delegate GetGetCoreJsonHandler ()
	{
		if (cb_getCoreJson == null)
			cb_getCoreJson = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCoreJson);
		return cb_getCoreJson;
	}

	/// <summary>
	/// Entry point when Java calls getCoreJson: finds the managed wrapper for native__this without
	/// taking its reference, reads CoreJson (possibly a managed override) and returns it as a new
	/// Java string.
	/// </summary>
	static IntPtr n_GetCoreJson (IntPtr jnienv, IntPtr native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<Com.Lorbevel.Documentreader.Api.Params.ProcessParam> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		return JNIEnv.NewString (__this.CoreJson);
	}
#pragma warning restore 0169

		/// <summary>
		/// Read-only value produced by the Java getCoreJson method, not by a stored field, so each
		/// read makes a JNI call.
		/// </summary>
		public virtual unsafe string CoreJson {
			[Register ("getCoreJson", "()Ljava/lang/String;", "GetGetCoreJsonHandler")]
			get {
				const string __id = "getCoreJson.()Ljava/lang/String;";
				// TransferLocalRef lets the string conversion release the local reference Java
				// returned, so repeated reads do not accumulate references.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Held as a boxed Java Integer, so the field can be null, unlike the primitive int
		/// MeasureSystem.
		/// </summary>
		[Register ("barcodeParserType")]
		public global::Java.Lang.Integer BarcodeParserType {
			get {
				const string __id = "barcodeParserType.Ljava/lang/Integer;";
				// The returned Integer wraps the object currently stored in the Java field; null
				// in the field yields null here.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (_members.InstanceFields.GetObjectValue (__id, this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "barcodeParserType.Ljava/lang/Integer;";
				// Converts the managed wrapper into a fresh local reference that the field
				// assignment can accept.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					// The Java field keeps its own reference after SetValue, so deleting the local
					// one only frees the slot, and finally frees it even if the assignment throws.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}


		/// <summary>
		/// String field copied across the boundary in both directions: the getter builds a managed
		/// string and the setter builds a new Java string.
		/// </summary>
		[Register ("captureButtonScenario")]
		public string CaptureButtonScenario {
			get {
				const string __id = "captureButtonScenario.Ljava/lang/String;";
				return JNIEnv.GetString (_members.InstanceFields.GetObjectValue (__id, this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "captureButtonScenario.Ljava/lang/String;";
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}


		/// <summary>
		/// Primitive boolean field with signature "Z": read and written by value, with no local
		/// references to release.
		/// </summary>
		[Register ("checkHologram")]
		public bool CheckHologram {
			get {
				bool __ret = _members.InstanceFields.GetBooleanValue ("checkHologram.Z", this);
				return __ret;
			}
			set {
				_members.InstanceFields.SetValue ("checkHologram.Z", this, value);
			}
		}


		[Register ("checkRequiredTextFields")]
		public bool CheckRequiredTextFields {
			get {
				bool __ret = _members.InstanceFields.GetBooleanValue ("checkRequiredTextFields.Z", this);
				return __ret;
			}
			set {
				_members.InstanceFields.SetValue ("checkRequiredTextFields.Z", this, value);
			}
		}


		/// <summary>
		/// Field typed as the platform's org.json.JSONObject; the getter wraps whatever object the
		/// field holds at the time of the call.
		/// </summary>
		[Register ("customParams")]
		public global::Org.Json.JSONObject CustomParams {
			get {
				const string __id = "customParams.Lorg/json/JSONObject;";
				return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (_members.InstanceFields.GetObjectValue (__id, this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "customParams.Lorg/json/JSONObject;";
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}


	/// <summary>
	/// Cached delegate for the isLogEnable callback, filled lazily by GetIsLogEnableHandler.
	/// </summary>
	static Delegate cb_isLogEnable;
#pragma warning disable 0169
	static Delegate GetIsLogEnableHandler ()
	{
		if (cb_isLogEnable == null)
			cb_isLogEnable = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsLogEnable);
		return cb_isLogEnable;
	}

	/// <summary>
	/// Java-to-managed bridge for isLogEnable; returns the managed property value, which may come
	/// from a subclass override.
	/// </summary>
	static bool n_IsLogEnable (IntPtr jnienv, IntPtr native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<Com.Lorbevel.Documentreader.Api.Params.ProcessParam> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		return __this.IsLogEnable;
	}
#pragma warning restore 0169

		/// <summary>
		/// Answered by the Java isLogEnable method rather than by reading the logs field directly,
		/// so it reflects whatever logic that method applies.
		/// </summary>
		public virtual unsafe bool IsLogEnable {
			[Register ("isLogEnable", "()Z", "GetIsLogEnableHandler")]
			get {
				const string __id = "isLogEnable.()Z";
			bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			return __rm;
		}
	}

	static Delegate cb_isManualCropAvailable;
#pragma warning disable 0169
	/// <summary>
	/// Lazily creates and caches the delegate that lets Java reach IsManualCropAvailable on the
	/// managed side.
	/// </summary>
	static Delegate GetIsManualCropAvailableHandler ()
	{
		if (cb_isManualCropAvailable == null)
			cb_isManualCropAvailable = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsManualCropAvailable);
		return cb_isManualCropAvailable;
	}

	static bool n_IsManualCropAvailable (IntPtr jnienv, IntPtr native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<Com.Lorbevel.Documentreader.Api.Params.ProcessParam> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		return __this.IsManualCropAvailable;
	}
#pragma warning restore 0169

		/// <summary>
		/// Computed by the Java isManualCropAvailable method, separate from the writable ManualCrop
		/// field further down.
		/// </summary>
		public virtual unsafe bool IsManualCropAvailable {
			[Register ("isManualCropAvailable", "()Z", "GetIsManualCropAvailableHandler")]
			get {
				const string __id = "isManualCropAvailable.()Z";
			bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			return __rm;
		}
	}

	/// <summary>
	/// Cached delegate for getRfidCoreJson, built once by its handler and reused afterwards.
	/// </summary>
	static Delegate cb_getRfidCoreJson;
#pragma warning disable 0169
	static Delegate GetGetRfidCoreJsonHandler ()
	{
		if (cb_getRfidCoreJson == null)
			cb_getRfidCoreJson = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetRfidCoreJson);
		return cb_getRfidCoreJson;
	}

	static IntPtr n_GetRfidCoreJson (IntPtr jnienv, IntPtr native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<Com.Lorbevel.Documentreader.Api.Params.ProcessParam> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// Reads the managed RfidCoreJson and hands Java a new string reference as the callback
		// result.
		return JNIEnv.NewString (__this.RfidCoreJson);
	}
#pragma warning restore 0169

		/// <summary>
		/// Method-backed like CoreJson: each read calls Java getRfidCoreJson and converts the
		/// returned string.
		/// </summary>
		public virtual unsafe string RfidCoreJson {
			[Register ("getRfidCoreJson", "()Ljava/lang/String;", "GetGetRfidCoreJsonHandler")]
			get {
				const string __id = "getRfidCoreJson.()Ljava/lang/String;";
			return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	/// <summary>
	/// Scenario has separate getter and setter callbacks, each with its own cached delegate,
	/// because Java sees them as two methods.
	/// </summary>
	static Delegate cb_getScenario;
#pragma warning disable 0169
	static Delegate GetGetScenarioHandler ()
	{
		if (cb_getScenario == null)
			cb_getScenario = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetScenario);
		return cb_getScenario;
	}

	static IntPtr n_GetScenario (IntPtr jnienv, IntPtr native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<Com.Lorbevel.Documentreader.Api.Params.ProcessParam> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		return JNIEnv.NewString (__this.Scenario);
	}
#pragma warning restore 0169

	/// <summary>
	/// Cached delegate for the setScenario callback, whose Java signature takes one String and
	/// returns void.
	/// </summary>
	static Delegate cb_setScenario_Ljava_lang_String_;
#pragma warning disable 0169
	static Delegate GetSetScenario_Ljava_lang_String_Handler ()
	{
		if (cb_setScenario_Ljava_lang_String_ == null)
			cb_setScenario_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetScenario_Ljava_lang_String_);
		return cb_setScenario_Ljava_lang_String_;
	}

	/// <summary>
	/// Bridge for a Java call to setScenario: the incoming string is read with DoNotTransfer
	/// because that reference belongs to the Java caller.
	/// </summary>
	static void n_SetScenario_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_scenario)
	{
		var __this = global::Java.Lang.Object.GetObject<Com.Lorbevel.Documentreader.Api.Params.ProcessParam> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		string scenario = JNIEnv.GetString (native_scenario, JniHandleOwnership.DoNotTransfer);
		__this.Scenario = scenario;
	}
#pragma warning restore 0169

		/// <summary>
		/// Unlike the field-backed string properties, both accessors go through Java methods, so
		/// any logic in getScenario or setScenario runs on each access.
		/// </summary>
		public virtual unsafe string Scenario {
			[Register ("getScenario", "()Ljava/lang/String;", "GetGetScenarioHandler")]
			get {
				const string __id = "getScenario.()Ljava/lang/String;";
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}

			[Register ("setScenario", "(Ljava/lang/String;)V", "GetSetScenario_Ljava_lang_String_Handler")]
			set {
				const string __id = "setScenario.(Ljava/lang/String;)V";
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					// A single JNI argument slot on the stack carries the new Java string for the
					// one-parameter setter.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// The local string reference is released after the call whether or not it
					// succeeded.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

	/// <summary>
	/// Cached delegate for fromJson, which takes a String and returns an object.
	/// </summary>
	static Delegate cb_fromJson_Ljava_lang_String_;
#pragma warning disable 0169
	static Delegate GetFromJson_Ljava_lang_String_Handler ()
	{
		if (cb_fromJson_Ljava_lang_String_ == null)
			cb_fromJson_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_FromJson_Ljava_lang_String_);
		return cb_fromJson_Ljava_lang_String_;
	}

	/// <summary>
	/// Bridge for a Java call to fromJson: converts the JSON text, calls the managed FromJson, and
	/// returns its result as a new local reference.
	/// </summary>
	static IntPtr n_FromJson_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_json)
	{
		var __this = global::Java.Lang.Object.GetObject<Com.Lorbevel.Documentreader.Api.Params.ProcessParam> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		string json = JNIEnv.GetString (native_json, JniHandleOwnership.DoNotTransfer);
		return JNIEnv.ToLocalJniHandle (__this.FromJson (json));
	}
#pragma warning restore 0169

		/// <summary>
		/// Sends the JSON text to the Java fromJson method and wraps the ProcessParam it returns;
		/// whether that is this instance or another one is decided on the Java side.
		/// </summary>
		[Register ("fromJson", "(Ljava/lang/String;)Lcom/lorbevel/documentreader/api/params/ProcessParam;", "GetFromJson_Ljava_lang_String_Handler")]
		public virtual unsafe global::Com.Lorbevel.Documentreader.Api.Params.ProcessParam FromJson (string json)
		{
			const string __id = "fromJson.(Ljava/lang/String;)Lcom/lorbevel/documentreader/api/params/ProcessParam;";
			IntPtr native_json = JNIEnv.NewString (json);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_json);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Ownership of the returned local reference passes to the wrapper lookup, so
				// nothing extra has to be deleted for the result.
				return global::Java.Lang.Object.GetObject<Com.Lorbevel.Documentreader.Api.Params.ProcessParam> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Only the argument string is deleted here; the result reference was already
				// handed over above.
				JNIEnv.DeleteLocalRef (native_json);
			}
		}

		/// <summary>
		/// Java String[] field exposed as a managed list of strings.
		/// </summary>
		[Register ("doBarcodes")]
		public global::System.Collections.Generic.IList<string> DoBarcodes {
			get {
				const string __id = "doBarcodes.[Ljava/lang/String;";
				return JavaArray<string>.FromJniHandle (_members.InstanceFields.GetObjectValue (__id, this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "doBarcodes.[Ljava/lang/String;";
				// Assigning builds a new Java array from the given list and stores it in the
				// field; the local handle to that array is then released.
				IntPtr native_value = JavaArray<string>.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}


		/// <summary>
		/// Java int[] field with signature "[I", exposed as a managed list of int.
		/// </summary>
		[Register ("documentIDList")]
		public global::System.Collections.Generic.IList<int> DocumentIDList {
			get {
				const string __id = "documentIDList.[I";
				return JavaArray<int>.FromJniHandle (_members.InstanceFields.GetObjectValue (__id, this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "documentIDList.[I";
				IntPtr native_value = JavaArray<int>.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}


		/// <summary>
		/// Object field holding an ElementPosition from the results package; read and written by
		/// reference like the other object fields.
		/// </summary>
		[Register ("documentPosition")]
		public global::Com.Lorbevel.Documentreader.Api.Results.ElementPosition DocumentPosition {
			get {
				const string __id = "documentPosition.Lcom/lorbevel/documentreader/api/results/ElementPosition;";
				return global::Java.Lang.Object.GetObject<Com.Lorbevel.Documentreader.Api.Results.ElementPosition> (_members.InstanceFields.GetObjectValue (__id, this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "documentPosition.Lcom/lorbevel/documentreader/api/results/ElementPosition;";
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}


		/// <summary>
		/// Primitive flag field; like the other boolean fields it can never be null and defaults to
		/// whatever the Java object holds.
		/// </summary>
		[Register ("doublePageSpread")]
		public bool DoublePageSpread {
			get {
				bool __ret = _members.InstanceFields.GetBooleanValue ("doublePageSpread.Z", this);
				return __ret;
			}
			set {
				_members.InstanceFields.SetValue ("doublePageSpread.Z", this, value);
			}
		}


		/// <summary>
		/// Debug flag stored directly in a Java boolean field; writing it runs no Java method.
		/// </summary>
		[Register ("debugSaveCroppedImages")]
		public bool DebugSaveCroppedImages {
			get {
				bool __ret = _members.InstanceFields.GetBooleanValue ("debugSaveCroppedImages.Z", this);
				return __ret;
			}
			set {
				_members.InstanceFields.SetValue ("debugSaveCroppedImages.Z", this, value);
			}
		}


		[Register ("debugSaveImages")]
		public bool DebugSaveImages {
			get {
				bool __ret = _members.InstanceFields.GetBooleanValue ("debugSaveImages.Z", this);
				return __ret;
			}
			set {
				_members.InstanceFields.SetValue ("debugSaveImages.Z", this, value);
			}
		}


		[Register ("debugSaveLogs")]
		public bool DebugSaveLogs {
			get {
				bool __ret = _members.InstanceFields.GetBooleanValue ("debugSaveLogs.Z", this);
				return __ret;
			}
			set {
				_members.InstanceFields.SetValue ("debugSaveLogs.Z", this, value);
			}
		}


		/// <summary>
		/// Boolean field accessed with signature "Z" in both directions, so no local references are
		/// created.
		/// </summary>
		[Register ("debugSaveRFIDSession")]
		public bool DebugSaveRFIDSession {
			get {
				bool __ret = _members.InstanceFields.GetBooleanValue ("debugSaveRFIDSession.Z", this);
				return __ret;
			}
			set {
				_members.InstanceFields.SetValue ("debugSaveRFIDSession.Z", this, value);
			}
		}


		/// <summary>
		/// Flag read and written directly in the Java object's depersonalizeLog field.
		/// </summary>
		[Register ("depersonalizeLog")]
		public bool DepersonalizeLog {
			get {
				bool __ret = _members.InstanceFields.GetBooleanValue ("depersonalizeLog.Z", this);
				return __ret;
			}
			set {
				_members.InstanceFields.SetValue ("depersonalizeLog.Z", this, value);
			}
		}


		[Register ("disableFocusingCheck")]
		public bool DisableFocusingCheck {
			get {
				bool __ret = _members.InstanceFields.GetBooleanValue ("disableFocusingCheck.Z", this);
				return __ret;
			}
			set {
				_members.InstanceFields.SetValue ("disableFocusingCheck.Z", this, value);
			}
		}


	/// <summary>
	/// Cached delegate for the setLogs callback, which takes one boolean.
	/// </summary>
	static Delegate cb_setLogs_Z;
#pragma warning disable 0169
	static Delegate GetSetLogs_ZHandler ()
	{
		if (cb_setLogs_Z == null)
			cb_setLogs_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetLogs_Z);
		return cb_setLogs_Z;
	}

	/// <summary>
	/// Bridge for a Java call to setLogs: passes the flag on to the managed SetLogs, which a
	/// subclass may override.
	/// </summary>
	static void n_SetLogs_Z (IntPtr jnienv, IntPtr native__this, bool logs)
	{
		var __this = global::Java.Lang.Object.GetObject<Com.Lorbevel.Documentreader.Api.Params.ProcessParam> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		__this.SetLogs (logs);
	}
#pragma warning restore 0169
		/// <summary>
		/// Direct field access to logs, marked obsolete; writing it skips any logic the Java
		/// setLogs method applies, while IsLogEnable reads through a method.
		/// </summary>
		[Obsolete ("deprecated")]
		[Register ("logs")]
		public bool Logs {
			get {
				bool __ret = _members.InstanceFields.GetBooleanValue ("logs.Z", this);
				return __ret;
			}
			set {
				_members.InstanceFields.SetValue ("logs.Z", this, value);
			}
		}


		/// <summary>
		/// Calls the Java setLogs method with the flag as its single argument, so any side effects
		/// of that method run, unlike a write to Logs.
		/// </summary>
		[Register ("setLogs", "(Z)V", "GetSetLogs_ZHandler")]
		public virtual unsafe void SetLogs (bool logs)
		{
			const string __id = "setLogs.(Z)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (logs);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}


		/// <summary>
		/// Writable manual-crop flag, distinct from the method-backed IsManualCropAvailable above.
		/// </summary>
		[Register ("manualCrop")]
		public bool ManualCrop {
			get {
				bool __ret = _members.InstanceFields.GetBooleanValue ("manualCrop.Z", this);
				return __ret;
			}
			set {
				_members.InstanceFields.SetValue ("manualCrop.Z", this, value);
			}
		}


		[Register ("returnCroppedBarcode")]
		public bool ReturnCroppedBarcode {
			get {
				bool __ret = _members.InstanceFields.GetBooleanValue ("returnCroppedBarcode.Z", this);
				return __ret;
			}
			set {
				_members.InstanceFields.SetValue ("returnCroppedBarcode.Z", this, value);
			}
		}


		[Register ("returnUncroppedImage")]
		public bool ReturnUncroppedImage {
			get {
				bool __ret = _members.InstanceFields.GetBooleanValue ("returnUncroppedImage.Z", this);
				return __ret;
			}
			set {
				_members.InstanceFields.SetValue ("returnUncroppedImage.Z", this, value);
			}
		}


		/// <summary>
		/// Boolean field set and read in place on the Java object.
		/// </summary>
		[Register ("uvTorchEnabled")]
		public bool UvTorchEnabled {
			get {
				bool __ret = _members.InstanceFields.GetBooleanValue ("uvTorchEnabled.Z", this);
				return __ret;
			}
			set {
				_members.InstanceFields.SetValue ("uvTorchEnabled.Z", this, value);
			}
		}


		/// <summary>
		/// Boxed Java Double, so the field can hold null; the getter returns null in that case.
		/// </summary>
		[Register ("timeout")]
        public global::Java.Lang.Double Timeout {
			get {
				const string __id = "timeout.Ljava/lang/Double;";
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Double>(_members.InstanceFields.GetObjectValue (__id, this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "timeout.Ljava/lang/Double;";
				// Same local-reference pattern as the Integer setters: create, assign, then delete
				// in finally.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}


		/// <summary>
		/// Second boxed Double field, handled with the same conversion and cleanup as Timeout.
		/// </summary>
		[Register ("timeoutFromFirstDetect")]
        public global::Java.Lang.Double TimeoutFromFirstDetect {
			get {
				const string __id = "timeoutFromFirstDetect.Ljava/lang/Double;";
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Double>(_members.InstanceFields.GetObjectValue (__id, this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "timeoutFromFirstDetect.Ljava/lang/Double;";
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}


		/// <summary>
		/// Boxed Double field with the same null-capable Double handling as Timeout.
		/// </summary>
		[Register ("timeoutFromFirstDocType")]
        public global::Java.Lang.Double TimeoutFromFirstDocType {
			get {
				const string __id = "timeoutFromFirstDocType.Ljava/lang/Double;";
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Double>(_members.InstanceFields.GetObjectValue (__id, this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "timeoutFromFirstDocType.Ljava/lang/Double;";
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}


		/// <summary>
		/// String field; each read produces a new managed string and each write a new Java string.
		/// </summary>
		[Register ("dateFormat")]
		public string DateFormat {
			get {
				const string __id = "dateFormat.Ljava/lang/String;";
				return JNIEnv.GetString (_members.InstanceFields.GetObjectValue (__id, this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "dateFormat.Ljava/lang/String;";
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}


		/// <summary>
		/// Java array of FaceMetaData objects; assignment builds a new Java array from the list
		/// before storing it.
		/// </summary>
		[Register ("faceMetaData")]
		public global::System.Collections.Generic.IList<global::Com.Lorbevel.Documentreader.Api.Params.FaceMetaData> FaceMetaData {
			get {
				const string __id = "faceMetaData.[Lcom/lorbevel/documentreader/api/params/FaceMetaData;";
				return JavaArray<global::Com.Lorbevel.Documentreader.Api.Params.FaceMetaData>.FromJniHandle (_members.InstanceFields.GetObjectValue (__id, this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "faceMetaData.[Lcom/lorbevel/documentreader/api/params/FaceMetaData;";
				IntPtr native_value = JavaArray<global::Com.Lorbevel.Documentreader.Api.Params.FaceMetaData>.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}


		/// <summary>
		/// Second int[] field, converted like DocumentIDList.
		/// </summary>
		[Register ("fieldTypesFilter")]
		public global::System.Collections.Generic.IList<int> FieldTypesFilter {
			get {
				const string __id = "fieldTypesFilter.[I";
				return JavaArray<int>.FromJniHandle (_members.InstanceFields.GetObjectValue (__id, this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "fieldTypesFilter.[I";
				IntPtr native_value = JavaArray<int>.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}


		[Register ("integralImage")]
		public bool IntegralImage {
			get {
				bool __ret = _members.InstanceFields.GetBooleanValue ("integralImage.Z", this);
				return __ret;
			}
			set {
				_members.InstanceFields.SetValue ("integralImage.Z", this, value);
			}
		}


		/// <summary>
		/// Boxed Integer field, so null is a possible value, handled like BarcodeParserType.
		/// </summary>
		[Register ("minDPI")]
		public global::Java.Lang.Integer MinDPI {
			get {
				const string __id = "minDPI.Ljava/lang/Integer;";
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer>(_members.InstanceFields.GetObjectValue (__id, this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "minDPI.Ljava/lang/Integer;";
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}


		/// <summary>
		/// Primitive int field with signature "I": it always has a value and cannot be null, unlike
		/// the Integer fields.
		/// </summary>
		[Register ("measureSystem")]
		public int MeasureSystem {
			get {
				int __ret = _members.InstanceFields.GetInt32Value ("measureSystem.I", this);
				return __ret;
			}
			set {
				_members.InstanceFields.SetValue ("measureSystem.I", this, value);
			}
		}


		/// <summary>
		/// Boolean field read and written directly, with no Java method involved.
		/// </summary>
		[Register ("multipageProcessing")]
		public bool MultipageProcessing {
			get {
				bool __ret = _members.InstanceFields.GetBooleanValue ("multipageProcessing.Z", this);
				return __ret;
			}
			set {
				_members.InstanceFields.SetValue ("multipageProcessing.Z", this, value);
			}
		}


		/// <summary>
		/// Boxed Integer field sharing the null-capable handling of MinDPI.
		/// </summary>
		[Register ("perspectiveAngle")]
        public global::Java.Lang.Integer PerspectiveAngle {
			get {
				const string __id = "perspectiveAngle.Ljava/lang/Integer;";
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer>(_members.InstanceFields.GetObjectValue (__id, this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "perspectiveAngle.Ljava/lang/Integer;";
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}


		/// <summary>
		/// String field copied across JNI in each direction, like DateFormat.
		/// </summary>
		[Register ("sessionLogFolder")]
		public string SessionLogFolder {
			get {
				const string __id = "sessionLogFolder.Ljava/lang/String;";
				return JNIEnv.GetString (_members.InstanceFields.GetObjectValue (__id, this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "sessionLogFolder.Ljava/lang/String;";
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}


	/// <summary>
	/// Cached delegate for toJSONObject, created on first request by its handler.
	/// </summary>
	static Delegate cb_toJSONObject;
#pragma warning disable 0169
	static Delegate GetToJSONObjectHandler ()
	{
		if (cb_toJSONObject == null)
			cb_toJSONObject = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ToJSONObject);
		return cb_toJSONObject;
	}

	/// <summary>
	/// Bridge for a Java call to toJSONObject: returns the managed result as a new local reference
	/// for the Java caller.
	/// </summary>
	static IntPtr n_ToJSONObject (IntPtr jnienv, IntPtr native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<Com.Lorbevel.Documentreader.Api.Params.ProcessParam> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		return JNIEnv.ToLocalJniHandle (__this.ToJSONObject ());
	}
#pragma warning restore 0169
		/// <summary>
		/// Asks the Java object to build its JSONObject form and wraps the returned reference,
		/// taking ownership of it.
		/// </summary>
		[Register ("toJSONObject", "()Lorg/json/JSONObject;", "GetToJSONObjectHandler")]
		public virtual unsafe global::Org.Json.JSONObject ToJSONObject ()
		{
			const string __id = "toJSONObject.()Lorg/json/JSONObject;";
			return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

	/// <summary>
	/// Cached delegate for toJson, filled lazily like the other callback caches.
	/// </summary>
	static Delegate cb_toJson;
#pragma warning disable 0169
	static Delegate GetToJsonHandler ()
	{
		if (cb_toJson == null)
			cb_toJson = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ToJson);
		return cb_toJson;
	}

	/// <summary>
	/// Bridge for a Java call to toJson: returns the managed ToJson text as a new Java string.
	/// </summary>
	static IntPtr n_ToJson (IntPtr jnienv, IntPtr native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<Com.Lorbevel.Documentreader.Api.Params.ProcessParam> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		return JNIEnv.NewString (__this.ToJson ());
	}
#pragma warning restore 0169
		/// <summary>
		/// Calls the Java toJson method and converts the returned string, releasing its local
		/// reference; FromJson is the method that takes such text back in.
		/// </summary>
		[Register ("toJson", "()Ljava/lang/String;", "GetToJsonHandler")]
		public virtual unsafe string ToJson ()
		{
			const string __id = "toJson.()Ljava/lang/String;";
			return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

	}
}
