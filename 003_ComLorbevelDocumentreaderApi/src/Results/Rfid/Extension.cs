/*
 * Binds a Java Extension object holding two string fields, data and type, and exposes them as
 * properties that read and write the Java fields on each access. The class also offers creation
 * through a no-argument constructor or the static fromJson overloads (from text or a JSONObject),
 * and serialisation back to JSON through toJson. All lookups go through one static _members table
 * keyed by JNI signatures, and every method follows the same pattern: build the JNI arguments,
 * make the call, convert the result and release local references.
 */
using System;

namespace Com.Lorbevel.Documentreader.Api.Results.Rfid
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.lorbevel.documentreader.api.results.rfid']/class[@name='Extension']"
	[global::Android.Runtime.RegisterAttribute ("com/lorbevel/documentreader/api/results/rfid/Extension", DoNotGenerateAcw=true)]
	public class Extension : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbevel.documentreader.api.results.rfid']/class[@name='Extension']/field[@name='data']"
		[global::Android.Runtime.RegisterAttribute ("data")]
		public string Data {
			// Reads the Java field on every call, so a change made on the Java side shows up at
			// once. The local reference is released by GetString.
			get {
				const string __id = "data.Ljava/lang/String;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Android.Runtime.JNIEnv.GetString (__v.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "data.Ljava/lang/String;";
				// The new local string is needed only until SetValue copies the reference into the
				// field, then it is freed. A null value is passed to Java as a null reference.
				IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new global::Java.Interop.JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbevel.documentreader.api.results.rfid']/class[@name='Extension']/field[@name='type']"
		[global::Android.Runtime.RegisterAttribute ("type")]
		public string Type {
			// Reads the same way as Data but from the type field. Both fields have the signature
			// Ljava/lang/String;, so only the name part of the ID tells them apart.
			get {
				const string __id = "type.Ljava/lang/String;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Android.Runtime.JNIEnv.GetString (__v.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			set {
				// If this field ID pointed at the data field, a write here would silently
				// overwrite Data.
				const string __id = "type.Ljava/lang/String;";
				IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new global::Java.Interop.JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Handle of the Java class, taken from _members; it is shared by all instances and is not
		/// released.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returns the static table, so every Extension instance uses the same cached field and
			// method IDs.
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
		/// Lets the runtime wrap a Java reference it got elsewhere, such as the result of fromJson,
		/// without running a Java constructor.
		/// </summary>
		protected Extension (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Created once when the type is initialised. The class path must match the Java class
		/// exactly, or every field and method lookup fails.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/lorbevel/documentreader/api/results/rfid/Extension", typeof (Extension));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.lorbevel.documentreader.api.results.rfid']/class[@name='Extension']/constructor[@name='Extension' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
		public unsafe Extension () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means the Java side created this object first, so the
			// constructor stops here.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// The call order is fixed: the Java object is allocated, then bound to this
				// wrapper through SetHandle, and only then is its constructor run, so the managed
				// peer already exists while it runs.
				global::Java.Interop.JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
				SetHandle (o.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.results.rfid']/class[@name='Extension']/method[@name='fromJson' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.RegisterAttribute ("fromJson", "(Ljava/lang/String;)Lcom/lorbevel/documentreader/api/results/rfid/Extension;", "")]
		public static unsafe Extension FromJson (string json)
		{
			// For example, FromJson("{...}") creates one local Java string, passes it as the only
			// argument, and deletes it in finally whether or not fromJson throws.
			IntPtr native_json = global::Android.Runtime.JNIEnv.NewString (json);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_json);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("fromJson.(Ljava/lang/String;)Lcom/lorbevel/documentreader/api/results/rfid/Extension;", __args);
				return global::Java.Lang.Object.GetObject<Extension> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_json);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.results.rfid']/class[@name='Extension']/method[@name='fromJson' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
		[global::Android.Runtime.RegisterAttribute ("fromJson", "(Lorg/json/JSONObject;)Lcom/lorbevel/documentreader/api/results/rfid/Extension;", "")]
		public static unsafe Extension FromJson (global::Org.Json.JSONObject @object)
		{
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// The wrapper's existing reference is passed without making a copy. KeepAlive in
				// finally stops the wrapper from being collected before the call ends.
				__args [0] = new global::Java.Interop.JniArgumentValue (@object);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("fromJson.(Lorg/json/JSONObject;)Lcom/lorbevel/documentreader/api/results/rfid/Extension;", __args);
				return global::Java.Lang.Object.GetObject<Extension> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (@object);
			}
		}

		/// <summary>
		/// Starts out null and is filled on the first call to GetToJsonHandler. After that every
		/// binding reuses the same delegate.
		/// </summary>
		static Delegate cb_toJson;
#pragma warning disable 0169
		static Delegate GetToJsonHandler ()
		{
			if (cb_toJson == null)
				cb_toJson = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ToJson);
			return cb_toJson;
		}

		/// <summary>
		/// Maps the native this back to its managed Extension wrapper, calls ToJson, which may be a
		/// subclass override, and hands the result to Java as a new local string.
		/// </summary>
		static IntPtr n_ToJson (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Documentreader.Api.Results.Rfid.Extension __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Results.Rfid.Extension> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.NewString (__this.ToJson ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.results.rfid']/class[@name='Extension']/method[@name='toJson' and count(parameter)=0]"
		[global::Android.Runtime.Register ("toJson", "()Ljava/lang/String;", "GetToJsonHandler")]
		public virtual unsafe string ToJson ()
		{
			const string __id = "toJson.()Ljava/lang/String;";
			// No arguments are needed, so null is passed. The returned string reference is
			// converted to a .NET string and then released.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

	}
}
