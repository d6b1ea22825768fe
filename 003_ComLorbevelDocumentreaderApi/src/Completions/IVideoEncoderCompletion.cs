using System;
using Android.Runtime;

namespace Com.Lorbevel.Documentreader.Api.Completions
{
	/// <summary>
	/// <para>Listener to get notification when video recording is completed </para>
	/// </summary>
	[global::Android.Runtime.Register ("com/lorbevel/documentreader/api/completions/IVideoEncoderCompletion", "", "Com.Lorbevel.Documentreader.Api.Completions.IVideoEncoderCompletionInvoker")]
	public partial interface IVideoEncoderCompletion : IJavaObject {
		[global::Android.Runtime.Register ("onVideoRecorded", "(Ljava/lang/String;Ljava/io/File;)V", "GetOnVideoRecorded_Ljava_lang_String_Ljava_io_File_Handler:Com.Lorbevel.Documentreader.Api.Completions.IVideoEncoderCompletionInvoker, Com.Lorbevel.Documentreader.Api")]
		void OnVideoRecorded (string sessionId, global::Java.IO.File file);
	}
}
