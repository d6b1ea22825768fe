/*
 * Exposes the Java VideoRecordingActivity to managed code as an abstract base class. Its protected
 * Java fields become properties that read or write the Java field on every access, and three of
 * its methods can be overridden in C#. When Java calls one of those methods, the registered n_
 * callback finds the managed object for the Java handle and runs the C# override. When managed
 * code calls the base method, the call goes back to Java through _members.
 * VideoRecordingActivityInvoker gives the runtime a concrete type for Java instances that have no
 * more specific managed wrapper.
 */
using System;
using System.Runtime.Versioning;
using Android.Runtime;
using Java.Interop;

namespace Com.Lorbevel.Common {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.lorbevel.common']/class[@name='VideoRecordingActivity']"
	[global::Android.Runtime.Register ("com/lorbevel/common/VideoRecordingActivity", DoNotGenerateAcw=true)]
	public abstract class VideoRecordingActivity : global::Com.Lorbevel.Common.CommonBaseActivity {


		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbevel.common']/class[@name='VideoRecordingActivity']/field[@name='cameraFragment']"
		[Register ("cameraFragment")]
		protected global::Com.Lorbevel.Common.RegCameraFragment CameraFragment {
			// GetObjectValue returns a local reference; TransferLocalRef hands it to GetObject,
			// which frees it and returns the managed wrapper, or null when the Java field is null.
			get {
				const string __id = "cameraFragment.Lcom/lorbevel/common/RegCameraFragment;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Common.RegCameraFragment> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "cameraFragment.Lcom/lorbevel/common/RegCameraFragment;";
				// The new local reference belongs to this setter, and the finally block deletes it
				// whether or not the field write succeeds.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbevel.common']/class[@name='VideoRecordingActivity']/field[@name='isStartRecording']"
		[Register ("isStartRecording")]
		protected bool IsStartRecording {
			get {
				const string __id = "isStartRecording.Z";
				// Nothing is cached on the managed side, so a change Java makes to the field shows
				// up on the next read.
				var __v = _members.InstanceFields.GetBooleanValue (__id, this);
				return __v;
			}
			set {
				const string __id = "isStartRecording.Z";
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbevel.common']/class[@name='VideoRecordingActivity']/field[@name='startVideoOrientation']"
		[Register ("startVideoOrientation")]
		protected int StartVideoOrientation {
			get {
				const string __id = "startVideoOrientation.I";
				// Read as a Java int on every access.
				var __v = _members.InstanceFields.GetInt32Value (__id, this);
				return __v;
			}
			set {
				const string __id = "startVideoOrientation.I";
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbevel.common']/class[@name='VideoRecordingActivity']/field[@name='videoEncoder']"
		[Register ("videoEncoder")]
		protected global::Com.Lorbevel.Common.Video.VideoEncoder VideoEncoder {
			get {
				const string __id = "videoEncoder.Lcom/lorbevel/common/video/VideoEncoder;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				// Same ownership hand-off of the local reference as the CameraFragment getter.
				return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Common.Video.VideoEncoder> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "videoEncoder.Lcom/lorbevel/common/video/VideoEncoder;";
				// Same create-set-delete sequence as the CameraFragment setter.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbevel.common']/class[@name='VideoRecordingActivity']/field[@name='videoStatus']"
		[Register ("videoStatus")]
		protected int VideoStatus {
			get {
				const string __id = "videoStatus.I";
				// A raw Java int; its values are defined by the Java class.
				var __v = _members.InstanceFields.GetInt32Value (__id, this);
				return __v;
			}
			set {
				const string __id = "videoStatus.I";
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		/// <summary>
		/// JNI handle of the Java class, taken from _members for code that needs the class
		/// reference itself.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Keyed on the JNI class name; caches the class and the field and method ids for every
		/// property and method in this class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/lorbevel/common/VideoRecordingActivity", typeof (VideoRecordingActivity));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// ThresholdClass and ThresholdType mark this Java class and managed type as the
			// boundary where base calls resolve to the Java implementation.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when wrapping a Java object that already exists rather than creating one.
		/// </summary>
		protected VideoRecordingActivity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.lorbevel.common']/class[@name='VideoRecordingActivity']/constructor[@name='VideoRecordingActivity' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe VideoRecordingActivity () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means the managed object is being attached to an
			// existing Java object, so creating another would leave two Java instances.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			// Uses the runtime type, not VideoRecordingActivity, so that a subclass's own Java
			// class is the one instantiated.
			var __o = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			// The peer gets its handle before FinishCreateInstance runs the Java constructor, so
			// callbacks made during construction can find this managed object.
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <summary>
		/// Cached so the delegate is built once and stays referenced for as long as Java may call
		/// it.
		/// </summary>
		static Delegate? cb_addFrameToEncoder_arrayB;
#pragma warning disable 0169
		static Delegate GetAddFrameToEncoder_arrayBHandler ()
		{
			if (cb_addFrameToEncoder_arrayB == null)
				cb_addFrameToEncoder_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AddFrameToEncoder_arrayB);
			return cb_addFrameToEncoder_arrayB;
		}

		static void n_AddFrameToEncoder_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_data)
		{
			// DoNotTransfer because the reference to this object belongs to the Java caller for
			// the length of the callback.
			var __this = global::Java.Lang.Object.GetObject<Com.Lorbevel.Common.VideoRecordingActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the Java byte array into a new managed array, or gives null when Java passed
			// null.
			var data = (byte[]?) JNIEnv.GetArray (native_data, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.AddFrameToEncoder (data);
			// Writes back whatever the override changed, so Java sees edits made to the buffer in
			// place.
			if (data != null)
				JNIEnv.CopyArray (data, native_data);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.common']/class[@name='VideoRecordingActivity']/method[@name='addFrameToEncoder' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("addFrameToEncoder", "([B)V", "GetAddFrameToEncoder_arrayBHandler")]
		protected virtual unsafe void AddFrameToEncoder (byte[]? data)
		{
			const string __id = "addFrameToEncoder.([B)V";
			// Creates a Java array that holds a copy of data for the call.
			IntPtr native_data = JNIEnv.NewArray (data);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_data);
				// When the runtime type is a managed subclass the call is made non-virtually, so
				// it reaches Java's implementation instead of looping back into the C# override.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// A null data skips both the copy-back and the delete.
				if (data != null) {
					// Copies Java-side changes back into the caller's array before the local
					// reference is dropped.
					JNIEnv.CopyArray (native_data, data);
					JNIEnv.DeleteLocalRef (native_data);
				}
				GC.KeepAlive (data);
			}
		}

		/// <summary>
		/// Cached the same way as cb_addFrameToEncoder_arrayB.
		/// </summary>
		static Delegate? cb_completeVideoEncoder;
#pragma warning disable 0169
		static Delegate GetCompleteVideoEncoderHandler ()
		{
			if (cb_completeVideoEncoder == null)
				cb_completeVideoEncoder = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_CompleteVideoEncoder);
			return cb_completeVideoEncoder;
		}

		static void n_CompleteVideoEncoder (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Lorbevel.Common.VideoRecordingActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Runs the C# override if there is one; otherwise the base method calls back into
			// Java.
			__this.CompleteVideoEncoder ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.common']/class[@name='VideoRecordingActivity']/method[@name='completeVideoEncoder' and count(parameter)=0]"
		[Register ("completeVideoEncoder", "()V", "GetCompleteVideoEncoderHandler")]
		protected virtual unsafe void CompleteVideoEncoder ()
		{
			const string __id = "completeVideoEncoder.()V";
			// Same virtual or non-virtual choice as AddFrameToEncoder, with no arguments.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		static Delegate? cb_setupVideoEncoderSettings;
#pragma warning disable 0169
		static Delegate GetSetupVideoEncoderSettingsHandler ()
		{
			if (cb_setupVideoEncoderSettings == null)
				cb_setupVideoEncoderSettings = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_SetupVideoEncoderSettings);
			return cb_setupVideoEncoderSettings;
		}

		static void n_SetupVideoEncoderSettings (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Lorbevel.Common.VideoRecordingActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Same dispatch path as n_CompleteVideoEncoder.
			__this.SetupVideoEncoderSettings ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.common']/class[@name='VideoRecordingActivity']/method[@name='setupVideoEncoderSettings' and count(parameter)=0]"
		[Register ("setupVideoEncoderSettings", "()V", "GetSetupVideoEncoderSettingsHandler")]
		protected virtual unsafe void SetupVideoEncoderSettings ()
		{
			const string __id = "setupVideoEncoderSettings.()V";
			// Same non-looping call into Java as CompleteVideoEncoder.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

	}

	/// <summary>
	/// A concrete subclass the runtime can instantiate for a Java VideoRecordingActivity, since the
	/// managed base type is abstract; it adds no overrides, so every call uses the base behaviour.
	/// </summary>
	[global::Android.Runtime.Register ("com/lorbevel/common/VideoRecordingActivity", DoNotGenerateAcw=true)]
	internal class VideoRecordingActivityInvoker : VideoRecordingActivity {

		/// <summary>
		/// Its own table keyed on the invoker type, so ManagedPeerType reports
		/// VideoRecordingActivityInvoker and base methods called on it go to Java virtually.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/lorbevel/common/VideoRecordingActivity", typeof (VideoRecordingActivityInvoker));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime passes in the existing Java handle together with its ownership.
		/// </summary>
		public VideoRecordingActivityInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}
	}
}
