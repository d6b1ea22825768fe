/*
 * Wraps a Java results object so managed code can read and write its six fields (two ints and four
 * strings) and build instances from JSON. Every accessor goes through the shared static _members,
 * which resolves the Java class once and looks up fields and methods by name plus JNI signature.
 * Strings cross JNI as temporary local references that are released after each transfer, while
 * ints are copied by value. Instances come from the parameterless constructor, which creates a
 * Java object, or from the FromJson overloads, which do their parsing on the Java side.
 */
using Android.Runtime;
using Java.Interop;
using System;
namespace Com.Lorbevel.Documentreader.Api.Results
{
	[Register("com/lorbevel/documentreader/api/results/DocReaderDocumentsDatabase", DoNotGenerateAcw=true)]
	public class DocReaderDocumentsDatabase : global::Java.Lang.Object
	{
		[Register("countriesNumber")]
		public int CountriesNumber {
			get {
				return _members.InstanceFields.GetInt32Value ("countriesNumber.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("countriesNumber.I", this, value);
			}
		}

		[Register("databaseDescription")]
		public string DatabaseDescription {
			get {
				const string __id = "databaseDescription.Ljava/lang/String;";
				// GetObjectValue yields a local reference to the Java string. TransferLocalRef
				// lets GetString convert it to a managed string and delete that reference, so
				// repeated reads do not fill the JNI local reference table.
				return JNIEnv.GetString (_members.InstanceFields.GetObjectValue (__id, this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "databaseDescription.Ljava/lang/String;";
				// The setter creates a Java string as a local reference, stores it into the field,
				// and deletes the local reference in finally even if SetValue throws. The field
				// keeps its own hold on the string, so only the temporary handle is released.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[Register("databaseID")]
		public string DatabaseID {
			get {
				const string __id = "databaseID.Ljava/lang/String;";
				return JNIEnv.GetString (_members.InstanceFields.GetObjectValue (__id, this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "databaseID.Ljava/lang/String;";
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[Register("date")]
		public string Date {
			get {
				const string __id = "date.Ljava/lang/String;";
				return JNIEnv.GetString (_members.InstanceFields.GetObjectValue (__id, this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "date.Ljava/lang/String;";
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[Register("documentsNumber")]
		public int DocumentsNumber {
			get {
				return _members.InstanceFields.GetInt32Value ("documentsNumber.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("documentsNumber.I", this, value);
			}
		}

		[Register("version")]
		public string Version {
			get {
				const string __id = "version.Ljava/lang/String;";
				return JNIEnv.GetString (_members.InstanceFields.GetObjectValue (__id, this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "version.Ljava/lang/String;";
				IntPtr native_value = JNIEnv.NewString (value);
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

		protected DocReaderDocumentsDatabase (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// One JniPeerMembers instance per class caches the Java class and every field and method
		/// ID looked up through it, and all members of this type share it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/lorbevel/documentreader/api/results/DocReaderDocumentsDatabase", typeof (DocReaderDocumentsDatabase));
		[Register (".ctor", "()V", "")]
		public unsafe DocReaderDocumentsDatabase () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the Java object was created first and this managed peer is
			// being attached to it, so creating a second Java object must be skipped.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// StartCreateInstance gets the runtime type so a managed subclass gets its own
				// Java counterpart. SetHandle takes over the new local reference before
				// FinishCreateInstance runs the Java no-argument constructor.
				JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				   SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		[Register ("fromJson", "(Ljava/lang/String;)Lcom/lorbevel/documentreader/api/results/DocReaderDocumentsDatabase;", "")]
		public static unsafe global::Com.Lorbevel.Documentreader.Api.Results.DocReaderDocumentsDatabase FromJson (string json)
		{
			// The JSON text becomes a Java string whose local reference is deleted in finally
			// after the static fromJson call, whether that call returns or throws.
			IntPtr native_json = JNIEnv.NewString (json);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_json);
				JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("fromJson.(Ljava/lang/String;)Lcom/lorbevel/documentreader/api/results/DocReaderDocumentsDatabase;", __args);
				// TransferLocalRef makes GetObject release the returned local reference after
				// wrapping it, and a null Java result yields null.
				return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Results.DocReaderDocumentsDatabase> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_json);
			}
		}

		[Register ("fromJson", "(Lorg/json/JSONObject;)Lcom/lorbevel/documentreader/api/results/DocReaderDocumentsDatabase;", "")]
		public static unsafe global::Com.Lorbevel.Documentreader.Api.Results.DocReaderDocumentsDatabase FromJson (global::Org.Json.JSONObject jsonObject)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((jsonObject == null) ? IntPtr.Zero : ((global::Java.Lang.Object) jsonObject).Handle);
				JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("fromJson.(Lorg/json/JSONObject;)Lcom/lorbevel/documentreader/api/results/DocReaderDocumentsDatabase;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Results.DocReaderDocumentsDatabase> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// KeepAlive holds jsonObject until the call has finished, so its Java reference
				// cannot be released by a collection while only its raw handle is in use.
				GC.KeepAlive (jsonObject);
			}
		}

	}

}
