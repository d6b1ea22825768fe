/*
 * Wraps a Java object that describes where a located element sits in an image, exposing its fields
 * to C# over JNI. Its fields are a centre and four corner points as Coordinate objects, a double
 * angle, and integer fields for size, resolution, format, page, status and related measures.
 * Construction, JSON parsing and ToJson follow the same JNI pattern as the other result wrappers:
 * a Java string or object goes in, a wrapped reference comes out, and local references are freed
 * in finally blocks. Every property reads or writes the Java field directly through _members, so
 * two reads can differ if Java code changes the object in between. The corner and centre
 * properties are separate fields; setting one never updates another.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Lorbevel.Documentreader.Api.Results
{
    /// <summary>
    /// The Register name must match the Java class exactly; it is repeated in _members and in each
    /// fromJson return signature.
    /// </summary>
    [Register("com/lorbevel/documentreader/api/results/ElementPosition", DoNotGenerateAcw = true)]
    public class ElementPosition : Java.Lang.Object
    {
        /// <summary>
        /// Called by the runtime when a Java ElementPosition reference has to be handed to C#;
        /// transfer decides whether the wrapper owns that reference.
        /// </summary>
        protected ElementPosition(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Allocates a Java ElementPosition through its no-argument constructor unless the runtime
        /// has already attached a handle.
        /// </summary>
        [Register(".ctor", "()V", "")]
        public unsafe ElementPosition() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            // Passing GetType() makes a managed subclass allocate its own registered Java type
            // instead of the base Java class.
            var o = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
            SetHandle(o.Handle, JniHandleOwnership.TransferLocalRef);
            // Runs the Java constructor only after SetHandle, so the Java object is already bound
            // to this wrapper while it is initialised.
            _members.InstanceMethods.FinishCreateInstance("()V", this, null);
        }
        /// <summary>
        /// Converts a JSON string to an ElementPosition on the Java side and wraps the result,
        /// which is null if Java returns null.
        /// </summary>
        [Register("fromJson", "(Ljava/lang/String;)Lcom/lorbevel/documentreader/api/results/ElementPosition;", "")]
        public static unsafe ElementPosition FromJson(string json)
        {
            var native_json = JNIEnv.NewString(json);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_json);
                var __rm = _members.StaticMethods.InvokeObjectMethod("fromJson.(Ljava/lang/String;)Lcom/lorbevel/documentreader/api/results/ElementPosition;", __args);
                // The wrapper takes ownership of the returned local reference, so no
                // DeleteLocalRef is needed for it.
                return Java.Lang.Object.GetObject<Com.Lorbevel.Documentreader.Api.Results.ElementPosition>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Frees the argument string's local reference on both the normal and the exception
                // path.
                JNIEnv.DeleteLocalRef(native_json);
            }
        }


        /// <summary>
        /// Overload for an org.json object already held on the Java side; only its handle is
        /// passed.
        /// </summary>
        [Register("fromJson", "(Lorg/json/JSONObject;)Lcom/lorbevel/documentreader/api/results/ElementPosition;", "")]
        public static unsafe ElementPosition FromJson(global::Org.Json.JSONObject @object)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                // Null becomes a zero handle, which reaches the Java method as null.
                __args[0] = new JniArgumentValue(@object == null ? IntPtr.Zero : ((Java.Lang.Object)@object).Handle);
                var __rm = _members.StaticMethods.InvokeObjectMethod("fromJson.(Lorg/json/JSONObject;)Lcom/lorbevel/documentreader/api/results/ElementPosition;", __args);
                return Java.Lang.Object.GetObject<Com.Lorbevel.Documentreader.Api.Results.ElementPosition>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Without this, the JSONObject wrapper could be collected after its handle was
                // read but before the Java call finished.
                GC.KeepAlive(@object);
            }
        }

        /// <summary>
        /// Serialises through the Java toJson; GetToJsonHandler lets a managed subclass override it
        /// and still be called from Java.
        /// </summary>
        [Register("toJson", "()Ljava/lang/String;", "GetToJsonHandler")]
        public virtual unsafe string ToJson()
        {
            // Chooses virtual or non-virtual dispatch by comparing this object's type to the
            // declaring class, so a base call from an override does not loop back into the
            // override.
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("toJson.()Ljava/lang/String;", this, null);
            return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Kept static so the native callback delegate is not collected while Java may still invoke
        /// it.
        /// </summary>
        private static Delegate cb_toJson;
        /// <summary>
        /// Lazily creates and caches the callback delegate; later calls return the cached one.
        /// </summary>
        private static Delegate GetToJsonHandler()
        {
            if (cb_toJson == null)
                cb_toJson = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_ToJson);
            return cb_toJson;
        }

        /// <summary>
        /// Called from Java: wraps the incoming reference without taking ownership, runs the
        /// managed ToJson, and returns its text as a new Java string.
        /// </summary>
        private static IntPtr n_ToJson(IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<Com.Lorbevel.Documentreader.Api.Results.ElementPosition>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(__this.ToJson());
        }

        /// <summary>
        /// Resolves the Java class by JNI name; field keys combine name and type code, e.g.
        /// "angle.D" for the double field angle.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/lorbevel/documentreader/api/results/ElementPosition", typeof(ElementPosition));

        /// <summary>
        /// Class handle of this Java type, hiding the one inherited from Java.Lang.Object.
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

        [Register("angle")]
        public double Angle
        {
            get
            {
                // Double field, read with the "D" signature; the value is returned as Java stores
                // it, with no unit conversion here.
                double __v = _members.InstanceFields.GetDoubleValue("angle.D", this);
                return __v;
            }
            set
            {
                _members.InstanceFields.SetValue("angle.D", this, value);
            }
        }

        [Register("center")]
        public Com.Lorbevel.Documentreader.Api.Results.Coordinate Center
        {
            get
            {
                // Wraps the Coordinate held in the Java field; a new JNI read is made on every
                // access.
                return Java.Lang.Object.GetObject<Com.Lorbevel.Documentreader.Api.Results.Coordinate>(_members.InstanceFields.GetObjectValue("center.Lcom/lorbevel/documentreader/api/results/Coordinate;", this).Handle, JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                // Creates a local reference to the given Coordinate; the field keeps its own
                // reference once set, so this one is freed in finally.
                var __v = JNIEnv.ToLocalJniHandle((Android.Runtime.IJavaObject)(Android.Runtime.IJavaObject)value);
                try
                {
                    _members.InstanceFields.SetValue("center.Lcom/lorbevel/documentreader/api/results/Coordinate;", this, new JniObjectReference(__v));
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(__v);
                }
            }
        }

        [Register("docFormat")]
        public int DocFormat
        {
            get
            {
                // Int fields like this one use the "I" signature and accept any int value, with no
                // check on this side.
                int __v = _members.InstanceFields.GetInt32Value("docFormat.I", this);
                return __v;
            }
            set
            {
                _members.InstanceFields.SetValue("docFormat.I", this, value);
            }
        }

        [Register("dpi")]
        public int Dpi
        {
            get
            {
                int __v = _members.InstanceFields.GetInt32Value("dpi.I", this);
                return __v;
            }
            set
            {
                _members.InstanceFields.SetValue("dpi.I", this, value);
            }
        }

        [Register("height")]
        public int Height
        {
            get
            {
                int __v = _members.InstanceFields.GetInt32Value("height.I", this);
                return __v;
            }
            set
            {
                _members.InstanceFields.SetValue("height.I", this, value);
            }
        }

        [Register("inverse")]
        public int Inverse
        {
            get
            {
                int __v = _members.InstanceFields.GetInt32Value("inverse.I", this);
                return __v;
            }
            set
            {
                _members.InstanceFields.SetValue("inverse.I", this, value);
            }
        }

        [Register("leftBottom")]
        public Com.Lorbevel.Documentreader.Api.Results.Coordinate LeftBottom
        {
            get
            {
                // LeftBottom, LeftTop, RightBottom and RightTop follow the same get/set pattern as
                // Center, each against its own Java field.
                return Java.Lang.Object.GetObject<Com.Lorbevel.Documentreader.Api.Results.Coordinate>(_members.InstanceFields.GetObjectValue("leftBottom.Lcom/lorbevel/documentreader/api/results/Coordinate;", this).Handle, JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                // The setter stores a reference to the passed Coordinate itself, so later changes
                // to that Coordinate's fields show through this property.
                var __v = JNIEnv.ToLocalJniHandle((Android.Runtime.IJavaObject)(Android.Runtime.IJavaObject)value);
                try
                {
                    _members.InstanceFields.SetValue("leftBottom.Lcom/lorbevel/documentreader/api/results/Coordinate;", this, new JniObjectReference(__v));
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(__v);
                }
            }
        }

        [Register("leftTop")]
        public Com.Lorbevel.Documentreader.Api.Results.Coordinate LeftTop
        {
            get
            {
                return Java.Lang.Object.GetObject<Com.Lorbevel.Documentreader.Api.Results.Coordinate>(_members.InstanceFields.GetObjectValue("leftTop.Lcom/lorbevel/documentreader/api/results/Coordinate;", this).Handle, JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                var __v = JNIEnv.ToLocalJniHandle((Android.Runtime.IJavaObject)(Android.Runtime.IJavaObject)value);
                try
                {
                    _members.InstanceFields.SetValue("leftTop.Lcom/lorbevel/documentreader/api/results/Coordinate;", this, new JniObjectReference(__v));
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(__v);
                }
            }
        }

        [Register("objArea")]
        public int ObjArea
        {
            get
            {
                int __v = _members.InstanceFields.GetInt32Value("objArea.I", this);
                return __v;
            }
            set
            {
                _members.InstanceFields.SetValue("objArea.I", this, value);
            }
        }

        [Register("objIntAngleDev")]
        public int ObjIntAngleDev
        {
            get
            {
                int __v = _members.InstanceFields.GetInt32Value("objIntAngleDev.I", this);
                return __v;
            }
            set
            {
                _members.InstanceFields.SetValue("objIntAngleDev.I", this, value);
            }
        }

        [Register("pageIndex")]
        public int PageIndex
        {
            get
            {
                // Same field name and signature as pageIndex in the other result wrappers, but
                // resolved against this Java class.
                int __v = _members.InstanceFields.GetInt32Value("pageIndex.I", this);
                return __v;
            }
            set
            {
                _members.InstanceFields.SetValue("pageIndex.I", this, value);
            }
        }

        [Register("perspectiveTr")]
        public int PerspectiveTr
        {
            get
            {
                int __v = _members.InstanceFields.GetInt32Value("perspectiveTr.I", this);
                return __v;
            }
            set
            {
                _members.InstanceFields.SetValue("perspectiveTr.I", this, value);
            }
        }

        [Register("resultStatus")]
        public int ResultStatus
        {
            get
            {
                // Read live from the Java field like every other int field here.
                int __v = _members.InstanceFields.GetInt32Value("resultStatus.I", this);
                return __v;
            }
            set
            {
                _members.InstanceFields.SetValue("resultStatus.I", this, value);
            }
        }

        [Register("rightBottom")]
        public Com.Lorbevel.Documentreader.Api.Results.Coordinate RightBottom
        {
            get
            {
                return Java.Lang.Object.GetObject<Com.Lorbevel.Documentreader.Api.Results.Coordinate>(_members.InstanceFields.GetObjectValue("rightBottom.Lcom/lorbevel/documentreader/api/results/Coordinate;", this).Handle, JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                var __v = JNIEnv.ToLocalJniHandle((Android.Runtime.IJavaObject)(Android.Runtime.IJavaObject)value);
                try
                {
                    _members.InstanceFields.SetValue("rightBottom.Lcom/lorbevel/documentreader/api/results/Coordinate;", this, new JniObjectReference(__v));
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(__v);
                }
            }
        }

        [Register("rightTop")]
        public Com.Lorbevel.Documentreader.Api.Results.Coordinate RightTop
        {
            get
            {
                return Java.Lang.Object.GetObject<Com.Lorbevel.Documentreader.Api.Results.Coordinate>(_members.InstanceFields.GetObjectValue("rightTop.Lcom/lorbevel/documentreader/api/results/Coordinate;", this).Handle, JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                var __v = JNIEnv.ToLocalJniHandle((Android.Runtime.IJavaObject)(Android.Runtime.IJavaObject)value);
                try
                {
                    _members.InstanceFields.SetValue("rightTop.Lcom/lorbevel/documentreader/api/results/Coordinate;", this, new JniObjectReference(__v));
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(__v);
                }
            }
        }

        [Register("width")]
        public int Width
        {
            get
            {
                // Width and Height are plain Java int fields; nothing here keeps them consistent
                // with the corner coordinates.
                int __v = _members.InstanceFields.GetInt32Value("width.I", this);
                return __v;
            }
            set
            {
                _members.InstanceFields.SetValue("width.I", this, value);
            }
        }
    }
}
