/*
 * Gives Java objects of class com/lorbevel/common/video/Encoder a concrete managed type, so one
 * that reaches managed code with no more specific binding can still be called. Each override packs
 * its arguments into JNI values and calls the Java method through the object's own runtime class,
 * which runs whatever implementation that Java object has. Beyond the static member table it holds
 * no state.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Lorbevel.Common.Video {
	[global::Android.Runtime.Register ("com/lorbevel/common/video/Encoder", DoNotGenerateAcw=true)]
	internal class EncoderInvoker : global::Com.Lorbevel.Common.Video.Encoder {
		/// <summary>
		/// Looks methods up on the Encoder Java class while reporting EncoderInvoker as the managed
		/// peer type, which ThresholdType returns below.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/lorbevel/common/video/Encoder", typeof (EncoderInvoker));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Only wraps a Java reference that already exists; transfer decides whether this object
		/// takes over that reference. Nothing is created on the Java side.
		/// </summary>
		public EncoderInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.common.video']/class[@name='Encoder']/method[@name='onAddFrame' and count(parameter)=1 and parameter[1][@type='com.lorbevel.common.video.VideoFrame']]"
		[global::Android.Runtime.Register ("onAddFrame", "(Lcom/lorbevel/common/video/VideoFrame;)V", "GetOnAddFrame_Lcom_lorbevel_common_video_VideoFrame_Handler")]
		protected override unsafe void OnAddFrame (global::Com.Lorbevel.Common.Video.VideoFrame? frame)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((frame == null) ? IntPtr.Zero : ((global::Java.Lang.Object) frame).Handle);
				// Abstract invocation always dispatches virtually through the Java object, because
				// Encoder has no body of its own to call non-virtually. A null frame is sent as a
				// null Java reference.
				_members.InstanceMethods.InvokeAbstractVoidMethod ("onAddFrame.(Lcom/lorbevel/common/video/VideoFrame;)V", this, __args);
			} finally {
				// Keeps frame reachable until the call returns, so its Java handle is not released
				// while Java may still use it.
				GC.KeepAlive (frame);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.common.video']/class[@name='Encoder']/method[@name='onStart' and count(parameter)=0]"
		[global::Android.Runtime.Register ("onStart", "()V", "GetOnStartHandler")]
		protected override unsafe void OnStart ()
		{
			_members.InstanceMethods.InvokeAbstractVoidMethod ("onStart.()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.common.video']/class[@name='Encoder']/method[@name='onStop' and count(parameter)=0]"
		[global::Android.Runtime.Register ("onStop", "()V", "GetOnStopHandler")]
		protected override unsafe void OnStop ()
		{
			_members.InstanceMethods.InvokeAbstractVoidMethod ("onStop.()V", this, null);
		}

	}
}
