/*
 * Binds the Java security-feature check class, which extends the authenticity element binding, to
 * .NET through JNI. Its one data property reads and writes the element rectangle Java field
 * directly, and the static FromJson overloads have the Java side build an instance from a JSON
 * string or JSONObject. All member access is resolved through the shared static _members table.
 */
using System;
using Android.Runtime;
using Com.Lorbevel.Documentreader.Api.Results.Authenticity.Enum;
using Java.Interop;
using Java.Lang;
using Org.Json;

namespace Com.Lorbevel.Documentreader.Api.Results.Authenticity
{
    [Register("com/lorbevel/documentreader/api/results/authenticity/DocumentReaderSecurityFeatureCheck", DoNotGenerateAcw = true)]
    public class DocumentReaderSecurityFeatureCheck : DocumentReaderAuthenticityElement
    {

        /// <summary>
        /// An element responsible for this check with coordinates on a document image.
        /// </summary>
        /// <returns>The element rect.</returns>
        [Register("elementRect")]
        public global::Com.Lorbevel.Documentreader.Api.Results.DocReaderFieldRect ElementRect
        {
            get
            {
                // The field's local reference is handed to the wrapper; a null field returns null,
                // and each read reflects the field's current object.
                return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Results.DocReaderFieldRect>(_members.InstanceFields.GetObjectValue("elementRect.Lcom/lorbevel/documentreader/api/results/DocReaderFieldRect;", this).Handle, JniHandleOwnership.TransferLocalRef);
            }

            set
            {
                // Converts the rectangle to a local JNI reference for the field write.
                IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle(value);
                try
                {
                    _members.InstanceFields.SetValue("elementRect.Lcom/lorbevel/documentreader/api/results/DocReaderFieldRect;", this, new JniObjectReference(native_value));
                }
                finally
                {
                    // Freed in finally so a failing SetValue does not leak the local reference;
                    // the field keeps its own.
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }
        /// <summary>
        /// This Java class's JNI handle, hiding the inherited class_ref.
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
        protected override global::System.Type ThresholdType
        {
            get
            {
                return _members.ManagedPeerType;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="T:Com.Lorbevel.Documentreader.Api.Results.Authenticity.DocumentReaderSecurityFeatureCheck"/> class.
        /// </summary>
        protected DocumentReaderSecurityFeatureCheck(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Creates the Java object with its ()V constructor unless a handle is already attached
        /// after the base call.
        /// </summary>
        [Register(".ctor", "()V", "")]
        public unsafe DocumentReaderSecurityFeatureCheck() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            // The handle from StartCreateInstance is attached before FinishCreateInstance runs the
            // constructor on this instance.
            var __r = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
            SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("()V", this, null);
        }

        [Register("fromJson", "(Ljava/lang/String;)Lcom/lorbevel/documentreader/api/results/authenticity/DocumentReaderSecurityFeatureCheck;", "")]
        public static unsafe DocumentReaderSecurityFeatureCheck FromJson(global::System.String json)
        {
            // Temporary Java string for the argument, deleted in finally after the call.
            IntPtr native_json = JNIEnv.NewString(json);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_json);
                var __rm = _members.StaticMethods.InvokeObjectMethod("fromJson.(Ljava/lang/String;)Lcom/lorbevel/documentreader/api/results/authenticity/DocumentReaderSecurityFeatureCheck;", __args);
                // Ownership of the returned reference goes to the wrapper; a null result gives
                // null.
                return global::Java.Lang.Object.GetObject<DocumentReaderSecurityFeatureCheck>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_json);
            }
        }

        [Register("fromJson", "(Lorg/json/JSONObject;)Lcom/lorbevel/documentreader/api/results/authenticity/DocumentReaderSecurityFeatureCheck;", "")]
        public static unsafe DocumentReaderSecurityFeatureCheck FromJson(global::Org.Json.JSONObject obj)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                // A null JSONObject goes to Java as a null reference.
                __args[0] = new JniArgumentValue(((global::Java.Lang.Object)obj) == null ? IntPtr.Zero : ((global::Java.Lang.Object)obj).Handle);
                var __rm = _members.StaticMethods.InvokeObjectMethod("fromJson.(Lorg/json/JSONObject;)Lcom/lorbevel/documentreader/api/results/authenticity/DocumentReaderSecurityFeatureCheck;", __args);
                return global::Java.Lang.Object.GetObject<DocumentReaderSecurityFeatureCheck>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Keeps the wrapper alive until Java has used its handle.
                GC.KeepAlive(obj);
            }
        }
        /// <summary>
        /// Member table keyed by the Java class name, used by every lookup in this class.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/lorbevel/documentreader/api/results/authenticity/DocumentReaderSecurityFeatureCheck", typeof(DocumentReaderSecurityFeatureCheck));
    }
}
