/*
 * Wraps a Java certificate-chain result so C# code can read and change its fields in place through
 * JNI. Scalar properties read int and long fields. String properties copy text across the boundary
 * through temporary Java strings. List properties go through JavaList. The Value, Authority and
 * Validity properties return the managed peers of Java objects. All field and method lookups use
 * the static _members table. FromJson builds an instance from JSON text or from a JSONObject, and
 * ToJson serializes one. The n_ToJson callback lets Java reach a managed override of ToJson.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;
using Com.Lorbevel.Documentreader.Api.Results.Rfid;
using System.Collections;

namespace Com.Lorbevel.Documentreader.Api.Results.Rfid {
	[Register ("com/lorbevel/documentreader/api/results/rfid/CertificateChain", DoNotGenerateAcw = true)]
	public class CertificateChain : global::Java.Lang.Object {
		/// <summary>
		/// Lazily filled delegate for the toJson callback; it is shared by all instances.
		/// </summary>
		static Delegate cb_toJson;

        /// <summary>
        /// Version of the X509 Certificate
        /// </summary>
		[Register ("version")]
		public int Version {
			get {
				// Reads the Java int field on each call, so changes made by Java code show up at
				// once.
				var __v = _members.InstanceFields.GetInt32Value ("version.I", this);
				return __v;
			}
			set	{
				_members.InstanceFields.SetValue ("version.I", this, value);
			}
		}
		/// <summary>
		/// Read and written as a plain Java int.
		/// </summary>
		[Register ("origin")]
		public int Origin {
			get {
				var __v = _members.InstanceFields.GetInt32Value ("origin.I", this);
				return __v;
			}
			set	{
				_members.InstanceFields.SetValue ("origin.I", this, value);
			}
		}
		[Register ("paStatus")]
		public long PaStatus {
			get {
				// ".J" is the JNI code for long, so this is a 64-bit Java field and maps to C#
				// long.
				var __v = _members.InstanceFields.GetInt64Value ("paStatus.J", this);
				return __v;
			}
			set	{
				_members.InstanceFields.SetValue ("paStatus.J", this, value);
			}
		}
		[Register ("extensions")]
		public IList Extensions {
			get {
				// Wraps the Java list as a JavaList; element types are not checked here, so
				// callers get untyped items.
				return Android.Runtime.JavaList.FromJniHandle (_members.InstanceFields.GetObjectValue ("extensions.Ljava/util/List;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// Turns the managed list into a Java list reference, stores it in the field, then
				// drops the temporary local reference.
				var __v = Android.Runtime.JavaList.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("extensions.Ljava/util/List;", this, new JniObjectReference (__v));
				} finally {
					JNIEnv.DeleteLocalRef (__v);
				}
			}
		}
		[Register ("fileName")]
		public Value FileName {
			get {
				// GetObject returns the managed peer of type Value for the Java object in the
				// field, and TransferLocalRef releases the local reference taken by the read.
				return global::Java.Lang.Object.GetObject<Com.Lorbevel.Documentreader.Api.Results.Rfid.Value> (_members.InstanceFields.GetObjectValue ("fileName.Lcom/lorbevel/documentreader/api/results/rfid/Value;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// ToLocalJniHandle yields a local reference to the Java object behind value; it is
				// deleted in finally once the field holds it.
				var __v = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("fileName.Lcom/lorbevel/documentreader/api/results/rfid/Value;", this, new JniObjectReference (__v));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (__v);
				}
			}
		}
        /// <summary>
        /// Distinguished Encoding Rules-encoded information about the certificate issuer
        /// </summary>
		[Register ("issuer")]
		public Authority Issuer {
			get {
				// Returns the issuer as an Authority peer; Subject below uses the same field type
				// and the same steps.
				return global::Java.Lang.Object.GetObject<Com.Lorbevel.Documentreader.Api.Results.Rfid.Authority> (_members.InstanceFields.GetObjectValue ("issuer.Lcom/lorbevel/documentreader/api/results/rfid/Authority;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				var __v = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("issuer.Lcom/lorbevel/documentreader/api/results/rfid/Authority;", this, new JniObjectReference (__v));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (__v);
				}
			}
		}
        /// <summary>
        /// List of notifications related to errors/warnings in certificate
        /// </summary>
		[Register ("notifications")]
		public IList Notifications {
			get {
				// Same list pattern as Extensions; the returned IList still reads the Java list,
				// not a snapshot.
				return Android.Runtime.JavaList.FromJniHandle (_members.InstanceFields.GetObjectValue ("notifications.Ljava/util/List;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				var __v = Android.Runtime.JavaList.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("notifications.Ljava/util/List;", this, new JniObjectReference (__v));
				} finally {
					JNIEnv.DeleteLocalRef (__v);
				}
			}
		}
        /// <summary>
        /// Distinguished Encoding Rules-encoded serial number identifying the certificate within the scope of the issuing CA
        /// </summary>
		[Register ("serialNumber")]
		public string SerialNumber {
			get {
				// The string moves across JNI: the field reference is read, converted, and
				// released in one step.
				return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("serialNumber.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// The temporary Java string must be released after SetValue; the finally block
				// does this even when the JNI call throws.
				var __v = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("serialNumber.Ljava/lang/String;", this, new JniObjectReference (__v));
				} finally {
					JNIEnv.DeleteLocalRef (__v);
				}
			}
		}
        /// <summary>
        /// Object Identifier of the algorithm used to generate the signature
        /// </summary>
		[Register ("signatureAlgorithm")]
		public string SignatureAlgorithm {
			get {
				// Same text round trip as SerialNumber.
				return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("signatureAlgorithm.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				var __v = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("signatureAlgorithm.Ljava/lang/String;", this, new JniObjectReference (__v));
				} finally {
					JNIEnv.DeleteLocalRef (__v);
				}
			}
		}
        /// <summary>
        /// Distinguished Encoding Rules-encoded information about the certificate subject
        /// </summary>
		[Register ("subject")]
		public Authority Subject {
			get {
				// Same object-field pattern as Issuer.
				return global::Java.Lang.Object.GetObject<Com.Lorbevel.Documentreader.Api.Results.Rfid.Authority> (_members.InstanceFields.GetObjectValue ("subject.Lcom/lorbevel/documentreader/api/results/rfid/Authority;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				var __v = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("subject.Lcom/lorbevel/documentreader/api/results/rfid/Authority;", this, new JniObjectReference (__v));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (__v);
				}
			}
		}
        /// <summary>
        /// Object Identifier of the Public Key
        /// </summary>
		[Register ("subjectPKAlgorithm")]
		public string SubjectPKAlgorithm {
			get {
				// Held as text in a Java String field.
				return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("subjectPKAlgorithm.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				var __v = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("subjectPKAlgorithm.Ljava/lang/String;", this, new JniObjectReference (__v));
				} finally {
					JNIEnv.DeleteLocalRef (__v);
				}
			}
		}
		[Register ("type")]
		public int Type {
			get {
				// Plain Java int field.
				var __v = _members.InstanceFields.GetInt32Value ("type.I", this);
				return __v;
			}
			set	{
				_members.InstanceFields.SetValue ("type.I", this, value);
			}
		}
        /// <summary>
        /// Period of time within which the certificate shall be considered to be valid by its signer
        /// </summary>
		[Register ("validity")]
		public Validity Validity {
			get {
				// Wraps the Java validity object in its Validity peer.
				return global::Java.Lang.Object.GetObject<Com.Lorbevel.Documentreader.Api.Results.Rfid.Validity> (_members.InstanceFields.GetObjectValue ("validity.Lcom/lorbevel/documentreader/api/results/rfid/Validity;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// The Validity argument is passed as a local JNI handle and released after the
				// store.
				var __v = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("validity.Lcom/lorbevel/documentreader/api/results/rfid/Validity;", this, new JniObjectReference (__v));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (__v);
				}
			}
		}

		internal static IntPtr class_ref {
			get {
				// JNI class handle used to reach this Java type.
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
			get {
				// Returns the same class handle as class_ref.
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get {
				// Managed type recorded in _members when the table was built.
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// Runtime entry point for wrapping an existing Java object.
		/// </summary>
		protected CertificateChain (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "()V", "")]
		public unsafe CertificateChain () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// When the runtime has already bound a Java instance, the constructor stops here and
			// no second object is made.
			if (Handle != IntPtr.Zero)
				return;
			// Allocates the Java object for the ()V constructor; the handle is set before
			// FinishCreateInstance runs that constructor.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		[Register ("fromJson", "(Ljava/lang/String;)Lcom/lorbevel/documentreader/api/results/rfid/CertificateChain;", "")]
		public static unsafe CertificateChain FromJson (string json)
		{
			// Local string reference passed as the sole argument to the Java static parser.
			var __json = JNIEnv.NewString (json);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A one-slot stack buffer holds the single JNI argument.
				__args [0] = new JniArgumentValue (__json);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("fromJson.(Ljava/lang/String;)Lcom/lorbevel/documentreader/api/results/rfid/CertificateChain;", __args);
				// Wraps the returned Java object; TransferLocalRef hands its local reference to
				// the wrapper step.
				return global::Java.Lang.Object.GetObject<CertificateChain> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (__json);
			}
		}

		[Register ("fromJson", "(Lorg/json/JSONObject;)Lcom/lorbevel/documentreader/api/results/rfid/CertificateChain;", "")]
		public static unsafe CertificateChain FromJson (global::Org.Json.JSONObject @object)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null argument becomes IntPtr.Zero.
				__args [0] = new JniArgumentValue (@object == null ? IntPtr.Zero : @object.Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("fromJson.(Lorg/json/JSONObject;)Lcom/lorbevel/documentreader/api/results/rfid/CertificateChain;", __args);
				return global::Java.Lang.Object.GetObject<CertificateChain> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Stops garbage collection of the JSONObject wrapper while Java still uses its
				// handle.
				GC.KeepAlive (@object);
			}
		}

		static Delegate GetToJsonHandler ()
		{
			// Creates the marshalling delegate on first use and reuses it afterwards.
			if (cb_toJson == null)
				cb_toJson = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_ToJson));
			return cb_toJson;
		}

		static IntPtr n_ToJson (IntPtr jnienv, IntPtr native__this)
		{
			// Finds the managed object for the Java instance without taking ownership of the
			// caller's reference.
			var __this = global::Java.Lang.Object.GetObject<CertificateChain> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The virtual ToJson call runs any managed override; the C# result is returned to Java
			// as a new string reference.
			return JNIEnv.NewString (__this.ToJson ());
		}

		[Register ("toJson", "()Ljava/lang/String;", "GetToJsonHandler")]
		public virtual unsafe string ToJson ()
		{
			// Calls toJson on the Java object and turns the returned reference into a C# string.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("toJson.()Ljava/lang/String;", this, null);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Static descriptor that binds this managed class to its Java class for all JNI lookups
		/// above.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/lorbevel/documentreader/api/results/rfid/CertificateChain", typeof (CertificateChain));
	}
}
