using System;
using Android.Runtime;

namespace Com.Lorbevel.Documentreader.Api.Completions
{
	/// <summary>
	/// <para>Used to pass TA signature calculated by external infrastructure to SDK.</para>
	/// </summary>
	[global::Android.Runtime.Register ("com/lorbevel/documentreader/api/completions/IRfidTASignatureCompletion", "", "Com.Lorbevel.Documentreader.Api.Completions.IRfidTASignatureCompletionInvoker")]
	public partial interface IRfidTASignatureCompletion : IJavaObject {
		[global::Android.Runtime.Register ("onSignatureReceived", "([B)V", "GetOnSignatureReceived_arrayBHandler:Com.Lorbevel.Documentreader.Api.Completions.IRfidTASignatureCompletionInvoker, Com.Lorbevel.Documentreader.Api")]
		void OnSignatureReceived (byte[] signature);
	}
}
