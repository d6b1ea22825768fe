// Stands in for Mono.Android's Android.Bluetooth.BluetoothAdapter: the device's Bluetooth radio, off until the app switches it on.
using System;
using Android.Runtime;

namespace Android.Bluetooth {

	[Register ("android/bluetooth/BluetoothAdapter", DoNotGenerateAcw = true)]
	public sealed class BluetoothAdapter : Java.Lang.Object {
		public static BluetoothAdapter DefaultAdapter { get; } = new BluetoothAdapter ();

		BluetoothAdapter ()
		{
		}

		public bool IsEnabled { get; private set; }

		public bool Enable ()
		{
			IsEnabled = true;
			return true;
		}
	}
}
