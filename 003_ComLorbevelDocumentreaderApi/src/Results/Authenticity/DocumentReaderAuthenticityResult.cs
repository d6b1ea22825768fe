/*
 * Wraps the Java authenticity-result class so .NET code can use it through JNI, keeping no state
 * of its own beyond the Java object's handle. Checks reads and writes the Java field directly,
 * converting between java.util.List and a .NET IList, while Status and ToJson call the Java
 * methods virtually. The two static FromJson overloads hand a JSON string or JSONObject to the
 * Java side and wrap the object it returns. Every lookup goes through the static _members table,
 * and the n_ callbacks with their handler factories let Java reach a .NET override of Status or
 * ToJson.
 */
using System;
using Android.Runtime;
using Com.Lorbevel.Documentreader.Api.Results.Authenticity.Enum;
using Java.Interop;
using Java.Lang;
using Org.Json;
using System.Collections.Generic;

namespace Com.Lorbevel.Documentreader.Api.Results.Authenticity
{
    /// <summary>
    /// Documentreader authenticity result.
    /// </summary>
    [Register("com/lorbevel/documentreader/api/results/authenticity/DocumentReaderAuthenticityResult", DoNotGenerateAcw = true)]
    public class DocumentReaderAuthenticityResult : Java.Lang.Object
    {

        /// <summary>
        /// A list of all document authenticity checks.
        /// </summary>
        /// <returns>The checks.</returns>
        [Register("checks")]
        public global::System.Collections.IList Checks
        {
            get
            {
                // The field read yields a local reference whose ownership passes to the JavaList
                // wrapper, so nothing is left to delete; each read builds a new wrapper over the
                // live Java list, so changes made through it reach the Java object.
                return global::Android.Runtime.JavaList.FromJniHandle(_members.InstanceFields.GetObjectValue("checks.Ljava/util/List;", this).Handle, JniHandleOwnership.TransferLocalRef);
            }

            set
            {
                // The .NET list is turned into a local Java list reference; the Java field keeps
                // its own reference once SetValue stores it.
                IntPtr native_value = global::Android.Runtime.JavaList.ToLocalJniHandle(value);
                try
                {
                    _members.InstanceFields.SetValue("checks.Ljava/util/List;", this, new JniObjectReference(native_value));
                }
                finally
                {
                    // Deleting the local reference in finally, even when SetValue throws, keeps
                    // repeated sets from filling the JNI local reference table.
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }
        /// <summary>
        /// Hides the base class_ref with this Java class's JNI handle, taken from the shared
        /// _members table.
        /// </summary>
        internal static new IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Gives the base Object this class's member table, so inherited calls resolve against this
        /// Java class.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers
        {
            get
            {
                return _members;
            }
        }

        /// <summary>
        /// Java class handle and, below, .NET type that the base Object compares with an instance's
        /// runtime type when choosing how to dispatch calls.
        /// </summary>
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
        protected override global::System.Type ThresholdType
        {
            get
            {
                return _members.ManagedPeerType;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="T:Com.Lorbevel.Documentreader.Api.Results.Authenticity.DocumentReaderAuthenticityResult"/> class.
        /// </summary>
        protected DocumentReaderAuthenticityResult(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Creates the Java object with its no-argument constructor; if the base call already left
        /// a handle attached, the Java object exists and nothing more is created.
        /// </summary>
        [Register(".ctor", "()V", "")]
        public unsafe DocumentReaderAuthenticityResult() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            // Passing GetType() lets a .NET subclass be created as its own Java class; the handle
            // is attached before FinishCreateInstance runs the Java ()V constructor, since that
            // call targets this instance.
            var __r = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
            SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("()V", this, null);
        }

        /// <summary>
        /// Cached callback delegate, built on first request by GetGetStatusHandler and reused after
        /// that.
        /// </summary>
        static Delegate cb_getStatus;

        static Delegate GetGetStatusHandler()
        {
            if (cb_getStatus == null)
                cb_getStatus = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int>)n_GetStatus);
            return cb_getStatus;
        }

        /// <summary>
        /// Entry point Java calls for getStatus when a .NET subclass overrides Status: it finds the
        /// managed peer for the Java reference without taking ownership and returns its Status.
        /// </summary>
        static int n_GetStatus(IntPtr jnienv, IntPtr native__this)
        {
            DocumentReaderAuthenticityResult __this = global::Java.Lang.Object.GetObject<DocumentReaderAuthenticityResult>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.Status;
        }

        /// <summary>
        /// A summary of the authenticity check result .
        /// <para tag="remarks">There are the following results in order of increasing reliability: PASSED, SKIPPED, OPTIONAL_DATA_DISPLAY, WARNING, FAILED. The combined result is defined as a minimum of all check results."</para>
        /// </summary>
        /// <returns>the authenticity check result.</returns>
        public virtual unsafe int Status
        {
            [Register("getStatus", "()I", "GetGetStatusHandler")]
            get
            {
                const string __id = "getStatus.()I";
                // Virtual dispatch on the Java object, so a Java subclass's getStatus is the one
                // that answers.
                var __rm = _members.InstanceMethods.InvokeVirtualInt32Method(__id, this, null);
                return __rm;
            }
        }
        [Register("fromJson", "(Ljava/lang/String;)Lcom/lorbevel/documentreader/api/results/authenticity/DocumentReaderAuthenticityResult;", "")]
        public static unsafe DocumentReaderAuthenticityResult FromJson(global::System.String json)
        {
            // Makes a local Java string from the argument; it is deleted in finally once the
            // static call returns.
            IntPtr native_json = JNIEnv.NewString(json);
            try
            {
                // Single-slot argument buffer on the stack, enough for the one parameter.
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_json);
                var __rm = _members.StaticMethods.InvokeObjectMethod("fromJson.(Ljava/lang/String;)Lcom/lorbevel/documentreader/api/results/authenticity/DocumentReaderAuthenticityResult;", __args);
                // Ownership of the returned local reference passes to the wrapper; a null Java
                // result gives null.
                return global::Java.Lang.Object.GetObject<DocumentReaderAuthenticityResult>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_json);
            }
        }

