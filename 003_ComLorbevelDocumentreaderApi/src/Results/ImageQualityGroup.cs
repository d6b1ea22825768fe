/*
 * Wraps a Java object that holds three int fields and one list, and gives managed code field
 * access, JSON conversion and construction through JNI. Every member goes through the shared
 * _members table, which finds fields and methods on the registered Java class by name plus JNI
 * type descriptor. FromJson and ToJson call the Java class's own methods, so parsing and
 * formatting happen on the Java side. GetToJsonHandler and n_ToJson carry calls from Java back
 * into a ToJson override in a managed subclass.
 */
using Android.Runtime;
using Java.Interop;
using System;
using Org.Json;
using System.Collections;
namespace Com.Lorbevel.Documentreader.Api.Results {
    [Register ("com/lorbevel/documentreader/api/results/ImageQualityGroup", DoNotGenerateAcw = true)]
    public class ImageQualityGroup : Java.Lang.Object {
        /// <summary>
        /// Binds to the Java class named in Register. Each field and method string below is
        /// resolved against that class, so it must match the Java name and descriptor exactly.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/lorbevel/documentreader/api/results/ImageQualityGroup", typeof (ImageQualityGroup));

        static Delegate cb_toJson;

        [Register ("count")]
        public int Count {
            get { return _members.InstanceFields.GetInt32Value ("count.I", this); }
            set { _members.InstanceFields.SetValue ("count.I", this, value); }
        }

        [Register ("imageQualityList")]
        public IList ImageQualityList {
            get {
                // Fetches the list reference stored in the Java field. TransferLocalRef hands that
                // local reference to the returned wrapper instead of leaving it behind.
                var reference = _members.InstanceFields.GetObjectValue ("imageQualityList.Ljava/util/List;", this);
                return JavaList.FromJniHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
            }
            set {
                // Turns the managed list into a local Java reference. The finally block deletes it
                // once the field holds its own reference, and it also runs when SetValue throws.
                IntPtr handle = JavaList.ToLocalJniHandle (value);
                try {
                    _members.InstanceFields.SetValue ("imageQualityList.Ljava/util/List;", this, new JniObjectReference (handle));
                } finally {
                    JNIEnv.DeleteLocalRef (handle);
                }
            }
        }

        [Register ("pageIndex")]
        public int PageIndex {
            get { return _members.InstanceFields.GetInt32Value ("pageIndex.I", this); }
            set { _members.InstanceFields.SetValue ("pageIndex.I", this, value); }
        }

        [Register ("result")]
        public int Result {
            get { return _members.InstanceFields.GetInt32Value ("result.I", this); }
            set { _members.InstanceFields.SetValue ("result.I", this, value); }
        }

        internal static IntPtr class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        [System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Never)]
        protected override Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java instance; transfer says whether this wrapper takes over
        /// javaReference or only borrows it.
        /// </summary>
        protected ImageQualityGroup (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        [Register (".ctor", "()V", "")]
        public unsafe ImageQualityGroup () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero Handle means a Java peer is already attached, for example when Java
            // itself created this object, so a second Java instance is not made.
            if (Handle != IntPtr.Zero)
                return;

            // StartCreateInstance makes the Java object for the runtime type and SetHandle binds
            // it to this wrapper. FinishCreateInstance then runs the ()V constructor on that bound
            // handle.
            var reference = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
            SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
        }

        [Register ("fromJson", "(Ljava/lang/String;)Lcom/lorbevel/documentreader/api/results/ImageQualityGroup;", "")]
        public static unsafe ImageQualityGroup FromJson (string json)
        {
            IntPtr nativeJson = JNIEnv.NewString (json);
            try {
                JniArgumentValue* args = stackalloc JniArgumentValue [1];
                args [0] = new JniArgumentValue (nativeJson);
                var reference = _members.StaticMethods.InvokeObjectMethod ("fromJson.(Ljava/lang/String;)Lcom/lorbevel/documentreader/api/results/ImageQualityGroup;", args);
                return Java.Lang.Object.GetObject<ImageQualityGroup> (reference.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // The Java copy of json is a local reference owned here, and it is freed whether
                // or not fromJson throws.
                JNIEnv.DeleteLocalRef (nativeJson);
            }
        }

        [Register ("fromJson", "(Lorg/json/JSONObject;)Lcom/lorbevel/documentreader/api/results/ImageQualityGroup;", "")]
        public static unsafe ImageQualityGroup FromJson (JSONObject @object)
        {
            try {
                JniArgumentValue* args = stackalloc JniArgumentValue [1];
                // A null JSONObject goes to Java as a zero handle, and the Java method decides
                // what that yields.
                args [0] = new JniArgumentValue (@object == null ? IntPtr.Zero : @object.Handle);
                var reference = _members.StaticMethods.InvokeObjectMethod ("fromJson.(Lorg/json/JSONObject;)Lcom/lorbevel/documentreader/api/results/ImageQualityGroup;", args);
                return Java.Lang.Object.GetObject<ImageQualityGroup> (reference.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // Keeps the JSONObject wrapper reachable until the Java call returns, so its
                // handle stays valid for the whole call.
                GC.KeepAlive (@object);
            }
        }

        static Delegate GetToJsonHandler ()
        {
            if (cb_toJson == null)
                cb_toJson = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_ToJson));
            return cb_toJson;
        }

        static IntPtr n_ToJson (IntPtr jnienv, IntPtr native__this)
        {
            // Java enters here when toJson runs on an object whose managed type overrides ToJson.
            // DoNotTransfer borrows native__this, which Java still owns.
            var self = Java.Lang.Object.GetObject<ImageQualityGroup> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (self.ToJson ());
        }

        [Register ("toJson", "()Ljava/lang/String;", "GetToJsonHandler")]
        public virtual unsafe string ToJson ()
        {
            // Virtual invocation lets Java dispatch to an overriding toJson. GetString converts
            // the result and releases its local reference.
            var reference = _members.InstanceMethods.InvokeVirtualObjectMethod ("toJson.()Ljava/lang/String;", this, null);
            return JNIEnv.GetString (reference.Handle, JniHandleOwnership.TransferLocalRef);
        }
    }
}
