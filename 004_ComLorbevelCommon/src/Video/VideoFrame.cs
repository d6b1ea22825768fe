/*
 * Binds the Java class com/lorbevel/common/video/VideoFrame so its instances can be built, read
 * and changed from managed code. The frame carries orientation, a front-camera flag, width,
 * height, byte data and a color format setter. Each property accessor and method marshals its
 * value and calls the matching Java getter or setter. Nothing is cached on the managed side, so
 * every read goes back to the Java object. Byte arrays cross JNI as copies in each direction,
 * never shared. For each Java method, a Get...Handler caches a callback delegate and an n_ method
 * lets Java reach managed overrides in subclasses.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Lorbevel.Common.Video {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.lorbevel.common.video']/class[@name='VideoFrame']"
	[global::Android.Runtime.Register ("com/lorbevel/common/video/VideoFrame", DoNotGenerateAcw=true)]
	public class VideoFrame : global::Java.Lang.Object {
		/// <summary>
		/// Managed peer of com/lorbevel/common/video/VideoFrame, which holds one camera frame. The
		/// fields live on the Java object, so every property read or write below crosses JNI.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/lorbevel/common/video/VideoFrame", typeof (VideoFrame));

		/// <summary>
		/// Callback delegates, one per Java getter or setter that a managed subclass can override.
		/// Each stays null until its Get...Handler first runs and is then kept here, so native code
		/// can keep calling through it.
		/// </summary>
		static Delegate cb_isFrontCamera;
		static Delegate cb_setFrontCamera_Z;
		static Delegate cb_getHeight;
		static Delegate cb_setHeight_I;
		static Delegate cb_getOrientation;
		static Delegate cb_setOrientation_I;
		static Delegate cb_getWidth;
		static Delegate cb_setWidth_I;
		static Delegate cb_getData;
		static Delegate cb_getVideoData;
		static Delegate cb_setColorFormat_I;
		static Delegate cb_setData_arrayB;

		/// <summary>
		/// Hides the inherited class_ref and returns the JNI class reference for VideoFrame from
		/// the member table.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// Together with ThresholdType, this tells the runtime which binding the object belongs
			// to. An instance whose actual type is a managed subclass has its property calls made
			// non-virtually against this class. Otherwise a base call from an override would
			// re-enter the override.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java VideoFrame that already exists; no Java object is created.
		/// </summary>
		protected VideoFrame (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.lorbevel.common.video']/class[@name='VideoFrame']/constructor[@name='VideoFrame' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe VideoFrame () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when Java created the object first and is activating this managed
			// peer, so a second Java instance is not made.
			if (Handle != IntPtr.Zero)
				return;

			// With the empty signature "()V" no argument buffer is needed, so null is passed. The
			// handle is registered before the finish step completes construction.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.lorbevel.common.video']/class[@name='VideoFrame']/constructor[@name='VideoFrame' and count(parameter)=5 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='boolean'] and parameter[4][@type='int'] and parameter[5][@type='int']]"
		[global::Android.Runtime.Register (".ctor", "([BIZII)V", "")]
		public unsafe VideoFrame (byte[] data, int orientation, bool isFrontCamera, int width, int height) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// The Java constructor receives this new Java byte array, a copy of data, not the
			// managed array itself.
			IntPtr native_data = global::Android.Runtime.JNIEnv.NewArray (data);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (native_data);
				__args [1] = new JniArgumentValue (orientation);
				__args [2] = new JniArgumentValue (isFrontCamera);
				__args [3] = new JniArgumentValue (width);
				__args [4] = new JniArgumentValue (height);
				// GetType() makes a managed subclass get its own Java class. The five arguments
				// must keep the order of the signature "([BIZII)V": data, orientation,
				// isFrontCamera, width, height.
				var __r = _members.InstanceMethods.StartCreateInstance ("([BIZII)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("([BIZII)V", this, __args);
			} finally {
				// After construction, any writes the Java constructor made to its copy are copied
				// back into data. The local reference is then released so it does not pile up in
				// the current JNI frame.
				if (data != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_data, data);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_data);
				}
				// Keeps data reachable until both the Java call and the copy-back are done.
				GC.KeepAlive (data);
			}
		}

		static Delegate GetIsFrontCameraHandler ()
		{
			if (cb_isFrontCamera == null)
				cb_isFrontCamera = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsFrontCamera);
			return cb_isFrontCamera;
		}

		/// <summary>
		/// Java calls isFrontCamera on a subclass instance; this routes the call to the managed
		/// FrontCamera getter, whose bool goes back to Java as a jboolean.
		/// </summary>
		static bool n_IsFrontCamera (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Common.Video.VideoFrame __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Common.Video.VideoFrame> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.FrontCamera;
		}

		static Delegate GetSetFrontCamera_ZHandler ()
		{
			if (cb_setFrontCamera_Z == null)
				cb_setFrontCamera_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetFrontCamera_Z);
			return cb_setFrontCamera_Z;
		}

		static void n_SetFrontCamera_Z (IntPtr jnienv, IntPtr native__this, bool frontCamera)
		{
			global::Com.Lorbevel.Common.Video.VideoFrame __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Common.Video.VideoFrame> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.FrontCamera = frontCamera;
		}

		/// <summary>
		/// Maps onto the Java pair isFrontCamera and setFrontCamera. The getter and setter are
		/// separate JNI calls with no managed backing field, so a value set here is read back from
		/// Java.
		/// </summary>
		public virtual unsafe bool FrontCamera {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.common.video']/class[@name='VideoFrame']/method[@name='isFrontCamera' and count(parameter)=0]"
			[global::Android.Runtime.Register ("isFrontCamera", "()Z", "GetIsFrontCameraHandler")]
			get {
				// The "name.signature" string is the key the member table uses to look up the Java
				// method ID and cache it after the first call.
				const string __id = "isFrontCamera.()Z";
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
			[global::Android.Runtime.Register ("setFrontCamera", "(Z)V", "GetSetFrontCamera_ZHandler")]
			set  {
				const string __id = "setFrontCamera.(Z)V";
				// A single stack slot carries the new value. The buffer ends with the call, so
				// nothing needs freeing.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		static Delegate GetGetHeightHandler ()
		{
			if (cb_getHeight == null)
				cb_getHeight = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetHeight);
			return cb_getHeight;
		}

		/// <summary>
		/// Runs the managed Height getter for a Java caller; any override in a subclass takes part.
		/// </summary>
		static int n_GetHeight (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Common.Video.VideoFrame __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Common.Video.VideoFrame> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Height;
		}

		static Delegate GetSetHeight_IHandler ()
		{
			if (cb_setHeight_I == null)
				cb_setHeight_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetHeight_I);
			return cb_setHeight_I;
		}

		/// <summary>
		/// Passes Java's int to the managed setter unchanged; no check is done in between.
		/// </summary>
		static void n_SetHeight_I (IntPtr jnienv, IntPtr native__this, int height)
		{
			global::Com.Lorbevel.Common.Video.VideoFrame __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Common.Video.VideoFrame> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Height = height;
		}

		/// <summary>
		/// Backed by getHeight and setHeight. Any int, including zero or negative, is sent to Java
		/// as it is, and whatever limits apply are left to the Java class.
		/// </summary>
		public virtual unsafe int Height {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.common.video']/class[@name='VideoFrame']/method[@name='getHeight' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getHeight", "()I", "GetGetHeightHandler")]
			get {
				const string __id = "getHeight.()I";
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
			[global::Android.Runtime.Register ("setHeight", "(I)V", "GetSetHeight_IHandler")]
			set  {
				const string __id = "setHeight.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		static Delegate GetGetOrientationHandler ()
		{
			if (cb_getOrientation == null)
				cb_getOrientation = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetOrientation);
			return cb_getOrientation;
		}

		/// <summary>
		/// Lets Java read Orientation through a managed override.
		/// </summary>
		static int n_GetOrientation (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Common.Video.VideoFrame __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Common.Video.VideoFrame> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Orientation;
		}

		static Delegate GetSetOrientation_IHandler ()
		{
			if (cb_setOrientation_I == null)
				cb_setOrientation_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetOrientation_I);
			return cb_setOrientation_I;
		}

		static void n_SetOrientation_I (IntPtr jnienv, IntPtr native__this, int orientation)
		{
			global::Com.Lorbevel.Common.Video.VideoFrame __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Common.Video.VideoFrame> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Orientation = orientation;
		}

		/// <summary>
		/// Backed by getOrientation and setOrientation. The int is neither checked nor converted
		/// here, so its meaning and range are whatever the Java class uses.
		/// </summary>
		public virtual unsafe int Orientation {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.common.video']/class[@name='VideoFrame']/method[@name='getOrientation' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getOrientation", "()I", "GetGetOrientationHandler")]
			get {
				const string __id = "getOrientation.()I";
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
			[global::Android.Runtime.Register ("setOrientation", "(I)V", "GetSetOrientation_IHandler")]
			set  {
				const string __id = "setOrientation.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		static Delegate GetGetWidthHandler ()
		{
			if (cb_getWidth == null)
				cb_getWidth = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetWidth);
			return cb_getWidth;
		}

		/// <summary>
		/// Lets Java read Width through a managed override.
		/// </summary>
		static int n_GetWidth (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Common.Video.VideoFrame __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Common.Video.VideoFrame> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Width;
		}

		static Delegate GetSetWidth_IHandler ()
		{
			if (cb_setWidth_I == null)
				cb_setWidth_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetWidth_I);
			return cb_setWidth_I;
		}

		static void n_SetWidth_I (IntPtr jnienv, IntPtr native__this, int width)
		{
			global::Com.Lorbevel.Common.Video.VideoFrame __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Common.Video.VideoFrame> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Width = width;
		}

		/// <summary>
		/// Backed by getWidth and setWidth, with the same unchecked int passthrough as Height.
		/// </summary>
		public virtual unsafe int Width {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.common.video']/class[@name='VideoFrame']/method[@name='getWidth' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getWidth", "()I", "GetGetWidthHandler")]
			get {
				const string __id = "getWidth.()I";
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
			[global::Android.Runtime.Register ("setWidth", "(I)V", "GetSetWidth_IHandler")]
			set  {
				const string __id = "setWidth.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		static Delegate GetGetDataHandler ()
		{
			if (cb_getData == null)
				cb_getData = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetData);
			return cb_getData;
		}

		/// <summary>
		/// For a Java caller, the managed override's array is copied into a new Java array and
		/// returned as a local reference. JNI releases that reference when this native call returns
		/// to Java. Later changes to the managed array are not visible to the caller.
		/// </summary>
		static IntPtr n_GetData (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Common.Video.VideoFrame __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Common.Video.VideoFrame> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JNIEnv.NewArray (__this.GetData ());
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.common.video']/class[@name='VideoFrame']/method[@name='getData' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getData", "()[B", "GetGetDataHandler")]
		public virtual unsafe byte[] GetData ()
		{
			const string __id = "getData.()[B";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// GetArray copies the Java array into a new managed byte[] and, because of
			// TransferLocalRef, releases the local reference afterwards. Each call therefore
			// allocates a fresh copy: writing into the result does not change the frame, and
			// SetData is the way to replace its bytes. A null Java array comes back as null.
			return (byte[]?) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		static Delegate GetGetVideoDataHandler ()
		{
			if (cb_getVideoData == null)
				cb_getVideoData = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetVideoData);
			return cb_getVideoData;
		}

		static IntPtr n_GetVideoData (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Common.Video.VideoFrame __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Common.Video.VideoFrame> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Same copy-out path as n_GetData, but for the managed GetVideoData override.
			return global::Android.Runtime.JNIEnv.NewArray (__this.GetVideoData ());
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.common.video']/class[@name='VideoFrame']/method[@name='getVideoData' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getVideoData", "()[B", "GetGetVideoDataHandler")]
		public virtual unsafe byte[] GetVideoData ()
		{
			const string __id = "getVideoData.()[B";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// Uses the same copy mechanism as GetData but calls the separate Java method
			// getVideoData. The two results are distinct arrays even if Java derives one from the
			// other.
			return (byte[]?) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		static Delegate GetSetColorFormat_IHandler ()
		{
			if (cb_setColorFormat_I == null)
				cb_setColorFormat_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetColorFormat_I);
			return cb_setColorFormat_I;
		}

		static void n_SetColorFormat_I (IntPtr jnienv, IntPtr native__this, int colorFormat)
		{
			global::Com.Lorbevel.Common.Video.VideoFrame __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Common.Video.VideoFrame> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Hands Java's int to the managed SetColorFormat unchanged.
			__this.SetColorFormat (colorFormat);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.common.video']/class[@name='VideoFrame']/method[@name='setColorFormat' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("setColorFormat", "(I)V", "GetSetColorFormat_IHandler")]
		public virtual unsafe void SetColorFormat (int colorFormat)
		{
			const string __id = "setColorFormat.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (colorFormat);
			// The color format goes to Java as a plain int; this class has no matching getter.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate GetSetData_arrayBHandler ()
		{
			if (cb_setData_arrayB == null)
				cb_setData_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetData_arrayB);
			return cb_setData_arrayB;
		}

		static void n_SetData_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_data)
		{
			global::Com.Lorbevel.Common.Video.VideoFrame __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Common.Video.VideoFrame> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the caller's Java array into a new managed array without taking ownership of
			// the reference, since JNI still owns native_data.
			byte[] data = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_data, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.SetData (data);
			// After the override runs, its in-place edits are copied back into the caller's Java
			// array. This keeps the shared-array behaviour a Java caller would get from a Java
			// override. A null array skips the copy.
			if (data != null)
				global::Android.Runtime.JNIEnv.CopyArray (data, native_data);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.common.video']/class[@name='VideoFrame']/method[@name='setData' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[global::Android.Runtime.Register ("setData", "([B)V", "GetSetData_arrayBHandler")]
		public virtual unsafe void SetData (byte[] data)
		{
			const string __id = "setData.([B)V";
			// Java receives a copy of data in a new Java array. Later writes to data do not reach
			// the frame unless SetData is called again.
			IntPtr native_data = global::Android.Runtime.JNIEnv.NewArray (data);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_data);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				if (data != null) {
					// Copies back any in-place changes Java made to its array, then frees the
					// local reference. Both steps run only for non-null data.
					global::Android.Runtime.JNIEnv.CopyArray (native_data, data);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_data);
				}
				GC.KeepAlive (data);
			}
		}

	}
}
