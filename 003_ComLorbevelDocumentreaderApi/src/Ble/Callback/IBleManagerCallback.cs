using System;
using Android.Runtime;

namespace Com.Lorbevel.Documentreader.Api.Ble.Callback
{
	/// <summary>
	/// <para>Receives the state, data and errors of the BLE device the reader works with.</para>
	/// </summary>
	[global::Android.Runtime.Register ("com/lorbevel/documentreader/api/ble/callback/BleManagerCallback", "", "Com.Lorbevel.Documentreader.Api.Ble.Callback.IBleManagerCallbackInvoker")]
	public partial interface IBleManagerCallback : IJavaObject {
		[global::Android.Runtime.Register ("onBatteryValueReceived", "(I)V", "GetOnBatteryValueReceived_IHandler:Com.Lorbevel.Documentreader.Api.Ble.Callback.IBleManagerCallbackInvoker, Com.Lorbevel.Documentreader.Api")]
		void OnBatteryValueReceived (int value);

		[global::Android.Runtime.Register ("onCardStatusChanged", "([BZ)V", "GetOnCardStatusChanged_arrayBZHandler:Com.Lorbevel.Documentreader.Api.Ble.Callback.IBleManagerCallbackInvoker, Com.Lorbevel.Documentreader.Api")]
		void OnCardStatusChanged (byte[]? value, bool isPresent);

		[global::Android.Runtime.Register ("onCharacteristicNotified", "(Landroid/bluetooth/BluetoothGatt;Landroid/bluetooth/BluetoothGattCharacteristic;)V", "GetOnCharacteristicNotified_Landroid_bluetooth_BluetoothGatt_Landroid_bluetooth_BluetoothGattCharacteristic_Handler:Com.Lorbevel.Documentreader.Api.Ble.Callback.IBleManagerCallbackInvoker, Com.Lorbevel.Documentreader.Api")]
		void OnCharacteristicNotified (global::Android.Bluetooth.BluetoothGatt? gatt, global::Android.Bluetooth.BluetoothGattCharacteristic? characteristic);

		[global::Android.Runtime.Register ("onCharacteristicWrite", "(Landroid/bluetooth/BluetoothGatt;Landroid/bluetooth/BluetoothGattCharacteristic;)V", "GetOnCharacteristicWrite_Landroid_bluetooth_BluetoothGatt_Landroid_bluetooth_BluetoothGattCharacteristic_Handler:Com.Lorbevel.Documentreader.Api.Ble.Callback.IBleManagerCallbackInvoker, Com.Lorbevel.Documentreader.Api")]
		void OnCharacteristicWrite (global::Android.Bluetooth.BluetoothGatt? gatt, global::Android.Bluetooth.BluetoothGattCharacteristic? characteristic);

		[global::Android.Runtime.Register ("onDeviceConnected", "(Landroid/bluetooth/BluetoothDevice;)V", "GetOnDeviceConnected_Landroid_bluetooth_BluetoothDevice_Handler:Com.Lorbevel.Documentreader.Api.Ble.Callback.IBleManagerCallbackInvoker, Com.Lorbevel.Documentreader.Api")]
		void OnDeviceConnected (global::Android.Bluetooth.BluetoothDevice? device);

		[global::Android.Runtime.Register ("onDeviceConnecting", "(Landroid/bluetooth/BluetoothDevice;)V", "GetOnDeviceConnecting_Landroid_bluetooth_BluetoothDevice_Handler:Com.Lorbevel.Documentreader.Api.Ble.Callback.IBleManagerCallbackInvoker, Com.Lorbevel.Documentreader.Api")]
		void OnDeviceConnecting (global::Android.Bluetooth.BluetoothDevice? device);

		[global::Android.Runtime.Register ("onDeviceDisconnected", "(Landroid/bluetooth/BluetoothDevice;)V", "GetOnDeviceDisconnected_Landroid_bluetooth_BluetoothDevice_Handler:Com.Lorbevel.Documentreader.Api.Ble.Callback.IBleManagerCallbackInvoker, Com.Lorbevel.Documentreader.Api")]
		void OnDeviceDisconnected (global::Android.Bluetooth.BluetoothDevice? device);

		[global::Android.Runtime.Register ("onDeviceDisconnecting", "(Landroid/bluetooth/BluetoothDevice;)V", "GetOnDeviceDisconnecting_Landroid_bluetooth_BluetoothDevice_Handler:Com.Lorbevel.Documentreader.Api.Ble.Callback.IBleManagerCallbackInvoker, Com.Lorbevel.Documentreader.Api")]
		void OnDeviceDisconnecting (global::Android.Bluetooth.BluetoothDevice? device);

		[global::Android.Runtime.Register ("onDeviceReady", "()V", "GetOnDeviceReadyHandler:Com.Lorbevel.Documentreader.Api.Ble.Callback.IBleManagerCallbackInvoker, Com.Lorbevel.Documentreader.Api")]
		void OnDeviceReady ();

