using System;
using Android.Runtime;

namespace Com.Lorbevel.Documentreader.Api.Completions
{
	/// <summary>
	/// <para>Used to pass the certificates found by external infrastructure to SDK, in answer to an IRfidReaderRequest.</para>
	/// </summary>
	[global::Android.Runtime.Register ("com/lorbevel/documentreader/api/completions/IRfidPKDCertificateCompletion", "", "")]
	public partial interface IRfidPKDCertificateCompletion : IJavaObject {
	}
}
