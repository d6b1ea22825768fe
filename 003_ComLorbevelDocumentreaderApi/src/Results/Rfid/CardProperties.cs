/*
 * Exposes a Java card-properties object to C# by reading and writing its fields through JNI, with
 * no managed copy of the values. Every property looks up a Java field through the shared static
 * _members table, using the field name plus its JNI type code. The two FromJson overloads call the
 * Java static parser and wrap the object it returns. ToJson calls the Java method.
 * GetToJsonHandler and n_ToJson form the return path, so that Java code calling toJson on a
 * managed subclass reaches the C# override.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;
using Com.Lorbevel.Documentreader.Api.Results.Rfid;

namespace Com.Lorbevel.Documentreader.Api.Results.Rfid {
	[Register ("com/lorbevel/documentreader/api/results/rfid/CardProperties", DoNotGenerateAcw = true)]
	public class CardProperties : global::Java.Lang.Object {
		/// <summary>
		/// Cached callback delegate for toJson; it stays null until GetToJsonHandler first runs.
		/// </summary>
		static Delegate cb_toJson;

        /// <summary>
        /// SAK, support Mifare
        /// </summary>
		[Register ("sAK")]
		public int SAK {
			get {
				// The ".I" suffix is the JNI code for a Java int, so the Java field must be
				// declared int or the lookup fails.
				var __v = _members.InstanceFields.GetInt32Value ("sAK.I", this);
				return __v;
			}
			set	{
				// Writes straight into the Java object, so a later get, or Java code reading the
				// field, sees this value.
				_members.InstanceFields.SetValue ("sAK.I", this, value);
			}
		}
		[Register ("uID")]
		public string UID {
			get {
				// The field comes back as a local reference; with TransferLocalRef, GetString
				// converts it to a C# string and releases that reference.
				return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("uID.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// Makes a temporary Java string; once stored, the field holds it, so the local
				// reference can be released in finally even if SetValue throws.
				var __v = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("uID.Ljava/lang/String;", this, new JniObjectReference (__v));
				} finally {
					JNIEnv.DeleteLocalRef (__v);
				}
			}
		}
		[Register ("chipTypeA")]
		public int ChipTypeA {
			get {
				var __v = _members.InstanceFields.GetInt32Value ("chipTypeA.I", this);
				return __v;
			}
			set	{
				_members.InstanceFields.SetValue ("chipTypeA.I", this, value);
			}
		}
        /// <summary>
        /// Mifare memory (bytes), support Mifare
        /// </summary>
		[Register ("mifareMemory")]
		public int MifareMemory {
			get {
				var __v = _members.InstanceFields.GetInt32Value ("mifareMemory.I", this);
				return __v;
			}
			set	{
				_members.InstanceFields.SetValue ("mifareMemory.I", this, value);
			}
		}
		[Register ("support4")]
		public bool Support4 {
			get {
				// ".Z" is the JNI code for boolean.
				var __v = _members.InstanceFields.GetBooleanValue ("support4.Z", this);
				return __v;
			}
			set	{
				_members.InstanceFields.SetValue ("support4.Z", this, value);
			}
		}
		[Register ("supportMifare")]
		public bool SupportMifare {
			get {
				var __v = _members.InstanceFields.GetBooleanValue ("supportMifare.Z", this);
				return __v;
			}
			set	{
				_members.InstanceFields.SetValue ("supportMifare.Z", this, value);
			}
		}
		[Register ("aTQA")]
		public int ATQA {
			get {
				var __v = _members.InstanceFields.GetInt32Value ("aTQA.I", this);
				return __v;
			}
			set	{
				_members.InstanceFields.SetValue ("aTQA.I", this, value);
			}
		}
		[Register ("aTQB")]
		public string ATQB {
			get {
				return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("aTQB.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				var __v = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("aTQB.Ljava/lang/String;", this, new JniObjectReference (__v));
				} finally {
					JNIEnv.DeleteLocalRef (__v);
				}
			}
		}
		[Register ("aTR")]
		public string ATR {
			get {
				return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("aTR.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				var __v = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("aTR.Ljava/lang/String;", this, new JniObjectReference (__v));
				} finally {
					JNIEnv.DeleteLocalRef (__v);
				}
			}
		}
        /// <summary>
        /// Recommended data transfer rates (set 0 bits if not supported)
        /// </summary>
		[Register ("baudrate1")]
		public string Baudrate1 {
			get {
				// Same string round trip as UID; the rate is kept as text, not as a number.
				return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("baudrate1.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				var __v = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("baudrate1.Ljava/lang/String;", this, new JniObjectReference (__v));
				} finally {
					JNIEnv.DeleteLocalRef (__v);
				}
			}
		}
		[Register ("baudrate2")]
		public string Baudrate2 {
			get {
				return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("baudrate2.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				var __v = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("baudrate2.Ljava/lang/String;", this, new JniObjectReference (__v));
				} finally {
					JNIEnv.DeleteLocalRef (__v);
				}
			}
		}
        /// <summary>
        /// Reader (phone) to card data transfer rate
        /// </summary>
		[Register ("bitRateR")]
		public int BitRateR {
			get {
				// Read live from the Java field on each access.
				var __v = _members.InstanceFields.GetInt32Value ("bitRateR.I", this);
				return __v;
			}
			set	{
				_members.InstanceFields.SetValue ("bitRateR.I", this, value);
			}
		}
        /// <summary>
        /// Card to reader (phone) data transfer rate
        /// </summary>
		[Register ("bitRateS")]
		public int BitRateS {
			get {
				var __v = _members.InstanceFields.GetInt32Value ("bitRateS.I", this);
				return __v;
			}
			set	{
				_members.InstanceFields.SetValue ("bitRateS.I", this, value);
			}
		}
		[Register ("rfidType")]
		public int RfidType {
			get {
				var __v = _members.InstanceFields.GetInt32Value ("rfidType.I", this);
				return __v;
			}
			set	{
				_members.InstanceFields.SetValue ("rfidType.I", this, value);
			}
		}

		/// <summary>
		/// JNI handle of the Java class, taken from the shared _members table.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Together with ThresholdType, gives the Java.Lang.Object base class this binding's
			// Java class and managed type.
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java instance; transfer says whether this
		/// wrapper takes ownership of the reference.
		/// </summary>
		protected CardProperties (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "()V", "")]
		public unsafe CardProperties () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle may already be set when the runtime builds this object for a Java-side
			// instance; creating a second Java object then would leave two objects for one peer.
			if (Handle != IntPtr.Zero)
				return;
			// Creation is split into start and finish with SetHandle between them, so the new Java
			// instance is bound to this object before the ()V constructor call completes.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		[Register ("fromJson", "(Ljava/lang/String;)Lcom/lorbevel/documentreader/api/results/rfid/CardProperties;", "")]
		public static unsafe CardProperties FromJson (string json)
		{
			// Converts the C# text to a Java string; the finally block releases this temporary on
			// success or on a thrown Java exception.
			var __json = JNIEnv.NewString (json);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (__json);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("fromJson.(Ljava/lang/String;)Lcom/lorbevel/documentreader/api/results/rfid/CardProperties;", __args);
				return global::Java.Lang.Object.GetObject<CardProperties> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (__json);
			}
		}

		[Register ("fromJson", "(Lorg/json/JSONObject;)Lcom/lorbevel/documentreader/api/results/rfid/CardProperties;", "")]
		public static unsafe CardProperties FromJson (global::Org.Json.JSONObject @object)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null JSONObject is passed as a zero handle, so Java receives null.
				__args [0] = new JniArgumentValue (@object == null ? IntPtr.Zero : @object.Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("fromJson.(Lorg/json/JSONObject;)Lcom/lorbevel/documentreader/api/results/rfid/CardProperties;", __args);
				return global::Java.Lang.Object.GetObject<CardProperties> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the managed wrapper, and so its Java reference, alive until the static
				// call has returned.
				GC.KeepAlive (@object);
			}
		}

		static Delegate GetToJsonHandler ()
		{
			// Built once and reused; the name of this method appears in ToJson's Register
			// attribute so the runtime can find it.
			if (cb_toJson == null)
				cb_toJson = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_ToJson));
			return cb_toJson;
		}

		static IntPtr n_ToJson (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the reference belongs to the Java caller and must not be
			// released here.
			var __this = global::Java.Lang.Object.GetObject<CardProperties> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.ToJson ());
		}

		[Register ("toJson", "()Ljava/lang/String;", "GetToJsonHandler")]
		public virtual unsafe string ToJson ()
		{
			// Virtual dispatch on the Java side; the returned local reference is converted and
			// released by GetString.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("toJson.()Ljava/lang/String;", this, null);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Holds the Java class name and the managed type; every field and method access above
		/// resolves its JNI IDs through this table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/lorbevel/documentreader/api/results/rfid/CardProperties", typeof (CardProperties));
	}
}
