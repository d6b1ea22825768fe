/*
 * Lets managed code call a Java object that implements the RFID request interface, and lets Java
 * call a managed implementation of the same three requests. The constructor checks the handle
 * against the interface's Java class. It then keeps a global reference to the object's concrete
 * class in class_ref, which each outgoing call uses to look up and cache its JNI method ID.
 * Outgoing calls pack their arguments into a stack-allocated JValue array and call the Java
 * method. Incoming calls arrive at the static n_ methods, which wrap the raw references and
 * forward them to the managed object, and Dispose releases class_ref.
 */
using System;
using Android.Runtime;

namespace Com.Lorbevel.Documentreader.Api.Completions
{
	/// <summary>
	/// <para>Performs requesting for RFID certificates or signatures, initiated by SDK, when automatic authorization sequence is enabled.</para>
	/// </summary>
	/// <java-name>com/lorbevel/documentreader/api/completions/IRfidReaderRequest</java-name>
	[global::Android.Runtime.Register ("com/lorbevel/documentreader/api/completions/IRfidReaderRequest", DoNotGenerateAcw=true)]
	internal class IRfidReaderRequestInvoker : global::Java.Lang.Object, IRfidReaderRequest {

		/// <summary>
		/// Ties this invoker to the Java interface name; java_class_ref and ThresholdType both read
		/// from it, so the name must match the Java interface exactly.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/lorbevel/documentreader/api/completions/IRfidReaderRequest", typeof (IRfidReaderRequestInvoker));
		
		/// <summary>
		/// Global reference to the runtime class of the wrapped Java object, set in the constructor
		/// and zeroed by Dispose; every GetMethodID lookup below resolves against it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// The interface's own Java class, used only by Validate for the instance check, as opposed
		/// to class_ref, which is the concrete class of the wrapped object.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Reports the concrete class held in class_ref to the base object, rather than the
			// interface class.
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Returns the managed peer for a Java handle; transfer says whether ownership of the
		/// caller's reference passes to that peer.
		/// </summary>
		public static global::Com.Lorbevel.Documentreader.Api.Completions.IRfidReaderRequest GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Completions.IRfidReaderRequest> (handle, transfer);
		}

		/// <summary>
		/// Runs as the base-constructor argument, so a handle whose object does not implement the
		/// interface throws InvalidCastException, naming its actual class, before the base object
		/// takes the handle.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.lorbevel.documentreader.api.completions.IRfidReaderRequest"));
			return handle;
		}

		/// <summary>
		/// Deletes the global class reference before base disposal; zeroing it afterwards keeps a
		/// second Dispose from deleting the same reference twice.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IRfidReaderRequestInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference, valid only in the current JNI frame, so it
			// is promoted to a global one for class_ref, and the local copy is freed at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Cached delegate for Java-to-managed calls of onRequestPACertificates, created on first
		/// request and shared by all instances.
		/// </summary>
		static Delegate cb_onRequestPACertificates_arrayBLcom_lorbevel_documentreader_api_params_rfid_authorization_PAResourcesIssuer_Lcom_lorbevel_documentreader_api_completions_IRfidPKDCertificateCompletion_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate only once; the cast to _JniMarshal_PPLLL_V fixes its native shape as
		/// the JNI environment, this, and three object references, with a void return.
		/// </summary>
		static Delegate GetOnRequestPACertificates_arrayBLcom_lorbevel_documentreader_api_params_rfid_authorization_PAResourcesIssuer_Lcom_lorbevel_documentreader_api_completions_IRfidPKDCertificateCompletion_Handler ()
		{
			if (cb_onRequestPACertificates_arrayBLcom_lorbevel_documentreader_api_params_rfid_authorization_PAResourcesIssuer_Lcom_lorbevel_documentreader_api_completions_IRfidPKDCertificateCompletion_ == null)
				cb_onRequestPACertificates_arrayBLcom_lorbevel_documentreader_api_params_rfid_authorization_PAResourcesIssuer_Lcom_lorbevel_documentreader_api_completions_IRfidPKDCertificateCompletion_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_OnRequestPACertificates_arrayBLcom_lorbevel_documentreader_api_params_rfid_authorization_PAResourcesIssuer_Lcom_lorbevel_documentreader_api_completions_IRfidPKDCertificateCompletion_);
			return cb_onRequestPACertificates_arrayBLcom_lorbevel_documentreader_api_params_rfid_authorization_PAResourcesIssuer_Lcom_lorbevel_documentreader_api_completions_IRfidPKDCertificateCompletion_;
		}

		/// <summary>
		/// Entry point when Java calls onRequestPACertificates on a managed implementation. Each
		/// reference is wrapped with DoNotTransfer, so Java keeps ownership of it and nothing here
		/// frees it.
		/// </summary>
		static void n_OnRequestPACertificates_arrayBLcom_lorbevel_documentreader_api_params_rfid_authorization_PAResourcesIssuer_Lcom_lorbevel_documentreader_api_completions_IRfidPKDCertificateCompletion_ (IntPtr jnienv, IntPtr native__this, IntPtr native_serialNumber, IntPtr native_issuer, IntPtr native_completion)
		{
			global::Com.Lorbevel.Documentreader.Api.Completions.IRfidReaderRequest __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Completions.IRfidReaderRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetArray copies the Java bytes into a new managed array, and the copy is written
			// back after the call, so changes the managed method makes to serialNumber reach the
			// Java array.
			byte[] serialNumber = (byte[]) JNIEnv.GetArray (native_serialNumber, JniHandleOwnership.DoNotTransfer, typeof (byte));
			global::Com.Lorbevel.Documentreader.Api.Params.Rfid.Authorization.PAResourcesIssuer issuer = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Rfid.Authorization.PAResourcesIssuer> (native_issuer, JniHandleOwnership.DoNotTransfer);
			global::Com.Lorbevel.Documentreader.Api.Completions.IRfidPKDCertificateCompletion completion = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Completions.IRfidPKDCertificateCompletion> (native_completion, JniHandleOwnership.DoNotTransfer);
			__this.OnRequestPACertificates (serialNumber, issuer, completion);
			if (serialNumber != null)
				JNIEnv.CopyArray (serialNumber, native_serialNumber);
		}
