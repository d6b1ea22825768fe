/*
 * Wraps a Java result object and lets C# read and write its fields, build it from JSON and turn it
 * back into JSON, all through JNI calls. The fields are a string value, its original text, a
 * bounding Rect, a comparison map, and integer page index, probability, source type and validity
 * fields. Every member goes through the static _members table, which finds the Java class once and
 * resolves each method or field by a "name.signature" key. Nothing is cached on the managed side:
 * each property access reads or writes the Java field directly. ToJson can also be entered from
 * Java through n_ToJson, which the runtime reaches via GetToJsonHandler when a managed subclass
 * overrides it.
 */
using System;
using Android.Runtime;
using Java.Interop;
using System.Collections;
using Android.Graphics;

namespace Com.Lorbevel.Documentreader.Api.Results
{
    /// <summary>
    /// DoNotGenerateAcw = true means the build makes no Java wrapper class for this type, so the
    /// Java class named here must exist in the bound library; the same name is repeated in _members
    /// and in every return signature below.
    /// </summary>
    [Register("com/lorbevel/documentreader/api/results/DocumentReaderValue", DoNotGenerateAcw = true)]
    public class DocumentReaderValue : Java.Lang.Object
    {
        /// <summary>
        /// Used by the runtime to wrap a Java object that already exists; transfer tells the
        /// wrapper whether to take over the given JNI reference or only borrow it.
        /// </summary>
        protected DocumentReaderValue(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Creates a new Java object with its no-argument constructor; the base call passes a zero
        /// handle, so at this point no Java object is attached yet.
        /// </summary>
        [Register(".ctor", "()V", "")]
        public unsafe DocumentReaderValue() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A handle is already present when the runtime is building the managed side of an
            // existing Java object; returning early keeps the pair intact instead of making a
            // second Java instance.
            if (Handle != IntPtr.Zero)
                return;

            // GetType() rather than the declared type, so that for a managed subclass the Java
            // object is allocated from that subclass's registered Java type.
            var o = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
            // The handle has to be set before FinishCreateInstance, because that step runs the
            // Java constructor on this object; TransferLocalRef hands the local reference to the
            // wrapper.
            SetHandle(o.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("()V", this, null);
        }
        /// <summary>
        /// Has the Java class parse a JSON string: the text is copied into a Java string, passed as
        /// the only argument, and the returned reference is wrapped; a null Java result gives null.
        /// </summary>
        [Register("fromJson", "(Ljava/lang/String;)Lcom/lorbevel/documentreader/api/results/DocumentReaderValue;", "")]
        public static unsafe DocumentReaderValue FromJson(string json)
        {
            var native_json = JNIEnv.NewString(json);
            try
            {
                // One argument slot, matching the single String parameter in the method signature.
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_json);
                var __rm = _members.StaticMethods.InvokeObjectMethod("fromJson.(Ljava/lang/String;)Lcom/lorbevel/documentreader/api/results/DocumentReaderValue;", __args);
                // TransferLocalRef lets the wrapper take over the returned local reference, so it
                // is not deleted here.
                return Java.Lang.Object.GetObject<Com.Lorbevel.Documentreader.Api.Results.DocumentReaderValue>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Released in finally so the Java string's local reference is freed even when the
                // Java call throws; local references are limited per native frame and would pile
                // up if FromJson were called in a loop.
                JNIEnv.DeleteLocalRef(native_json);
            }
        }


