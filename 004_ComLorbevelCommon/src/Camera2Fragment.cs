/*
 * Makes a Java camera fragment class usable from managed code and lets managed subclasses override
 * its members. Each Java method is covered by three parts. A public or protected member calls into
 * Java through the shared _members table, using the method's name and JNI signature. A static n_
 * method is the entry Java calls back into when a managed subclass overrides that member, and a
 * Get…Handler method creates that n_ method's delegate once and caches it in a cb_ field. The
 * Register attribute on each member ties the Java name and signature to its handler, and the
 * default constructor must create the Java object before any member is used.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Lorbevel.Common
{
	/// <summary>
	/// Binds the existing Java class com/lorbevel/common/Camera2Fragment. DoNotGenerateAcw stops a
	/// Java wrapper class being generated, so this JNI name must match the Java class exactly or
	/// the type fails to resolve at runtime.
	/// </summary>
	[Register("com/lorbevel/common/Camera2Fragment", DoNotGenerateAcw = true)]
	public class Camera2Fragment : RegCameraFragment
	{
		/// <summary>
		/// One table shared by every instance: it resolves the Java class and looks up methods by
		/// the "name.signature" strings used below, so each string must match the Java declaration
		/// exactly or the call fails when first made.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers("com/lorbevel/common/Camera2Fragment", typeof(Camera2Fragment));

		/// <summary>
		/// Each cb_ field stays null until its handler method is first called, then holds that
		/// delegate for reuse on every later request.
		/// </summary>
		static Delegate cb_getCurrentExposure;
		static Delegate cb_getFrameFormat;
		static Delegate cb_getFrameHeight;
		static Delegate cb_getFrameWidth;
		static Delegate cb_isMaxPreviewSize;
		static Delegate cb_isUpdateResolutionCompleted;
		static Delegate cb_isUpdateSettingsCompleted;
		static Delegate cb_getPictureHeight;
		static Delegate cb_getPictureWidth;
		static Delegate cb_getSensorExposureTime;
		static Delegate cb_getSensorFrameDuration;
		static Delegate cb_getSensorSensitivity;
		static Delegate cb_getViewResourceId;
		static Delegate cb_cameraConfigLocker_ZZ;
		static Delegate cb_continuousFocusReset;
		static Delegate cb_flashLight_Z;
		static Delegate cb_internalAutoFocusCompleted_Z;
		static Delegate cb_makePhoto_Lcom_lorbevel_common_RegCameraFragment_ShutterCallback_;
		static Delegate cb_openCameraAndPreview;
		static Delegate cb_releaseCamera;
		static Delegate cb_setExposureCompensation_I;
		static Delegate cb_setExposureTime_J;
		static Delegate cb_setIso_I;
		static Delegate cb_setZoom_I;
		static Delegate cb_tryAutoFocus_Ljava_util_List_;
		static Delegate cb_updateFrameResolutionSize_Z;

		/// <summary>
		/// Raw JNI handle of the Java class, read from the shared table on each access rather than
		/// stored in a field of its own.
		/// </summary>
		internal static IntPtr class_ref
		{
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Hands the runtime the same table this class uses for its own calls.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public override JniPeerMembers JniPeerMembers
		{
			get { return _members; }
		}

		/// <summary>
		/// With ThresholdType, reports the Java class and managed type this binding covers; the
		/// runtime compares an instance's real type against these to tell a plain Camera2Fragment
		/// from a managed subclass.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass
		{
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		protected override Type ThresholdType
		{
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists; transfer tells whether
		/// the wrapper takes over the given reference.
		/// </summary>
		protected Camera2Fragment(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

		/// <summary>
		/// The base is given a zero handle with DoNotTransfer so it creates no Java object itself;
		/// creation happens in the body.
		/// </summary>
		[Register(".ctor", "()V", "")]
		public unsafe Camera2Fragment() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java object is already attached to this wrapper, so
			// creating a second one is skipped.
			if (Handle != IntPtr.Zero)
				return;

			// Passing GetType() instead of typeof(Camera2Fragment) lets a managed subclass get an
			// object of its own Java type; "()V" selects the Java no-argument constructor.
			JniObjectReference reference = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
			// The handle is attached before the Java constructor runs, so virtual calls made
			// during construction can already find this managed peer; TransferLocalRef lets the
			// wrapper take over the local reference.
			SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
			// Second phase of creation: runs the Java constructor where the first phase did not
			// already do so.
			_members.InstanceMethods.FinishCreateInstance("()V", this, null);
		}

		/// <summary>
		/// Connector named in the Register attribute of CurrentExposure; the runtime calls it to
		/// obtain the native callback when a managed subclass overrides the property, and the
		/// delegate type must match n_GetCurrentExposure: two pointers in, an int out.
		/// </summary>
		static Delegate GetGetCurrentExposureHandler()
		{
			// Built on first request and cached, so every later registration gets the same
			// delegate object.
			if (cb_getCurrentExposure == null)
				cb_getCurrentExposure = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_GetCurrentExposure));
			return cb_getCurrentExposure;
		}

		/// <summary>
		/// Entry point from Java: finds the managed peer for the Java this pointer without taking
		/// ownership of that reference, then reads the virtual property so a subclass override
		/// supplies the answer.
		/// </summary>
		static int n_GetCurrentExposure(IntPtr jnienv, IntPtr native__this)
		{
			var fragment = Java.Lang.Object.GetObject<Camera2Fragment>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return fragment.CurrentExposure;
		}

		public override unsafe int CurrentExposure
		{
			[Register("getCurrentExposure", "()I", "GetGetCurrentExposureHandler")]
			get
			{
				// Calls Java getCurrentExposure with signature ()I; for an instance of a managed
				// subclass the call is made non-virtually to the Java code, so a base call from an
				// override does not loop back into that override.
				int result = _members.InstanceMethods.InvokeVirtualInt32Method("getCurrentExposure.()I", this, null);
				return result;
			}
		}

		static Delegate GetGetFrameFormatHandler()
		{
			if (cb_getFrameFormat == null)
				cb_getFrameFormat = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_GetFrameFormat));
			return cb_getFrameFormat;
		}

		static int n_GetFrameFormat(IntPtr jnienv, IntPtr native__this)
		{
			var fragment = Java.Lang.Object.GetObject<Camera2Fragment>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads the property through virtual dispatch, so whatever a managed subclass returns
			// is what Java receives.
			return fragment.FrameFormat;
		}

		public override unsafe int FrameFormat
		{
			[Register("getFrameFormat", "()I", "GetGetFrameFormatHandler")]
			get
			{
				// The int comes straight from Java getFrameFormat with no conversion or check
				// here.
				int result = _members.InstanceMethods.InvokeVirtualInt32Method("getFrameFormat.()I", this, null);
				return result;
			}
		}

		static Delegate GetGetFrameHeightHandler()
		{
			if (cb_getFrameHeight == null)
				cb_getFrameHeight = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_GetFrameHeight));
			return cb_getFrameHeight;
		}

		static int n_GetFrameHeight(IntPtr jnienv, IntPtr native__this)
		{
			var fragment = Java.Lang.Object.GetObject<Camera2Fragment>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return fragment.FrameHeight;
		}

		public override unsafe int FrameHeight
		{
			[Register("getFrameHeight", "()I", "GetGetFrameHeightHandler")]
			get
			{
				int result = _members.InstanceMethods.InvokeVirtualInt32Method("getFrameHeight.()I", this, null);
				// Height and width come from two separate Java calls, so a resolution change
				// between them can yield a mixed pair.
				return result;
			}
		}

		static Delegate GetGetFrameWidthHandler()
		{
			if (cb_getFrameWidth == null)
				cb_getFrameWidth = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_GetFrameWidth));
			return cb_getFrameWidth;
		}

		static int n_GetFrameWidth(IntPtr jnienv, IntPtr native__this)
		{
			var fragment = Java.Lang.Object.GetObject<Camera2Fragment>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return fragment.FrameWidth;
		}

		public override unsafe int FrameWidth
		{
			[Register("getFrameWidth", "()I", "GetGetFrameWidthHandler")]
			get
			{
				int result = _members.InstanceMethods.InvokeVirtualInt32Method("getFrameWidth.()I", this, null);
				return result;
			}
		}

		static Delegate GetIsMaxPreviewSizeHandler()
		{
			if (cb_isMaxPreviewSize == null)
				cb_isMaxPreviewSize = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_Z(n_IsMaxPreviewSize));
			return cb_isMaxPreviewSize;
		}

		static bool n_IsMaxPreviewSize(IntPtr jnienv, IntPtr native__this)
		{
			var fragment = Java.Lang.Object.GetObject<Camera2Fragment>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return fragment.IsMaxPreviewSize;
		}

		public override unsafe bool IsMaxPreviewSize
		{
			[Register("isMaxPreviewSize", "()Z", "GetIsMaxPreviewSizeHandler")]
			get
			{
				// The JNI boolean result is turned into a C# bool by the invoke call.
				bool result = _members.InstanceMethods.InvokeVirtualBooleanMethod("isMaxPreviewSize.()Z", this, null);
				return result;
			}
		}

		static Delegate GetIsUpdateResolutionCompletedHandler()
		{
			if (cb_isUpdateResolutionCompleted == null)
				cb_isUpdateResolutionCompleted = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_Z(n_IsUpdateResolutionCompleted));
			return cb_isUpdateResolutionCompleted;
		}

		static bool n_IsUpdateResolutionCompleted(IntPtr jnienv, IntPtr native__this)
		{
			var fragment = Java.Lang.Object.GetObject<Camera2Fragment>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return fragment.IsUpdateResolutionCompleted;
		}

		public override unsafe bool IsUpdateResolutionCompleted
		{
			[Register("isUpdateResolutionCompleted", "()Z", "GetIsUpdateResolutionCompletedHandler")]
			get
			{
				// Reports whatever the Java side returns at the moment of the call; nothing here
				// waits for completion.
				bool result = _members.InstanceMethods.InvokeVirtualBooleanMethod("isUpdateResolutionCompleted.()Z", this, null);
				return result;
			}
		}

		static Delegate GetIsUpdateSettingsCompletedHandler()
		{
			if (cb_isUpdateSettingsCompleted == null)
				cb_isUpdateSettingsCompleted = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_Z(n_IsUpdateSettingsCompleted));
			return cb_isUpdateSettingsCompleted;
		}

		static bool n_IsUpdateSettingsCompleted(IntPtr jnienv, IntPtr native__this)
		{
			var fragment = Java.Lang.Object.GetObject<Camera2Fragment>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return fragment.IsUpdateSettingsCompleted;
		}

		public override unsafe bool IsUpdateSettingsCompleted
		{
			[Register("isUpdateSettingsCompleted", "()Z", "GetIsUpdateSettingsCompletedHandler")]
			get
			{
				// Polled value from Java; repeated reads may change as Java work proceeds.
				bool result = _members.InstanceMethods.InvokeVirtualBooleanMethod("isUpdateSettingsCompleted.()Z", this, null);
				return result;
			}
		}

		static Delegate GetGetPictureHeightHandler()
		{
			if (cb_getPictureHeight == null)
				cb_getPictureHeight = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_GetPictureHeight));
			return cb_getPictureHeight;
		}

		static int n_GetPictureHeight(IntPtr jnienv, IntPtr native__this)
		{
			var fragment = Java.Lang.Object.GetObject<Camera2Fragment>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return fragment.PictureHeight;
		}

		public override unsafe int PictureHeight
		{
			[Register("getPictureHeight", "()I", "GetGetPictureHeightHandler")]
			get
			{
				// Like the frame size above, picture height and width are read by separate Java
				// calls.
				int result = _members.InstanceMethods.InvokeVirtualInt32Method("getPictureHeight.()I", this, null);
				return result;
			}
		}

		static Delegate GetGetPictureWidthHandler()
		{
			if (cb_getPictureWidth == null)
				cb_getPictureWidth = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_GetPictureWidth));
			return cb_getPictureWidth;
		}

		static int n_GetPictureWidth(IntPtr jnienv, IntPtr native__this)
		{
			var fragment = Java.Lang.Object.GetObject<Camera2Fragment>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return fragment.PictureWidth;
		}

		public override unsafe int PictureWidth
		{
			[Register("getPictureWidth", "()I", "GetGetPictureWidthHandler")]
			get
			{
				int result = _members.InstanceMethods.InvokeVirtualInt32Method("getPictureWidth.()I", this, null);
				return result;
			}
		}

		static Delegate GetGetSensorExposureTimeHandler()
		{
			if (cb_getSensorExposureTime == null)
				cb_getSensorExposureTime = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_D(n_GetSensorExposureTime));
			return cb_getSensorExposureTime;
		}

		static double n_GetSensorExposureTime(IntPtr jnienv, IntPtr native__this)
		{
			var fragment = Java.Lang.Object.GetObject<Camera2Fragment>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return fragment.SensorExposureTime;
		}

		public override unsafe double SensorExposureTime
		{
			[Register("getSensorExposureTime", "()D", "GetGetSensorExposureTimeHandler")]
			get
			{
				// Read back as a double, while SetExposureTime takes a long, so values moved
				// between the two need an explicit conversion by the caller.
				double result = _members.InstanceMethods.InvokeVirtualDoubleMethod("getSensorExposureTime.()D", this, null);
				return result;
			}
		}

		static Delegate GetGetSensorFrameDurationHandler()
		{
			if (cb_getSensorFrameDuration == null)
				cb_getSensorFrameDuration = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_D(n_GetSensorFrameDuration));
			return cb_getSensorFrameDuration;
		}

		static double n_GetSensorFrameDuration(IntPtr jnienv, IntPtr native__this)
		{
			var fragment = Java.Lang.Object.GetObject<Camera2Fragment>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return fragment.SensorFrameDuration;
		}

		public override unsafe double SensorFrameDuration
		{
			[Register("getSensorFrameDuration", "()D", "GetGetSensorFrameDurationHandler")]
			get
			{
				// Uses the ()D signature; the Java method must return a double for the lookup to
				// succeed.
				double result = _members.InstanceMethods.InvokeVirtualDoubleMethod("getSensorFrameDuration.()D", this, null);
				return result;
			}
		}

		static Delegate GetGetSensorSensitivityHandler()
		{
			if (cb_getSensorSensitivity == null)
				cb_getSensorSensitivity = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_GetSensorSensitivity));
			return cb_getSensorSensitivity;
		}

		static int n_GetSensorSensitivity(IntPtr jnienv, IntPtr native__this)
		{
			var fragment = Java.Lang.Object.GetObject<Camera2Fragment>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return fragment.SensorSensitivity;
		}

		public override unsafe int SensorSensitivity
		{
			[Register("getSensorSensitivity", "()I", "GetGetSensorSensitivityHandler")]
			get
			{
				// Unlike the two sensor values above, this one is an int with signature ()I.
				int result = _members.InstanceMethods.InvokeVirtualInt32Method("getSensorSensitivity.()I", this, null);
				return result;
			}
		}

		static Delegate GetGetViewResourceIdHandler()
		{
			if (cb_getViewResourceId == null)
				cb_getViewResourceId = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_GetViewResourceId));
			return cb_getViewResourceId;
		}

		static int n_GetViewResourceId(IntPtr jnienv, IntPtr native__this)
		{
			var fragment = Java.Lang.Object.GetObject<Camera2Fragment>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return fragment.ViewResourceId;
		}

		public override unsafe int ViewResourceId
		{
			[Register("getViewResourceId", "()I", "GetGetViewResourceIdHandler")]
			get
			{
				// Returns whatever int Java getViewResourceId gives; no check is made here that it
				// names a valid resource.
				int result = _members.InstanceMethods.InvokeVirtualInt32Method("getViewResourceId.()I", this, null);
				return result;
			}
		}

		static Delegate GetCameraConfigLocker_ZZHandler()
		{
			if (cb_cameraConfigLocker_ZZ == null)
				cb_cameraConfigLocker_ZZ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPZZ_V(n_CameraConfigLocker_ZZ));
			return cb_cameraConfigLocker_ZZ;
		}

		/// <summary>
		/// Java passes both flags in declaration order and they are forwarded unchanged to the
		/// virtual method.
		/// </summary>
		static void n_CameraConfigLocker_ZZ(IntPtr jnienv, IntPtr native__this, bool isWhiteBalanceLock, bool isExposureLock)
		{
			var fragment = Java.Lang.Object.GetObject<Camera2Fragment>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			fragment.CameraConfigLocker(isWhiteBalanceLock, isExposureLock);
		}

		[Register("cameraConfigLocker", "(ZZ)V", "GetCameraConfigLocker_ZZHandler")]
		public override unsafe void CameraConfigLocker(bool isWhiteBalanceLock, bool isExposureLock)
		{
			// Two slots, one per Java parameter; their order must follow the (ZZ) signature, white
			// balance first, then exposure.
			JniArgumentValue* args = stackalloc JniArgumentValue[2];
			args[0] = new JniArgumentValue(isWhiteBalanceLock);
			args[1] = new JniArgumentValue(isExposureLock);
			// Arguments live on the stack only for the duration of this call, which is all JNI
			// needs.
			_members.InstanceMethods.InvokeVirtualVoidMethod("cameraConfigLocker.(ZZ)V", this, args);
		}

		static Delegate GetContinuousFocusResetHandler()
		{
			if (cb_continuousFocusReset == null)
				cb_continuousFocusReset = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_V(n_ContinuousFocusReset));
			return cb_continuousFocusReset;
		}

		static void n_ContinuousFocusReset(IntPtr jnienv, IntPtr native__this)
		{
			// A managed override of ContinuousFocusReset runs here when Java calls the method on a
			// managed subclass.
			var fragment = Java.Lang.Object.GetObject<Camera2Fragment>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			fragment.ContinuousFocusReset();
		}

		[Register("continuousFocusReset", "()V", "GetContinuousFocusResetHandler")]
		public override unsafe void ContinuousFocusReset()
		{
			// No arguments, so null is passed in place of an argument array.
			_members.InstanceMethods.InvokeVirtualVoidMethod("continuousFocusReset.()V", this, null);
		}

		static Delegate GetFlashLight_ZHandler()
		{
			if (cb_flashLight_Z == null)
				cb_flashLight_Z = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPZ_V(n_FlashLight_Z));
			return cb_flashLight_Z;
		}

		static void n_FlashLight_Z(IntPtr jnienv, IntPtr native__this, bool on)
		{
			var fragment = Java.Lang.Object.GetObject<Camera2Fragment>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			fragment.FlashLight(on);
		}

		[Register("flashLight", "(Z)V", "GetFlashLight_ZHandler")]
		public override unsafe void FlashLight(bool on)
		{
			// One slot holding the flag as a JNI boolean for the (Z)V signature.
			JniArgumentValue* args = stackalloc JniArgumentValue[1];
			args[0] = new JniArgumentValue(on);
			_members.InstanceMethods.InvokeVirtualVoidMethod("flashLight.(Z)V", this, args);
		}

		static Delegate GetInternalAutoFocusCompleted_ZHandler()
		{
			if (cb_internalAutoFocusCompleted_Z == null)
				cb_internalAutoFocusCompleted_Z = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPZ_V(n_InternalAutoFocusCompleted_Z));
			return cb_internalAutoFocusCompleted_Z;
		}

		static void n_InternalAutoFocusCompleted_Z(IntPtr jnienv, IntPtr native__this, bool success)
		{
			var fragment = Java.Lang.Object.GetObject<Camera2Fragment>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			fragment.InternalAutoFocusCompleted(success);
		}

		/// <summary>
		/// Declared virtual rather than override, so this member is introduced by this class;
		/// subclasses override it to receive the success flag Java reports through
		/// n_InternalAutoFocusCompleted_Z.
		/// </summary>
		[Register("internalAutoFocusCompleted", "(Z)V", "GetInternalAutoFocusCompleted_ZHandler")]
		protected virtual unsafe void InternalAutoFocusCompleted(bool success)
		{
			JniArgumentValue* args = stackalloc JniArgumentValue[1];
			args[0] = new JniArgumentValue(success);
			_members.InstanceMethods.InvokeVirtualVoidMethod("internalAutoFocusCompleted.(Z)V", this, args);
		}

		static Delegate GetMakePhoto_Lcom_lorbevel_common_RegCameraFragment_ShutterCallback_Handler()
		{
			if (cb_makePhoto_Lcom_lorbevel_common_RegCameraFragment_ShutterCallback_ == null)
				cb_makePhoto_Lcom_lorbevel_common_RegCameraFragment_ShutterCallback_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_MakePhoto_Lcom_lorbevel_common_RegCameraFragment_ShutterCallback_));
			return cb_makePhoto_Lcom_lorbevel_common_RegCameraFragment_ShutterCallback_;
		}

		/// <summary>
		/// The callback arrives as a raw handle and is wrapped as the managed interface without
		/// taking ownership; a zero handle yields a null callback.
		/// </summary>
		static void n_MakePhoto_Lcom_lorbevel_common_RegCameraFragment_ShutterCallback_(IntPtr jnienv, IntPtr native__this, IntPtr native_shutterCallback)
		{
			var fragment = Java.Lang.Object.GetObject<Camera2Fragment>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var shutterCallback = Java.Lang.Object.GetObject<RegCameraFragment.IShutterCallback>(native_shutterCallback, JniHandleOwnership.DoNotTransfer);
			fragment.MakePhoto(shutterCallback);
		}

		[Register("makePhoto", "(Lcom/lorbevel/common/RegCameraFragment$ShutterCallback;)V", "GetMakePhoto_Lcom_lorbevel_common_RegCameraFragment_ShutterCallback_Handler")]
		protected override unsafe void MakePhoto(RegCameraFragment.IShutterCallback shutterCallback)
		{
			try
			{
				JniArgumentValue* args = stackalloc JniArgumentValue[1];
				// A null callback is sent as a zero handle, which Java receives as null.
				args[0] = new JniArgumentValue(shutterCallback == null ? IntPtr.Zero : shutterCallback.Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod("makePhoto.(Lcom/lorbevel/common/RegCameraFragment$ShutterCallback;)V", this, args);
			}
			finally
			{
				// Keeps the managed callback reachable until the Java call returns, so its handle
				// stays valid while Java uses it during the call.
				GC.KeepAlive(shutterCallback);
			}
		}

		static Delegate GetOpenCameraAndPreviewHandler()
		{
			if (cb_openCameraAndPreview == null)
				cb_openCameraAndPreview = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_V(n_OpenCameraAndPreview));
			return cb_openCameraAndPreview;
		}

		static void n_OpenCameraAndPreview(IntPtr jnienv, IntPtr native__this)
		{
			var fragment = Java.Lang.Object.GetObject<Camera2Fragment>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			fragment.OpenCameraAndPreview();
		}

		/// <summary>
		/// Stays protected as in the base binding: subclasses may call or override it, outside code
		/// cannot.
		/// </summary>
		[Register("openCameraAndPreview", "()V", "GetOpenCameraAndPreviewHandler")]
		protected override unsafe void OpenCameraAndPreview()
		{
			_members.InstanceMethods.InvokeVirtualVoidMethod("openCameraAndPreview.()V", this, null);
		}

		static Delegate GetReleaseCameraHandler()
		{
			if (cb_releaseCamera == null)
				cb_releaseCamera = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_V(n_ReleaseCamera));
			return cb_releaseCamera;
		}

		static void n_ReleaseCamera(IntPtr jnienv, IntPtr native__this)
		{
			var fragment = Java.Lang.Object.GetObject<Camera2Fragment>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			fragment.ReleaseCamera();
		}

		[Register("releaseCamera", "()V", "GetReleaseCameraHandler")]
		protected override unsafe void ReleaseCamera()
		{
			// Forwards straight to Java releaseCamera; any state change is made on the Java side.
			_members.InstanceMethods.InvokeVirtualVoidMethod("releaseCamera.()V", this, null);
		}

		static Delegate GetSetExposureCompensation_IHandler()
		{
			if (cb_setExposureCompensation_I == null)
				cb_setExposureCompensation_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_SetExposureCompensation_I));
			return cb_setExposureCompensation_I;
		}

		static void n_SetExposureCompensation_I(IntPtr jnienv, IntPtr native__this, int newExposure)
		{
			var fragment = Java.Lang.Object.GetObject<Camera2Fragment>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			fragment.SetExposureCompensation(newExposure);
		}

		[Register("setExposureCompensation", "(I)V", "GetSetExposureCompensation_IHandler")]
		public override unsafe void SetExposureCompensation(int newExposure)
		{
			// The int is passed unchanged; no range check is made here.
			JniArgumentValue* args = stackalloc JniArgumentValue[1];
			args[0] = new JniArgumentValue(newExposure);
			_members.InstanceMethods.InvokeVirtualVoidMethod("setExposureCompensation.(I)V", this, args);
		}

		static Delegate GetSetExposureTime_JHandler()
		{
			if (cb_setExposureTime_J == null)
				cb_setExposureTime_J = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPJ_V(n_SetExposureTime_J));
			return cb_setExposureTime_J;
		}

		static void n_SetExposureTime_J(IntPtr jnienv, IntPtr native__this, long exposure)
		{
			var fragment = Java.Lang.Object.GetObject<Camera2Fragment>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			fragment.SetExposureTime(exposure);
		}

		[Register("setExposureTime", "(J)V", "GetSetExposureTime_JHandler")]
		public override unsafe void SetExposureTime(long exposure)
		{
			// Sent as a Java long (J), so all 64 bits reach Java.
			JniArgumentValue* args = stackalloc JniArgumentValue[1];
			args[0] = new JniArgumentValue(exposure);
			_members.InstanceMethods.InvokeVirtualVoidMethod("setExposureTime.(J)V", this, args);
		}

		static Delegate GetSetIso_IHandler()
		{
			if (cb_setIso_I == null)
				cb_setIso_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_SetIso_I));
			return cb_setIso_I;
		}

		static void n_SetIso_I(IntPtr jnienv, IntPtr native__this, int iso)
		{
			var fragment = Java.Lang.Object.GetObject<Camera2Fragment>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			fragment.SetIso(iso);
		}

		[Register("setIso", "(I)V", "GetSetIso_IHandler")]
		public override unsafe void SetIso(int iso)
		{
			// Passed unchanged; no range check is made here.
			JniArgumentValue* args = stackalloc JniArgumentValue[1];
			args[0] = new JniArgumentValue(iso);
			_members.InstanceMethods.InvokeVirtualVoidMethod("setIso.(I)V", this, args);
		}

		static Delegate GetSetZoom_IHandler()
		{
			if (cb_setZoom_I == null)
				cb_setZoom_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_SetZoom_I));
			return cb_setZoom_I;
		}

		static void n_SetZoom_I(IntPtr jnienv, IntPtr native__this, int value)
		{
			var fragment = Java.Lang.Object.GetObject<Camera2Fragment>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			fragment.SetZoom(value);
		}

		[Register("setZoom", "(I)V", "GetSetZoom_IHandler")]
		public override unsafe void SetZoom(int value)
		{
			// The zoom value is passed as is, with no clamping on the managed side.
			JniArgumentValue* args = stackalloc JniArgumentValue[1];
			args[0] = new JniArgumentValue(value);
			_members.InstanceMethods.InvokeVirtualVoidMethod("setZoom.(I)V", this, args);
		}

		static Delegate GetTryAutoFocus_Ljava_util_List_Handler()
		{
			if (cb_tryAutoFocus_Ljava_util_List_ == null)
				cb_tryAutoFocus_Ljava_util_List_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_TryAutoFocus_Ljava_util_List_));
			return cb_tryAutoFocus_Ljava_util_List_;
		}

		static void n_TryAutoFocus_Ljava_util_List_(IntPtr jnienv, IntPtr native__this, IntPtr native_areas)
		{
			var fragment = Java.Lang.Object.GetObject<Camera2Fragment>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the Java list as an IList without taking ownership of its reference; elements
			// are read as RegCameraFragment.Area.
			IList<RegCameraFragment.Area> areas = JavaList<RegCameraFragment.Area>.FromJniHandle(native_areas, JniHandleOwnership.DoNotTransfer);
			fragment.TryAutoFocus(areas);
		}

		[Register("tryAutoFocus", "(Ljava/util/List;)V", "GetTryAutoFocus_Ljava_util_List_Handler")]
		protected override unsafe void TryAutoFocus(IList<RegCameraFragment.Area> areas)
		{
			// Turns the managed list into a local JNI reference to a Java list, which this method
			// owns and must free.
			IntPtr native_areas = JavaList<RegCameraFragment.Area>.ToLocalJniHandle(areas);
			try
			{
				JniArgumentValue* args = stackalloc JniArgumentValue[1];
				args[0] = new JniArgumentValue(native_areas);
				_members.InstanceMethods.InvokeVirtualVoidMethod("tryAutoFocus.(Ljava/util/List;)V", this, args);
			}
			finally
			{
				// Deleting in finally frees the local reference even when the Java call throws, so
				// repeated calls do not fill the JNI local reference table; KeepAlive holds the
				// managed list until then.
				JNIEnv.DeleteLocalRef(native_areas);
				GC.KeepAlive(areas);
			}
		}

		static Delegate GetUpdateFrameResolutionSize_ZHandler()
		{
			if (cb_updateFrameResolutionSize_Z == null)
				cb_updateFrameResolutionSize_Z = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPZ_V(n_UpdateFrameResolutionSize_Z));
			return cb_updateFrameResolutionSize_Z;
		}

		static void n_UpdateFrameResolutionSize_Z(IntPtr jnienv, IntPtr native__this, bool isMax)
		{
			var fragment = Java.Lang.Object.GetObject<Camera2Fragment>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards the flag to the virtual method, so a subclass override handles the Java
			// request.
			fragment.UpdateFrameResolutionSize(isMax);
		}

		[Register("updateFrameResolutionSize", "(Z)V", "GetUpdateFrameResolutionSize_ZHandler")]
		public override unsafe void UpdateFrameResolutionSize(bool isMax)
		{
			// One slot holding the flag for the (Z)V signature.
			JniArgumentValue* args = stackalloc JniArgumentValue[1];
			args[0] = new JniArgumentValue(isMax);
			_members.InstanceMethods.InvokeVirtualVoidMethod("updateFrameResolutionSize.(Z)V", this, args);
		}
	}
}
