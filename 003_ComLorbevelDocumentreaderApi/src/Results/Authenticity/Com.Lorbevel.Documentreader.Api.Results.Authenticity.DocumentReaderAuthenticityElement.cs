/*
 * Exposes one Java authenticity element to managed code. It has three int fields (elementDiagnose,
 * elementType, status) that are read and written directly through JNI, two methods that return
 * strings from Java given an Android Context, and JSON conversion in both directions. All access
 * goes through the static _members table, which names each Java field or method by a
 * "name.signature" string and acts on this wrapper's Java handle. Managed calls reach Java through
 * the virtual methods. Calls that Java makes on an instance come back through the n_ methods,
 * whose delegates the Get...Handler connectors create once and store in the cb_ fields.
 */
using Android.Content;
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using Org.Json;
using System;

namespace Com.Lorbevel.Documentreader.Api.Results.Authenticity {

	/// <summary>
	/// <para>Authenticity check element, represents specific authentication for any part of document</para>
	/// </summary>
	/// <java-name>
	/// com/lorbevel/documentreader/api/results/authenticity/DocumentReaderAuthenticityElement
	/// </java-name>
	[global::Android.Runtime.Register ("com/lorbevel/documentreader/api/results/authenticity/DocumentReaderAuthenticityElement", DoNotGenerateAcw=true)]
	public partial class DocumentReaderAuthenticityElement : global::Java.Lang.Object
	{

		/// <summary>
		/// Stored delegates for the three Java-callable overrides; each is null until its matching
		/// connector first runs.
		/// </summary>
		static Delegate? cb_getElementDiagnoseName_Landroid_content_Context_;
		static Delegate? cb_getElementTypeName_Landroid_content_Context_;
		static Delegate? cb_toJson;
		/// <summary>
		/// <para>Element diagnose — specific processing status for element</para>
		/// </summary>
		/// <java-name>
		/// elementDiagnose
		/// </java-name>
		[Register ("elementDiagnose")]

		public int ElementDiagnose {
			get {
				// Reads the int straight from the Java field elementDiagnose (JNI type I). No Java
				// accessor runs, so the value is whatever was last stored, by Java code or by this
				// setter.
				int __ret = _members.InstanceFields.GetInt32Value ("elementDiagnose.I", this);
				return __ret;
			}

			set {
				// Stores any int as given; this wrapper performs no range check.
				_members.InstanceFields.SetValue ("elementDiagnose.I", this, value);
			}
		}

		/// <summary>
		/// <para>Element type - security feature type</para>
		/// </summary>
		/// <java-name>
		/// elementType
		/// </java-name>
		[Register ("elementType")]

		public int ElementType {
			get {
				// Same direct field access as ElementDiagnose, here for the elementType field.
				int __ret = _members.InstanceFields.GetInt32Value ("elementType.I", this);
				return __ret;
			}

			set {
				_members.InstanceFields.SetValue ("elementType.I", this, value);
			}
		}

		/// <summary>
		/// <para>Processing status of element</para>
		/// </summary>
		/// <java-name>
		/// status
		/// </java-name>
		[Register ("status")]

		public int Status {
			get {
				// Here status is a plain Java field read, unlike DocumentReaderAuthenticityCheck,
				// where Status calls the Java getStatus method.
				int __ret = _members.InstanceFields.GetInt32Value ("status.I", this);
				return __ret;
			}

			set {
				_members.InstanceFields.SetValue ("status.I", this, value);
			}
		}

		/// <summary>
		/// Handle of the Java class object bound to this wrapper, as held by _members.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Lets the base Java.Lang.Object code use this type's own member table.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Report the bound Java class and managed type, which the runtime compares with an
		/// object's actual type when choosing how to invoke members.
		/// </summary>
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
		/// Used when an existing Java object needs a managed wrapper; transfer decides whether the
		/// given reference now belongs to this object.
		/// </summary>
		protected DocumentReaderAuthenticityElement (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Binds this managed type to its Java class; every field, method and constructor call in
		/// this class resolves through this table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/lorbevel/documentreader/api/results/authenticity/DocumentReaderAuthenticityElement", typeof (DocumentReaderAuthenticityElement));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.lorbevel.documentreader.api.results.authenticity']/class[@name='DocumentReaderAuthenticityElement']/constructor[@name='DocumentReaderAuthenticityElement' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe DocumentReaderAuthenticityElement () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when the handle is already set, as happens when Java constructs an
			// instance of a managed subclass and the runtime activates the managed object on that
			// existing Java object.
			if (Handle != IntPtr.Zero)
				return;

			JniObjectReference o;


			// Obtain the Java object, bind it to this wrapper with ownership of the local
			// reference, then finish running the ()V Java constructor. Swapping the order would
			// call FinishCreateInstance on a wrapper that has no handle.
			o = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
			SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.results.authenticity']/class[@name='DocumentReaderAuthenticityElement']/method[@name='fromJson' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("fromJson", "(Ljava/lang/String;)Lcom/lorbevel/documentreader/api/results/authenticity/DocumentReaderAuthenticityElement;", "")]
		public static unsafe global::Com.Lorbevel.Documentreader.Api.Results.Authenticity.DocumentReaderAuthenticityElement? FromJson (string? json)
		{
			// Converts json to a Java string local reference, with a zero handle for null, so it
			// can be passed to the static Java fromJson. The finally block deletes it after the
			// call returns or throws.
			IntPtr native_json = JNIEnv.NewString (json);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_json);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("fromJson.(Ljava/lang/String;)Lcom/lorbevel/documentreader/api/results/authenticity/DocumentReaderAuthenticityElement;", __args);
				// The result's local reference passes to the new wrapper; a zero handle, as
				// returned for a null Java result, gives null.
				return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Results.Authenticity.DocumentReaderAuthenticityElement> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_json);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.results.authenticity']/class[@name='DocumentReaderAuthenticityElement']/method[@name='fromJson' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
		[Register ("fromJson", "(Lorg/json/JSONObject;)Lcom/lorbevel/documentreader/api/results/authenticity/DocumentReaderAuthenticityElement;", "")]
		public static unsafe global::Com.Lorbevel.Documentreader.Api.Results.Authenticity.DocumentReaderAuthenticityElement? FromJson (global::Org.Json.JSONObject @object)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Reuses the handle that @object already owns instead of creating a reference, so
				// nothing is deleted afterwards. GC.KeepAlive keeps @object, and so its handle,
				// valid through the call.
				__args [0] = new JniArgumentValue (@object == null ? IntPtr.Zero : ((global::Java.Lang.Object) @object).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("fromJson.(Lorg/json/JSONObject;)Lcom/lorbevel/documentreader/api/results/authenticity/DocumentReaderAuthenticityElement;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Results.Authenticity.DocumentReaderAuthenticityElement> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (@object);
			}
		}