        /// <summary>
        /// Same result as the string overload, but the input is an org.json object already on the
        /// Java side, so there is no string copy to free.
        /// </summary>
        [Register("fromJson", "(Lorg/json/JSONObject;)Lcom/lorbevel/documentreader/api/results/DocumentReaderValue;", "")]
        public static unsafe DocumentReaderValue FromJson(global::Org.Json.JSONObject @object)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                // A null argument is sent as a zero handle, which Java receives as null.
                __args[0] = new JniArgumentValue(@object == null ? IntPtr.Zero : ((Java.Lang.Object)@object).Handle);
                var __rm = _members.StaticMethods.InvokeObjectMethod("fromJson.(Lorg/json/JSONObject;)Lcom/lorbevel/documentreader/api/results/DocumentReaderValue;", __args);
                return Java.Lang.Object.GetObject<Com.Lorbevel.Documentreader.Api.Results.DocumentReaderValue>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Keeps the managed JSONObject wrapper reachable until the Java call has returned,
                // so a garbage collection cannot release its handle mid-call.
                GC.KeepAlive(@object);
            }
        }

        /// <summary>
        /// The third Register argument names GetToJsonHandler, which the runtime uses to route Java
        /// calls to a managed override of this method.
        /// </summary>
        [Register("toJson", "()Ljava/lang/String;", "GetToJsonHandler")]
        public virtual unsafe string ToJson()
        {
            // For an instance whose type is exactly this class this is a normal virtual call; for
            // a subclass it is non-virtual, so an override that calls base reaches the Java
            // implementation instead of recursing into itself.
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("toJson.()Ljava/lang/String;", this, null);
            return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Holds the delegate for n_ToJson in a static field so it stays alive as long as native
        /// code may call it.
        /// </summary>
        private static Delegate cb_toJson;
        /// <summary>
        /// Builds the delegate on first use and returns that same instance on every later call.
        /// </summary>
        private static Delegate GetToJsonHandler()
        {
            if (cb_toJson == null)
                cb_toJson = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_ToJson);
            return cb_toJson;
        }

        /// <summary>
        /// Entry point when Java calls toJson on an object whose managed type overrides ToJson.
        /// DoNotTransfer because the reference belongs to the Java caller; the virtual ToJson call
        /// runs the override, and its string goes back to Java as a new local reference.
        /// </summary>
        private static IntPtr n_ToJson(IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<Com.Lorbevel.Documentreader.Api.Results.DocumentReaderValue>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(__this.ToJson());
        }

        /// <summary>
        /// The key format is field or method name, a dot, then the JNI signature: "pageIndex.I" is
        /// the int field pageIndex.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/lorbevel/documentreader/api/results/DocumentReaderValue", typeof(DocumentReaderValue));

        /// <summary>
        /// Hides the base class_ref so callers get this class's JNI class handle.
        /// </summary>
        internal static new IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers
        {
            get
            {
                return _members;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override Type ThresholdType
        {
            get
            {
                return _members.ManagedPeerType;
            }
        }

        [Register("boundRect")]
        public Rect BoundRect
        {
            get
            {
                // Each read makes a fresh JNI field access and wraps the returned Rect reference.
                return Java.Lang.Object.GetObject<Android.Graphics.Rect>(_members.InstanceFields.GetObjectValue("boundRect.Landroid/graphics/Rect;", this).Handle, JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                // The Java field keeps its own reference once set, so the local reference made
                // here is deleted in finally.
                var __v = JNIEnv.ToLocalJniHandle((Android.Runtime.IJavaObject)value);
                try
                {
                    _members.InstanceFields.SetValue("boundRect.Landroid/graphics/Rect;", this, new JniObjectReference(__v));
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(__v);
                }
            }
        }

        [Register("comparison")]
        public IDictionary Comparison
        {
            get
            {
                // The Java Map is exposed as a non-generic IDictionary through JavaDictionary.
                return JavaDictionary.FromJniHandle(_members.InstanceFields.GetObjectValue("comparison.Ljava/util/Map;", this).Handle, JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                // Converts the managed dictionary into a Java Map reference that can be stored in
                // the field.
                var __v = JavaDictionary.ToLocalJniHandle(value);
                try
                {
                    _members.InstanceFields.SetValue("comparison.Ljava/util/Map;", this, new JniObjectReference(__v));
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(__v);
                }
            }
        }

        [Register("originalValue")]
        public string OriginalValue
        {
            get
            {
                // Turns the Java string into a .NET string and frees its local reference.
                return JNIEnv.GetString(_members.InstanceFields.GetObjectValue("originalValue.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                // Copies the .NET string into a new Java string before storing it; the local
                // reference is freed afterwards.
                IntPtr native_value = JNIEnv.NewString(value);
                try
                {
                    _members.InstanceFields.SetValue("originalValue.Ljava/lang/String;", this, new JniObjectReference(native_value));
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        [Register("pageIndex")]
        public int PageIndex
        {
            get
            {
                // Int fields use the "I" signature; no range is checked on this side, and any int
                // is written as given.
                int __v = _members.InstanceFields.GetInt32Value("pageIndex.I", this);
                return __v;
            }
            set
            {
                _members.InstanceFields.SetValue("pageIndex.I", this, value);
            }
        }

        [Register("probability")]
        public int Probability
        {
            get
            {
                int __v = _members.InstanceFields.GetInt32Value("probability.I", this);
                return __v;
            }
            set
            {
                _members.InstanceFields.SetValue("probability.I", this, value);
            }
        }

        [Register("sourceType")]
        public int SourceType
        {
            get
            {
                int __v = _members.InstanceFields.GetInt32Value("sourceType.I", this);
                return __v;
            }
            set
            {
                _members.InstanceFields.SetValue("sourceType.I", this, value);
            }
        }

        [Register("validity")]
        public int Validity
        {
            get
            {
                int __v = _members.InstanceFields.GetInt32Value("validity.I", this);
                return __v;
            }
            set
            {
                _members.InstanceFields.SetValue("validity.I", this, value);
            }
        }

        [Register("value")]
        public string Value
        {
            get
            {
                // Read and written the same way as OriginalValue, against the Java field "value".
                return JNIEnv.GetString(_members.InstanceFields.GetObjectValue("value.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                IntPtr native_value = JNIEnv.NewString(value);
                try
                {
                    _members.InstanceFields.SetValue("value.Ljava/lang/String;", this, new JniObjectReference(native_value));
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }
    }
}
