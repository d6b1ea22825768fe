/*
 * Wraps a Java File object that aggregates several fields: a certificates object, a FileData
 * object, four java.util.List fields, a string fileID, the long values pAStatus and readingStatus,
 * and the int values readingTime and type. Each property reads or writes the matching Java field
 * through JNI on every access, so nothing is cached on the managed side. Object fields come back
 * as wrappers through GetObject, list fields as untyped IList wrappers through JavaList, strings
 * through GetString, and numbers directly by their JNI type. Instances come from the no-argument
 * constructor or from the static fromJson overloads, and toJson serialises them back through the
 * Java side.
 */
using System;

namespace Com.Lorbevel.Documentreader.Api.Results.Rfid
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.lorbevel.documentreader.api.results.rfid']/class[@name='File']"
	[global::Android.Runtime.RegisterAttribute ("com/lorbevel/documentreader/api/results/rfid/File", DoNotGenerateAcw=true)]
	public class File : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbevel.documentreader.api.results.rfid']/class[@name='File']/field[@name='certificates']"
		[global::Android.Runtime.RegisterAttribute ("certificates")]
		public global::Com.Lorbevel.Documentreader.Api.Results.Rfid.SecurityObjectCertificates Certificates {
			// The field's JNI type is the class descriptor of SecurityObjectCertificates.
			// GetObject returns the managed wrapper for that Java object, reusing an existing peer
			// when one is registered, and returns null for a null field.
			get {
				const string __id = "certificates.Lcom/lorbevel/documentreader/api/results/rfid/SecurityObjectCertificates;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Results.Rfid.SecurityObjectCertificates> (__v.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "certificates.Lcom/lorbevel/documentreader/api/results/rfid/SecurityObjectCertificates;";
				// ToLocalJniHandle makes a fresh local reference to the wrapped Java object. It is
				// deleted after SetValue, because the field keeps its own reference. A null value
				// clears the field.
				IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new global::Java.Interop.JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbevel.documentreader.api.results.rfid']/class[@name='File']/field[@name='docFieldsGraphics']"
		[global::Android.Runtime.RegisterAttribute ("docFieldsGraphics")]
		public global::System.Collections.IList DocFieldsGraphics {
			// The Java List comes back as a non-generic IList, so its elements are plain objects
			// that the caller has to cast to the expected wrapper type.
			get {
				const string __id = "docFieldsGraphics.Ljava/util/List;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Android.Runtime.JavaList.FromJniHandle (__v.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "docFieldsGraphics.Ljava/util/List;";
				// Converts the managed list into a Java list reference for the field. The local
				// reference is then released, even if SetValue fails.
				IntPtr native_value = global::Android.Runtime.JavaList.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new global::Java.Interop.JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbevel.documentreader.api.results.rfid']/class[@name='File']/field[@name='docFieldsOriginals']"
		[global::Android.Runtime.RegisterAttribute ("docFieldsOriginals")]
		public global::System.Collections.IList DocFieldsOriginals {
			// Same List handling as DocFieldsGraphics, applied to the docFieldsOriginals field.
			get {
				const string __id = "docFieldsOriginals.Ljava/util/List;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Android.Runtime.JavaList.FromJniHandle (__v.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "docFieldsOriginals.Ljava/util/List;";
				// Writing a list replaces the whole field with the converted list. Changing a list
				// that was read earlier does not call this setter.
				IntPtr native_value = global::Android.Runtime.JavaList.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new global::Java.Interop.JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbevel.documentreader.api.results.rfid']/class[@name='File']/field[@name='docFieldsText']"
		[global::Android.Runtime.RegisterAttribute ("docFieldsText")]
		public global::System.Collections.IList DocFieldsText {
			// Same List handling, applied to the docFieldsText field.
			get {
				const string __id = "docFieldsText.Ljava/util/List;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Android.Runtime.JavaList.FromJniHandle (__v.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "docFieldsText.Ljava/util/List;";
				// Converts and releases the same way as the other list setters. Only the field
				// name in the ID differs.
				IntPtr native_value = global::Android.Runtime.JavaList.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new global::Java.Interop.JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbevel.documentreader.api.results.rfid']/class[@name='File']/field[@name='fileData']"
		[global::Android.Runtime.RegisterAttribute ("fileData")]
		public global::Com.Lorbevel.Documentreader.Api.Results.Rfid.FileData FileData {
			// Resolves the fileData field to a FileData wrapper. Each read yields a wrapper for
			// whatever object the Java field currently holds.
			get {
				const string __id = "fileData.Lcom/lorbevel/documentreader/api/results/rfid/FileData;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Results.Rfid.FileData> (__v.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "fileData.Lcom/lorbevel/documentreader/api/results/rfid/FileData;";
				// Stores the Java object behind value in the field. The temporary local reference
				// is freed in finally.
				IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new global::Java.Interop.JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbevel.documentreader.api.results.rfid']/class[@name='File']/field[@name='fileID']"
		[global::Android.Runtime.RegisterAttribute ("fileID")]
		public string FileID {
			// Reads fileID as a string, which is null when the Java field is null.
			get {
				const string __id = "fileID.Ljava/lang/String;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Android.Runtime.JNIEnv.GetString (__v.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "fileID.Ljava/lang/String;";
				// A local string exists only until SetValue runs.
				IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new global::Java.Interop.JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbevel.documentreader.api.results.rfid']/class[@name='File']/field[@name='notifications']"
		[global::Android.Runtime.RegisterAttribute ("notifications")]
		public global::System.Collections.IList Notifications {
			// The notifications list is read as an untyped IList like the other list fields.
			get {
				const string __id = "notifications.Ljava/util/List;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Android.Runtime.JavaList.FromJniHandle (__v.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "notifications.Ljava/util/List;";
				// Converts and stores the list, then releases the local reference.
				IntPtr native_value = global::Android.Runtime.JavaList.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new global::Java.Interop.JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbevel.documentreader.api.results.rfid']/class[@name='File']/field[@name='pAStatus']"
		[global::Android.Runtime.RegisterAttribute ("pAStatus")]
		public long PAStatus {
			// J is the JNI type of a 64-bit long, so "pAStatus.J" is read with GetInt64Value. A
			// Java long maps exactly onto a C# long.
			get {
				const string __id = "pAStatus.J";
				var __v = _members.InstanceFields.GetInt64Value (__id, this);
				return __v;
			}
			set {
				// Sets the primitive directly. No reference is created, so there is nothing to
				// free.
				const string __id = "pAStatus.J";
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbevel.documentreader.api.results.rfid']/class[@name='File']/field[@name='readingStatus']"
		[global::Android.Runtime.RegisterAttribute ("readingStatus")]
		public long ReadingStatus {
			// Also a 64-bit J field, read as a long without conversion.
			get {
				const string __id = "readingStatus.J";
				var __v = _members.InstanceFields.GetInt64Value (__id, this);
				return __v;
			}
			set {
				const string __id = "readingStatus.J";
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbevel.documentreader.api.results.rfid']/class[@name='File']/field[@name='readingTime']"
		[global::Android.Runtime.RegisterAttribute ("readingTime")]
		public int ReadingTime {
			get {
				const string __id = "readingTime.I";
				var __v = _members.InstanceFields.GetInt32Value (__id, this);
				return __v;
			}
			set {
				const string __id = "readingTime.I";
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbevel.documentreader.api.results.rfid']/class[@name='File']/field[@name='type']"
		[global::Android.Runtime.RegisterAttribute ("type")]
		public int Type {
			// The type field is an int in this class, while in Extension it is a string. Each ID
			// carries its own JNI type.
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
		/// JNI handle of the File class, shared by all instances.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Exposes the shared member table to the base class, which uses it for handle management
		/// and for method dispatch.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Used together with ThresholdType to decide whether InvokeVirtualObjectMethod dispatches
		/// virtually, which it does only when the runtime type is exactly File.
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
		/// Wraps an existing Java File reference. transfer says whether ownership of that reference
		/// passes to this wrapper.
		/// </summary>
		protected File (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// The static table that resolves File's fields and methods. It is built once for the type.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/lorbevel/documentreader/api/results/rfid/File", typeof (File));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.lorbevel.documentreader.api.results.rfid']/class[@name='File']/constructor[@name='File' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
		public unsafe File () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// The constructor returns early when the base constructor has already bound a Java
			// object.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// The Java object is allocated for the actual runtime type, bound to this wrapper,
				// and then initialised through "()V". A later step would fail if SetHandle were
				// moved after FinishCreateInstance.
				global::Java.Interop.JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
				SetHandle (o.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.results.rfid']/class[@name='File']/method[@name='fromJson' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.RegisterAttribute ("fromJson", "(Ljava/lang/String;)Lcom/lorbevel/documentreader/api/results/rfid/File;", "")]
		public static unsafe File FromJson (string json)
		{
			// Sends the JSON as a local Java string, which is always deleted in finally. The File
			// returned by fromJson is wrapped from a local reference that GetObject takes over.
			IntPtr native_json = global::Android.Runtime.JNIEnv.NewString (json);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_json);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("fromJson.(Ljava/lang/String;)Lcom/lorbevel/documentreader/api/results/rfid/File;", __args);
				return global::Java.Lang.Object.GetObject<File> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_json);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.results.rfid']/class[@name='File']/method[@name='fromJson' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
		[global::Android.Runtime.RegisterAttribute ("fromJson", "(Lorg/json/JSONObject;)Lcom/lorbevel/documentreader/api/results/rfid/File;", "")]
		public static unsafe File FromJson (global::Org.Json.JSONObject @object)
		{
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// The JSONObject is passed by its reference. KeepAlive keeps the managed wrapper
				// from being collected while Java uses the reference.
				__args [0] = new global::Java.Interop.JniArgumentValue (@object);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("fromJson.(Lorg/json/JSONObject;)Lcom/lorbevel/documentreader/api/results/rfid/File;", __args);
				return global::Java.Lang.Object.GetObject<File> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (@object);
			}
		}

		static Delegate cb_toJson;
#pragma warning disable 0169
		/// <summary>
		/// The delegate is created on the first request and cached in cb_toJson for later calls.
		/// </summary>
		static Delegate GetToJsonHandler ()
		{
			if (cb_toJson == null)
				cb_toJson = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ToJson);
			return cb_toJson;
		}

		/// <summary>
		/// Java's toJson lands here for a managed subclass. The Java reference is only borrowed,
		/// hence DoNotTransfer, and the result goes back to Java as a new local string.
		/// </summary>
		static IntPtr n_ToJson (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Documentreader.Api.Results.Rfid.File __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Results.Rfid.File> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.NewString (__this.ToJson ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.results.rfid']/class[@name='File']/method[@name='toJson' and count(parameter)=0]"
		[global::Android.Runtime.Register ("toJson", "()Ljava/lang/String;", "GetToJsonHandler")]
		public virtual unsafe string ToJson ()
		{
			const string __id = "toJson.()Ljava/lang/String;";
			// The call dispatches virtually only for a plain File, so a subclass override that
			// calls base.ToJson reaches the Java implementation and does not recurse.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

	}
}
