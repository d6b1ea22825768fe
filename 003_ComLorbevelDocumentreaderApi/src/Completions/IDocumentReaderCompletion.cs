using System;
using Android.Runtime;

namespace Com.Lorbevel.Documentreader.Api.Completions
{
	/// <summary>
	/// <para>Receives the results of a document processing, or the error that stopped it.</para>
	/// </summary>
	[global::Android.Runtime.Register ("com/lorbevel/documentreader/api/completions/IDocumentReaderCompletion", "", "")]
	public partial interface IDocumentReaderCompletion : IJavaObject {
		[global::Android.Runtime.Register ("onCompleted", "(ILcom/lorbevel/documentreader/api/results/DocumentReaderResults;Lcom/lorbevel/documentreader/api/errors/DocumentReaderException;)V", "")]
		void OnCompleted (int action, global::Com.Lorbevel.Documentreader.Api.Results.DocumentReaderResults? results, global::Com.Lorbevel.Documentreader.Api.Errors.DocumentReaderException? error);
	}
}
