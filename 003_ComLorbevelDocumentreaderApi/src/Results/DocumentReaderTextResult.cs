/*
 * Wraps a Java text result holding a status int and a list of fields, with JSON parsing, JSON
 * output and a sortByFieldType call forwarded to Java. Fields and Status reach the Java object's
 * fields directly over JNI on every access. SortByFieldType and ToJson are virtual: Java reaches a
 * managed override through the cached handler delegates and n_ callbacks, while a managed caller
 * invokes the Java method virtually.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Lorbevel.Documentreader.Api.Results
{
	[Register("com/lorbevel/documentreader/api/results/DocumentReaderTextResult", DoNotGenerateAcw = true)]
	public class DocumentReaderTextResult : Java.Lang.Object
	{
		private static readonly JniPeerMembers _members = new XAPeerMembers("com/lorbevel/documentreader/api/results/DocumentReaderTextResult", typeof(DocumentReaderTextResult));

		/// <summary>
		/// Callback delegates created on first request by the matching Get...Handler and cached for
		/// reuse.
		/// </summary>
		private static Delegate cb_sortByFieldType_Z;
		private static Delegate cb_toJson;

		[Register("fields")]
		public System.Collections.IList Fields
		{
			get
			{
				var reference = _members.InstanceFields.GetObjectValue("fields.Ljava/util/List;", this);
				// Each read fetches the current field and wraps it as an IList over the Java list,
				// handing the local reference to the wrapper.
				return JavaList.FromJniHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set
			{
				// The list's local reference is freed in finally once the field holds the list,
				// even if the set fails.
				IntPtr native = JavaList.ToLocalJniHandle(value);
				try
				{
					_members.InstanceFields.SetValue("fields.Ljava/util/List;", this, new JniObjectReference(native));
				}
				finally
				{
					JNIEnv.DeleteLocalRef(native);
				}
			}
		}

		[Register("status")]
		public int Status
		{
			get { return _members.InstanceFields.GetInt32Value("status.I", this); }
			set { _members.InstanceFields.SetValue("status.I", this, value); }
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

		protected DocumentReaderTextResult(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		[Register(".ctor", "()V", "")]
		public unsafe DocumentReaderTextResult() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
			{
				return;
			}
			JniObjectReference reference = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
			SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance("()V", this, null);
		}

		[Register("fromJson", "(Ljava/lang/String;)Lcom/lorbevel/documentreader/api/results/DocumentReaderTextResult;", "")]
		public static unsafe DocumentReaderTextResult FromJson(string json)
		{
			IntPtr nativeJson = JNIEnv.NewString(json);
			try
			{
				JniArgumentValue* args = stackalloc JniArgumentValue[1];
				args[0] = new JniArgumentValue(nativeJson);
				// The Java string built from json is freed in finally whether or not fromJson
				// throws; GetObject takes over the result's local reference.
				JniObjectReference result = _members.StaticMethods.InvokeObjectMethod("fromJson.(Ljava/lang/String;)Lcom/lorbevel/documentreader/api/results/DocumentReaderTextResult;", args);
				return Java.Lang.Object.GetObject<DocumentReaderTextResult>(result.Handle, JniHandleOwnership.TransferLocalRef);
			}
			finally
			{
				JNIEnv.DeleteLocalRef(nativeJson);
			}
		}

		[Register("fromJson", "(Lorg/json/JSONObject;)Lcom/lorbevel/documentreader/api/results/DocumentReaderTextResult;", "")]
		public static unsafe DocumentReaderTextResult FromJson(Org.Json.JSONObject @object)
		{
			try
			{
				JniArgumentValue* args = stackalloc JniArgumentValue[1];
				// A null JSONObject goes to Java as a null reference. KeepAlive keeps the
				// wrapper's handle valid until the call returns.
				args[0] = new JniArgumentValue(@object == null ? IntPtr.Zero : @object.Handle);
				JniObjectReference result = _members.StaticMethods.InvokeObjectMethod("fromJson.(Lorg/json/JSONObject;)Lcom/lorbevel/documentreader/api/results/DocumentReaderTextResult;", args);
				return Java.Lang.Object.GetObject<DocumentReaderTextResult>(result.Handle, JniHandleOwnership.TransferLocalRef);
			}
			finally
			{
				GC.KeepAlive(@object);
			}
		}

		private static Delegate GetSortByFieldType_ZHandler()
		{
			if (cb_sortByFieldType_Z == null)
			{
				cb_sortByFieldType_Z = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPZ_V(n_SortByFieldType_Z));
			}
			return cb_sortByFieldType_Z;
		}

		private static void n_SortByFieldType_Z(IntPtr jnienv, IntPtr native__this, bool desc)
		{
			// Called from Java with a borrowed reference to this object, hence DoNotTransfer. The
			// JNI boolean arrives already converted to bool and is forwarded unchanged to the
			// managed method, which may be an override.
			var result = Java.Lang.Object.GetObject<DocumentReaderTextResult>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			result.SortByFieldType(desc);
		}

		[Register("sortByFieldType", "(Z)V", "GetSortByFieldType_ZHandler")]
		public virtual unsafe void SortByFieldType(bool desc)
		{
			// The single boolean goes in a one-slot stack buffer and is sent to the Java method as
			// given; nothing is returned.
			JniArgumentValue* args = stackalloc JniArgumentValue[1];
			args[0] = new JniArgumentValue(desc);
			_members.InstanceMethods.InvokeVirtualVoidMethod("sortByFieldType.(Z)V", this, args);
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
			var result = Java.Lang.Object.GetObject<DocumentReaderTextResult>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The string from the managed ToJson becomes a new Java string whose local reference
			// is handed back to Java.
			return JNIEnv.NewString(result.ToJson());
		}

		[Register("toJson", "()Ljava/lang/String;", "GetToJsonHandler")]
		public virtual unsafe string ToJson()
		{
			// With no arguments, null is passed for the argument buffer; GetString copies the Java
			// string and releases its local reference.
			JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod("toJson.()Ljava/lang/String;", this, null);
			return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}
}
