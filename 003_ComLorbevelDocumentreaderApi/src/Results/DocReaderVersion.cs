/*
 * Wraps a Java object holding three strings and a nested DocReaderDocumentsDatabase, exposing each
 * Java field as a read-write property through the shared static _members cache. String fields
 * cross JNI as temporary local references released after each read or write. The database field is
 * wrapped as, or unwrapped from, its own managed peer. There is no public constructor, so managed
 * code gets instances from FromJson or by wrapping an existing Java object.
 */
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using System;

namespace Com.Lorbevel.Documentreader.Api.Results {

	[Register ("com/lorbevel/documentreader/api/results/DocReaderVersion", DoNotGenerateAcw=true)]
	public class DocReaderVersion : global::Java.Lang.Object
	{

		[Register ("api")]
		public string Api {
			get {
				const string __id = "api.Ljava/lang/String;";
				// Because of TransferLocalRef, GetString converts the field's local string
				// reference and then releases it, so reads leave no JNI references behind.
				return JNIEnv.GetString (_members.InstanceFields.GetObjectValue (__id, this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "api.Ljava/lang/String;";
				// A temporary Java string is created, stored in the field and then deleted in
				// finally even if SetValue throws. The field holds its own reference, so the
				// stored value survives.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[Register ("core")]
		public string Core {
			get {
				const string __id = "core.Ljava/lang/String;";
				return JNIEnv.GetString (_members.InstanceFields.GetObjectValue (__id, this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "core.Ljava/lang/String;";
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[Register ("coreMode")]
		public string CoreMode {
			get {
				const string __id = "coreMode.Ljava/lang/String;";
				return JNIEnv.GetString (_members.InstanceFields.GetObjectValue (__id, this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "coreMode.Ljava/lang/String;";
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[Register ("database")]
		public global::Com.Lorbevel.Documentreader.Api.Results.DocReaderDocumentsDatabase Database {
			get {
				const string __id = "database.Lcom/lorbevel/documentreader/api/results/DocReaderDocumentsDatabase;";
				// The field's object reference is wrapped as a DocReaderDocumentsDatabase peer,
				// reusing an existing peer for the same Java object where one exists.
				// TransferLocalRef releases the local reference, and a null field yields null.
				return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Results.DocReaderDocumentsDatabase> (_members.InstanceFields.GetObjectValue (__id, this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "database.Lcom/lorbevel/documentreader/api/results/DocReaderDocumentsDatabase;";
				// ToLocalJniHandle makes a new local reference to the value's Java object, so
				// deleting it afterwards leaves the value's own handle intact. A null value gives
				// a zero handle.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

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
		/// This wraps an existing Java object, such as one returned by fromJson, and transfer tells
		/// the base class whether to take over the given reference or leave it with the caller.
		/// </summary>
		protected DocReaderVersion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/lorbevel/documentreader/api/results/DocReaderVersion", typeof (DocReaderVersion));
		[Register ("fromJson", "(Ljava/lang/String;)Lcom/lorbevel/documentreader/api/results/DocReaderVersion;", "")]
		public static unsafe global::Com.Lorbevel.Documentreader.Api.Results.DocReaderVersion FromJson (string json)
		{
			// The JSON string's temporary local reference is deleted in finally after the static
			// call. GetObject wraps the returned reference, releases it, and maps a null result to
			// null.
			IntPtr native_json = JNIEnv.NewString (json);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_json);
				JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("fromJson.(Ljava/lang/String;)Lcom/lorbevel/documentreader/api/results/DocReaderVersion;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Results.DocReaderVersion> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_json);
			}
		}

		[Register ("fromJson", "(Lorg/json/JSONObject;)Lcom/lorbevel/documentreader/api/results/DocReaderVersion;", "")]
		public static unsafe global::Com.Lorbevel.Documentreader.Api.Results.DocReaderVersion FromJson (global::Org.Json.JSONObject jsonObject)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((jsonObject == null) ? IntPtr.Zero : ((global::Java.Lang.Object) jsonObject).Handle);
				JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("fromJson.(Lorg/json/JSONObject;)Lcom/lorbevel/documentreader/api/results/DocReaderVersion;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Results.DocReaderVersion> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// KeepAlive keeps jsonObject reachable until the Java call ends, since only its
				// raw handle is passed, and a null jsonObject is sent as a null reference.
				GC.KeepAlive (jsonObject);
			}
		}

	}
}
