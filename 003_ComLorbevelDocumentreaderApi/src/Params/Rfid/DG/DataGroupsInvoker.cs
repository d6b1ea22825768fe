/*
 * Gives a concrete, internal managed wrapper for Java references of the DataGroups Java class. It
 * adopts an existing handle through the base constructor and reports its own peer-member table and
 * managed type to the binding runtime.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.Runtime.CompilerServices;

namespace Com.Lorbevel.Documentreader.Api.Params.Rfid.DG {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.lorbevel.documentreader.api.params.rfid.dg']/class[@name='DataGroups']"
	[global::Android.Runtime.Register ("com/lorbevel/documentreader/api/params/rfid/dg/DataGroups", DoNotGenerateAcw=true)]
	internal class DataGroupsInvoker : global::Com.Lorbevel.Documentreader.Api.Params.Rfid.DG.DataGroups {

		/// <summary>
		/// Adopts an existing Java reference instead of creating one; transfer says whether this
		/// wrapper takes over the local reference or leaves it with the caller.
		/// </summary>
		public DataGroupsInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Per-type table keyed by the Java class path; the runtime uses it to look up and cache
		/// the class and its members for this wrapper.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/lorbevel/documentreader/api/params/rfid/dg/DataGroups", typeof (DataGroupsInvoker));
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

	}
}
