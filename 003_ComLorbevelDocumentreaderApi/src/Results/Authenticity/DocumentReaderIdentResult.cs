/*
 * Binds the Java ident-result class, which extends the authenticity element binding, to .NET
 * through JNI. Its data properties read and write Java fields directly rather than calling
 * getters: three object fields (an area rectangle and two image containers) and two int fields.
 * The static FromJson overloads let the Java side build an instance from a JSON string or
 * JSONObject. All field and method access is resolved by name and JNI signature through the shared
 * static _members table.
 */
using System;
using Android.Runtime;
using Com.Lorbevel.Documentreader.Api.Results.Authenticity.Enum;
using Java.Interop;
using Java.Lang;
using Org.Json;
using System.Linq;

namespace Com.Lorbevel.Documentreader.Api.Results.Authenticity
{
    [Register("com/lorbevel/documentreader/api/results/authenticity/DocumentReaderIdentResult", DoNotGenerateAcw = true)]
    public class DocumentReaderIdentResult : DocumentReaderAuthenticityElement
    {

        /// <summary>
        /// Mrz/barcode area.
        /// </summary>
        /// <returns>The area.</returns>
        [Register("area")]
        public global::Com.Lorbevel.Documentreader.Api.Results.DocReaderFieldRect Area
        {
            get
            {
                // Reads the Java field and wraps it, passing ownership of the local reference to
                // the wrapper; a null field gives null.
                return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Results.DocReaderFieldRect>(_members.InstanceFields.GetObjectValue("area.Lcom/lorbevel/documentreader/api/results/DocReaderFieldRect;", this).Handle, JniHandleOwnership.TransferLocalRef);
            }

            set
            {
                // Converts the wrapper to a local JNI reference that the Java field can store.
                IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle(value);
                try
                {
                    _members.InstanceFields.SetValue("area.Lcom/lorbevel/documentreader/api/results/DocReaderFieldRect;", this, new JniObjectReference(native_value));
                }
                finally
                {
                    // Released in finally so the local reference is freed even when SetValue
                    // throws; the field keeps its own reference.
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }


        /// <summary>
        /// JPEG image from the ICAO specification (source area).
        /// </summary>
        /// <returns>The etalon image.</returns>
        [Register("etalonImage")]
        public global::Com.Lorbevel.Documentreader.Api.Results.DocumentReaderImageContainer EtalonImage
        {
            get
            {
                // Same read pattern as Area, applied to the etalon image container field.
                return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Results.DocumentReaderImageContainer>(_members.InstanceFields.GetObjectValue("etalonImage.Lcom/lorbevel/documentreader/api/results/DocumentReaderImageContainer;", this).Handle, JniHandleOwnership.TransferLocalRef);
            }

            set
            {
                // Same set-then-release pattern for local references as Area's setter.
                IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle(value);
                try
                {
                    _members.InstanceFields.SetValue("etalonImage.Lcom/lorbevel/documentreader/api/results/DocumentReaderImageContainer;", this, new JniObjectReference(native_value));
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }


        /// <summary>
        /// JPEG image from a document (result area).
        /// </summary>
        /// <returns>The image.</returns>
        [Register("image")]
        public global::Com.Lorbevel.Documentreader.Api.Results.DocumentReaderImageContainer Image
        {
            get
            {
                // Reads the result image container field the same way.
                return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Results.DocumentReaderImageContainer>(_members.InstanceFields.GetObjectValue("image.Lcom/lorbevel/documentreader/api/results/DocumentReaderImageContainer;", this).Handle, JniHandleOwnership.TransferLocalRef);
            }

            set
            {
                IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle(value);
                try
                {
                    _members.InstanceFields.SetValue("image.Lcom/lorbevel/documentreader/api/results/DocumentReaderImageContainer;", this, new JniObjectReference(native_value));
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }


        /// <summary>
        /// The checking index of the lighting type in the image.
        /// </summary>
        /// <returns>The light index.</returns>
        [Register("lightIndex")]
        public int LightIndex
        {
            get
            {
                // Int fields are read as primitives, so there is no reference to wrap or release.
                return _members.InstanceFields.GetInt32Value("lightIndex.I", this);
            }

            set
            {
                // Writes the Java int field directly; the wrapper applies no range check, so any
                // int is stored.
                _members.InstanceFields.SetValue("lightIndex.I", this, value);
            }
        }


        /// <summary>
        /// The value of the total score (percentage).
        /// </summary>
        /// <returns>The percent value.</returns>
        [Register("percentValue")]
        public int PercentValue
        {
            get
            {
                // Read straight from the field; no conversion is applied here.
                return _members.InstanceFields.GetInt32Value("percentValue.I", this);
            }

            set
            {
                // No bounds check here: a value outside 0 to 100 is stored as given.
                _members.InstanceFields.SetValue("percentValue.I", this, value);
            }
        }
        /// <summary>
        /// JNI class handle of this Java class, hiding the base class_ref.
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
        /// Initializes a new instance of the <see cref="T:Com.Lorbevel.Documentreader.Api.Results.Authenticity.DocumentReaderIdentResult"/> class.
        /// </summary>
        protected DocumentReaderIdentResult(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Builds the Java object with its no-argument constructor unless a handle is already
        /// attached after the base call.
        /// </summary>
        [Register(".ctor", "()V", "")]
        public unsafe DocumentReaderIdentResult() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            // Creating for GetType() lets a .NET subclass map to its own Java class; SetHandle
            // must come first because FinishCreateInstance runs the Java constructor on this
            // instance.
            var __r = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
            SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("()V", this, null);
        }
        /// <summary>
        /// Static Java fromJson taking a string; the local Java string made below is deleted in
        /// finally.
        /// </summary>
        [Register("fromJson", "(Ljava/lang/String;)Lcom/lorbevel/documentreader/api/results/authenticity/DocumentReaderIdentResult;", "")]
        public static unsafe DocumentReaderIdentResult FromJson(global::System.String json)
        {
            IntPtr native_json = JNIEnv.NewString(json);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                // The one argument goes into a stack buffer holding a single JniArgumentValue.
                __args[0] = new JniArgumentValue(native_json);
                var __rm = _members.StaticMethods.InvokeObjectMethod("fromJson.(Ljava/lang/String;)Lcom/lorbevel/documentreader/api/results/authenticity/DocumentReaderIdentResult;", __args);
                // The returned local reference is handed to the wrapper; a null result gives null.
                return global::Java.Lang.Object.GetObject<DocumentReaderIdentResult>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_json);
            }
        }

        [Register("fromJson", "(Lorg/json/JSONObject;)Lcom/lorbevel/documentreader/api/results/authenticity/DocumentReaderIdentResult;", "")]
        public static unsafe DocumentReaderIdentResult FromJson(global::Org.Json.JSONObject obj)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                // A null JSONObject is passed as a null Java reference.
                __args[0] = new JniArgumentValue(((global::Java.Lang.Object)obj) == null ? IntPtr.Zero : ((global::Java.Lang.Object)obj).Handle);
                var __rm = _members.StaticMethods.InvokeObjectMethod("fromJson.(Lorg/json/JSONObject;)Lcom/lorbevel/documentreader/api/results/authenticity/DocumentReaderIdentResult;", __args);
                return global::Java.Lang.Object.GetObject<DocumentReaderIdentResult>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Keeps the wrapper alive until the Java call returns, so its handle stays valid.
                GC.KeepAlive(obj);
            }
        }
        /// <summary>
        /// Shared member table keyed by this Java class name; all field and method keys above
        /// resolve through it.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/lorbevel/documentreader/api/results/authenticity/DocumentReaderIdentResult", typeof(DocumentReaderIdentResult));
    }
}
