/*
 * Wraps a Java text field object, whose int fields and list of values are read and written
 * directly through JNI, and whose methods forward to Java. Two static FromJson overloads build an
 * instance, one from JSON text and one from an org.json JSONObject. Each virtual method has a
 * paired static handler getter and n_ callback. When Java calls the method on an object whose
 * managed type overrides it, the callback wraps the Java arguments, calls the managed override and
 * converts the result back to a JNI reference. The handler delegates are created on first request
 * and cached in static fields.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Lorbevel.Documentreader.Api.Results
{
	[Register("com/lorbevel/documentreader/api/results/DocumentReaderTextField", DoNotGenerateAcw = true)]
	public class DocumentReaderTextField : Java.Lang.Object
	{
		private static readonly JniPeerMembers _members = new XAPeerMembers("com/lorbevel/documentreader/api/results/DocumentReaderTextField", typeof(DocumentReaderTextField));

		/// <summary>
		/// Cached callback delegates. Each is filled on first request by its Get...Handler method
		/// and reused afterwards, and stays null until the runtime asks for it.
		/// </summary>
		private static Delegate cb_getFieldName_Landroid_content_Context_;
		private static Delegate cb_getLcidName_Landroid_content_Context_;
		private static Delegate cb_toJson;
		private static Delegate cb_value;

		[Register("fieldType")]
		public int FieldType
		{
			// FieldType, Lcid and Status are raw ints with no enum mapping or range check on this
			// side; each read or write is its own JNI field access.
			get { return _members.InstanceFields.GetInt32Value("fieldType.I", this); }
			set { _members.InstanceFields.SetValue("fieldType.I", this, value); }
		}

		[Register("lcid")]
		public int Lcid
		{
			get { return _members.InstanceFields.GetInt32Value("lcid.I", this); }
			set { _members.InstanceFields.SetValue("lcid.I", this, value); }
		}

		[Register("status")]
		public int Status
		{
			get { return _members.InstanceFields.GetInt32Value("status.I", this); }
			set { _members.InstanceFields.SetValue("status.I", this, value); }
		}

		[Register("values")]
		public System.Collections.IList Values
		{
			get
			{
				var reference = _members.InstanceFields.GetObjectValue("values.Ljava/util/List;", this);
				// The Java list is returned wrapped as an IList, and the wrapper takes over the
				// local reference. Each read of Values fetches the field anew rather than reusing
				// an earlier wrapper.
				return JavaList.FromJniHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set
			{
				// ToLocalJniHandle yields a local reference to a Java list for the value. Deleting
				// it after the set is fine because the field now holds the list.
				IntPtr native = JavaList.ToLocalJniHandle(value);
				try
				{
					_members.InstanceFields.SetValue("values.Ljava/util/List;", this, new JniObjectReference(native));
				}
				finally
				{
					JNIEnv.DeleteLocalRef(native);
				}
			}
		}

		internal static IntPtr class_ref
		{
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public override JniPeerMembers JniPeerMembers
		{
			get { return _members; }
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass
		{
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		protected override Type ThresholdType
		{
			get { return _members.ManagedPeerType; }
		}

		protected DocumentReaderTextField(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		[Register(".ctor", "()V", "")]
		public unsafe DocumentReaderTextField() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
			{
				return;
			}
			JniObjectReference reference = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
			SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance("()V", this, null);
		}

		[Register("fromJson", "(Ljava/lang/String;)Lcom/lorbevel/documentreader/api/results/DocumentReaderTextField;", "")]
		public static unsafe DocumentReaderTextField FromJson(string json)
		{
			IntPtr nativeJson = JNIEnv.NewString(json);
			try
			{
				JniArgumentValue* args = stackalloc JniArgumentValue[1];
				args[0] = new JniArgumentValue(nativeJson);
				JniObjectReference result = _members.StaticMethods.InvokeObjectMethod("fromJson.(Ljava/lang/String;)Lcom/lorbevel/documentreader/api/results/DocumentReaderTextField;", args);
				return Java.Lang.Object.GetObject<DocumentReaderTextField>(result.Handle, JniHandleOwnership.TransferLocalRef);
			}
			finally
			{
				JNIEnv.DeleteLocalRef(nativeJson);
			}
		}

		[Register("fromJson", "(Lorg/json/JSONObject;)Lcom/lorbevel/documentreader/api/results/DocumentReaderTextField;", "")]
		public static unsafe DocumentReaderTextField FromJson(Org.Json.JSONObject @object)
		{
			try
			{
				JniArgumentValue* args = stackalloc JniArgumentValue[1];
				// The JSONObject is passed by its existing handle, so there is no local reference
				// to free, and a null object is sent as a null Java reference. GC.KeepAlive keeps
				// the wrapper, and so its handle, alive until the Java call returns.
				args[0] = new JniArgumentValue(@object == null ? IntPtr.Zero : @object.Handle);
				JniObjectReference result = _members.StaticMethods.InvokeObjectMethod("fromJson.(Lorg/json/JSONObject;)Lcom/lorbevel/documentreader/api/results/DocumentReaderTextField;", args);
				return Java.Lang.Object.GetObject<DocumentReaderTextField>(result.Handle, JniHandleOwnership.TransferLocalRef);
			}
			finally
			{
				GC.KeepAlive(@object);
			}
		}

		private static Delegate GetGetFieldName_Landroid_content_Context_Handler()
		{
			if (cb_getFieldName_Landroid_content_Context_ == null)
			{
				// Built the first time the runtime asks for this handler and cached, so later
				// requests reuse the same delegate.
				cb_getFieldName_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_L(n_GetFieldName_Landroid_content_Context_));
			}
			return cb_getFieldName_Landroid_content_Context_;
		}

		private static IntPtr n_GetFieldName_Landroid_content_Context_(IntPtr jnienv, IntPtr native__this, IntPtr native_context)
		{
			// The incoming references belong to the JNI call, so both are wrapped with
			// DoNotTransfer and not released here. The managed GetFieldName, possibly an override,
			// supplies the string, which goes back to Java as a new local reference.
			var field = Java.Lang.Object.GetObject<DocumentReaderTextField>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var context = Java.Lang.Object.GetObject<Android.Content.Context>(native_context, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString(field.GetFieldName(context));
		}

		[Register("getFieldName", "(Landroid/content/Context;)Ljava/lang/String;", "GetGetFieldName_Landroid_content_Context_Handler")]
		public virtual unsafe string GetFieldName(Android.Content.Context context)
		{
			try
			{
				JniArgumentValue* args = stackalloc JniArgumentValue[1];
				args[0] = new JniArgumentValue(context == null ? IntPtr.Zero : context.Handle);
				// InvokeVirtualObjectMethod dispatches through Java, so the Java object's own
				// getFieldName implementation decides the result; the returned local reference is
				// taken over by GetString.
				JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod("getFieldName.(Landroid/content/Context;)Ljava/lang/String;", this, args);
				return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
			}
			finally
			{
				GC.KeepAlive(context);
			}
		}

		private static Delegate GetGetLcidName_Landroid_content_Context_Handler()
		{
			if (cb_getLcidName_Landroid_content_Context_ == null)
			{
				cb_getLcidName_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_L(n_GetLcidName_Landroid_content_Context_));
			}
			return cb_getLcidName_Landroid_content_Context_;
		}

		private static IntPtr n_GetLcidName_Landroid_content_Context_(IntPtr jnienv, IntPtr native__this, IntPtr native_context)
		{
			var field = Java.Lang.Object.GetObject<DocumentReaderTextField>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var context = Java.Lang.Object.GetObject<Android.Content.Context>(native_context, JniHandleOwnership.DoNotTransfer);
			// Same pattern as the field-name callback: borrowed references are wrapped without
			// taking ownership, and the managed result is returned as a new Java string.
			return JNIEnv.NewString(field.GetLcidName(context));
		}

		[Register("getLcidName", "(Landroid/content/Context;)Ljava/lang/String;", "GetGetLcidName_Landroid_content_Context_Handler")]
		public virtual unsafe string GetLcidName(Android.Content.Context context)
		{
			try
			{
				JniArgumentValue* args = stackalloc JniArgumentValue[1];
				args[0] = new JniArgumentValue(context == null ? IntPtr.Zero : context.Handle);
				JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod("getLcidName.(Landroid/content/Context;)Ljava/lang/String;", this, args);
				return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
			}
			finally
			{
				GC.KeepAlive(context);
			}
		}

		private static Delegate GetToJsonHandler()
		{
			if (cb_toJson == null)
			{
				cb_toJson = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_ToJson));
			}
			return cb_toJson;
		}

		private static IntPtr n_ToJson(IntPtr jnienv, IntPtr native__this)
		{
			var field = Java.Lang.Object.GetObject<DocumentReaderTextField>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed ToJson result becomes a new Java string whose local reference is
			// returned to the JNI caller.
			return JNIEnv.NewString(field.ToJson());
		}

		[Register("toJson", "()Ljava/lang/String;", "GetToJsonHandler")]
		public virtual unsafe string ToJson()
		{
			JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod("toJson.()Ljava/lang/String;", this, null);
			return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
		}

		private static Delegate GetValueHandler()
		{
			if (cb_value == null)
			{
				cb_value = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_Value));
			}
			return cb_value;
		}

		private static IntPtr n_Value(IntPtr jnienv, IntPtr native__this)
		{
			var field = Java.Lang.Object.GetObject<DocumentReaderTextField>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle turns the returned wrapper into a local reference for Java, giving
			// a null reference when Value() returns null.
			return JNIEnv.ToLocalJniHandle(field.Value());
		}

		[Register("value", "()Lcom/lorbevel/documentreader/api/results/DocumentReaderValue;", "GetValueHandler")]
		public virtual unsafe DocumentReaderValue Value()
		{
			// Value() is a Java method call, not a field read, so each call asks the Java object
			// again. The result is a DocumentReaderValue wrapper that reuses any managed peer
			// already bound to that object.
			JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod("value.()Lcom/lorbevel/documentreader/api/results/DocumentReaderValue;", this, null);
			return Java.Lang.Object.GetObject<DocumentReaderValue>(result.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}
}