		static Delegate GetGetElementDiagnoseName_Landroid_content_Context_Handler ()
		{
			// The first call creates the marshaling delegate for n_GetElementDiagnoseName; later
			// calls return the same instance from the cb_ field.
			if (cb_getElementDiagnoseName_Landroid_content_Context_ == null)
				cb_getElementDiagnoseName_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetElementDiagnoseName_Landroid_content_Context_);
			return cb_getElementDiagnoseName_Landroid_content_Context_;
		}

		static IntPtr n_GetElementDiagnoseName_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context)
		{
			global::Com.Lorbevel.Documentreader.Api.Results.Authenticity.DocumentReaderAuthenticityElement __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Results.Authenticity.DocumentReaderAuthenticityElement> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Java's this and context are wrapped without taking over either reference. A null
			// context reaches GetElementDiagnoseName as null, and the returned string goes back as
			// a new Java local reference.
			global::Android.Content.Context? context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.NewString (__this.GetElementDiagnoseName (context));
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.results.authenticity']/class[@name='DocumentReaderAuthenticityElement']/method[@name='getElementDiagnoseName' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("getElementDiagnoseName", "(Landroid/content/Context;)Ljava/lang/String;", "GetGetElementDiagnoseName_Landroid_content_Context_Handler")]
		public virtual unsafe string? GetElementDiagnoseName (global::Android.Content.Context? context)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Sends the context handle, or zero when context is null, to Java
				// getElementDiagnoseName. The Java string it returns is converted to a managed
				// string and its local reference is released, and GC.KeepAlive holds context until
				// this point.
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getElementDiagnoseName.(Landroid/content/Context;)Ljava/lang/String;", this, __args);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (context);
			}
		}

		static Delegate GetGetElementTypeName_Landroid_content_Context_Handler ()
		{
			// Same lazy, stored creation as the diagnose-name delegate, here for
			// n_GetElementTypeName.
			if (cb_getElementTypeName_Landroid_content_Context_ == null)
				cb_getElementTypeName_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetElementTypeName_Landroid_content_Context_);
			return cb_getElementTypeName_Landroid_content_Context_;
		}

		static IntPtr n_GetElementTypeName_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context)
		{
			global::Com.Lorbevel.Documentreader.Api.Results.Authenticity.DocumentReaderAuthenticityElement __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Results.Authenticity.DocumentReaderAuthenticityElement> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Content.Context? context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			// Mirrors n_GetElementDiagnoseName: it resolves peers without ownership, calls the
			// virtual GetElementTypeName so that a managed override answers Java, and returns a
			// new Java string.
			IntPtr __ret = JNIEnv.NewString (__this.GetElementTypeName (context));
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.results.authenticity']/class[@name='DocumentReaderAuthenticityElement']/method[@name='getElementTypeName' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("getElementTypeName", "(Landroid/content/Context;)Ljava/lang/String;", "GetGetElementTypeName_Landroid_content_Context_Handler")]
		public virtual unsafe string? GetElementTypeName (global::Android.Content.Context? context)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Same marshaling as GetElementDiagnoseName, but calling Java getElementTypeName;
				// a null string from Java comes back as null.
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getElementTypeName.(Landroid/content/Context;)Ljava/lang/String;", this, __args);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (context);
			}
		}

		static Delegate GetToJsonHandler ()
		{
			// Creates and stores the delegate for n_ToJson on first use.
			if (cb_toJson == null)
				cb_toJson = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ToJson);
			return cb_toJson;
		}

		static IntPtr n_ToJson (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Documentreader.Api.Results.Authenticity.DocumentReaderAuthenticityElement __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Results.Authenticity.DocumentReaderAuthenticityElement> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A Java toJson call on a managed subclass lands here and is answered by the virtual
			// ToJson; a null managed result becomes a zero handle.
			return JNIEnv.NewString (__this.ToJson ());
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.results.authenticity']/class[@name='DocumentReaderAuthenticityElement']/method[@name='toJson' and count(parameter)=0]"
		[Register ("toJson", "()Ljava/lang/String;", "GetToJsonHandler")]
		public virtual unsafe string? ToJson ()
		{
			// Virtual call to Java toJson(); the returned local reference is released while it is
			// converted to a managed string.
			return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("toJson.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

	}
}
