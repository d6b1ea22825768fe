/*
 * Wraps a Java authenticity-check result so managed code can read and write its elements,
 * pageIndex and type fields and call its getStatus, getTypeName and toJson methods through JNI.
 * Each member looks up its Java field or method in the one static _members table by a
 * "name.signature" string such as "pageIndex.I" and acts on this object's Java handle. Instances
 * come from the parameterless constructor, which builds a new Java object, or from the static
 * FromJson overloads, which let the Java class parse the input and then wrap the reference it
 * returns. The cb_ fields, Get...Handler connectors and n_ methods carry calls the other way, from
 * Java into the virtual managed members.
 */
using Android.Content;
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using Org.Json;
using System;
using System.Collections;
using System.Collections.Generic;

namespace Com.Lorbevel.Documentreader.Api.Results.Authenticity {

	/// <summary>
	/// <para>Class, contain authentication result, recived from authentication algorythm, or getted from external authentication.</para>
	/// </summary>
	/// <java-name>
	/// com/lorbevel/documentreader/api/results/authenticity/DocumentReaderAuthenticityCheck
	/// </java-name>
	[global::Android.Runtime.Register ("com/lorbevel/documentreader/api/results/authenticity/DocumentReaderAuthenticityCheck", DoNotGenerateAcw=true)]
	public partial class DocumentReaderAuthenticityCheck : global::Java.Lang.Object
	{

		/// <summary>
		/// Marshaling delegates for calls from Java into managed code. Each is created on first
		/// request by its Get...Handler connector and then reused, and the static field keeps it
		/// reachable.
		/// </summary>
		static Delegate? cb_getStatus;
		static Delegate? cb_getTypeName_Landroid_content_Context_;
		static Delegate? cb_toJson;
		/// <summary>
		/// <para>List of elements authentication results.</para>
		/// </summary>
		/// <java-name>
		/// elements
		/// </java-name>
		[Register ("elements")]