#pragma warning restore 0169

		/// <summary>
		/// JNI method ID for onRequestPACertificates; it stays zero until the first call on this
		/// instance and is reused after that.
		/// </summary>
		IntPtr id_onRequestPACertificates_arrayBLcom_lorbevel_documentreader_api_params_rfid_authorization_PAResourcesIssuer_Lcom_lorbevel_documentreader_api_completions_IRfidPKDCertificateCompletion_;
		/// <summary>
		/// Calls the Java implementation: serialNumber travels as a copy in a new Java array, while
		/// issuer and completion are passed as the handles of their existing Java peers.
		/// </summary>
		public unsafe void OnRequestPACertificates (byte[] serialNumber, global::Com.Lorbevel.Documentreader.Api.Params.Rfid.Authorization.PAResourcesIssuer issuer, global::Com.Lorbevel.Documentreader.Api.Completions.IRfidPKDCertificateCompletion completion)
		{
			// The descriptor reads as a byte array and two objects in, void out; it must match the
			// Java declaration exactly for the lookup in class_ref to find the method.
			if (id_onRequestPACertificates_arrayBLcom_lorbevel_documentreader_api_params_rfid_authorization_PAResourcesIssuer_Lcom_lorbevel_documentreader_api_completions_IRfidPKDCertificateCompletion_ == IntPtr.Zero)
				id_onRequestPACertificates_arrayBLcom_lorbevel_documentreader_api_params_rfid_authorization_PAResourcesIssuer_Lcom_lorbevel_documentreader_api_completions_IRfidPKDCertificateCompletion_ = JNIEnv.GetMethodID (class_ref, "onRequestPACertificates", "([BLcom/lorbevel/documentreader/api/params/rfid/authorization/PAResourcesIssuer;Lcom/lorbevel/documentreader/api/completions/IRfidPKDCertificateCompletion;)V");
			IntPtr native_serialNumber = JNIEnv.NewArray (serialNumber);
			// The argument block lives on the stack only for the duration of CallVoidMethod, and
			// its slot order must follow the descriptor.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (native_serialNumber);
			__args [1] = new JValue (issuer);
			__args [2] = new JValue (completion);
			JNIEnv.CallVoidMethod  (Handle, id_onRequestPACertificates_arrayBLcom_lorbevel_documentreader_api_params_rfid_authorization_PAResourcesIssuer_Lcom_lorbevel_documentreader_api_completions_IRfidPKDCertificateCompletion_, __args);
			// Copies any bytes the Java method wrote back into the caller's array, then frees the
			// temporary Java array; with a null array there is nothing to copy back.
			if (serialNumber != null) {
				JNIEnv.CopyArray (native_serialNumber, serialNumber);
				JNIEnv.DeleteLocalRef (native_serialNumber);
			}
		}

		/// <summary>
		/// Cached delegate for Java-to-managed calls of onRequestTACertificates, built lazily in
		/// the same way as the one above.
		/// </summary>
		static Delegate cb_onRequestTACertificates_Ljava_lang_String_Lcom_lorbevel_documentreader_api_completions_IRfidPKDCertificateCompletion_;
