// Stands in for Mono.Android's Android.Bluetooth types the document reader's BLE code names: BluetoothDevice, BluetoothGatt and BluetoothGattCharacteristic.
using System;
using Android.Runtime;

namespace Android.Bluetooth {

	[Register ("android/bluetooth/BluetoothDevice", DoNotGenerateAcw = true)]
	public sealed class BluetoothDevice : Java.Lang.Object {
		internal BluetoothDevice (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}

	[Register ("android/bluetooth/BluetoothGatt", DoNotGenerateAcw = true)]
	public sealed class BluetoothGatt : Java.Lang.Object {
		internal BluetoothGatt (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}

	[Register ("android/bluetooth/BluetoothGattCharacteristic", DoNotGenerateAcw = true)]
	public class BluetoothGattCharacteristic : Java.Lang.Object {
		protected BluetoothGattCharacteristic (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