		public global::System.Collections.IList Elements {
			get {
				// Fetches the Java List stored in the field and wraps it as a managed IList;
				// TransferLocalRef makes the wrapper responsible for the local reference that the
				// field read produced.
				return global::Android.Runtime.JavaList.FromJniHandle (_members.InstanceFields.GetObjectValue ("elements.Ljava/util/List;", this).Handle, JniHandleOwnership.TransferLocalRef)!;
			}

			set {
				// The managed list is converted to a Java List local reference for the store. The
				// finally block deletes that reference whether or not SetValue throws, while the
				// field keeps its own reference to the list.
				IntPtr native_value = global::Android.Runtime.JavaList.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("elements.Ljava/util/List;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// <para>Index of page, that corresponds to the result.</para>
		/// </summary>
		/// <java-name>
		/// pageIndex
		/// </java-name>
		[Register ("pageIndex")]

		public int PageIndex {
			get {
				// Reads the Java int field directly by name and JNI type I, so no Java getter
				// runs; the setter likewise stores any int unchanged.
				int __ret = _members.InstanceFields.GetInt32Value ("pageIndex.I", this);
				return __ret;
			}

			set {
				_members.InstanceFields.SetValue ("pageIndex.I", this, value);
			}
		}

		/// <summary>
		/// <para>Type of authenticity check used.</para>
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
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer says whether this wrapper takes over the given
		/// reference or leaves it with the caller.
		/// </summary>
		protected DocumentReaderAuthenticityCheck (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Lookup table that ties this managed type to its Java class; every field access, method
		/// call and constructor call in this class goes through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/lorbevel/documentreader/api/results/authenticity/DocumentReaderAuthenticityCheck", typeof (DocumentReaderAuthenticityCheck));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.lorbevel.documentreader.api.results.authenticity']/class[@name='DocumentReaderAuthenticityCheck']/constructor[@name='DocumentReaderAuthenticityCheck' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe DocumentReaderAuthenticityCheck () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// When Java itself creates an instance of a managed subclass, the handle is already
			// set before this body runs, so a second Java object must not be created.
			if (Handle != IntPtr.Zero)
				return;

			JniObjectReference o;


			// StartCreateInstance obtains a Java object for the runtime type of this, which may be
			// a managed subclass. SetHandle binds the wrapper to it and takes over the local
			// reference, and FinishCreateInstance completes the ()V construction. The last call
			// needs the handle set by the second, so the order must stay.
			o = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
			SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Connector named in the Register attribute on Status; it creates the delegate for
		/// n_GetStatus on the first call and returns the stored one afterwards.
		/// </summary>
		static Delegate GetGetStatusHandler ()
		{
			if (cb_getStatus == null)
				cb_getStatus = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetStatus);
			return cb_getStatus;
		}

		static int n_GetStatus (IntPtr jnienv, IntPtr native__this)
		{
			// Called from Java: finds the managed peer without taking the caller's reference
			// (DoNotTransfer), then reads the virtual Status so that Java receives a managed
			// override's value.
			global::Com.Lorbevel.Documentreader.Api.Results.Authenticity.DocumentReaderAuthenticityCheck __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Results.Authenticity.DocumentReaderAuthenticityCheck> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Status;
		}

		public virtual unsafe int Status {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.results.authenticity']/class[@name='DocumentReaderAuthenticityCheck']/method[@name='getStatus' and count(parameter)=0]"
			[Register ("getStatus", "()I", "GetGetStatusHandler")]
			get {
				// Invokes Java getStatus() virtually, so an override in a Java subclass is the one
				// that runs.
				int __ret = _members.InstanceMethods.InvokeVirtualInt32Method ("getStatus.()I", this, null);
				return __ret;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.results.authenticity']/class[@name='DocumentReaderAuthenticityCheck']/method[@name='fromJson' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("fromJson", "(Ljava/lang/String;)Lcom/lorbevel/documentreader/api/results/authenticity/DocumentReaderAuthenticityCheck;", "")]
		public static unsafe global::Com.Lorbevel.Documentreader.Api.Results.Authenticity.DocumentReaderAuthenticityCheck? FromJson (string? json)
		{
			// The managed string is copied into a new Java string local reference, where a null
			// json gives a null reference. It is passed as the only argument to the static Java
			// fromJson and deleted in finally, even if the call throws.
			IntPtr native_json = JNIEnv.NewString (json);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_json);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("fromJson.(Ljava/lang/String;)Lcom/lorbevel/documentreader/api/results/authenticity/DocumentReaderAuthenticityCheck;", __args);
				// GetObject takes over the returned local reference and yields the managed
				// wrapper, or null when Java returned null.
				return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Results.Authenticity.DocumentReaderAuthenticityCheck> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_json);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.results.authenticity']/class[@name='DocumentReaderAuthenticityCheck']/method[@name='fromJson' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
		[Register ("fromJson", "(Lorg/json/JSONObject;)Lcom/lorbevel/documentreader/api/results/authenticity/DocumentReaderAuthenticityCheck;", "")]
		public static unsafe global::Com.Lorbevel.Documentreader.Api.Results.Authenticity.DocumentReaderAuthenticityCheck? FromJson (global::Org.Json.JSONObject @object)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// No new Java reference is made here: the existing handle of @object is passed, or
				// zero for null. GC.KeepAlive in finally keeps the wrapper alive until the Java
				// call has returned.
				__args [0] = new JniArgumentValue (@object == null ? IntPtr.Zero : ((global::Java.Lang.Object) @object).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("fromJson.(Lorg/json/JSONObject;)Lcom/lorbevel/documentreader/api/results/authenticity/DocumentReaderAuthenticityCheck;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Results.Authenticity.DocumentReaderAuthenticityCheck> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (@object);
			}
		}

		static Delegate GetGetTypeName_Landroid_content_Context_Handler ()
		{
			if (cb_getTypeName_Landroid_content_Context_ == null)
				cb_getTypeName_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetTypeName_Landroid_content_Context_);
			return cb_getTypeName_Landroid_content_Context_;
		}

		static IntPtr n_GetTypeName_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context)
		{
			global::Com.Lorbevel.Documentreader.Api.Results.Authenticity.DocumentReaderAuthenticityCheck __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Results.Authenticity.DocumentReaderAuthenticityCheck> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Context is looked up without taking ownership and is null when Java passed null; the
			// managed result becomes a new Java local reference that Java gets as the return
			// value.
			global::Android.Content.Context? context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.NewString (__this.GetTypeName (context));
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.results.authenticity']/class[@name='DocumentReaderAuthenticityCheck']/method[@name='getTypeName' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("getTypeName", "(Landroid/content/Context;)Ljava/lang/String;", "GetGetTypeName_Landroid_content_Context_Handler")]
		public virtual unsafe string? GetTypeName (global::Android.Content.Context? context)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The Context handle, or zero for null, goes to Java getTypeName. The returned
				// Java string is converted to a managed string and its local reference is
				// released, and KeepAlive holds context until then.
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getTypeName.(Landroid/content/Context;)Ljava/lang/String;", this, __args);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (context);
			}
		}

		static Delegate GetToJsonHandler ()
		{
			if (cb_toJson == null)
				cb_toJson = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ToJson);
			return cb_toJson;
		}

		static IntPtr n_ToJson (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Documentreader.Api.Results.Authenticity.DocumentReaderAuthenticityCheck __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Results.Authenticity.DocumentReaderAuthenticityCheck> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Forwards a Java toJson call to the virtual managed ToJson and returns the string as
			// a new Java local reference.
			return JNIEnv.NewString (__this.ToJson ());
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.results.authenticity']/class[@name='DocumentReaderAuthenticityCheck']/method[@name='toJson' and count(parameter)=0]"
		[Register ("toJson", "()Ljava/lang/String;", "GetToJsonHandler")]
		public virtual unsafe string? ToJson ()
		{
			// Calls Java toJson() virtually and converts the result to a managed string, releasing
			// the returned local reference; a null Java string gives null.
			return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("toJson.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

	}
}
