using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Lorbevel.Common.Video {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.lorbevel.common.video']/class[@name='Encoder']"
	[global::Android.Runtime.Register ("com/lorbevel/common/video/Encoder", DoNotGenerateAcw=true)]
	public abstract class Encoder : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/lorbevel/common/video/Encoder", typeof (Encoder));

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime wraps an existing Java encoder through this constructor; EncoderInvoker uses
		/// it for encoders that have no managed subclass.
		/// </summary>
		protected Encoder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.common.video']/class[@name='Encoder']/method[@name='onAddFrame' and count(parameter)=1 and parameter[1][@type='com.lorbevel.common.video.VideoFrame']]"
		[Register ("onAddFrame", "(Lcom/lorbevel/common/video/VideoFrame;)V", "GetOnAddFrame_Lcom_lorbevel_common_video_VideoFrame_Handler")]
		protected abstract void OnAddFrame (global::Com.Lorbevel.Common.Video.VideoFrame? frame);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.common.video']/class[@name='Encoder']/method[@name='onStart' and count(parameter)=0]"
		[Register ("onStart", "()V", "GetOnStartHandler")]
		protected abstract void OnStart ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.common.video']/class[@name='Encoder']/method[@name='onStop' and count(parameter)=0]"
		[Register ("onStop", "()V", "GetOnStopHandler")]
		protected abstract void OnStop ();
	}
}
