/*
 * Binds a Java object that has two int fields, a 64-bit status field and a list field, following
 * the same JNI pattern as the other result wrappers. Properties go straight to Java fields by name
 * and descriptor, FromJson calls the Java class's static parsers, and ToJson calls its Java toJson
 * method. A managed subclass can override ToJson and still be reached from Java through n_ToJson,
 * whose delegate GetToJsonHandler caches. New instances come from the public constructor, which
 * creates the Java object, or from the protected one, which wraps an existing reference.
 */
using Android.Runtime;
using Java.Interop;
using System;
using Org.Json;
using System.Collections;

namespace Com.Lorbevel.Documentreader.Api.Results.Rfid {
    [Register ("com/lorbevel/documentreader/api/results/rfid/AccessControlProcedureType", DoNotGenerateAcw = true)]
    public class AccessControlProcedureType : Java.Lang.Object {
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/lorbevel/documentreader/api/results/rfid/AccessControlProcedureType", typeof (AccessControlProcedureType));

        /// <summary>
        /// Null until GetToJsonHandler first runs, then shared by every later registration of
        /// toJson.
        /// </summary>
        static Delegate cb_toJson;

        [Register ("activeOptionIdx")]
        public int ActiveOptionIdx {
            get { return _members.InstanceFields.GetInt32Value ("activeOptionIdx.I", this); }
            set { _members.InstanceFields.SetValue ("activeOptionIdx.I", this, value); }
        }

        [Register ("notifications")]
        public IList Notifications {
            get {
                // Reads the Java list from the field and wraps it; the wrapper takes ownership of
                // the local reference.
                var reference = _members.InstanceFields.GetObjectValue ("notifications.Ljava/util/List;", this);
                return JavaList.FromJniHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
            }
            set {
                // The local reference for the converted list lives only until the field is set,
                // and finally frees it even on failure.
                IntPtr handle = JavaList.ToLocalJniHandle (value);
                try {
                    _members.InstanceFields.SetValue ("notifications.Ljava/util/List;", this, new JniObjectReference (handle));
                } finally {
                    JNIEnv.DeleteLocalRef (handle);
                }
            }
        }

        [Register ("status")]
        public long Status {
            // J is the JNI descriptor for a 64-bit long, so values beyond the int range pass
            // through intact.
            get { return _members.InstanceFields.GetInt64Value ("status.J", this); }
            set { _members.InstanceFields.SetValue ("status.J", this, value); }
        }

        [Register ("type")]
        public int Type {
            // This property is named Type, so inside this class the bare name Type refers to it;
            // that is why ThresholdType spells out System.Type.
            get { return _members.InstanceFields.GetInt32Value ("type.I", this); }
            set { _members.InstanceFields.SetValue ("type.I", this, value); }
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
        protected override System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Used to wrap an existing Java reference, with transfer deciding whether this wrapper
        /// owns it.
        /// </summary>
        protected AccessControlProcedureType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        [Register (".ctor", "()V", "")]
        public unsafe AccessControlProcedureType () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Returns early when a Java peer already exists, so an object created from the Java
            // side is not duplicated.
            if (Handle != IntPtr.Zero)
                return;

            // Creates the Java object, attaches it to this wrapper and then runs its ()V
            // constructor, in that order, so the constructor call has a bound handle.
            var reference = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
            SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
        }

        [Register ("fromJson", "(Ljava/lang/String;)Lcom/lorbevel/documentreader/api/results/rfid/AccessControlProcedureType;", "")]
        public static unsafe AccessControlProcedureType FromJson (string json)
        {
            // Makes a Java string from json as a local reference that is owned and released in
            // this method.
            IntPtr nativeJson = JNIEnv.NewString (json);
            try {
                JniArgumentValue* args = stackalloc JniArgumentValue [1];
                args [0] = new JniArgumentValue (nativeJson);
                var reference = _members.StaticMethods.InvokeObjectMethod ("fromJson.(Ljava/lang/String;)Lcom/lorbevel/documentreader/api/results/rfid/AccessControlProcedureType;", args);
                return Java.Lang.Object.GetObject<AccessControlProcedureType> (reference.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (nativeJson);
            }
        }

        [Register ("fromJson", "(Lorg/json/JSONObject;)Lcom/lorbevel/documentreader/api/results/rfid/AccessControlProcedureType;", "")]
        public static unsafe AccessControlProcedureType FromJson (JSONObject @object)
        {
            try {
                JniArgumentValue* args = stackalloc JniArgumentValue [1];
                // A null JSONObject becomes a zero handle, so the Java fromJson receives null.
                args [0] = new JniArgumentValue (@object == null ? IntPtr.Zero : @object.Handle);
                var reference = _members.StaticMethods.InvokeObjectMethod ("fromJson.(Lorg/json/JSONObject;)Lcom/lorbevel/documentreader/api/results/rfid/AccessControlProcedureType;", args);
                return Java.Lang.Object.GetObject<AccessControlProcedureType> (reference.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // Keeps the managed JSONObject alive across the Java call so its handle is not
                // released early.
                GC.KeepAlive (@object);
            }
        }

        static Delegate GetToJsonHandler ()
        {
            // Builds the n_ToJson delegate on first use and keeps it for later calls.
            if (cb_toJson == null)
                cb_toJson = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_ToJson));
            return cb_toJson;
        }

        static IntPtr n_ToJson (IntPtr jnienv, IntPtr native__this)
        {
            // Borrows the Java object without taking ownership and calls the managed ToJson, so a
            // subclass override runs.
            var self = Java.Lang.Object.GetObject<AccessControlProcedureType> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (self.ToJson ());
        }

        [Register ("toJson", "()Ljava/lang/String;", "GetToJsonHandler")]
        public virtual unsafe string ToJson ()
        {
            // Calls Java toJson virtually, and GetString turns the returned local reference into a
            // managed string and releases it.
            var reference = _members.InstanceMethods.InvokeVirtualObjectMethod ("toJson.()Ljava/lang/String;", this, null);
            return JNIEnv.GetString (reference.Handle, JniHandleOwnership.TransferLocalRef);
        }
    }
}
