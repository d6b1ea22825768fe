/*
 * Exposes a Java object that carries seven boolean flags, each reachable in two ways. A deprecated
 * read-write property reads and writes the raw Java field, and a read-only IsX property calls the
 * matching Java isX method. The field properties bypass any Java logic, while the IsX getters
 * dispatch virtually, so an overriding Java or managed subclass can report something other than
 * the stored field. There is no public constructor: Instance asks the Java class for an object,
 * and the protected constructor wraps one that already exists. Each IsX getter pairs with a lazily
 * cached callback delegate and a static n_ method so that Java can reach managed overrides.
 */
using Android.Runtime;
using Java.Interop;
using System;
namespace Com.Lorbevel.Documentreader.Api.Results {
    [Register ("com/lorbevel/documentreader/api/results/Result_LicenseInfo", DoNotGenerateAcw = true)]
    public class Result_LicenseInfo : Java.Lang.Object {
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/lorbevel/documentreader/api/results/Result_LicenseInfo", typeof (Result_LicenseInfo));

        /// <summary>
        /// Holds one cached delegate per IsX getter, and each stays null until its Get...Handler
        /// method first runs.
        /// </summary>
        static Delegate cb_isAuthenticity;
        static Delegate cb_isBarcode;
        static Delegate cb_isDoctype;
        static Delegate cb_isImageQA;
        static Delegate cb_isLocate;
        static Delegate cb_isMrz;
        static Delegate cb_isOcr;

        /// <summary>
        /// Z is the JNI descriptor for boolean. A write here changes only the stored field, not
        /// necessarily what IsAuthenticity returns, because IsAuthenticity calls the Java method
        /// instead.
        /// </summary>
        [Register ("authenticity")]
        [Obsolete ("deprecated")]
        public bool Authenticity {
            get { return _members.InstanceFields.GetBooleanValue ("authenticity.Z", this); }
            set { _members.InstanceFields.SetValue ("authenticity.Z", this, value); }
        }

        /// <summary>
        /// Raw access to the barcode field; because of Obsolete, each use, including the setter,
        /// raises a compiler warning.
        /// </summary>
        [Register ("barcode")]
        [Obsolete ("deprecated")]
        public bool Barcode {
            get { return _members.InstanceFields.GetBooleanValue ("barcode.Z", this); }
            set { _members.InstanceFields.SetValue ("barcode.Z", this, value); }
        }

        /// <summary>
        /// Reads and writes the doctype field itself; IsDoctype is the method-based counterpart.
        /// </summary>
        [Register ("doctype")]
        [Obsolete ("deprecated")]
        public bool Doctype {
            get { return _members.InstanceFields.GetBooleanValue ("doctype.Z", this); }
            set { _members.InstanceFields.SetValue ("doctype.Z", this, value); }
        }

        /// <summary>
        /// The field name in the descriptor string is case-sensitive and must match imageQA on the
        /// Java class.
        /// </summary>
        [Register ("imageQA")]
        [Obsolete ("deprecated")]
        public bool ImageQA {
            get { return _members.InstanceFields.GetBooleanValue ("imageQA.Z", this); }
            set { _members.InstanceFields.SetValue ("imageQA.Z", this, value); }
        }

        /// <summary>
        /// Same direct field pattern for locate; nothing here calls isLocate.
        /// </summary>
        [Register ("locate")]
        [Obsolete ("deprecated")]
        public bool Locate {
            get { return _members.InstanceFields.GetBooleanValue ("locate.Z", this); }
            set { _members.InstanceFields.SetValue ("locate.Z", this, value); }
        }

        /// <summary>
        /// Direct read and write of the mrz boolean field.
        /// </summary>
        [Register ("mrz")]
        [Obsolete ("deprecated")]
        public bool Mrz {
            get { return _members.InstanceFields.GetBooleanValue ("mrz.Z", this); }
            set { _members.InstanceFields.SetValue ("mrz.Z", this, value); }
        }

        /// <summary>
        /// Direct read and write of the ocr boolean field; IsOcr may disagree if the Java getter
        /// does more than return it.
        /// </summary>
        [Register ("ocr")]
        [Obsolete ("deprecated")]
        public bool Ocr {
            get { return _members.InstanceFields.GetBooleanValue ("ocr.Z", this); }
            set { _members.InstanceFields.SetValue ("ocr.Z", this, value); }
        }

        internal static IntPtr class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType report the Java class and the managed type this binding
        /// stands for, and the Java.Lang.Object base reads them.
        /// </summary>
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
        /// The only constructor, which wraps a Java reference obtained elsewhere, such as the one
        /// Instance returns. transfer says whether that reference becomes owned by this wrapper.
        /// </summary>
        protected Result_LicenseInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        static Delegate GetIsAuthenticityHandler ()
        {
            // The delegate around n_IsAuthenticity is built on the first request and reused after
            // that.
            if (cb_isAuthenticity == null)
                cb_isAuthenticity = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_Z (n_IsAuthenticity));
            return cb_isAuthenticity;
        }

        static bool n_IsAuthenticity (IntPtr jnienv, IntPtr native__this)
        {
            // Java enters with raw environment and object pointers. The object is borrowed, hence
            // DoNotTransfer, and reading the managed property makes any managed override take
            // effect.
            var self = Java.Lang.Object.GetObject<Result_LicenseInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return self.IsAuthenticity;
        }

