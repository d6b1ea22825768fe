/*
 * Wraps a Java CertificateData object so .NET code can read and write its string data and int
 * length fields, build one from JSON through the static fromJson overloads, and get JSON back
 * through toJson. Every member goes through the shared _members table, which finds Java fields and
 * methods by name and JNI signature, so each property access acts on the Java field itself. Java
 * references made locally are deleted in finally blocks, and the conversion helpers take over and
 * release the local references that come back.
 */
using System;

namespace Com.Lorbevel.Documentreader.Api.Results.Rfid
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.lorbevel.documentreader.api.results.rfid']/class[@name='CertificateData']"
	[global::Android.Runtime.RegisterAttribute ("com/lorbevel/documentreader/api/results/rfid/CertificateData", DoNotGenerateAcw=true)]
	public class CertificateData : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbevel.documentreader.api.results.rfid']/class[@name='CertificateData']/field[@name='data']"
		[global::Android.Runtime.RegisterAttribute ("data")]
		public string Data {
			// The ID joins the field name with its JNI type, here data and Ljava/lang/String;.
			// GetString turns the local reference into a .NET string and, because of
			// TransferLocalRef, releases that reference.
			get {
				const string __id = "data.Ljava/lang/String;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Android.Runtime.JNIEnv.GetString (__v.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "data.Ljava/lang/String;";
				// NewString makes a local Java string. Once SetValue has stored it, the Java
				// object holds its own reference, so the local one is deleted in finally. This
				// also happens when SetValue throws, which keeps the JNI local reference table
				// from filling.
				IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new global::Java.Interop.JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbevel.documentreader.api.results.rfid']/class[@name='CertificateData']/field[@name='length']"
		[global::Android.Runtime.RegisterAttribute ("length")]
		public int Length {
			get {
				const string __id = "length.I";
				var __v = _members.InstanceFields.GetInt32Value (__id, this);
				return __v;
			}
			set {
				const string __id = "length.I";
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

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

		/// <summary>
		/// ThresholdClass and ThresholdType tell the base class whether this object is exactly this
		/// bound type or a managed subclass. InvokeVirtualObjectMethod uses that to choose between
		/// a virtual and a non-virtual Java call.
		/// </summary>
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
		/// Lets the runtime wrap a Java object that already exists. transfer says whether this
		/// wrapper takes over the passed reference.
		/// </summary>
		protected CertificateData (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/lorbevel/documentreader/api/results/rfid/CertificateData", typeof (CertificateData));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.lorbevel.documentreader.api.results.rfid']/class[@name='CertificateData']/constructor[@name='CertificateData' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
		public unsafe CertificateData () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// The base call may already have bound a Java object, in which case no second one is
			// made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// StartCreateInstance allocates the Java object from the managed runtime type, so
				// a subclass maps to its own Java type. SetHandle binds the object to this wrapper
				// before FinishCreateInstance runs the no-argument constructor, "()V".
				global::Java.Interop.JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
				SetHandle (o.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.results.rfid']/class[@name='CertificateData']/method[@name='fromJson' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.RegisterAttribute ("fromJson", "(Ljava/lang/String;)Lcom/lorbevel/documentreader/api/results/rfid/CertificateData;", "")]
		public static unsafe CertificateData FromJson (string json)
		{
			// The JSON text goes over as a local string, which is deleted after the call.
			// GetObject takes over the returned local reference and gives back a CertificateData
			// wrapper.
			IntPtr native_json = global::Android.Runtime.JNIEnv.NewString (json);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_json);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("fromJson.(Ljava/lang/String;)Lcom/lorbevel/documentreader/api/results/rfid/CertificateData;", __args);
				return global::Java.Lang.Object.GetObject<CertificateData> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_json);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.results.rfid']/class[@name='CertificateData']/method[@name='fromJson' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
		[global::Android.Runtime.RegisterAttribute ("fromJson", "(Lorg/json/JSONObject;)Lcom/lorbevel/documentreader/api/results/rfid/CertificateData;", "")]
		public static unsafe CertificateData FromJson (global::Org.Json.JSONObject @object)
		{
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// The JSONObject is passed by its own Java reference. GC.KeepAlive keeps its
				// wrapper reachable until the call returns, so that reference stays valid for the
				// whole call.
				__args [0] = new global::Java.Interop.JniArgumentValue (@object);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("fromJson.(Lorg/json/JSONObject;)Lcom/lorbevel/documentreader/api/results/rfid/CertificateData;", __args);
				return global::Java.Lang.Object.GetObject<CertificateData> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (@object);
			}
		}

		static Delegate cb_toJson;
#pragma warning disable 0169
		/// <summary>
		/// ToJson's Register attribute names this method. The runtime asks it for the delegate when
		/// a managed subclass that overrides ToJson is bound to Java; the delegate is created once
		/// and cached in cb_toJson.
		/// </summary>
		static Delegate GetToJsonHandler ()
		{
			if (cb_toJson == null)
				cb_toJson = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ToJson);
			return cb_toJson;
		}

		/// <summary>
		/// Runs when Java calls toJson on such an object. The reference to this is only borrowed,
		/// hence DoNotTransfer, and the new Java string goes back to the caller as a local
		/// reference.
		/// </summary>
		static IntPtr n_ToJson (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Documentreader.Api.Results.Rfid.CertificateData __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Results.Rfid.CertificateData> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.NewString (__this.ToJson ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.results.rfid']/class[@name='CertificateData']/method[@name='toJson' and count(parameter)=0]"
		[global::Android.Runtime.Register ("toJson", "()Ljava/lang/String;", "GetToJsonHandler")]
		public virtual unsafe string ToJson ()
		{
			const string __id = "toJson.()Ljava/lang/String;";
			// When this is exactly CertificateData the call is virtual; otherwise it is
			// non-virtual, so a subclass override that calls base.ToJson does not loop back into
			// itself.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

	}
}