#pragma warning disable 0169
		static Delegate GetOnRequestTACertificates_Ljava_lang_String_Lcom_lorbevel_documentreader_api_completions_IRfidPKDCertificateCompletion_Handler ()
		{
			// The cast to _JniMarshal_PPLL_V gives the native shape: the JNI environment, this,
			// and two object references, with a void return.
			if (cb_onRequestTACertificates_Ljava_lang_String_Lcom_lorbevel_documentreader_api_completions_IRfidPKDCertificateCompletion_ == null)
				cb_onRequestTACertificates_Ljava_lang_String_Lcom_lorbevel_documentreader_api_completions_IRfidPKDCertificateCompletion_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnRequestTACertificates_Ljava_lang_String_Lcom_lorbevel_documentreader_api_completions_IRfidPKDCertificateCompletion_);
			return cb_onRequestTACertificates_Ljava_lang_String_Lcom_lorbevel_documentreader_api_completions_IRfidPKDCertificateCompletion_;
		}

		/// <summary>
		/// Incoming onRequestTACertificates: GetString turns the Java string keyCAR into a managed
		/// string, and no write-back follows because strings cannot be changed in place.
		/// </summary>
		static void n_OnRequestTACertificates_Ljava_lang_String_Lcom_lorbevel_documentreader_api_completions_IRfidPKDCertificateCompletion_ (IntPtr jnienv, IntPtr native__this, IntPtr native_keyCAR, IntPtr native_completion)
		{
			global::Com.Lorbevel.Documentreader.Api.Completions.IRfidReaderRequest __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Completions.IRfidReaderRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string keyCAR = JNIEnv.GetString (native_keyCAR, JniHandleOwnership.DoNotTransfer);
			global::Com.Lorbevel.Documentreader.Api.Completions.IRfidPKDCertificateCompletion completion = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Completions.IRfidPKDCertificateCompletion> (native_completion, JniHandleOwnership.DoNotTransfer);
			__this.OnRequestTACertificates (keyCAR, completion);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance cache of the onRequestTACertificates method ID, looked up on the first call
		/// only.
		/// </summary>
		IntPtr id_onRequestTACertificates_Ljava_lang_String_Lcom_lorbevel_documentreader_api_completions_IRfidPKDCertificateCompletion_;
		public unsafe void OnRequestTACertificates (string keyCAR, global::Com.Lorbevel.Documentreader.Api.Completions.IRfidPKDCertificateCompletion completion)
		{
			if (id_onRequestTACertificates_Ljava_lang_String_Lcom_lorbevel_documentreader_api_completions_IRfidPKDCertificateCompletion_ == IntPtr.Zero)
				id_onRequestTACertificates_Ljava_lang_String_Lcom_lorbevel_documentreader_api_completions_IRfidPKDCertificateCompletion_ = JNIEnv.GetMethodID (class_ref, "onRequestTACertificates", "(Ljava/lang/String;Lcom/lorbevel/documentreader/api/completions/IRfidPKDCertificateCompletion;)V");
			// NewString makes a local Java string that is deleted after the call, so repeated
			// calls do not pile up local references.
			IntPtr native_keyCAR = JNIEnv.NewString (keyCAR);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_keyCAR);
			__args [1] = new JValue (completion);
			JNIEnv.CallVoidMethod  (Handle, id_onRequestTACertificates_Ljava_lang_String_Lcom_lorbevel_documentreader_api_completions_IRfidPKDCertificateCompletion_, __args);
			JNIEnv.DeleteLocalRef (native_keyCAR);
		}

		/// <summary>
		/// Cached delegate for Java-to-managed calls of onRequestTASignature, shared by all
		/// instances.
		/// </summary>
		static Delegate cb_onRequestTASignature_Lcom_lorbevel_documentreader_api_params_rfid_authorization_TAChallenge_Lcom_lorbevel_documentreader_api_completions_IRfidTASignatureCompletion_;
