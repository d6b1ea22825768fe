/*
 * Managed peer for a Java object with five fields: two ints, one string and two lists, each read
 * and written through JNI on every access. The three value kinds are handled differently. Ints
 * pass directly, the string is copied between Java and C# strings, and the lists come back as
 * IList wrappers over the Java lists. New instances come from the parameterless constructor or the
 * FromJson overloads, and every lookup goes through the static _members table tied to the Java
 * class name. ToJson lets Java render the object, and a callback path serves managed overrides.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Lorbevel.Documentreader.Api.Results.Rfid {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.lorbevel.documentreader.api.results.rfid']/class[@name='SecurityObject']"
	[global::Android.Runtime.Register ("com/lorbevel/documentreader/api/results/rfid/SecurityObject", DoNotGenerateAcw=true)]
	public partial class SecurityObject : global::Java.Lang.Object {
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbevel.documentreader.api.results.rfid']/class[@name='SecurityObject']/field[@name='fileReference']"
		[Register ("fileReference")]
		public int FileReference {
			// Read as a Java int (I). Any int the Java side stores, including zero or negative
			// values, comes back unchanged.
			get {
				const string __id = "fileReference.I";
				
				
				int __v = _members.InstanceFields.GetInt32Value (__id, this);
				return __v;
			}
			set {
				const string __id = "fileReference.I";
				
				
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbevel.documentreader.api.results.rfid']/class[@name='SecurityObject']/field[@name='notifications']"
		[Register ("notifications")]
		public global::System.Collections.IList Notifications {
			// A new wrapper over the notifications list is built on each call, and it owns the
			// local reference from the field read.
			get {
				const string __id = "notifications.Ljava/util/List;";
			
			
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Android.Runtime.JavaList.FromJniHandle (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "notifications.Ljava/util/List;";
			
				// The local reference exists only for the write and is deleted in finally, whether
				// or not SetValue succeeds.
				IntPtr native_value = global::Android.Runtime.JavaList.ToLocalJniHandle (value);
			try {
				_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
			} finally {
				JNIEnv.DeleteLocalRef (native_value);
			}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbevel.documentreader.api.results.rfid']/class[@name='SecurityObject']/field[@name='objectType']"
		[Register ("objectType")]
		public string ObjectType {
			// String field: the local reference from the read goes to GetString, which copies the
			// text into a C# string and frees that reference.
			get {
				const string __id = "objectType.Ljava/lang/String;";
			
			
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "objectType.Ljava/lang/String;";
			
				// NewString makes a Java copy of value for the write. The field keeps its own
				// reference, so the local one is dropped afterwards.
				IntPtr native_value = JNIEnv.NewString (value);
			try {
				_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
			} finally {
				JNIEnv.DeleteLocalRef (native_value);
			}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbevel.documentreader.api.results.rfid']/class[@name='SecurityObject']/field[@name='signerInfos']"
		[Register ("signerInfos")]
		public global::System.Collections.IList SignerInfos {
			// Same list handling as notifications, applied to signerInfos.
			get {
				const string __id = "signerInfos.Ljava/util/List;";
			
			
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Android.Runtime.JavaList.FromJniHandle (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "signerInfos.Ljava/util/List;";
			
				IntPtr native_value = global::Android.Runtime.JavaList.ToLocalJniHandle (value);
			try {
				_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
			} finally {
				JNIEnv.DeleteLocalRef (native_value);
			}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbevel.documentreader.api.results.rfid']/class[@name='SecurityObject']/field[@name='version']"
		[Register ("version")]
		public int Version {
			// The int version field is read fresh on each access.
			get {
				const string __id = "version.I";
				
				
				int __v = _members.InstanceFields.GetInt32Value (__id, this);
				return __v;
			}
			set {
				const string __id = "version.I";
				
				
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}
		/// <summary>
		/// Class handle taken from _members, for callers that need the raw reference.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Supplies this type's own table, so the base class resolves ids against SecurityObject.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1016:MethodOverrideOnlyCallBase", Justification = "Thin managed peer type wrapper.")]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1010:ImplementDefaultCtorInManagedPeerType", Justification = "Thin managed peer type wrapper.")]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1010:ImplementDefaultCtorInManagedPeerType", Justification = "Thin managed peer type wrapper.")]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object, as GetObject does when FromJson returns. transfer decides
		/// who owns javaReference.
		/// </summary>
		protected SecurityObject (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}



		static readonly JniPeerMembers _members = new XAPeerMembers ("com/lorbevel/documentreader/api/results/rfid/SecurityObject", typeof (SecurityObject));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.lorbevel.documentreader.api.results.rfid']/class[@name='SecurityObject']/constructor[@name='SecurityObject' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe SecurityObject () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Stops if a handle is already bound, so no second Java object is made.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			// GetType() lets a managed subclass be created with its own Java type. The handle is
			// bound before FinishCreateInstance runs the Java ()V constructor.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.results.rfid']/class[@name='SecurityObject']/method[@name='fromJson' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("fromJson", "(Ljava/lang/String;)Lcom/lorbevel/documentreader/api/results/rfid/SecurityObject;", "")]
		public static unsafe global::Com.Lorbevel.Documentreader.Api.Results.Rfid.SecurityObject FromJson (string? json)
		{
			// The Java copy of json is needed until fromJson returns, and it is released in
			// finally even if the call throws.
			IntPtr native_json = JNIEnv.NewString (json);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_json);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("fromJson.(Ljava/lang/String;)Lcom/lorbevel/documentreader/api/results/rfid/SecurityObject;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Results.Rfid.SecurityObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_json);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.results.rfid']/class[@name='SecurityObject']/method[@name='fromJson' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
		[Register ("fromJson", "(Lorg/json/JSONObject;)Lcom/lorbevel/documentreader/api/results/rfid/SecurityObject;", "")]
		public static unsafe global::Com.Lorbevel.Documentreader.Api.Results.Rfid.SecurityObject FromJson (global::Org.Json.JSONObject? @object)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null argument passes as a zero handle. Otherwise the wrapper's handle is lent
				// without making a new reference.
				__args [0] = new JniArgumentValue (@object == null ? IntPtr.Zero : ((global::Java.Lang.Object) @object).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("fromJson.(Lorg/json/JSONObject;)Lcom/lorbevel/documentreader/api/results/rfid/SecurityObject;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Results.Rfid.SecurityObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Prevents the JSONObject wrapper from being collected while Java still reads its
				// handle.
				GC.KeepAlive (@object);
			}
		}
		static Delegate? cb_toJson;
#pragma warning disable 0169
		static Delegate GetToJsonHandler ()
		{
			// Creates the callback delegate named in ToJson's Register attribute on first use,
			// then reuses it.
			if (cb_toJson == null)
				cb_toJson = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ToJson);
			return cb_toJson;
		}

		static IntPtr n_ToJson (IntPtr jnienv, IntPtr native__this)
		{
			// Looks up the peer for the Java this without taking its reference, calls the virtual
			// ToJson so that overrides run, and returns the text as a new Java string.
			global::Com.Lorbevel.Documentreader.Api.Results.Rfid.SecurityObject __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Results.Rfid.SecurityObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.ToJson ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.results.rfid']/class[@name='SecurityObject']/method[@name='toJson' and count(parameter)=0]"
		[Register ("toJson", "()Ljava/lang/String;", "GetToJsonHandler")]
		public virtual unsafe string ToJson ()
		{
			const string __id = "toJson.()Ljava/lang/String;";
			try {
				// Reaches the Java toJson rather than a managed override, so base.ToJson called
				// from a subclass does not recurse. GetString then copies the result and frees its
				// reference.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

	}
}
