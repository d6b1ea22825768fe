/*
 * Wraps a Java RFID value record, giving managed code direct JNI access to its data and format
 * strings and its length, status and type fields, plus conversion to and from JSON. The field
 * accessors read and write the Java fields by name and JNI signature through the static _members
 * table without calling any Java method, while FromJson and ToJson call the Java class's own
 * methods. A managed subclass can answer Java's toJson calls through the cb_toJson delegate, which
 * GetToJsonHandler creates once and n_ToJson uses to reach the virtual ToJson.
 */
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using Org.Json;
using System;

namespace Com.Lorbevel.Documentreader.Api.Results.Rfid {

	/// <java-name>
	/// com/lorbevel/documentreader/api/results/rfid/Value
	/// </java-name>
	[global::Android.Runtime.Register ("com/lorbevel/documentreader/api/results/rfid/Value", DoNotGenerateAcw=true)]
	public partial class Value : global::Java.Lang.Object
	{

		/// <summary>
		/// Holds the n_ToJson delegate once GetToJsonHandler has created it.
		/// </summary>
		static Delegate? cb_toJson;
		/// <summary>
		/// <para>Value data</para>
		/// </summary>
		/// <java-name>
		/// data
		/// </java-name>
		[Register ("data")]

		public string Data {
			get {
				// Reads the Java String field and converts it to a managed string, releasing the
				// local reference the read returned (TransferLocalRef).
				return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("data.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef)!;
			}

			set {
				// The managed string becomes a Java string local reference for the store and is
				// deleted in finally; the field keeps the Java string alive through its own
				// reference.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("data.Ljava/lang/String;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// <para>Value format</para>
		/// </summary>
		/// <java-name>
		/// format
		/// </java-name>
		[Register ("format")]

		public string Format {
			get {
				// Same String field handling as Data, for the format field.
				return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("format.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef)!;
			}

			set {
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("format.Ljava/lang/String;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// <para>Value representation length</para>
		/// </summary>
		/// <java-name>
		/// length
		/// </java-name>
		[Register ("length")]

		public int Length {
			get {
				// Plain int field, read and written directly with JNI type I.
				int __ret = _members.InstanceFields.GetInt32Value ("length.I", this);
				return __ret;
			}

			set {
				_members.InstanceFields.SetValue ("length.I", this, value);
			}
		}

		/// <java-name>
		/// status
		/// </java-name>
		[Register ("status")]

		public long Status {
			get {
				// status is a Java long (JNI type J), so it is read and written as a 64-bit value,
				// unlike the int status fields of the authenticity classes.
				long __ret = _members.InstanceFields.GetInt64Value ("status.J", this);
				return __ret;
			}

			set {
				_members.InstanceFields.SetValue ("status.J", this, value);
			}
		}

		/// <summary>
		/// <para>Type of the value (binary, data string...)</para>
		/// </summary>
		/// <java-name>
		/// type
		/// </java-name>
		[Register ("type")]

		public int Type {
			get {
				int __ret = _members.InstanceFields.GetInt32Value ("type.I", this);
				return __ret;
			}

			set {
				_members.InstanceFields.SetValue ("type.I", this, value);
			}
		}

		internal static IntPtr class_ref {
			get {
				// JNI handle of the bound Java class, taken from _members.
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Bound class and managed type reported to the runtime, which compares them with an
			// instance's actual type.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference; transfer chooses whether this wrapper owns it
		/// afterwards.
		/// </summary>
		protected Value (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// The table that every field access, constructor call and method call in Value resolves
		/// through.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/lorbevel/documentreader/api/results/rfid/Value", typeof (Value));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.lorbevel.documentreader.api.results.rfid']/class[@name='Value']/constructor[@name='Value' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe Value () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// An instance that Java created through a managed subclass already has its handle, so
			// no second Java object is made.
			if (Handle != IntPtr.Zero)
				return;

			JniObjectReference o;


			// Create the Java object for this type, take ownership of its local reference, then
			// finish the ()V constructor, in that order.
			o = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
			SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.results.rfid']/class[@name='Value']/method[@name='fromJson' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("fromJson", "(Ljava/lang/String;)Lcom/lorbevel/documentreader/api/results/rfid/Value;", "")]
		public static unsafe global::Com.Lorbevel.Documentreader.Api.Results.Rfid.Value? FromJson (string? json)
		{
			// json becomes a Java string local reference for the static Java fromJson, with a null
			// json giving a zero handle, and it is deleted in finally. The returned reference
			// passes to the wrapper, and a null result gives null.
			IntPtr native_json = JNIEnv.NewString (json);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_json);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("fromJson.(Ljava/lang/String;)Lcom/lorbevel/documentreader/api/results/rfid/Value;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Results.Rfid.Value> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_json);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.results.rfid']/class[@name='Value']/method[@name='fromJson' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
		[Register ("fromJson", "(Lorg/json/JSONObject;)Lcom/lorbevel/documentreader/api/results/rfid/Value;", "")]
		public static unsafe global::Com.Lorbevel.Documentreader.Api.Results.Rfid.Value? FromJson (global::Org.Json.JSONObject @object)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Passes the handle @object already owns, or zero for null, without creating a new
				// reference; KeepAlive holds @object until Java returns.
				__args [0] = new JniArgumentValue (@object == null ? IntPtr.Zero : ((global::Java.Lang.Object) @object).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("fromJson.(Lorg/json/JSONObject;)Lcom/lorbevel/documentreader/api/results/rfid/Value;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Results.Rfid.Value> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (@object);
			}
		}

		static Delegate GetToJsonHandler ()
		{
			// Creates the n_ToJson delegate on the first request and reuses it afterwards.
			if (cb_toJson == null)
				cb_toJson = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ToJson);
			return cb_toJson;
		}

		static IntPtr n_ToJson (IntPtr jnienv, IntPtr native__this)
		{
			// Java's toJson call on a managed subclass is answered by the virtual ToJson, whose
			// string is returned as a new Java local reference.
			global::Com.Lorbevel.Documentreader.Api.Results.Rfid.Value __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Results.Rfid.Value> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.ToJson ());
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.results.rfid']/class[@name='Value']/method[@name='toJson' and count(parameter)=0]"
		[Register ("toJson", "()Ljava/lang/String;", "GetToJsonHandler")]
		public virtual unsafe string? ToJson ()
		{
			// Invokes Java toJson() virtually and converts the result to a managed string,
			// releasing its local reference.
			return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("toJson.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

	}
}