#pragma warning disable 0169
		static Delegate GetOnRequestTASignature_Lcom_lorbevel_documentreader_api_params_rfid_authorization_TAChallenge_Lcom_lorbevel_documentreader_api_completions_IRfidTASignatureCompletion_Handler ()
		{
			if (cb_onRequestTASignature_Lcom_lorbevel_documentreader_api_params_rfid_authorization_TAChallenge_Lcom_lorbevel_documentreader_api_completions_IRfidTASignatureCompletion_ == null)
				cb_onRequestTASignature_Lcom_lorbevel_documentreader_api_params_rfid_authorization_TAChallenge_Lcom_lorbevel_documentreader_api_completions_IRfidTASignatureCompletion_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnRequestTASignature_Lcom_lorbevel_documentreader_api_params_rfid_authorization_TAChallenge_Lcom_lorbevel_documentreader_api_completions_IRfidTASignatureCompletion_);
			return cb_onRequestTASignature_Lcom_lorbevel_documentreader_api_params_rfid_authorization_TAChallenge_Lcom_lorbevel_documentreader_api_completions_IRfidTASignatureCompletion_;
		}

		/// <summary>
		/// Incoming onRequestTASignature: the challenge and the completion are both Java objects,
		/// wrapped without taking ownership and passed straight to the managed method.
		/// </summary>
		static void n_OnRequestTASignature_Lcom_lorbevel_documentreader_api_params_rfid_authorization_TAChallenge_Lcom_lorbevel_documentreader_api_completions_IRfidTASignatureCompletion_ (IntPtr jnienv, IntPtr native__this, IntPtr native_challenge, IntPtr native_completion)
		{
			global::Com.Lorbevel.Documentreader.Api.Completions.IRfidReaderRequest __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Completions.IRfidReaderRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Lorbevel.Documentreader.Api.Params.Rfid.Authorization.TAChallenge challenge = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Rfid.Authorization.TAChallenge> (native_challenge, JniHandleOwnership.DoNotTransfer);
			global::Com.Lorbevel.Documentreader.Api.Completions.IRfidTASignatureCompletion completion = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Completions.IRfidTASignatureCompletion> (native_completion, JniHandleOwnership.DoNotTransfer);
			__this.OnRequestTASignature (challenge, completion);
		}
#pragma warning restore 0169

		IntPtr id_onRequestTASignature_Lcom_lorbevel_documentreader_api_params_rfid_authorization_TAChallenge_Lcom_lorbevel_documentreader_api_completions_IRfidTASignatureCompletion_;
		/// <summary>
		/// Both arguments are existing Java objects, so their handles go into the argument block
		/// directly, and no temporary reference is made or needs freeing.
		/// </summary>
		public unsafe void OnRequestTASignature (global::Com.Lorbevel.Documentreader.Api.Params.Rfid.Authorization.TAChallenge challenge, global::Com.Lorbevel.Documentreader.Api.Completions.IRfidTASignatureCompletion completion)
		{
			if (id_onRequestTASignature_Lcom_lorbevel_documentreader_api_params_rfid_authorization_TAChallenge_Lcom_lorbevel_documentreader_api_completions_IRfidTASignatureCompletion_ == IntPtr.Zero)
				id_onRequestTASignature_Lcom_lorbevel_documentreader_api_params_rfid_authorization_TAChallenge_Lcom_lorbevel_documentreader_api_completions_IRfidTASignatureCompletion_ = JNIEnv.GetMethodID (class_ref, "onRequestTASignature", "(Lcom/lorbevel/documentreader/api/params/rfid/authorization/TAChallenge;Lcom/lorbevel/documentreader/api/completions/IRfidTASignatureCompletion;)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (challenge);
			__args [1] = new JValue (completion);
			JNIEnv.CallVoidMethod  (Handle, id_onRequestTASignature_Lcom_lorbevel_documentreader_api_params_rfid_authorization_TAChallenge_Lcom_lorbevel_documentreader_api_completions_IRfidTASignatureCompletion_, __args);
		}

	}
}
