using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Lorbevel.Common {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.lorbevel.common']/class[@name='CommonBaseActivity']"
	[global::Android.Runtime.Register ("com/lorbevel/common/CommonBaseActivity", DoNotGenerateAcw=true)]
	public class CommonBaseActivity : global::AndroidX.AppCompat.App.AppCompatActivity {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/lorbevel/common/CommonBaseActivity", typeof (CommonBaseActivity));

		internal static new IntPtr class_ref {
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

		protected CommonBaseActivity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.lorbevel.common']/class[@name='CommonBaseActivity']/constructor[@name='CommonBaseActivity' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe CommonBaseActivity () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already present when the Java side created the activity and only its
			// managed peer is being made.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			var __o = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		static Delegate? cb_performBroadcast_Landroid_content_Intent_;
#pragma warning disable 0169
		static Delegate GetPerformBroadcast_Landroid_content_Intent_Handler ()
		{
			if (cb_performBroadcast_Landroid_content_Intent_ == null)
				cb_performBroadcast_Landroid_content_Intent_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_PerformBroadcast_Landroid_content_Intent_);
			return cb_performBroadcast_Landroid_content_Intent_;
		}

		static void n_PerformBroadcast_Landroid_content_Intent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_intent)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Common.CommonBaseActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var intent = global::Java.Lang.Object.GetObject<global::Android.Content.Intent> (native_intent, JniHandleOwnership.DoNotTransfer);
			__this.PerformBroadcast (intent);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.common']/class[@name='CommonBaseActivity']/method[@name='performBroadcast' and count(parameter)=1 and parameter[1][@type='android.content.Intent']]"
		[Register ("performBroadcast", "(Landroid/content/Intent;)V", "GetPerformBroadcast_Landroid_content_Intent_Handler")]
		public virtual unsafe void PerformBroadcast (global::Android.Content.Intent? intent)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((intent == null) ? IntPtr.Zero : ((global::Java.Lang.Object) intent).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("performBroadcast.(Landroid/content/Intent;)V", this, __args);
			} finally {
				GC.KeepAlive (intent);
			}
		}
	}
}
