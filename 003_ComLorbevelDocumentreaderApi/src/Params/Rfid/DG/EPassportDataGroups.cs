using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Lorbevel.Documentreader.Api.Params.Rfid.DG {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.lorbevel.documentreader.api.params.rfid.dg']/class[@name='EPassportDataGroups']"
	[global::Android.Runtime.Register ("com/lorbevel/documentreader/api/params/rfid/dg/EPassportDataGroups", DoNotGenerateAcw=true)]
	public class EPassportDataGroups : global::Com.Lorbevel.Documentreader.Api.Params.Rfid.DG.DataGroups {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/lorbevel/documentreader/api/params/rfid/dg/EPassportDataGroups", typeof (EPassportDataGroups));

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

		/// <summary>
		/// The runtime wraps the data groups RfidScenario.EPassportDataGroups returns through this constructor.
		/// </summary>
		protected EPassportDataGroups (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
