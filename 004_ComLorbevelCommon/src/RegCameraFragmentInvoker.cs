/*
 * Wraps a Java RegCameraFragment object in a concrete managed type so managed code can hold and
 * use it through the RegCameraFragment API. Every property and method here forwards over JNI. It
 * names the Java member by a "name.signature" id, packs any arguments into a stack-allocated
 * JniArgumentValue array, and calls it through the shared static _members table, which dispatches
 * on the Java object's own class. No managed state is kept between calls, so each read fetches a
 * fresh value from Java. Object arguments are kept alive until the call returns, and any local
 * references made for them are deleted then.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Lorbevel.Common {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.lorbevel.common']/class[@name='RegCameraFragment']"
	[global::Android.Runtime.Register ("com/lorbevel/common/RegCameraFragment", DoNotGenerateAcw=true)]
	internal class RegCameraFragmentInvoker : global::Com.Lorbevel.Common.RegCameraFragment {
		/// <summary>
		/// Wraps an existing Java object; transfer says whether this peer takes over the passed JNI
		/// reference or leaves its release to the caller.
		/// </summary>
		public RegCameraFragmentInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		/// <summary>
		/// Keyed on the JNI class name, this table looks up and caches the Java class and each
		/// member id the first time a given id string is used, and every call in this class shares
		/// it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/lorbevel/common/RegCameraFragment", typeof (RegCameraFragmentInvoker));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returning the invoker's own table makes base-class code resolve members against
			// RegCameraFragment with this type recorded as the owner.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// Reports the managed type recorded in _members, which is this invoker type.
			get { return _members.ManagedPeerType; }
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.common']/class[@name='RegCameraFragment']/method[@name='getCurrentExposure' and count(parameter)=0]"
		public override unsafe int CurrentExposure {
			[Register ("getCurrentExposure", "()I", "GetGetCurrentExposureHandler")]
			get {
				// The id joins the Java method name and its JNI signature; "()I" means no
				// parameters and an int result, and a mismatch with the Java declaration would
				// make the lookup fail on the first call rather than at build time.
				const string __id = "getCurrentExposure.()I";
					// Passing null for the arguments is allowed because the signature takes none;
					// the abstract call dispatches on the Java object's runtime class, so
					// whichever Java subclass implements the getter supplies the value.
					int __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
				return __rm;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.common']/class[@name='RegCameraFragment']/method[@name='getFrameFormat' and count(parameter)=0]"
		public override unsafe int FrameFormat {
			[Register ("getFrameFormat", "()I", "GetGetFrameFormatHandler")]
			get {
				const string __id = "getFrameFormat.()I";
					// Same pattern as CurrentExposure; the int comes straight from Java with no
					// range check or conversion here.
					int __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
				return __rm;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.common']/class[@name='RegCameraFragment']/method[@name='getFrameHeight' and count(parameter)=0]"
		public override unsafe int FrameHeight {
			[Register ("getFrameHeight", "()I", "GetGetFrameHeightHandler")]
			get {
				const string __id = "getFrameHeight.()I";
					// Height and width are read by separate JNI calls, so a pair read back to back
					// can straddle a change made on the Java side between the two calls.
					int __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
				return __rm;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.common']/class[@name='RegCameraFragment']/method[@name='getFrameWidth' and count(parameter)=0]"
		public override unsafe int FrameWidth {
			[Register ("getFrameWidth", "()I", "GetGetFrameWidthHandler")]
			get {
				const string __id = "getFrameWidth.()I";
					// Read independently of FrameHeight; see the note there about reading the
					// pair.
					int __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
				return __rm;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.common']/class[@name='RegCameraFragment']/method[@name='isMaxPreviewSize' and count(parameter)=0]"
		public override unsafe bool IsMaxPreviewSize {
			[Register ("isMaxPreviewSize", "()Z", "GetIsMaxPreviewSizeHandler")]
			get {
				// "()Z" marks a Java boolean result, which InvokeAbstractBooleanMethod turns into
				// a C# bool.
				const string __id = "isMaxPreviewSize.()Z";
					bool __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.common']/class[@name='RegCameraFragment']/method[@name='isUpdateResolutionCompleted' and count(parameter)=0]"
		public override unsafe bool IsUpdateResolutionCompleted {
			[Register ("isUpdateResolutionCompleted", "()Z", "GetIsUpdateResolutionCompletedHandler")]
			get {
				// Each read asks the Java object again; nothing here waits for or caches
				// completion, so a caller waiting on it has to read the property again.
				const string __id = "isUpdateResolutionCompleted.()Z";
					bool __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.common']/class[@name='RegCameraFragment']/method[@name='isUpdateSettingsCompleted' and count(parameter)=0]"
		public override unsafe bool IsUpdateSettingsCompleted {
			[Register ("isUpdateSettingsCompleted", "()Z", "GetIsUpdateSettingsCompletedHandler")]
			get {
				// Same per-read query as IsUpdateResolutionCompleted, against a different Java
				// method.
				const string __id = "isUpdateSettingsCompleted.()Z";
					bool __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.common']/class[@name='RegCameraFragment']/method[@name='getPictureHeight' and count(parameter)=0]"
		public override unsafe int PictureHeight {
			[Register ("getPictureHeight", "()I", "GetGetPictureHeightHandler")]
			get {
				// Picture sizes are separate getters from the frame sizes above and map to
				// different Java methods.
				const string __id = "getPictureHeight.()I";
					int __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
				return __rm;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.common']/class[@name='RegCameraFragment']/method[@name='getPictureWidth' and count(parameter)=0]"
		public override unsafe int PictureWidth {
			[Register ("getPictureWidth", "()I", "GetGetPictureWidthHandler")]
			get {
				// Read independently of PictureHeight, so the two values come from two separate
				// calls.
				const string __id = "getPictureWidth.()I";
					int __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
				return __rm;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.common']/class[@name='RegCameraFragment']/method[@name='getSensorExposureTime' and count(parameter)=0]"
		public override unsafe double SensorExposureTime {
			[Register ("getSensorExposureTime", "()D", "GetGetSensorExposureTimeHandler")]
			get {
				// "()D" is a Java double, returned unchanged as a C# double; no unit conversion
				// happens here.
				const string __id = "getSensorExposureTime.()D";
					double __rm = _members.InstanceMethods.InvokeAbstractDoubleMethod (__id, this, null);
				return __rm;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.common']/class[@name='RegCameraFragment']/method[@name='getSensorFrameDuration' and count(parameter)=0]"
		public override unsafe double SensorFrameDuration {
			[Register ("getSensorFrameDuration", "()D", "GetGetSensorFrameDurationHandler")]
			get {
				// Same double pass-through as SensorExposureTime.
				const string __id = "getSensorFrameDuration.()D";
					double __rm = _members.InstanceMethods.InvokeAbstractDoubleMethod (__id, this, null);
				return __rm;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.common']/class[@name='RegCameraFragment']/method[@name='getSensorSensitivity' and count(parameter)=0]"
		public override unsafe int SensorSensitivity {
			[Register ("getSensorSensitivity", "()I", "GetGetSensorSensitivityHandler")]
			get {
				// Returned as an int, unlike the two double sensor values above.
				const string __id = "getSensorSensitivity.()I";
					int __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
				return __rm;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.common']/class[@name='RegCameraFragment']/method[@name='getViewResourceId' and count(parameter)=0]"
		public override unsafe int ViewResourceId {
			[Register ("getViewResourceId", "()I", "GetGetViewResourceIdHandler")]
			get {
				// Returns whatever int the Java getter gives back, with no validation here.
				const string __id = "getViewResourceId.()I";
					int __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
				return __rm;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.common']/class[@name='RegCameraFragment']/method[@name='cameraConfigLocker' and count(parameter)=2 and parameter[1][@type='boolean'] and parameter[2][@type='boolean']]"
		[Register ("cameraConfigLocker", "(ZZ)V", "GetCameraConfigLocker_ZZHandler")]
		public override unsafe void CameraConfigLocker (bool isWhiteBalanceLock, bool isExposureLock)
		{
			// "(ZZ)V" takes two Java booleans in declaration order and returns nothing, so the
			// argument slots below must follow that order.
			const string __id = "cameraConfigLocker.(ZZ)V";
			// Stack allocation keeps the argument block only for this call; its length must equal
			// the parameter count in the signature, here 2.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// Slot 0 is the first boolean; since both parameters share a type, swapping the slots
			// would compile and silently swap the white-balance and exposure locks.
			__args [0] = new JniArgumentValue (isWhiteBalanceLock);
			__args [1] = new JniArgumentValue (isExposureLock);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.common']/class[@name='RegCameraFragment']/method[@name='continuousFocusReset' and count(parameter)=0]"
		[Register ("continuousFocusReset", "()V", "GetContinuousFocusResetHandler")]
		public override unsafe void ContinuousFocusReset ()
		{
			const string __id = "continuousFocusReset.()V";
			// No parameters, so null is passed in place of an argument array.
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.common']/class[@name='RegCameraFragment']/method[@name='flashLight' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("flashLight", "(Z)V", "GetFlashLight_ZHandler")]
		public override unsafe void FlashLight (bool on)
		{
			const string __id = "flashLight.(Z)V";
			// A single slot for the one boolean parameter in "(Z)V".
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (on);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.common']/class[@name='RegCameraFragment']/method[@name='makePhoto' and count(parameter)=1 and parameter[1][@type='com.lorbevel.common.RegCameraFragment.ShutterCallback']]"
		[Register ("makePhoto", "(Lcom/lorbevel/common/RegCameraFragment$ShutterCallback;)V", "GetMakePhoto_Lcom_lorbevel_common_RegCameraFragment_ShutterCallback_Handler")]
		protected override unsafe void MakePhoto (global::Com.Lorbevel.Common.RegCameraFragment.IShutterCallback shutterCallback)
		{
			// The parameter type is the nested Java type, written with $ between the outer and
			// inner class names as JNI requires.
			const string __id = "makePhoto.(Lcom/lorbevel/common/RegCameraFragment$ShutterCallback;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null callback becomes a Java null; otherwise the callback must be a
				// Java.Lang.Object so its JNI handle can be passed, and any other implementation
				// throws InvalidCastException at the cast.
				__args [0] = new JniArgumentValue ((shutterCallback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) shutterCallback).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Keeps the managed callback reachable until the Java call returns, so collection
				// cannot release its handle while Java may still be using it.
				GC.KeepAlive (shutterCallback);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.common']/class[@name='RegCameraFragment']/method[@name='openCameraAndPreview' and count(parameter)=0]"
		[Register ("openCameraAndPreview", "()V", "GetOpenCameraAndPreviewHandler")]
		protected override unsafe void OpenCameraAndPreview ()
		{
			const string __id = "openCameraAndPreview.()V";
			// Protected, so only RegCameraFragment code and its subclasses reach the Java method
			// through this forward.
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.common']/class[@name='RegCameraFragment']/method[@name='releaseCamera' and count(parameter)=0]"
		[Register ("releaseCamera", "()V", "GetReleaseCameraHandler")]
		protected override unsafe void ReleaseCamera ()
		{
			const string __id = "releaseCamera.()V";
			// Like OpenCameraAndPreview, this only passes the call on; matching opens with
			// releases is left to the calling code.
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.common']/class[@name='RegCameraFragment']/method[@name='setExposureCompensation' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setExposureCompensation", "(I)V", "GetSetExposureCompensation_IHandler")]
		public override unsafe void SetExposureCompensation (int newExposure)
		{
			const string __id = "setExposureCompensation.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The int crosses as is; this method applies no bounds to the compensation value.
			__args [0] = new JniArgumentValue (newExposure);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.common']/class[@name='RegCameraFragment']/method[@name='setExposureTime' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("setExposureTime", "(J)V", "GetSetExposureTime_JHandler")]
		public override unsafe void SetExposureTime (long exposure)
		{
			const string __id = "setExposureTime.(J)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// "(J)V" marks a Java long, so the full 64-bit value crosses unchanged.
			__args [0] = new JniArgumentValue (exposure);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.common']/class[@name='RegCameraFragment']/method[@name='setIso' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setIso", "(I)V", "GetSetIso_IHandler")]
		public override unsafe void SetIso (int iso)
		{
			const string __id = "setIso.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The ISO value goes across unchecked as a Java int.
			__args [0] = new JniArgumentValue (iso);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.common']/class[@name='RegCameraFragment']/method[@name='setZoom' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setZoom", "(I)V", "GetSetZoom_IHandler")]
		public override unsafe void SetZoom (int modifier)
		{
			const string __id = "setZoom.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The modifier is passed through unchanged; how it is applied is decided on the Java
			// side.
			__args [0] = new JniArgumentValue (modifier);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.common']/class[@name='RegCameraFragment']/method[@name='tryAutoFocus' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;com.lorbevel.common.RegCameraFragment.Area&gt;']]"
		[Register ("tryAutoFocus", "(Ljava/util/List;)V", "GetTryAutoFocus_Ljava_util_List_Handler")]
		protected override unsafe void TryAutoFocus (global::System.Collections.Generic.IList<global::Com.Lorbevel.Common.RegCameraFragment.Area> areas)
		{
			const string __id = "tryAutoFocus.(Ljava/util/List;)V";
			// Builds a java.util.List for the areas and returns a local JNI reference to it, which
			// this method owns and must delete.
			var native_areas = global::Android.Runtime.JavaList<global::Com.Lorbevel.Common.RegCameraFragment.Area>.ToLocalJniHandle (areas);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_areas);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Deleting in finally frees the local reference even when the Java call throws, so
				// repeated autofocus calls do not pile up entries in the thread's local reference
				// table.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_areas);
				// Keeps the managed list reachable until the Java list reference has been
				// released.
				GC.KeepAlive (areas);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.common']/class[@name='RegCameraFragment']/method[@name='updateFrameResolutionSize' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("updateFrameResolutionSize", "(Z)V", "GetUpdateFrameResolutionSize_ZHandler")]
		public override unsafe void UpdateFrameResolutionSize (bool isMax)
		{
			const string __id = "updateFrameResolutionSize.(Z)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The flag crosses as a Java boolean in the single argument slot.
			__args [0] = new JniArgumentValue (isMax);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		}

	}
}