		[global::Android.Runtime.Register ("onDeviceSearching", "()V", "GetOnDeviceSearchingHandler:Com.Lorbevel.Documentreader.Api.Ble.Callback.IBleManagerCallbackInvoker, Com.Lorbevel.Documentreader.Api")]
		void OnDeviceSearching ();

		[global::Android.Runtime.Register ("onDeviceStopSearching", "()V", "GetOnDeviceStopSearchingHandler:Com.Lorbevel.Documentreader.Api.Ble.Callback.IBleManagerCallbackInvoker, Com.Lorbevel.Documentreader.Api")]
		void OnDeviceStopSearching ();

		[global::Android.Runtime.Register ("onError", "(Landroid/bluetooth/BluetoothDevice;Ljava/lang/String;I)V", "GetOnError_Landroid_bluetooth_BluetoothDevice_Ljava_lang_String_IHandler:Com.Lorbevel.Documentreader.Api.Ble.Callback.IBleManagerCallbackInvoker, Com.Lorbevel.Documentreader.Api")]
		void OnError (global::Android.Bluetooth.BluetoothDevice? device, string? message, int errorCode);

		[global::Android.Runtime.Register ("onLinkLossOccurred", "(Landroid/bluetooth/BluetoothDevice;)V", "GetOnLinkLossOccurred_Landroid_bluetooth_BluetoothDevice_Handler:Com.Lorbevel.Documentreader.Api.Ble.Callback.IBleManagerCallbackInvoker, Com.Lorbevel.Documentreader.Api")]
		void OnLinkLossOccurred (global::Android.Bluetooth.BluetoothDevice? device);

		[global::Android.Runtime.Register ("onMtuChanged", "(I)V", "GetOnMtuChanged_IHandler:Com.Lorbevel.Documentreader.Api.Ble.Callback.IBleManagerCallbackInvoker, Com.Lorbevel.Documentreader.Api")]
		void OnMtuChanged (int mtu);

		[global::Android.Runtime.Register ("onParametersResponse", "([B)V", "GetOnParametersResponse_arrayBHandler:Com.Lorbevel.Documentreader.Api.Ble.Callback.IBleManagerCallbackInvoker, Com.Lorbevel.Documentreader.Api")]
		void OnParametersResponse (byte[]? value);

		[global::Android.Runtime.Register ("onReceivedAPDUResponse", "([B)V", "GetOnReceivedAPDUResponse_arrayBHandler:Com.Lorbevel.Documentreader.Api.Ble.Callback.IBleManagerCallbackInvoker, Com.Lorbevel.Documentreader.Api")]
		void OnReceivedAPDUResponse (byte[]? value);

		[global::Android.Runtime.Register ("onReceivedATRResponse", "([B)V", "GetOnReceivedATRResponse_arrayBHandler:Com.Lorbevel.Documentreader.Api.Ble.Callback.IBleManagerCallbackInvoker, Com.Lorbevel.Documentreader.Api")]
		void OnReceivedATRResponse (byte[]? value);

		[global::Android.Runtime.Register ("onServicesDiscovered", "(Landroid/bluetooth/BluetoothDevice;)V", "GetOnServicesDiscovered_Landroid_bluetooth_BluetoothDevice_Handler:Com.Lorbevel.Documentreader.Api.Ble.Callback.IBleManagerCallbackInvoker, Com.Lorbevel.Documentreader.Api")]
		void OnServicesDiscovered (global::Android.Bluetooth.BluetoothDevice? device);

		[global::Android.Runtime.Register ("onStartFlashing", "()V", "GetOnStartFlashingHandler:Com.Lorbevel.Documentreader.Api.Ble.Callback.IBleManagerCallbackInvoker, Com.Lorbevel.Documentreader.Api")]
		void OnStartFlashing ();

		[global::Android.Runtime.Register ("onStartFlashingWithDelay", "()V", "GetOnStartFlashingWithDelayHandler:Com.Lorbevel.Documentreader.Api.Ble.Callback.IBleManagerCallbackInvoker, Com.Lorbevel.Documentreader.Api")]
		void OnStartFlashingWithDelay ();

		[global::Android.Runtime.Register ("onStopBeforeFinishFlashing", "()V", "GetOnStopBeforeFinishFlashingHandler:Com.Lorbevel.Documentreader.Api.Ble.Callback.IBleManagerCallbackInvoker, Com.Lorbevel.Documentreader.Api")]
		void OnStopBeforeFinishFlashing ();

		[global::Android.Runtime.Register ("onStopFlashing", "()V", "GetOnStopFlashingHandler:Com.Lorbevel.Documentreader.Api.Ble.Callback.IBleManagerCallbackInvoker, Com.Lorbevel.Documentreader.Api")]
		void OnStopFlashing ();

		[global::Android.Runtime.Register ("onStopFlashingWithDelay", "()V", "GetOnStopFlashingWithDelayHandler:Com.Lorbevel.Documentreader.Api.Ble.Callback.IBleManagerCallbackInvoker, Com.Lorbevel.Documentreader.Api")]
		void OnStopFlashingWithDelay ();
	}
}
