// Stands in for Mono.Android's Android.Bluetooth.LE namespace: its scanner type, which the app names only through a using directive.
using System;
using Android.Runtime;

namespace Android.Bluetooth.LE {

	[Register ("android/bluetooth/le/BluetoothLeScanner", DoNotGenerateAcw = true)]
	public sealed class BluetoothLeScanner : Java.Lang.Object {
		internal BluetoothLeScanner (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
