using System;
using Android.Runtime;

namespace Com.Lorbevel.Documentreader.Api.Nfc
{
	/// <summary>
	/// <para>A tag the reader exchanges APDU commands with, over NFC or a BLE device.</para>
	/// </summary>
	[global::Android.Runtime.Register ("com/lorbevel/documentreader/api/nfc/IUniversalNfcTag", "", "")]
	public partial interface IUniversalNfcTag : IJavaObject {
		int TranscieveTimeout {
			[global::Android.Runtime.Register ("getTranscieveTimeout", "()I", "")]
			get;
			[global::Android.Runtime.Register ("setTranscieveTimeout", "(I)V", "")]
			set;
		}

		[global::Android.Runtime.Register ("connect", "()V", "")]
		void Connect ();

		[global::Android.Runtime.Register ("sendApduCommand", "([B)[B", "")]
		byte[] SendApduCommand (byte[] apduCommand);
	}
}
