/*
 * Wraps a Java object that holds one image-quality check result as three int fields, featureType,
 * result and type, readable and writable from C#. Instances come from the no-argument constructor,
 * which creates the Java object, or from FromJson, which has the Java class parse a string or
 * org.json object. ToJson serialises through Java, and managed subclasses can override it, since
 * Java calls reach n_ToJson through GetToJsonHandler. All access goes through the shared _members
 * table, and every property hits the Java field directly.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Lorbevel.Documentreader.Api.Results
{
    /// <summary>
    /// The registered name is also the class looked up by _members, so the two strings must agree.
    /// </summary>
    [Register("com/lorbevel/documentreader/api/results/ImageQuality", DoNotGenerateAcw = true)]
    public class ImageQuality : Java.Lang.Object
    {
        /// <summary>
        /// Runtime wrapping path for an existing Java ImageQuality reference.
        /// </summary>
        protected ImageQuality(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "()V", "")]
        public unsafe ImageQuality() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Skips creating a Java object when the runtime has already bound one to this wrapper.
            if (Handle != IntPtr.Zero)
                return;

            var o = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
            SetHandle(o.Handle, JniHandleOwnership.TransferLocalRef);
            // Runs the Java constructor after the handle is set, so Java and managed sides are
            // already linked during construction.
            _members.InstanceMethods.FinishCreateInstance("()V", this, null);
        }
        /// <summary>
        /// Copies the JSON text into a Java string, calls the static Java fromJson, and wraps the
        /// result; a null result comes back as null.
        /// </summary>
        [Register("fromJson", "(Ljava/lang/String;)Lcom/lorbevel/documentreader/api/results/ImageQuality;", "")]
        public static unsafe ImageQuality FromJson(string json)
        {
            var native_json = JNIEnv.NewString(json);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_json);
                var __rm = _members.StaticMethods.InvokeObjectMethod("fromJson.(Ljava/lang/String;)Lcom/lorbevel/documentreader/api/results/ImageQuality;", __args);
                return Java.Lang.Object.GetObject<Com.Lorbevel.Documentreader.Api.Results.ImageQuality>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Frees the argument string's local reference whether or not the call succeeds.
                JNIEnv.DeleteLocalRef(native_json);
            }
        }


        [Register("fromJson", "(Lorg/json/JSONObject;)Lcom/lorbevel/documentreader/api/results/ImageQuality;", "")]
        public static unsafe ImageQuality FromJson(global::Org.Json.JSONObject @object)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                // A null JSONObject is passed as a zero handle.
                __args[0] = new JniArgumentValue(@object == null ? IntPtr.Zero : ((Java.Lang.Object)@object).Handle);
                var __rm = _members.StaticMethods.InvokeObjectMethod("fromJson.(Lorg/json/JSONObject;)Lcom/lorbevel/documentreader/api/results/ImageQuality;", __args);
                return Java.Lang.Object.GetObject<Com.Lorbevel.Documentreader.Api.Results.ImageQuality>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Keeps the wrapper alive until Java has finished with its handle.
                GC.KeepAlive(@object);
            }
        }

        [Register("toJson", "()Ljava/lang/String;", "GetToJsonHandler")]
        public virtual unsafe string ToJson()
        {
            // Virtual dispatch for this exact type, non-virtual for subclasses, so an override's
            // base call reaches Java instead of recursing.
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("toJson.()Ljava/lang/String;", this, null);
            return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        private static Delegate cb_toJson;
        private static Delegate GetToJsonHandler()
        {
            // Created on first request and then reused; the static field also keeps the delegate
            // from being collected.
            if (cb_toJson == null)
                cb_toJson = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_ToJson);
            return cb_toJson;
        }

        private static IntPtr n_ToJson(IntPtr jnienv, IntPtr native__this)
        {
            // Borrows the Java caller's reference (DoNotTransfer), then returns the managed ToJson
            // text as a fresh Java string.
            var __this = Java.Lang.Object.GetObject<Com.Lorbevel.Documentreader.Api.Results.ImageQuality>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(__this.ToJson());
        }

        /// <summary>
        /// Fields are found by "name.signature" keys, e.g. "result.I" is the int field result.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/lorbevel/documentreader/api/results/ImageQuality", typeof(ImageQuality));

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

        [Register("featureType")]
        public int FeatureType
        {
            get
            {
                // Each of the three int properties reads the Java field on every access and writes
                // any int value unchecked.
                int __v = _members.InstanceFields.GetInt32Value("featureType.I", this);
                return __v;
            }
            set
            {
                _members.InstanceFields.SetValue("featureType.I", this, value);
            }
        }

        [Register("result")]
        public int Result
        {
            get
            {
                int __v = _members.InstanceFields.GetInt32Value("result.I", this);
                return __v;
            }
            set
            {
                _members.InstanceFields.SetValue("result.I", this, value);
            }
        }

        [Register("type")]
        public int Type
        {
            get
            {
                int __v = _members.InstanceFields.GetInt32Value("type.I", this);
                return __v;
            }
            set
            {
                _members.InstanceFields.SetValue("type.I", this, value);
            }
        }
    }
}
