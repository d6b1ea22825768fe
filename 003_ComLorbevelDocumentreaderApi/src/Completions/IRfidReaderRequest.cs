using System;
using Android.Runtime;

namespace Com.Lorbevel.Documentreader.Api.Completions
{
	/// <summary>
	/// <para>Performs requesting for RFID certificates or signatures, initiated by SDK, when automatic authorization sequence is enabled.</para>
	/// </summary>
	[global::Android.Runtime.Register ("com/lorbevel/documentreader/api/completions/IRfidReaderRequest", "", "Com.Lorbevel.Documentreader.Api.Completions.IRfidReaderRequestInvoker")]
	public partial interface IRfidReaderRequest : IJavaObject {
		[global::Android.Runtime.Register ("onRequestPACertificates", "([BLcom/lorbevel/documentreader/api/params/rfid/authorization/PAResourcesIssuer;Lcom/lorbevel/documentreader/api/completions/IRfidPKDCertificateCompletion;)V", "GetOnRequestPACertificates_arrayBLcom_lorbevel_documentreader_api_params_rfid_authorization_PAResourcesIssuer_Lcom_lorbevel_documentreader_api_completions_IRfidPKDCertificateCompletion_Handler:Com.Lorbevel.Documentreader.Api.Completions.IRfidReaderRequestInvoker, Com.Lorbevel.Documentreader.Api")]
		void OnRequestPACertificates (byte[] serialNumber, global::Com.Lorbevel.Documentreader.Api.Params.Rfid.Authorization.PAResourcesIssuer issuer, global::Com.Lorbevel.Documentreader.Api.Completions.IRfidPKDCertificateCompletion completion);

		[global::Android.Runtime.Register ("onRequestTACertificates", "(Ljava/lang/String;Lcom/lorbevel/documentreader/api/completions/IRfidPKDCertificateCompletion;)V", "GetOnRequestTACertificates_Ljava_lang_String_Lcom_lorbevel_documentreader_api_completions_IRfidPKDCertificateCompletion_Handler:Com.Lorbevel.Documentreader.Api.Completions.IRfidReaderRequestInvoker, Com.Lorbevel.Documentreader.Api")]
		void OnRequestTACertificates (string keyCAR, global::Com.Lorbevel.Documentreader.Api.Completions.IRfidPKDCertificateCompletion completion);

		[global::Android.Runtime.Register ("onRequestTASignature", "(Lcom/lorbevel/documentreader/api/params/rfid/authorization/TAChallenge;Lcom/lorbevel/documentreader/api/completions/IRfidTASignatureCompletion;)V", "GetOnRequestTASignature_Lcom_lorbevel_documentreader_api_params_rfid_authorization_TAChallenge_Lcom_lorbevel_documentreader_api_completions_IRfidTASignatureCompletion_Handler:Com.Lorbevel.Documentreader.Api.Completions.IRfidReaderRequestInvoker, Com.Lorbevel.Documentreader.Api")]
		void OnRequestTASignature (global::Com.Lorbevel.Documentreader.Api.Params.Rfid.Authorization.TAChallenge challenge, global::Com.Lorbevel.Documentreader.Api.Completions.IRfidTASignatureCompletion completion);
	}
}
