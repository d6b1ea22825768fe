/*
 * Binds the Java photo-ident result class, a subclass of the authenticity element binding, to .NET
 * through JNI. Its data properties map one-to-one onto Java fields: an area rectangle, five int
 * fields read and written as primitives, and two java.util.List fields exposed as .NET IList. No
 * property calls a Java getter, so each read sees the field's current value and each write
 * replaces it. The static FromJson overloads ask the Java side to build an instance from a JSON
 * string or JSONObject, and every lookup goes through the static _members table.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using Org.Json;
using System.Collections.Generic;
using System.Linq;

namespace Com.Lorbevel.Documentreader.Api.Results.Authenticity
{
    [Register("com/lorbevel/documentreader/api/results/authenticity/DocumentReaderPhotoIdentResult", DoNotGenerateAcw = true)]
    public class DocumentReaderPhotoIdentResult : DocumentReaderAuthenticityElement
    {

        /// <summary>
        /// Signature area.
        /// </summary>
        /// <returns>The area.</returns>
        [Register("area")]
        public global::Com.Lorbevel.Documentreader.Api.Results.DocReaderFieldRect Area
        {
            get
            {
                // Wraps the field's object, taking ownership of the local reference; a null field
                // gives null.
                return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Results.DocReaderFieldRect>(_members.InstanceFields.GetObjectValue("area.Lcom/lorbevel/documentreader/api/results/DocReaderFieldRect;", this).Handle, JniHandleOwnership.TransferLocalRef);
            }

            set
            {
                // Local reference for the field write, released in finally whether or not SetValue
                // succeeds.
                IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle(value);
                try
                {
                    _members.InstanceFields.SetValue("area.Lcom/lorbevel/documentreader/api/results/DocReaderFieldRect;", this, new JniObjectReference(native_value));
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
                // Primitive int field read, so no reference handling is needed.
                return _members.InstanceFields.GetInt32Value("lightIndex.I", this);
            }

            set
            {
                _members.InstanceFields.SetValue("lightIndex.I", this, value);
            }
        }


        /// <summary>
        /// Page reflectivity check value in percentage.
        /// </summary>
        /// <returns>The reserved1.</returns>
        [Register("reserved1")]
        public int Reserved1
        {
            get
            {
                // Reserved1 through Reserved3 are plain int fields; the wrapper stores and returns
                // them unchanged.
                return _members.InstanceFields.GetInt32Value("reserved1.I", this);
            }

            set
            {
                _members.InstanceFields.SetValue("reserved1.I", this, value);
            }
        }


        /// <summary>
        /// Page absorbtion check value in percentage.
        /// </summary>
        /// <returns>The reserved2.</returns>
        [Register("reserved2")]
        public int Reserved2
        {
            get
            {
                return _members.InstanceFields.GetInt32Value("reserved2.I", this);
            }

            set
            {
                _members.InstanceFields.SetValue("reserved2.I", this, value);
            }
        }


        /// <returns>The reserved3.</returns>
        [Register("reserved3")]
        public int Reserved3
        {
            get
            {
                // Passed through unchanged, like Reserved1 and Reserved2.
                return _members.InstanceFields.GetInt32Value("reserved3.I", this);
            }

            set
            {
                _members.InstanceFields.SetValue("reserved3.I", this, value);
            }
        }


        /// <summary>
        /// Signature check result.
        /// </summary>
        /// <returns>The result.</returns>
        [Register("result")]
        public int Result
        {
            get
            {
                // Read as a raw int; this binding does not map it to any enum type.
                return _members.InstanceFields.GetInt32Value("result.I", this);
            }

            set
            {
                // Any int is written as given.
                _members.InstanceFields.SetValue("result.I", this, value);
            }
        }


        /// <summary>
        /// JPEG image from a document (result area).
        /// </summary>
        /// <returns>The result images.</returns>
        [Register("resultImages")]
        public global::System.Collections.IList ResultImages
        {
            get
            {
                // Each read wraps the live Java list and takes ownership of the local reference,
                // so edits made through the returned IList change the Java list itself.
                return global::Android.Runtime.JavaList.FromJniHandle(_members.InstanceFields.GetObjectValue("resultImages.Ljava/util/List;", this).Handle, JniHandleOwnership.TransferLocalRef);
            }

            set
            {
                // The .NET list becomes a local Java list reference for the field; that reference
                // is deleted below once the field holds its own.
                IntPtr native_value = global::Android.Runtime.JavaList.ToLocalJniHandle(value);
                try
                {
                    _members.InstanceFields.SetValue("resultImages.Ljava/util/List;", this, new JniObjectReference(native_value));
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        /// <summary>
        /// JPEG image from a document (source area).
        /// </summary>
        /// <returns>The source image.</returns>
        [Register("sourceImage")]
        public global::System.Collections.IList SourceImage
        {
            get
            {
                // SourceImage is typed as a list like ResultImages and is read the same way.
                return global::Android.Runtime.JavaList.FromJniHandle(_members.InstanceFields.GetObjectValue("sourceImage.Ljava/util/List;", this).Handle, JniHandleOwnership.TransferLocalRef);
            }

            set
            {
                // Same set-and-release steps as ResultImages.
                IntPtr native_value = global::Android.Runtime.JavaList.ToLocalJniHandle(value);
                try
                {
                    _members.InstanceFields.SetValue("sourceImage.Ljava/util/List;", this, new JniObjectReference(native_value));
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }
        /// <summary>
        /// JNI class handle for this Java class, hiding the inherited class_ref.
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
        /// Initializes a new instance of the <see cref="T:Com.Lorbevel.Documentreader.Api.Results.Authenticity.DocumentReaderPhotoIdentResult"/> class.
        /// </summary>
        protected DocumentReaderPhotoIdentResult(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// No-argument constructor; it skips Java creation when the base call left a handle
        /// attached.
        /// </summary>
        [Register(".ctor", "()V", "")]
        public unsafe DocumentReaderPhotoIdentResult() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            // The handle from StartCreateInstance is set before FinishCreateInstance runs the Java
            // constructor on this instance; passing GetType() lets a .NET subclass get its own
            // Java class.
            var __r = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
            SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("()V", this, null);
        }

        /// <summary>
        /// Hands a JSON string to the Java fromJson; the temporary Java string is released in
        /// finally.
        /// </summary>
        [Register("fromJson", "(Ljava/lang/String;)Lcom/lorbevel/documentreader/api/results/authenticity/DocumentReaderPhotoIdentResult;", "")]
        public static unsafe DocumentReaderPhotoIdentResult FromJson(global::System.String json)
        {
            IntPtr native_json = JNIEnv.NewString(json);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_json);
                // Static call through _members with a one-slot argument buffer on the stack.
                var __rm = _members.StaticMethods.InvokeObjectMethod("fromJson.(Ljava/lang/String;)Lcom/lorbevel/documentreader/api/results/authenticity/DocumentReaderPhotoIdentResult;", __args);
                // Ownership of the returned reference passes to the wrapper; a null result gives
                // null.
                return global::Java.Lang.Object.GetObject<DocumentReaderPhotoIdentResult>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_json);
            }
        }

        [Register("fromJson", "(Lorg/json/JSONObject;)Lcom/lorbevel/documentreader/api/results/authenticity/DocumentReaderPhotoIdentResult;", "")]
        public static unsafe DocumentReaderPhotoIdentResult FromJson(global::Org.Json.JSONObject obj)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                // A null JSONObject becomes a null Java reference.
                __args[0] = new JniArgumentValue(((global::Java.Lang.Object)obj) == null ? IntPtr.Zero : ((global::Java.Lang.Object)obj).Handle);
                var __rm = _members.StaticMethods.InvokeObjectMethod("fromJson.(Lorg/json/JSONObject;)Lcom/lorbevel/documentreader/api/results/authenticity/DocumentReaderPhotoIdentResult;", __args);
                return global::Java.Lang.Object.GetObject<DocumentReaderPhotoIdentResult>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Keeps the JSONObject wrapper from being collected while Java still uses its
                // handle.
                GC.KeepAlive(obj);
            }
        }
        /// <summary>
        /// Static member table keyed by the Java class name; every field and method key in this
        /// class resolves through it.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/lorbevel/documentreader/api/results/authenticity/DocumentReaderPhotoIdentResult", typeof(DocumentReaderPhotoIdentResult));
    }
}
