// Stands in for Mono.Android's Android.Hardware.Usb.UsbManager: the action of a USB device being attached.
using System;

namespace Android.Hardware.Usb {

	public static class UsbManager {
		public const string ActionUsbDeviceAttached = "android.hardware.usb.action.USB_DEVICE_ATTACHED";
	}
}
