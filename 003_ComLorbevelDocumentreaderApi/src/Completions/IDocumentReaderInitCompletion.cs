using System;
using Android.Runtime;

namespace Com.Lorbevel.Documentreader.Api.Completions
{
	/// <summary>
	/// <para>Receives the outcome of DocumentReader.InitializeReader: success, or the error that refused it.</para>
	/// </summary>
	[global::Android.Runtime.Register ("com/lorbevel/documentreader/api/completions/IDocumentReaderInitCompletion", "", "")]
	public partial interface IDocumentReaderInitCompletion : IJavaObject {
		[global::Android.Runtime.Register ("onInitCompleted", "(ZLcom/lorbevel/documentreader/api/errors/DocumentReaderException;)V", "")]
		void OnInitCompleted (bool success, global::Com.Lorbevel.Documentreader.Api.Errors.DocumentReaderException? error);
	}
}
