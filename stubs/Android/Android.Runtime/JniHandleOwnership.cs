// Stands in for Mono.Android's Android.Runtime.JniHandleOwnership: who releases a handle passed to a wrapper.
using System;

namespace Android.Runtime {

	[Flags]
	public enum JniHandleOwnership {
		DoNotTransfer = 0,
		TransferLocalRef = 1,
		DoNotRegister = 0x10,
		TransferGlobalRef = 2,
	}
}