        [Register("fromJson", "(Lorg/json/JSONObject;)Lcom/lorbevel/documentreader/api/results/authenticity/DocumentReaderAuthenticityResult;", "")]
        public static unsafe DocumentReaderAuthenticityResult FromJson(global::Org.Json.JSONObject @object)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                // A null JSONObject is sent as a null Java reference instead of reading Handle on
                // null.
                __args[0] = new JniArgumentValue(((global::Java.Lang.Object)@object) == null ? IntPtr.Zero : ((global::Java.Lang.Object)@object).Handle);
                var __rm = _members.StaticMethods.InvokeObjectMethod("fromJson.(Lorg/json/JSONObject;)Lcom/lorbevel/documentreader/api/results/authenticity/DocumentReaderAuthenticityResult;", __args);
                return global::Java.Lang.Object.GetObject<DocumentReaderAuthenticityResult>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Keeps the JSONObject wrapper reachable until the Java call has used its handle.
                GC.KeepAlive(@object);
            }
        }

        /// <summary>
        /// Cached delegate for Java calls to toJson, built once by GetToJsonHandler.
        /// </summary>
        static Delegate cb_toJson;

        static Delegate GetToJsonHandler()
        {
            if (cb_toJson == null)
                cb_toJson = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_ToJson);
            return cb_toJson;
        }

        /// <summary>
        /// Java calls this for toJson on a .NET subclass; the managed string result is returned as
        /// a new Java string.
        /// </summary>
        static IntPtr n_ToJson(IntPtr jnienv, IntPtr native__this)
        {
            DocumentReaderAuthenticityResult __this = global::Java.Lang.Object.GetObject<DocumentReaderAuthenticityResult>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(__this.ToJson());
        }

        [Register("toJson", "()Ljava/lang/String;", "GetToJsonHandler")]
        public virtual unsafe global::System.String ToJson()
        {
            const string __id = "toJson.()Ljava/lang/String;";
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
            // Converts the returned Java string to .NET and releases its local reference; a null
            // Java string gives null.
            return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }
        /// <summary>
        /// Static member table for the Java class; every field and method access above looks up its
        /// target through it by a name.signature key.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/lorbevel/documentreader/api/results/authenticity/DocumentReaderAuthenticityResult", typeof(DocumentReaderAuthenticityResult));
    }
}
