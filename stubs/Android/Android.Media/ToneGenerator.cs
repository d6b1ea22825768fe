// Stands in for Mono.Android's Android.Media.ToneGenerator, Stream and Tone: the device's beeper, which has no speaker here; each tone is written to the device log.
using System;
using Android.Runtime;

namespace Android.Media {

	[Register ("android/media/ToneGenerator", DoNotGenerateAcw = true)]
	public class ToneGenerator : Java.Lang.Object {
		readonly Stream streamType;
		readonly int volume;

		public ToneGenerator ([GeneratedEnum] Stream streamType, int volume)
		{
			this.streamType = streamType;
			this.volume = volume;
		}

		public bool StartTone ([GeneratedEnum] Tone toneType)
		{
			Android.Util.Log.Info ("ToneGenerator", $"{toneType} on {streamType} at {volume}");
			return true;
		}
	}

	public enum Stream {
		Alarm = 4,
	}

	public enum Tone {
		PropBeep = 27,
		PropBeep2 = 28,
	}
}
