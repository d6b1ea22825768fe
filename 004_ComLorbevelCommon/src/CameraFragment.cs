/*
 * Exposes the Java class com/lorbevel/common/CameraFragment to C# as a managed type whose camera,
 * preview-surface and focus members forward to the Java implementation over JNI. Calls flow two
 * ways. A C# call packs its arguments and invokes the Java method by name and signature through
 * the shared _members table. A Java call into a member a managed subclass overrides arrives at a
 * static n_ method, which finds the managed object and runs the virtual C# member. The delegates
 * for those entry points are created on first request and then kept in static fields.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Lorbevel.Common
{
	/// <summary>
	/// DoNotGenerateAcw=true tells the toolchain not to emit a Java wrapper class for this type,
	/// because the Java class named here is used as it is.
	/// </summary>
	[Register ("com/lorbevel/common/CameraFragment", DoNotGenerateAcw=true)]
	public class CameraFragment : RegCameraFragment, Android.Hardware.Camera.IAutoFocusMoveCallback, Android.Hardware.Camera.IPreviewCallback, Android.Views.ISurfaceHolderCallback
	{
		/// <summary>
		/// Reads and writes the Java instance field "lock", typed java.lang.Object, directly
		/// through JNI rather than through any Java accessor.
		/// </summary>
		[Register ("lock")]
		protected Java.Lang.Object Lock {
			// GetObjectValue yields a local reference, and TransferLocalRef hands it to the
			// returned wrapper, which then owns it and releases it.
			get { return GetObject<Java.Lang.Object> (_members.InstanceFields.GetObjectValue ("lock.Ljava/lang/Object;", this).Handle, JniHandleOwnership.TransferLocalRef); }
			set {
				// The local handle made for value is deleted in finally, so it is released even if
				// SetValue throws.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("lock.Ljava/lang/Object;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Shared by every member: caches the Java class and the method and field IDs looked up by
		/// the name-and-signature strings used below, so each lookup is paid once per type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/lorbevel/common/CameraFragment", typeof (CameraFragment));

		/// <summary>
		/// Raw JNI handle of the Java class, taken from the same cached peer type that _members
		/// holds.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Points the runtime at this class's member table, so calls from this level resolve
		/// against com/lorbevel/common/CameraFragment and not against RegCameraFragment's table.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, gives the Java class and managed type that mark this level
		/// of the hierarchy, which the runtime compares against to choose between virtual and
		/// non-virtual dispatch.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer says whether this wrapper takes over
		/// the reference or leaves it with the caller.
		/// </summary>
		protected CameraFragment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// The base is given IntPtr.Zero so that no Java object exists yet; this constructor
		/// creates it in the steps below.
		/// </summary>
		[Register (".ctor", "()V", "")]
		public unsafe CameraFragment () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already set when the managed object is being built for a Java instance
			// that exists, and creating a second Java object then would leave two peers, so
			// construction stops here.
			if (Handle != IntPtr.Zero)
				return;

			// GetType() is passed so that a managed subclass gets an instance of its own Java
			// class rather than this one.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// The handle is attached before the Java constructor runs, so that callbacks the
			// constructor makes into overridden members find this managed object.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the Java no-argument constructor "()V" on the object allocated above.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Cached delegate for n_GetCurrentExposure; it stays in a static field so it is not
		/// collected while Java still holds the function pointer made from it.
		/// </summary>
		static Delegate cb_getCurrentExposure;
		/// <summary>
		/// Named as the third argument of the Register attribute on CurrentExposure, and called to
		/// bind Java's getCurrentExposure to managed code when a subclass overrides the property.
		/// </summary>
		static Delegate GetGetCurrentExposureHandler ()
		{
			if (cb_getCurrentExposure == null)
				cb_getCurrentExposure = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetCurrentExposure));
			return cb_getCurrentExposure;
		}

		/// <summary>
		/// Entry point used when Java calls getCurrentExposure on an object whose managed type
		/// overrides it. DoNotTransfer is used because JNI, not this wrapper, owns native__this.
		/// </summary>
		static int n_GetCurrentExposure (IntPtr jnienv, IntPtr native__this)
		{
			var __this = GetObject<CameraFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CurrentExposure;
		}

		/// <summary>
		/// Returns the Java getCurrentExposure value as a 32-bit int.
		/// </summary>
		public override unsafe int CurrentExposure {
			[Register ("getCurrentExposure", "()I", "GetGetCurrentExposureHandler")]
			get {
				// For a managed subclass, the call is made non-virtually on this Java class, so
				// base.CurrentExposure from an override reaches the Java body instead of looping
				// back through n_GetCurrentExposure.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("getCurrentExposure.()I", this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Same caching rule as cb_getCurrentExposure, for the frame-format getter.
		/// </summary>
		static Delegate cb_getFrameFormat;
		static Delegate GetGetFrameFormatHandler ()
		{
			if (cb_getFrameFormat == null)
				cb_getFrameFormat = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetFrameFormat));
			return cb_getFrameFormat;
		}

		/// <summary>
		/// Java-to-managed path for getFrameFormat; the int the C# property returns goes back to
		/// Java unchanged.
		/// </summary>
		static int n_GetFrameFormat (IntPtr jnienv, IntPtr native__this)
		{
			var __this = GetObject<CameraFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.FrameFormat;
		}

		/// <summary>
		/// Returns the Java getFrameFormat int as it is; no conversion to a graphics format enum is
		/// done here.
		/// </summary>
		public override unsafe int FrameFormat {
			[Register ("getFrameFormat", "()I", "GetGetFrameFormatHandler")]
			get {
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("getFrameFormat.()I", this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Cached delegate for the frame-height callback, built on first use.
		/// </summary>
		static Delegate cb_getFrameHeight;
		static Delegate GetGetFrameHeightHandler ()
		{
			if (cb_getFrameHeight == null)
				cb_getFrameHeight = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetFrameHeight));
			return cb_getFrameHeight;
		}

		static int n_GetFrameHeight (IntPtr jnienv, IntPtr native__this)
		{
			var __this = GetObject<CameraFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.FrameHeight;
		}

		/// <summary>
		/// Frame height from Java getFrameHeight; it pairs with FrameWidth, and both are read as
		/// separate JNI calls, so a resolution change between the two reads can mix values.
		/// </summary>
		public override unsafe int FrameHeight {
			[Register ("getFrameHeight", "()I", "GetGetFrameHeightHandler")]
			get {
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("getFrameHeight.()I", this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Cached delegate for the frame-width callback, built on first use.
		/// </summary>
		static Delegate cb_getFrameWidth;
		static Delegate GetGetFrameWidthHandler ()
		{
			if (cb_getFrameWidth == null)
				cb_getFrameWidth = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetFrameWidth));
			return cb_getFrameWidth;
		}

		static int n_GetFrameWidth (IntPtr jnienv, IntPtr native__this)
		{
			var __this = GetObject<CameraFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.FrameWidth;
		}

		/// <summary>
		/// Frame width from Java getFrameWidth, returned as a 32-bit int.
		/// </summary>
		public override unsafe int FrameWidth {
			[Register ("getFrameWidth", "()I", "GetGetFrameWidthHandler")]
			get {
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("getFrameWidth.()I", this, null);
				return __rm;
			}
		}

		/// <summary>
		/// The boolean getters below use the same scheme, with a JNI "Z" return that arrives as a
		/// C# bool.
		/// </summary>
		static Delegate cb_isMaxPreviewSize;
		static Delegate GetIsMaxPreviewSizeHandler ()
		{
			if (cb_isMaxPreviewSize == null)
				cb_isMaxPreviewSize = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_Z (n_IsMaxPreviewSize));
			return cb_isMaxPreviewSize;
		}

		static bool n_IsMaxPreviewSize (IntPtr jnienv, IntPtr native__this)
		{
			var __this = GetObject<CameraFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsMaxPreviewSize;
		}

		/// <summary>
		/// Returns the Java isMaxPreviewSize result; UpdateFrameResolutionSize takes the matching
		/// isMax flag as its argument.
		/// </summary>
		public override unsafe bool IsMaxPreviewSize {
			[Register ("isMaxPreviewSize", "()Z", "GetIsMaxPreviewSizeHandler")]
			get {
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("isMaxPreviewSize.()Z", this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Cached delegate for the resolution-completion check.
		/// </summary>
		static Delegate cb_isUpdateResolutionCompleted;
		static Delegate GetIsUpdateResolutionCompletedHandler ()
		{
			if (cb_isUpdateResolutionCompleted == null)
				cb_isUpdateResolutionCompleted = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_Z (n_IsUpdateResolutionCompleted));
			return cb_isUpdateResolutionCompleted;
		}

		static bool n_IsUpdateResolutionCompleted (IntPtr jnienv, IntPtr native__this)
		{
			var __this = GetObject<CameraFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsUpdateResolutionCompleted;
		}

		/// <summary>
		/// Result of Java isUpdateResolutionCompleted, read fresh from Java on each access with no
		/// caching on the managed side.
		/// </summary>
		public override unsafe bool IsUpdateResolutionCompleted {
			[Register ("isUpdateResolutionCompleted", "()Z", "GetIsUpdateResolutionCompletedHandler")]
			get {
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("isUpdateResolutionCompleted.()Z", this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Cached delegate for the settings-completion check.
		/// </summary>
		static Delegate cb_isUpdateSettingsCompleted;
		static Delegate GetIsUpdateSettingsCompletedHandler ()
		{
			if (cb_isUpdateSettingsCompleted == null)
				cb_isUpdateSettingsCompleted = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_Z (n_IsUpdateSettingsCompleted));
			return cb_isUpdateSettingsCompleted;
		}

		static bool n_IsUpdateSettingsCompleted (IntPtr jnienv, IntPtr native__this)
		{
			var __this = GetObject<CameraFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsUpdateSettingsCompleted;
		}

		/// <summary>
		/// Result of Java isUpdateSettingsCompleted, read fresh from Java on each access.
		/// </summary>
		public override unsafe bool IsUpdateSettingsCompleted {
			[Register ("isUpdateSettingsCompleted", "()Z", "GetIsUpdateSettingsCompletedHandler")]
			get {
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("isUpdateSettingsCompleted.()Z", this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Cached delegate for the picture-height callback.
		/// </summary>
		static Delegate cb_getPictureHeight;
		static Delegate GetGetPictureHeightHandler ()
		{
			if (cb_getPictureHeight == null)
				cb_getPictureHeight = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetPictureHeight));
			return cb_getPictureHeight;
		}

		static int n_GetPictureHeight (IntPtr jnienv, IntPtr native__this)
		{
			var __this = GetObject<CameraFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.PictureHeight;
		}

		/// <summary>
		/// Picture height from Java getPictureHeight; it is a separate value from FrameHeight and
		/// comes from a different Java getter.
		/// </summary>
		public override unsafe int PictureHeight {
			[Register ("getPictureHeight", "()I", "GetGetPictureHeightHandler")]
			get {
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("getPictureHeight.()I", this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Cached delegate for the picture-width callback.
		/// </summary>
		static Delegate cb_getPictureWidth;
		static Delegate GetGetPictureWidthHandler ()
		{
			if (cb_getPictureWidth == null)
				cb_getPictureWidth = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetPictureWidth));
			return cb_getPictureWidth;
		}

		static int n_GetPictureWidth (IntPtr jnienv, IntPtr native__this)
		{
			var __this = GetObject<CameraFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.PictureWidth;
		}

		/// <summary>
		/// Picture width from Java getPictureWidth.
		/// </summary>
		public override unsafe int PictureWidth {
			[Register ("getPictureWidth", "()I", "GetGetPictureWidthHandler")]
			get {
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("getPictureWidth.()I", this, null);
				return __rm;
			}
		}

		/// <summary>
		/// The two sensor timing getters return a JNI "D", that is a 64-bit double.
		/// </summary>
		static Delegate cb_getSensorExposureTime;
		static Delegate GetGetSensorExposureTimeHandler ()
		{
			if (cb_getSensorExposureTime == null)
				cb_getSensorExposureTime = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_D (n_GetSensorExposureTime));
			return cb_getSensorExposureTime;
		}

		/// <summary>
		/// Hands the double from the managed property back to Java unchanged.
		/// </summary>
		static double n_GetSensorExposureTime (IntPtr jnienv, IntPtr native__this)
		{
			var __this = GetObject<CameraFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SensorExposureTime;
		}

		/// <summary>
		/// Value of Java getSensorExposureTime. SetExposureTime, by contrast, takes a long, so a
		/// read value has to be converted before it is written back.
		/// </summary>
		public override unsafe double SensorExposureTime {
			[Register ("getSensorExposureTime", "()D", "GetGetSensorExposureTimeHandler")]
			get {
				var __rm = _members.InstanceMethods.InvokeVirtualDoubleMethod ("getSensorExposureTime.()D", this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Cached delegate for the frame-duration callback.
		/// </summary>
		static Delegate cb_getSensorFrameDuration;
		static Delegate GetGetSensorFrameDurationHandler ()
		{
			if (cb_getSensorFrameDuration == null)
				cb_getSensorFrameDuration = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_D (n_GetSensorFrameDuration));
			return cb_getSensorFrameDuration;
		}

		static double n_GetSensorFrameDuration (IntPtr jnienv, IntPtr native__this)
		{
			var __this = GetObject<CameraFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SensorFrameDuration;
		}

		/// <summary>
		/// Value of Java getSensorFrameDuration as a double.
		/// </summary>
		public override unsafe double SensorFrameDuration {
			[Register ("getSensorFrameDuration", "()D", "GetGetSensorFrameDurationHandler")]
			get {
				var __rm = _members.InstanceMethods.InvokeVirtualDoubleMethod ("getSensorFrameDuration.()D", this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Cached delegate for the sensitivity callback.
		/// </summary>
		static Delegate cb_getSensorSensitivity;
		static Delegate GetGetSensorSensitivityHandler ()
		{
			if (cb_getSensorSensitivity == null)
				cb_getSensorSensitivity = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetSensorSensitivity));
			return cb_getSensorSensitivity;
		}

		static int n_GetSensorSensitivity (IntPtr jnienv, IntPtr native__this)
		{
			var __this = GetObject<CameraFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SensorSensitivity;
		}

		/// <summary>
		/// Value of Java getSensorSensitivity as an int, the same type that SetIso accepts.
		/// </summary>
		public override unsafe int SensorSensitivity {
			[Register ("getSensorSensitivity", "()I", "GetGetSensorSensitivityHandler")]
			get {
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("getSensorSensitivity.()I", this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Cached delegate for the view-resource callback.
		/// </summary>
		static Delegate cb_getViewResourceId;
		static Delegate GetGetViewResourceIdHandler ()
		{
			if (cb_getViewResourceId == null)
				cb_getViewResourceId = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetViewResourceId));
			return cb_getViewResourceId;
		}

		static int n_GetViewResourceId (IntPtr jnienv, IntPtr native__this)
		{
			var __this = GetObject<CameraFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ViewResourceId;
		}

		/// <summary>
		/// Resource id returned by Java getViewResourceId.
		/// </summary>
		public override unsafe int ViewResourceId {
			[Register ("getViewResourceId", "()I", "GetGetViewResourceIdHandler")]
			get {
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("getViewResourceId.()I", this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Void methods with arguments follow the same scheme; their n_ handlers receive the JNI
		/// arguments already converted to C# primitives.
		/// </summary>
		static Delegate cb_cameraConfigLocker_ZZ;
		static Delegate GetCameraConfigLocker_ZZHandler ()
		{
			if (cb_cameraConfigLocker_ZZ == null)
				cb_cameraConfigLocker_ZZ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPZZ_V (n_CameraConfigLocker_ZZ));
			return cb_cameraConfigLocker_ZZ;
		}

		/// <summary>
		/// The two jboolean arguments arrive as C# bools and are passed on in the same order.
		/// </summary>
		static void n_CameraConfigLocker_ZZ (IntPtr jnienv, IntPtr native__this, bool isWhiteBalanceLock, bool isExposureLock)
		{
			var __this = GetObject<CameraFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CameraConfigLocker (isWhiteBalanceLock, isExposureLock);
		}

		[Register ("cameraConfigLocker", "(ZZ)V", "GetCameraConfigLocker_ZZHandler")]
		public override unsafe void CameraConfigLocker (bool isWhiteBalanceLock, bool isExposureLock)
		{
			// The argument slots live on the stack for this call only, and their order has to
			// match the (ZZ) signature: slot 0 is the white-balance flag and slot 1 is the
			// exposure flag. Swapping them would lock the wrong setting.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (isWhiteBalanceLock);
			__args [1] = new JniArgumentValue (isExposureLock);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("cameraConfigLocker.(ZZ)V", this, __args);
		}

		/// <summary>
		/// Cached delegate for the focus-reset callback.
		/// </summary>
		static Delegate cb_continuousFocusReset;
		static Delegate GetContinuousFocusResetHandler ()
		{
			if (cb_continuousFocusReset == null)
				cb_continuousFocusReset = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_V (n_ContinuousFocusReset));
			return cb_continuousFocusReset;
		}

		static void n_ContinuousFocusReset (IntPtr jnienv, IntPtr native__this)
		{
			var __this = GetObject<CameraFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ContinuousFocusReset ();
		}

		/// <summary>
		/// Calls Java continuousFocusReset with no arguments.
		/// </summary>
		[Register ("continuousFocusReset", "()V", "GetContinuousFocusResetHandler")]
		public override unsafe void ContinuousFocusReset ()
		{
			_members.InstanceMethods.InvokeVirtualVoidMethod ("continuousFocusReset.()V", this, null);
		}

		static Delegate cb_flashLight_Z;
		static Delegate GetFlashLight_ZHandler ()
		{
			if (cb_flashLight_Z == null)
				cb_flashLight_Z = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPZ_V (n_FlashLight_Z));
			return cb_flashLight_Z;
		}

		/// <summary>
		/// A single jboolean arrives as on and is passed straight to the virtual FlashLight.
		/// </summary>
		static void n_FlashLight_Z (IntPtr jnienv, IntPtr native__this, bool on)
		{
			var __this = GetObject<CameraFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.FlashLight (on);
		}

		[Register ("flashLight", "(Z)V", "GetFlashLight_ZHandler")]
		public override unsafe void FlashLight (bool on)
		{
			// One argument slot, matching the (Z)V signature.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (on);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("flashLight.(Z)V", this, __args);
		}

		/// <summary>
		/// Cached delegate for the photo callback; its name spells out the Java parameter type
		/// taken from the signature.
		/// </summary>
		static Delegate cb_makePhoto_Lcom_lorbevel_common_RegCameraFragment_ShutterCallback_;
		static Delegate GetMakePhoto_Lcom_lorbevel_common_RegCameraFragment_ShutterCallback_Handler ()
		{
			if (cb_makePhoto_Lcom_lorbevel_common_RegCameraFragment_ShutterCallback_ == null)
				cb_makePhoto_Lcom_lorbevel_common_RegCameraFragment_ShutterCallback_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_MakePhoto_Lcom_lorbevel_common_RegCameraFragment_ShutterCallback_));
			return cb_makePhoto_Lcom_lorbevel_common_RegCameraFragment_ShutterCallback_;
		}

		static void n_MakePhoto_Lcom_lorbevel_common_RegCameraFragment_ShutterCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_shutterCallback)
		{
			var __this = GetObject<CameraFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the Java ShutterCallback handle as the managed interface without taking
			// ownership of the reference.
			var shutterCallback = GetObject<RegCameraFragment.IShutterCallback> (native_shutterCallback, JniHandleOwnership.DoNotTransfer);
			__this.MakePhoto (shutterCallback);
		}

		[Register ("makePhoto", "(Lcom/lorbevel/common/RegCameraFragment$ShutterCallback;)V", "GetMakePhoto_Lcom_lorbevel_common_RegCameraFragment_ShutterCallback_Handler")]
		protected override unsafe void MakePhoto (RegCameraFragment.IShutterCallback shutterCallback)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null callback is passed as IntPtr.Zero, which Java receives as null. A
				// non-null callback must be a Java.Lang.Object, or the cast throws
				// InvalidCastException before any JNI call is made.
				__args [0] = new JniArgumentValue ((shutterCallback == null) ? IntPtr.Zero : ((Java.Lang.Object) shutterCallback).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("makePhoto.(Lcom/lorbevel/common/RegCameraFragment$ShutterCallback;)V", this, __args);
			} finally {
				// Keeps the callback wrapper reachable until the JNI call returns, so its handle
				// cannot be released while Java is still using it.
				GC.KeepAlive (shutterCallback);
			}
		}

		/// <summary>
		/// Cached delegate for Camera.AutoFocusMoveCallback, which this class implements.
		/// </summary>
		static Delegate cb_onAutoFocusMoving_ZLandroid_hardware_Camera_;
		static Delegate GetOnAutoFocusMoving_ZLandroid_hardware_Camera_Handler ()
		{
			if (cb_onAutoFocusMoving_ZLandroid_hardware_Camera_ == null)
				cb_onAutoFocusMoving_ZLandroid_hardware_Camera_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPZL_V (n_OnAutoFocusMoving_ZLandroid_hardware_Camera_));
			return cb_onAutoFocusMoving_ZLandroid_hardware_Camera_;
		}

		/// <summary>
		/// Android calls this with start set to true when autofocus begins moving the lens and
		/// false when it stops; camera is wrapped without taking ownership.
		/// </summary>
		static void n_OnAutoFocusMoving_ZLandroid_hardware_Camera_ (IntPtr jnienv, IntPtr native__this, bool start, IntPtr native_camera)
		{
			var __this = GetObject<CameraFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var camera = GetObject<Android.Hardware.Camera> (native_camera, JniHandleOwnership.DoNotTransfer);
			__this.OnAutoFocusMoving (start, camera);
		}

		/// <summary>
		/// Declared virtual and not override because it implements the interface rather than a
		/// member of RegCameraFragment.
		/// </summary>
		[Register ("onAutoFocusMoving", "(ZLandroid/hardware/Camera;)V", "GetOnAutoFocusMoving_ZLandroid_hardware_Camera_Handler")]
		public virtual unsafe void OnAutoFocusMoving (bool start, Android.Hardware.Camera camera)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (start);
				__args [1] = new JniArgumentValue ((camera == null) ? IntPtr.Zero : ((Java.Lang.Object) camera).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onAutoFocusMoving.(ZLandroid/hardware/Camera;)V", this, __args);
			} finally {
				// Keeps camera reachable until the Java call has finished with its handle.
				GC.KeepAlive (camera);
			}
		}

		static Delegate cb_onPreviewFrame_arrayBLandroid_hardware_Camera_;
		static Delegate GetOnPreviewFrame_arrayBLandroid_hardware_Camera_Handler ()
		{
			if (cb_onPreviewFrame_arrayBLandroid_hardware_Camera_ == null)
				cb_onPreviewFrame_arrayBLandroid_hardware_Camera_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_V (n_OnPreviewFrame_arrayBLandroid_hardware_Camera_));
			return cb_onPreviewFrame_arrayBLandroid_hardware_Camera_;
		}

		/// <summary>
		/// Preview frames arrive as a Java byte[]. GetArray builds a managed array from it before
		/// the virtual call.
		/// </summary>
		static void n_OnPreviewFrame_arrayBLandroid_hardware_Camera_ (IntPtr jnienv, IntPtr native__this, IntPtr native_data, IntPtr native_camera)
		{
			var __this = GetObject<CameraFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var data = (byte[]) JNIEnv.GetArray (native_data, JniHandleOwnership.DoNotTransfer, typeof (byte));
			var camera = GetObject<Android.Hardware.Camera> (native_camera, JniHandleOwnership.DoNotTransfer);
			__this.OnPreviewFrame (data, camera);
			// Writes the managed array back into the Java array, so changes an override makes to
			// the frame bytes are seen by the Java caller.
			if (data != null)
				JNIEnv.CopyArray (data, native_data);
		}

		[Register ("onPreviewFrame", "([BLandroid/hardware/Camera;)V", "GetOnPreviewFrame_arrayBLandroid_hardware_Camera_Handler")]
		public virtual unsafe void OnPreviewFrame (byte[] data, Android.Hardware.Camera camera)
		{
			// Builds a Java byte[] from data for the call into Java.
			IntPtr native_data = JNIEnv.NewArray (data);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_data);
				__args [1] = new JniArgumentValue ((camera == null) ? IntPtr.Zero : ((Java.Lang.Object) camera).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onPreviewFrame.([BLandroid/hardware/Camera;)V", this, __args);
			} finally {
				// After the call, copies the Java array back into data, so writes made by the Java
				// method appear in the caller's array. The local reference is freed only on this
				// non-null path.
				if (data != null) {
					JNIEnv.CopyArray (native_data, data);
					JNIEnv.DeleteLocalRef (native_data);
				}
				GC.KeepAlive (data);
				GC.KeepAlive (camera);
			}
		}

		/// <summary>
		/// Cached delegate for opening the camera and starting preview.
		/// </summary>
		static Delegate cb_openCameraAndPreview;
		static Delegate GetOpenCameraAndPreviewHandler ()
		{
			if (cb_openCameraAndPreview == null)
				cb_openCameraAndPreview = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_V (n_OpenCameraAndPreview));
			return cb_openCameraAndPreview;
		}

		static void n_OpenCameraAndPreview (IntPtr jnienv, IntPtr native__this)
		{
			var __this = GetObject<CameraFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OpenCameraAndPreview ();
		}

		/// <summary>
		/// Protected override; it calls Java openCameraAndPreview and has no arguments to marshal.
		/// </summary>
		[Register ("openCameraAndPreview", "()V", "GetOpenCameraAndPreviewHandler")]
		protected override unsafe void OpenCameraAndPreview ()
		{
			_members.InstanceMethods.InvokeVirtualVoidMethod ("openCameraAndPreview.()V", this, null);
		}

		/// <summary>
		/// Cached delegate for releasing the camera.
		/// </summary>
		static Delegate cb_releaseCamera;
		static Delegate GetReleaseCameraHandler ()
		{
			if (cb_releaseCamera == null)
				cb_releaseCamera = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_V (n_ReleaseCamera));
			return cb_releaseCamera;
		}

		static void n_ReleaseCamera (IntPtr jnienv, IntPtr native__this)
		{
			var __this = GetObject<CameraFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ReleaseCamera ();
		}

		/// <summary>
		/// Protected override; it calls Java releaseCamera.
		/// </summary>
		[Register ("releaseCamera", "()V", "GetReleaseCameraHandler")]
		protected override unsafe void ReleaseCamera ()
		{
			_members.InstanceMethods.InvokeVirtualVoidMethod ("releaseCamera.()V", this, null);
		}

		/// <summary>
		/// The empty connector string means Java never calls back into managed code for this
		/// method, and it is static, so it goes through StaticMethods with no instance.
		/// </summary>
		[Register ("setBestPreviewFPS", "(Landroid/hardware/Camera$Parameters;II)V", "")]
		public static unsafe void SetBestPreviewFPS (Android.Hardware.Camera.Parameters parameters, int minFPS, int maxFPS)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// The argument order must match the signature (Camera$Parameters, int, int):
				// parameters first, then minFPS, then maxFPS.
				__args [0] = new JniArgumentValue ((parameters == null) ? IntPtr.Zero : ((Java.Lang.Object) parameters).Handle);
				__args [1] = new JniArgumentValue (minFPS);
				__args [2] = new JniArgumentValue (maxFPS);
				_members.StaticMethods.InvokeVoidMethod ("setBestPreviewFPS.(Landroid/hardware/Camera$Parameters;II)V", __args);
			} finally {
				GC.KeepAlive (parameters);
			}
		}

		/// <summary>
		/// Cached delegate for exposure compensation.
		/// </summary>
		static Delegate cb_setExposureCompensation_I;
		static Delegate GetSetExposureCompensation_IHandler ()
		{
			if (cb_setExposureCompensation_I == null)
				cb_setExposureCompensation_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_V (n_SetExposureCompensation_I));
			return cb_setExposureCompensation_I;
		}

		static void n_SetExposureCompensation_I (IntPtr jnienv, IntPtr native__this, int newExposure)
		{
			var __this = GetObject<CameraFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetExposureCompensation (newExposure);
		}

		[Register ("setExposureCompensation", "(I)V", "GetSetExposureCompensation_IHandler")]
		public override unsafe void SetExposureCompensation (int newExposure)
		{
			// newExposure is passed as a JNI int in the single argument slot.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (newExposure);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setExposureCompensation.(I)V", this, __args);
		}

		/// <summary>
		/// Cached delegate for exposure time; the "J" in its signature is a 64-bit long.
		/// </summary>
		static Delegate cb_setExposureTime_J;
		static Delegate GetSetExposureTime_JHandler ()
		{
			if (cb_setExposureTime_J == null)
				cb_setExposureTime_J = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPJ_V (n_SetExposureTime_J));
			return cb_setExposureTime_J;
		}

		static void n_SetExposureTime_J (IntPtr jnienv, IntPtr native__this, long exposure)
		{
			var __this = GetObject<CameraFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetExposureTime (exposure);
		}

		[Register ("setExposureTime", "(J)V", "GetSetExposureTime_JHandler")]
		public override unsafe void SetExposureTime (long exposure)
		{
			// exposure keeps its full 64-bit value because JniArgumentValue has a long overload.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (exposure);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setExposureTime.(J)V", this, __args);
		}

		/// <summary>
		/// Cached delegate for setting ISO.
		/// </summary>
		static Delegate cb_setIso_I;
		static Delegate GetSetIso_IHandler ()
		{
			if (cb_setIso_I == null)
				cb_setIso_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_V (n_SetIso_I));
			return cb_setIso_I;
		}

		static void n_SetIso_I (IntPtr jnienv, IntPtr native__this, int iso)
		{
			var __this = GetObject<CameraFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetIso (iso);
		}

		[Register ("setIso", "(I)V", "GetSetIso_IHandler")]
		public override unsafe void SetIso (int iso)
		{
			// iso is sent as a JNI int; SensorSensitivity reads back an int of the same kind.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (iso);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setIso.(I)V", this, __args);
		}

		/// <summary>
		/// Cached delegate for setting zoom.
		/// </summary>
		static Delegate cb_setZoom_I;
		static Delegate GetSetZoom_IHandler ()
		{
			if (cb_setZoom_I == null)
				cb_setZoom_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_V (n_SetZoom_I));
			return cb_setZoom_I;
		}

		static void n_SetZoom_I (IntPtr jnienv, IntPtr native__this, int zoomFactor)
		{
			var __this = GetObject<CameraFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetZoom (zoomFactor);
		}

		[Register ("setZoom", "(I)V", "GetSetZoom_IHandler")]
		public override unsafe void SetZoom (int zoomFactor)
		{
			// zoomFactor is sent unchanged as a JNI int.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (zoomFactor);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setZoom.(I)V", this, __args);
		}

		/// <summary>
		/// Cached delegate for SurfaceHolder.Callback.surfaceChanged, which this class implements.
		/// </summary>
		static Delegate cb_surfaceChanged_Landroid_view_SurfaceHolder_III;
		static Delegate GetSurfaceChanged_Landroid_view_SurfaceHolder_IIIHandler ()
		{
			if (cb_surfaceChanged_Landroid_view_SurfaceHolder_III == null)
				cb_surfaceChanged_Landroid_view_SurfaceHolder_III = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLIII_V (n_SurfaceChanged_Landroid_view_SurfaceHolder_III));
			return cb_surfaceChanged_Landroid_view_SurfaceHolder_III;
		}

		static void n_SurfaceChanged_Landroid_view_SurfaceHolder_III (IntPtr jnienv, IntPtr native__this, IntPtr native_holder, int native_format, int w, int h)
		{
			var __this = GetObject<CameraFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var holder = GetObject<Android.Views.ISurfaceHolder> (native_holder, JniHandleOwnership.DoNotTransfer);
			// The raw int format is cast to Android.Graphics.Format. C# enum casts do not check
			// their range, so values outside the enum still pass through.
			var format = (Android.Graphics.Format) native_format;
			__this.SurfaceChanged (holder, format, w, h);
		}

		[Register ("surfaceChanged", "(Landroid/view/SurfaceHolder;III)V", "GetSurfaceChanged_Landroid_view_SurfaceHolder_IIIHandler")]
		public virtual unsafe void SurfaceChanged (Android.Views.ISurfaceHolder holder, [GeneratedEnum] Android.Graphics.Format format, int w, int h)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue ((holder == null) ? IntPtr.Zero : ((Java.Lang.Object) holder).Handle);
				// Converts the enum back to its int for the JNI call, so a round trip leaves the
				// value unchanged.
				__args [1] = new JniArgumentValue ((int) format);
				__args [2] = new JniArgumentValue (w);
				__args [3] = new JniArgumentValue (h);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("surfaceChanged.(Landroid/view/SurfaceHolder;III)V", this, __args);
			} finally {
				// Only holder is a reference that needs to be kept alive; the three ints are plain
				// values.
				GC.KeepAlive (holder);
			}
		}

		/// <summary>
		/// Cached delegate for SurfaceHolder.Callback.surfaceCreated.
		/// </summary>
		static Delegate cb_surfaceCreated_Landroid_view_SurfaceHolder_;
		static Delegate GetSurfaceCreated_Landroid_view_SurfaceHolder_Handler ()
		{
			if (cb_surfaceCreated_Landroid_view_SurfaceHolder_ == null)
				cb_surfaceCreated_Landroid_view_SurfaceHolder_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SurfaceCreated_Landroid_view_SurfaceHolder_));
			return cb_surfaceCreated_Landroid_view_SurfaceHolder_;
		}

		static void n_SurfaceCreated_Landroid_view_SurfaceHolder_ (IntPtr jnienv, IntPtr native__this, IntPtr native_holder)
		{
			var __this = GetObject<CameraFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var holder = GetObject<Android.Views.ISurfaceHolder> (native_holder, JniHandleOwnership.DoNotTransfer);
			__this.SurfaceCreated (holder);
		}

		[Register ("surfaceCreated", "(Landroid/view/SurfaceHolder;)V", "GetSurfaceCreated_Landroid_view_SurfaceHolder_Handler")]
		public virtual unsafe void SurfaceCreated (Android.Views.ISurfaceHolder holder)
		{
			// A null holder is sent to Java as null, and holder is kept alive until the call
			// returns.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((holder == null) ? IntPtr.Zero : ((Java.Lang.Object) holder).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("surfaceCreated.(Landroid/view/SurfaceHolder;)V", this, __args);
			} finally {
				GC.KeepAlive (holder);
			}
		}

		/// <summary>
		/// Cached delegate for SurfaceHolder.Callback.surfaceDestroyed.
		/// </summary>
		static Delegate cb_surfaceDestroyed_Landroid_view_SurfaceHolder_;
		static Delegate GetSurfaceDestroyed_Landroid_view_SurfaceHolder_Handler ()
		{
			if (cb_surfaceDestroyed_Landroid_view_SurfaceHolder_ == null)
				cb_surfaceDestroyed_Landroid_view_SurfaceHolder_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SurfaceDestroyed_Landroid_view_SurfaceHolder_));
			return cb_surfaceDestroyed_Landroid_view_SurfaceHolder_;
		}

		static void n_SurfaceDestroyed_Landroid_view_SurfaceHolder_ (IntPtr jnienv, IntPtr native__this, IntPtr native_surfaceHolder)
		{
			var __this = GetObject<CameraFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var surfaceHolder = GetObject<Android.Views.ISurfaceHolder> (native_surfaceHolder, JniHandleOwnership.DoNotTransfer);
			__this.SurfaceDestroyed (surfaceHolder);
		}

		[Register ("surfaceDestroyed", "(Landroid/view/SurfaceHolder;)V", "GetSurfaceDestroyed_Landroid_view_SurfaceHolder_Handler")]
		public virtual unsafe void SurfaceDestroyed (Android.Views.ISurfaceHolder surfaceHolder)
		{
			// Same null handling and keep-alive rule as SurfaceCreated.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((surfaceHolder == null) ? IntPtr.Zero : ((Java.Lang.Object) surfaceHolder).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("surfaceDestroyed.(Landroid/view/SurfaceHolder;)V", this, __args);
			} finally {
				GC.KeepAlive (surfaceHolder);
			}
		}

		/// <summary>
		/// Cached delegate for the autofocus call that takes a list of areas.
		/// </summary>
		static Delegate cb_tryAutoFocus_Ljava_util_List_;
		static Delegate GetTryAutoFocus_Ljava_util_List_Handler ()
		{
			if (cb_tryAutoFocus_Ljava_util_List_ == null)
				cb_tryAutoFocus_Ljava_util_List_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_TryAutoFocus_Ljava_util_List_));
			return cb_tryAutoFocus_Ljava_util_List_;
		}

		static void n_TryAutoFocus_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_areas)
		{
			var __this = GetObject<CameraFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Presents the Java java.util.List as an IList of RegCameraFragment.Area for the
			// managed override, without taking ownership of the reference.
			var areas = JavaList<RegCameraFragment.Area>.FromJniHandle (native_areas, JniHandleOwnership.DoNotTransfer);
			__this.TryAutoFocus (areas);
		}

		[Register ("tryAutoFocus", "(Ljava/util/List;)V", "GetTryAutoFocus_Ljava_util_List_Handler")]
		protected override unsafe void TryAutoFocus (IList<RegCameraFragment.Area> areas)
		{
			// Builds a local Java list reference from areas; the finally block deletes it after
			// the call, even when the call throws.
			IntPtr native_areas = JavaList<RegCameraFragment.Area>.ToLocalJniHandle (areas);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_areas);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("tryAutoFocus.(Ljava/util/List;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_areas);
				GC.KeepAlive (areas);
			}
		}

		/// <summary>
		/// Cached delegate for resizing the frame resolution.
		/// </summary>
		static Delegate cb_updateFrameResolutionSize_Z;
		static Delegate GetUpdateFrameResolutionSize_ZHandler ()
		{
			if (cb_updateFrameResolutionSize_Z == null)
				cb_updateFrameResolutionSize_Z = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPZ_V (n_UpdateFrameResolutionSize_Z));
			return cb_updateFrameResolutionSize_Z;
		}

		static void n_UpdateFrameResolutionSize_Z (IntPtr jnienv, IntPtr native__this, bool isMax)
		{
			var __this = GetObject<CameraFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.UpdateFrameResolutionSize (isMax);
		}

		[Register ("updateFrameResolutionSize", "(Z)V", "GetUpdateFrameResolutionSize_ZHandler")]
		public override unsafe void UpdateFrameResolutionSize (bool isMax)
		{
			// isMax goes through the single (Z) argument slot, and IsMaxPreviewSize reports the
			// matching state back from Java.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (isMax);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("updateFrameResolutionSize.(Z)V", this, __args);
		}
	}
}
