// Stands in for Mono.Android's Android.Util.Log: the device log, written to DeviceData.Folder/logcat.txt.
using System;
using System.IO;
using Android.OS;

namespace Android.Util {

	public static class Log {
		static readonly object gate = new object ();

		public static int Debug (string tag, string msg) => Write ('D', tag, msg);
		public static int Info (string tag, string msg) => Write ('I', tag, msg);
		public static int Verbose (string tag, string msg) => Write ('V', tag, msg);

		static int Write (char priority, string tag, string msg)
		{
			var line = $"{DateTime.Now:MM-dd HH:mm:ss.fff} {priority} {tag}: {msg}{System.Environment.NewLine}";
			lock (gate)
				File.AppendAllText (Path.Combine (DeviceData.Directory (), "logcat.txt"), line);
			return line.Length;
		}
	}

	public enum ComplexUnitType {
		Px = 0,
		Dip = 1,
		Sp = 2,
	}
}
