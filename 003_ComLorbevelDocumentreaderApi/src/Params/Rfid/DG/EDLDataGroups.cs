/*
 * Binds the Java class EDLDataGroups to a managed class deriving from DataGroups. Every member
 * forwards through one static peer-member table keyed by the Java class path. The parameterless
 * constructor creates and attaches a Java instance. The static DefaultSettingsInstance and the two
 * FromJson overloads call the matching Java static methods and wrap the returned local reference
 * as a managed EDLDataGroups. The static members are declared new, so they hide same-named members
 * inherited from DataGroups, and a call made through the base type reaches the base's version.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.Runtime.CompilerServices;

namespace Com.Lorbevel.Documentreader.Api.Params.Rfid.DG {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.lorbevel.documentreader.api.params.rfid.dg']/class[@name='EDLDataGroups']"
	[global::Android.Runtime.Register ("com/lorbevel/documentreader/api/params/rfid/dg/EDLDataGroups", DoNotGenerateAcw=true)]
	public class EDLDataGroups : global::Com.Lorbevel.Documentreader.Api.Params.Rfid.DG.DataGroups {
		/// <summary>
		/// Raw JNI handle of the Java class, read from the peer table below.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/lorbevel/documentreader/api/params/rfid/dg/EDLDataGroups", typeof (EDLDataGroups));
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports this class's own Java class handle and managed type to the base object
		/// machinery, in place of the values DataGroups would give.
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
		/// Wraps an existing Java reference rather than creating a new Java object; transfer
		/// decides whether the local reference passes to this wrapper.
		/// </summary>
		protected EDLDataGroups (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.lorbevel.documentreader.api.params.rfid.dg']/class[@name='EDLDataGroups']/constructor[@name='EDLDataGroups' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe EDLDataGroups () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java peer is already attached when this body runs, so
			// creating another Java object here would give one wrapper two peers.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Creation is split in two steps. StartCreateInstance allocates the Java object
				// for GetType(), so a managed subclass gets its own Java type rather than
				// EDLDataGroups. SetHandle then attaches it before FinishCreateInstance runs the
				// Java ()V constructor, so any callback made during that constructor can find this
				// wrapper.
				var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params.rfid.dg']/class[@name='EDLDataGroups']/method[@name='defaultSettingsInstance' and count(parameter)=0]"
		[Register ("defaultSettingsInstance", "()Lcom/lorbevel/documentreader/api/params/rfid/dg/EDLDataGroups;", "")]
		public new static unsafe global::Com.Lorbevel.Documentreader.Api.Params.Rfid.DG.EDLDataGroups DefaultSettingsInstance ()
		{
			// Calls the static Java method with no arguments and adopts the returned local
			// reference, so no separate release is needed here.
			return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Rfid.DG.EDLDataGroups> (_members.StaticMethods.InvokeObjectMethod ("defaultSettingsInstance.()Lcom/lorbevel/documentreader/api/params/rfid/dg/EDLDataGroups;", null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params.rfid.dg']/class[@name='EDLDataGroups']/method[@name='fromJson' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("fromJson", "(Ljava/lang/String;)Lcom/lorbevel/documentreader/api/params/rfid/dg/EDLDataGroups;", "")]
		public new static unsafe global::Com.Lorbevel.Documentreader.Api.Params.Rfid.DG.EDLDataGroups FromJson (string? json)
		{
			// Converts the .NET string into a Java string local reference; the finally block
			// deletes it whether or not the Java call throws.
			IntPtr native_json = JNIEnv.NewString (json);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_json);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("fromJson.(Ljava/lang/String;)Lcom/lorbevel/documentreader/api/params/rfid/dg/EDLDataGroups;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Rfid.DG.EDLDataGroups> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_json);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params.rfid.dg']/class[@name='EDLDataGroups']/method[@name='fromJson' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
		[Register ("fromJson", "(Lorg/json/JSONObject;)Lcom/lorbevel/documentreader/api/params/rfid/dg/EDLDataGroups;", "")]
		public new static unsafe global::Com.Lorbevel.Documentreader.Api.Params.Rfid.DG.EDLDataGroups FromJson (global::Org.Json.JSONObject? @object)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null JSONObject is passed to Java as a zero handle.
				__args [0] = new JniArgumentValue ((@object == null) ? IntPtr.Zero : ((global::Java.Lang.Object) @object).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("fromJson.(Lorg/json/JSONObject;)Lcom/lorbevel/documentreader/api/params/rfid/dg/EDLDataGroups;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Rfid.DG.EDLDataGroups> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the managed JSONObject reachable until the Java call has returned, so its
				// handle cannot be released while Java is still using it.
				GC.KeepAlive (@object);
			}
		}

	}
}
