/*
 * Binds a Java FileData object with four fields: a string data, an int length, a long status and
 * an int type. Each property reads or writes the matching Java field on every access, by a JNI ID
 * made of the field name and its type. The class offers construction through a no-argument Java
 * constructor or the static fromJson overloads, and serialisation through toJson, which can also
 * be overridden by managed subclasses through the GetToJsonHandler and n_ToJson callback pair.
 * Each method releases the local Java references it creates.
 */
using System;

namespace Com.Lorbevel.Documentreader.Api.Results.Rfid
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.lorbevel.documentreader.api.results.rfid']/class[@name='FileData']"
	[global::Android.Runtime.RegisterAttribute ("com/lorbevel/documentreader/api/results/rfid/FileData", DoNotGenerateAcw=true)]
	public class FileData : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbevel.documentreader.api.results.rfid']/class[@name='FileData']/field[@name='data']"
		[global::Android.Runtime.RegisterAttribute ("data")]
		public string Data {
			// The field's reference is converted to a .NET string and released. A null field gives
			// null.
			get {
				const string __id = "data.Ljava/lang/String;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Android.Runtime.JNIEnv.GetString (__v.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "data.Ljava/lang/String;";
				// The new Java string is stored in the field and its local reference is dropped in
				// finally, whatever the outcome.
				IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new global::Java.Interop.JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbevel.documentreader.api.results.rfid']/class[@name='FileData']/field[@name='length']"
		[global::Android.Runtime.RegisterAttribute ("length")]
		public int Length {
			// length has the JNI type I (int), so the value is read and written as an int with no
			// references involved.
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

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbevel.documentreader.api.results.rfid']/class[@name='FileData']/field[@name='status']"
		[global::Android.Runtime.RegisterAttribute ("status")]
		public long Status {
			// "status.J" declares a Java long. GetInt64Value returns it unchanged as a C# long.
			get {
				const string __id = "status.J";
				var __v = _members.InstanceFields.GetInt64Value (__id, this);
				return __v;
			}
			set {
				// Writes the long straight into the Java field.
				const string __id = "status.J";
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbevel.documentreader.api.results.rfid']/class[@name='FileData']/field[@name='type']"
		[global::Android.Runtime.RegisterAttribute ("type")]
		public int Type {
			// type is a 32-bit int field here, read with GetInt32Value.
			get {
				const string __id = "type.I";
				var __v = _members.InstanceFields.GetInt32Value (__id, this);
				return __v;
			}
			set {
				const string __id = "type.I";
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		/// <summary>
		/// Handle of the Java FileData class, owned by _members and shared by every instance.
		/// </summary>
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
		/// Lets the base class compare this object's type with FileData, so
		/// InvokeVirtualObjectMethod can choose between a virtual and a non-virtual call.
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
		/// Lets the runtime wrap a FileData reference that already exists, for example one read
		/// from File.FileData or returned by fromJson.
		/// </summary>
		protected FileData (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Holds the cached JNI IDs for FileData's fields and methods. It is created once and used
		/// by every member above and below.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/lorbevel/documentreader/api/results/rfid/FileData", typeof (FileData));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.lorbevel.documentreader.api.results.rfid']/class[@name='FileData']/constructor[@name='FileData' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
		public unsafe FileData () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already bound means the Java object exists, so no new one is
			// created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Allocates the Java object for this runtime type and attaches it through
				// SetHandle. Only then does FinishCreateInstance run the "()V" constructor.
				global::Java.Interop.JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
				SetHandle (o.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.results.rfid']/class[@name='FileData']/method[@name='fromJson' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.RegisterAttribute ("fromJson", "(Ljava/lang/String;)Lcom/lorbevel/documentreader/api/results/rfid/FileData;", "")]
		public static unsafe FileData FromJson (string json)
		{
			// The JSON string lives as a local Java reference only for the duration of the static
			// call.
			IntPtr native_json = global::Android.Runtime.JNIEnv.NewString (json);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_json);
				// The signature picks the String overload of fromJson. The result is wrapped as
				// FileData from a local reference that GetObject takes over.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("fromJson.(Ljava/lang/String;)Lcom/lorbevel/documentreader/api/results/rfid/FileData;", __args);
				return global::Java.Lang.Object.GetObject<FileData> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_json);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.results.rfid']/class[@name='FileData']/method[@name='fromJson' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
		[global::Android.Runtime.RegisterAttribute ("fromJson", "(Lorg/json/JSONObject;)Lcom/lorbevel/documentreader/api/results/rfid/FileData;", "")]
		public static unsafe FileData FromJson (global::Org.Json.JSONObject @object)
		{
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// The JSONObject overload passes the wrapper's reference as is. KeepAlive holds
				// the wrapper until the call has finished.
				__args [0] = new global::Java.Interop.JniArgumentValue (@object);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("fromJson.(Lorg/json/JSONObject;)Lcom/lorbevel/documentreader/api/results/rfid/FileData;", __args);
				return global::Java.Lang.Object.GetObject<FileData> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (@object);
			}
		}

		static Delegate cb_toJson;
#pragma warning disable 0169
		/// <summary>
		/// Creates the toJson callback delegate once and returns the cached one afterwards.
		/// </summary>
		static Delegate GetToJsonHandler ()
		{
			if (cb_toJson == null)
				cb_toJson = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ToJson);
			return cb_toJson;
		}

		static IntPtr n_ToJson (IntPtr jnienv, IntPtr native__this)
		{
			// Finds the managed peer of the calling Java object without taking over its reference.
			// It then calls ToJson and returns the result as a new Java string.
			global::Com.Lorbevel.Documentreader.Api.Results.Rfid.FileData __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Results.Rfid.FileData> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.NewString (__this.ToJson ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.results.rfid']/class[@name='FileData']/method[@name='toJson' and count(parameter)=0]"
		[global::Android.Runtime.Register ("toJson", "()Ljava/lang/String;", "GetToJsonHandler")]
		public virtual unsafe string ToJson ()
		{
			const string __id = "toJson.()Ljava/lang/String;";
			// Calls the Java toJson, virtually or non-virtually depending on the runtime type. The
			// returned string reference is converted to a .NET string and released.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

	}
}