        /// <summary>
        /// Calls Java isAuthenticity with no arguments. The Register on the getter names the
        /// handler that Java uses to reach an override.
        /// </summary>
        public virtual unsafe bool IsAuthenticity {
            [Register ("isAuthenticity", "()Z", "GetIsAuthenticityHandler")]
            get { return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isAuthenticity.()Z", this, null); }
        }

        static Delegate GetIsBarcodeHandler ()
        {
            if (cb_isBarcode == null)
                cb_isBarcode = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_Z (n_IsBarcode));
            return cb_isBarcode;
        }

        static bool n_IsBarcode (IntPtr jnienv, IntPtr native__this)
        {
            // Borrows the Java object and returns the managed IsBarcode value to the Java caller.
            var self = Java.Lang.Object.GetObject<Result_LicenseInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return self.IsBarcode;
        }

        /// <summary>
        /// Returns what Java isBarcode() reports, which can differ from the barcode field read by
        /// Barcode.
        /// </summary>
        public virtual unsafe bool IsBarcode {
            [Register ("isBarcode", "()Z", "GetIsBarcodeHandler")]
            get { return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isBarcode.()Z", this, null); }
        }

        static Delegate GetIsDoctypeHandler ()
        {
            if (cb_isDoctype == null)
                cb_isDoctype = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_Z (n_IsDoctype));
            return cb_isDoctype;
        }

        static bool n_IsDoctype (IntPtr jnienv, IntPtr native__this)
        {
            // Callback path for isDoctype, used when a managed subclass overrides IsDoctype.
            var self = Java.Lang.Object.GetObject<Result_LicenseInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return self.IsDoctype;
        }

        /// <summary>
        /// Invokes Java isDoctype() virtually rather than reading the doctype field.
        /// </summary>
        public virtual unsafe bool IsDoctype {
            [Register ("isDoctype", "()Z", "GetIsDoctypeHandler")]
            get { return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isDoctype.()Z", this, null); }
        }

        static Delegate GetIsImageQAHandler ()
        {
            if (cb_isImageQA == null)
                cb_isImageQA = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_Z (n_IsImageQA));
            return cb_isImageQA;
        }

        static bool n_IsImageQA (IntPtr jnienv, IntPtr native__this)
        {
            var self = Java.Lang.Object.GetObject<Result_LicenseInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return self.IsImageQA;
        }

        /// <summary>
        /// Invokes Java isImageQA() and returns its boolean result.
        /// </summary>
        public virtual unsafe bool IsImageQA {
            [Register ("isImageQA", "()Z", "GetIsImageQAHandler")]
            get { return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isImageQA.()Z", this, null); }
        }

        static Delegate GetIsLocateHandler ()
        {
            if (cb_isLocate == null)
                cb_isLocate = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_Z (n_IsLocate));
            return cb_isLocate;
        }

        static bool n_IsLocate (IntPtr jnienv, IntPtr native__this)
        {
            var self = Java.Lang.Object.GetObject<Result_LicenseInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return self.IsLocate;
        }

        /// <summary>
        /// Invokes Java isLocate() and returns its boolean result.
        /// </summary>
        public virtual unsafe bool IsLocate {
            [Register ("isLocate", "()Z", "GetIsLocateHandler")]
            get { return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isLocate.()Z", this, null); }
        }

        static Delegate GetIsMrzHandler ()
        {
            if (cb_isMrz == null)
                cb_isMrz = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_Z (n_IsMrz));
            return cb_isMrz;
        }

        static bool n_IsMrz (IntPtr jnienv, IntPtr native__this)
        {
            var self = Java.Lang.Object.GetObject<Result_LicenseInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return self.IsMrz;
        }

        /// <summary>
        /// Invokes Java isMrz() and returns its boolean result.
        /// </summary>
        public virtual unsafe bool IsMrz {
            [Register ("isMrz", "()Z", "GetIsMrzHandler")]
            get { return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isMrz.()Z", this, null); }
        }

        static Delegate GetIsOcrHandler ()
        {
            if (cb_isOcr == null)
                cb_isOcr = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_Z (n_IsOcr));
            return cb_isOcr;
        }

        static bool n_IsOcr (IntPtr jnienv, IntPtr native__this)
        {
            var self = Java.Lang.Object.GetObject<Result_LicenseInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return self.IsOcr;
        }

        /// <summary>
        /// Invokes Java isOcr(), the last of the seven method-based flags.
        /// </summary>
        public virtual unsafe bool IsOcr {
            [Register ("isOcr", "()Z", "GetIsOcrHandler")]
            get { return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isOcr.()Z", this, null); }
        }

        /// <summary>
        /// Static Java factory that takes no arguments, hence the null argument pointer. The
        /// returned local reference passes to GetObject, which gives back the managed wrapper.
        /// </summary>
        [Register ("Instance", "()Lcom/lorbevel/documentreader/api/results/Result_LicenseInfo;", "")]
        public static unsafe Result_LicenseInfo Instance ()
        {
            var reference = _members.StaticMethods.InvokeObjectMethod ("Instance.()Lcom/lorbevel/documentreader/api/results/Result_LicenseInfo;", null);
            return Java.Lang.Object.GetObject<Result_LicenseInfo> (reference.Handle, JniHandleOwnership.TransferLocalRef);
        }
    }
}
