/*
 * Binds the Java class com/lorbevel/common/video/VideoEncoder, a subclass of Encoder, to managed
 * code in both directions. Managed calls to OnAddFrame, OnStart, OnStop and SetPhoneHorizontal
 * marshal their arguments and invoke the matching Java method. When Java calls one of those
 * methods on an instance backed by a managed subclass, the registered n_ callback finds the
 * managed peer and runs its override. Each Get...Handler, named in a Register attribute, builds
 * its callback delegate once and caches it. The public constructor creates the Java object before
 * any member can be used.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Lorbevel.Common.Video {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.lorbevel.common.video']/class[@name='VideoEncoder']"
	[global::Android.Runtime.Register ("com/lorbevel/common/video/VideoEncoder", DoNotGenerateAcw=true)]
	public class VideoEncoder : global::Com.Lorbevel.Common.Video.Encoder {
		/// <summary>
		/// Managed peer of the Java class com/lorbevel/common/video/VideoEncoder. Every member
		/// lookup below goes through this table, so its JNI class name must match the Java class
		/// exactly or the lookups fail at run time.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/lorbevel/common/video/VideoEncoder", typeof (VideoEncoder));

		/// <summary>
		/// Callback delegates, one per overridable Java method, null until their handler is first
		/// asked for. Being static, they stay reachable for as long as native code may hold the
		/// function pointers made from them.
		/// </summary>
		static Delegate cb_onAddFrame_Lcom_lorbevel_common_video_VideoFrame_;
		static Delegate cb_onStart;
		static Delegate cb_onStop;
		static Delegate cb_setPhoneHorizontal_Z;

		/// <summary>
		/// Hides the inherited class_ref and returns the JNI class reference for VideoEncoder kept
		/// in the member table.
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

		/// <summary>
		/// When a method below is invoked, the runtime compares this object's actual type with
		/// ThresholdType. An exact match calls the Java method virtually. A managed subclass gets a
		/// non-virtual call on ThresholdClass, so a base call from its override reaches
		/// VideoEncoder's Java body instead of looping back into the override.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when the runtime wraps an existing Java VideoEncoder; it creates nothing on the
		/// Java side.
		/// </summary>
		protected VideoEncoder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.lorbevel.common.video']/class[@name='VideoEncoder']/constructor[@name='VideoEncoder' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='boolean'] and parameter[3][@type='java.lang.String']]"
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;ZLjava/lang/String;)V", "")]
		public unsafe VideoEncoder (global::Android.Content.Context? context, bool isFixedVideoSize, string? videoFolderPath) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already present when Java built the object first and is now activating
			// its managed peer. Creating a second Java instance would detach this object from that
			// one, so the constructor stops here.
			if (Handle != IntPtr.Zero)
				return;

			// Copies the path into a new Java string local reference, which the finally block
			// deletes whether or not construction throws.
			IntPtr native_videoFolderPath = global::Android.Runtime.JNIEnv.NewString (videoFolderPath);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (isFixedVideoSize);
				__args [2] = new JniArgumentValue (native_videoFolderPath);
				// Passing GetType() lets a managed subclass be instantiated as its own Java class
				// rather than as plain VideoEncoder. The handle is set between the start and
				// finish steps, so this object is already registered as the peer when construction
				// completes.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;ZLjava/lang/String;)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;ZLjava/lang/String;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_videoFolderPath);
				// Keeps context reachable until the Java constructor has finished with its handle.
				GC.KeepAlive (context);
			}
		}

		static Delegate GetOnAddFrame_Lcom_lorbevel_common_video_VideoFrame_Handler ()
		{
			// Created on first request only. The handler's name is the third argument of the
			// Register attribute on OnAddFrame, which is how the runtime finds it.
			if (cb_onAddFrame_Lcom_lorbevel_common_video_VideoFrame_ == null)
				cb_onAddFrame_Lcom_lorbevel_common_video_VideoFrame_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnAddFrame_Lcom_lorbevel_common_video_VideoFrame_);
			return cb_onAddFrame_Lcom_lorbevel_common_video_VideoFrame_;
		}

		/// <summary>
		/// Entry point for Java. GetObject resolves the managed peers of native__this and of the
		/// frame without taking ownership, since JNI owns both references for the duration of the
		/// call. A null native_frame gives a null frame.
		/// </summary>
		static void n_OnAddFrame_Lcom_lorbevel_common_video_VideoFrame_ (IntPtr jnienv, IntPtr native__this, IntPtr native_frame)
		{
			global::Com.Lorbevel.Common.Video.VideoEncoder __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Common.Video.VideoEncoder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Lorbevel.Common.Video.VideoFrame? frame = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Common.Video.VideoFrame> (native_frame, JniHandleOwnership.DoNotTransfer);
			__this.OnAddFrame (frame);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.common.video']/class[@name='VideoEncoder']/method[@name='onAddFrame' and count(parameter)=1 and parameter[1][@type='com.lorbevel.common.video.VideoFrame']]"
		[global::Android.Runtime.Register ("onAddFrame", "(Lcom/lorbevel/common/video/VideoFrame;)V", "GetOnAddFrame_Lcom_lorbevel_common_video_VideoFrame_Handler")]
		protected override unsafe void OnAddFrame (global::Com.Lorbevel.Common.Video.VideoFrame? frame)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((frame == null) ? IntPtr.Zero : ((global::Java.Lang.Object) frame).Handle);
				// Follows the threshold rule described above. OnStart, OnStop and
				// SetPhoneHorizontal dispatch the same way.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onAddFrame.(Lcom/lorbevel/common/video/VideoFrame;)V", this, __args);
			} finally {
				GC.KeepAlive (frame);
			}
		}

		static Delegate GetOnStartHandler ()
		{
			if (cb_onStart == null)
				cb_onStart = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnStart);
			return cb_onStart;
		}

		/// <summary>
		/// Reached when Java calls onStart on a subclass instance; it runs the managed OnStart
		/// override.
		/// </summary>
		static void n_OnStart (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Common.Video.VideoEncoder __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Common.Video.VideoEncoder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnStart ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.common.video']/class[@name='VideoEncoder']/method[@name='onStart' and count(parameter)=0]"
		[global::Android.Runtime.Register ("onStart", "()V", "GetOnStartHandler")]
		protected override unsafe void OnStart ()
		{
			_members.InstanceMethods.InvokeVirtualVoidMethod ("onStart.()V", this, null);
		}

		static Delegate GetOnStopHandler ()
		{
			if (cb_onStop == null)
				cb_onStop = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnStop);
			return cb_onStop;
		}

		static void n_OnStop (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Common.Video.VideoEncoder __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Common.Video.VideoEncoder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnStop ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.common.video']/class[@name='VideoEncoder']/method[@name='onStop' and count(parameter)=0]"
		[global::Android.Runtime.Register ("onStop", "()V", "GetOnStopHandler")]
		protected override unsafe void OnStop ()
		{
			_members.InstanceMethods.InvokeVirtualVoidMethod ("onStop.()V", this, null);
		}

		static Delegate GetSetPhoneHorizontal_ZHandler ()
		{
			if (cb_setPhoneHorizontal_Z == null)
				cb_setPhoneHorizontal_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetPhoneHorizontal_Z);
			return cb_setPhoneHorizontal_Z;
		}

		/// <summary>
		/// The Java boolean arrives already converted, so it is handed straight to the managed
		/// SetPhoneHorizontal.
		/// </summary>
		static void n_SetPhoneHorizontal_Z (IntPtr jnienv, IntPtr native__this, bool isPhoneHorizontal)
		{
			global::Com.Lorbevel.Common.Video.VideoEncoder __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Common.Video.VideoEncoder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetPhoneHorizontal (isPhoneHorizontal);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.common.video']/class[@name='VideoEncoder']/method[@name='setPhoneHorizontal' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[global::Android.Runtime.Register ("setPhoneHorizontal", "(Z)V", "GetSetPhoneHorizontal_ZHandler")]
		public virtual unsafe void SetPhoneHorizontal (bool isPhoneHorizontal)
		{
			// One stack slot holds the flag; the buffer lives only for this call, so it needs no
			// cleanup.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (isPhoneHorizontal);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setPhoneHorizontal.(Z)V", this, __args);
		}

	}
}
