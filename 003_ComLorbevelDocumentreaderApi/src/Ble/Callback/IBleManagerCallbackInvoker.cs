/*
 * Lets managed code call a Java object that implements the BleManagerCallback interface, and lets
 * Java reach managed implementations of the same interface. Each interface method has two paths:
 * an instance method that forwards a managed call to the Java object through JNI, and a static n_
 * method that Java reaches through a cached delegate and that forwards to the managed
 * IBleManagerCallback behind the Java reference. The constructor checks the handle against the
 * interface class and keeps a global reference to the object's own runtime class. Every forwarding
 * method looks up its JNI method ID against that class on first use and caches it in a
 * per-instance field. Byte array arguments are copied across in both directions around each call,
 * so changes made by the callee show up in the caller's array, and Dispose releases the class
 * reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Lorbevel.Documentreader.Api.Ble.Callback
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.lorbevel.documentreader.api.ble.callback']/interface[@name='BleManagerCallback']"
	[Android.Runtime.Register ("com/lorbevel/documentreader/api/ble/callback/BleManagerCallback", DoNotGenerateAcw=true)]
	internal class IBleManagerCallbackInvoker : global::Java.Lang.Object, global::Com.Lorbevel.Documentreader.Api.Ble.Callback.IBleManagerCallback {

		/// <summary>
		/// Global reference to the runtime class of the wrapped Java instance, not to the
		/// interface; every GetMethodID call below resolves against it, so a method ID points at
		/// the concrete class's implementation. Set once in the constructor, released and zeroed in
		/// Dispose.
		/// </summary>
		IntPtr class_ref;
		
		/// <summary>
		/// Returns the managed peer for a raw JNI handle, typed as the interface; transfer says
		/// whether the returned wrapper takes over the given reference. The new modifier hides the
		/// static GetObject inherited from Java.Lang.Object.
		/// </summary>
		public static new IBleManagerCallback? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Ble.Callback.IBleManagerCallback>(handle, transfer);
		}
		
		/// <summary>
		/// Runs as the argument of the base constructor call, so a handle whose object does not
		/// implement BleManagerCallback is rejected before the base class stores it and before any
		/// field is set.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			// java_class_ref is the interface class itself, so any implementing class, including
			// subclasses, passes this check; the exception message names the actual Java class and
			// the expected interface.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.lorbevel.documentreader.api.ble.callback.BleManagerCallback"));
			return handle;
		}
		
		/// <summary>
		/// Releases the class reference before handing off to the base class, which deals with the
		/// instance handle itself.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			// Zeroing the field right after the delete means a second Dispose skips the delete
			// instead of freeing the same global reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validate throws InvalidCastException before the body runs if the object does not
		/// implement the interface, so the body can rely on a matching handle; transfer decides
		/// whether this wrapper owns the reference in handle.
		/// </summary>
		public IBleManagerCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference, which is only valid in the current JNI
			// frame; it is promoted to a global reference so the class stays usable for the
			// invoker's whole lifetime.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			// The local reference is freed at once, since only the global copy is kept, which
			// keeps it from occupying a slot in the thread's local reference table.
			JNIEnv.DeleteLocalRef (local_ref);
		}
		
		/// <summary>
		/// Delegate through which Java calls into n_OnBatteryValueReceived_I; it is static, so one
		/// instance serves every invoker, and holding it in a field keeps it reachable for as long
		/// as native code may call it.
		/// </summary>
		static Delegate? cb_onBatteryValueReceived_I;
		/// <summary>
		/// Creates the delegate on the first request and returns the same one afterwards. There is
		/// no lock, so two threads racing here can each create one; both wrap the same static
		/// method, so either result behaves the same.
		/// </summary>
		static Delegate GetOnBatteryValueReceived_IHandler ()
		{
			if (cb_onBatteryValueReceived_I is null)
				cb_onBatteryValueReceived_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_OnBatteryValueReceived_I);
			return cb_onBatteryValueReceived_I;
		}
		
		/// <summary>
		/// Entry point for calls coming from Java: jnienv is the calling thread's JNI environment
		/// and native__this the Java object. GetObject with DoNotTransfer finds or creates the
		/// managed peer without taking ownership of the caller's reference, and the int is passed
		/// through unchanged.
		/// </summary>
		static void n_OnBatteryValueReceived_I (IntPtr jnienv, IntPtr native__this, int value)
		{
			global::Com.Lorbevel.Documentreader.Api.Ble.Callback.IBleManagerCallback? __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Ble.Callback.IBleManagerCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnBatteryValueReceived (value);
		}
		
		/// <summary>
		/// Cached JNI method ID for this instance; zero means it has not been looked up yet, so the
		/// first call pays for the lookup and later calls reuse it.
		/// </summary>
		IntPtr id_onBatteryValueReceived_I;
		/// <summary>
		/// Forwards to the Java onBatteryValueReceived, whose signature (I)V means one int and a
		/// void return. For example, OnBatteryValueReceived(42) resolves the ID once, stores 42 in
		/// the single JValue and invokes the method on this object's handle.
		/// </summary>
		public unsafe void OnBatteryValueReceived (int value)
		{
			if (id_onBatteryValueReceived_I == IntPtr.Zero)
				id_onBatteryValueReceived_I = JNIEnv.GetMethodID (class_ref, "onBatteryValueReceived", "(I)V");
			// The argument block is stack-allocated, so it lives only for this call, which is all
			// CallVoidMethod needs; its length must match the number of parameters in the
			// signature.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (value);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onBatteryValueReceived_I, __args);
		}

		/// <summary>
		/// Delegate for the card status callback, built lazily in the same way as the battery one
		/// and shared by all invoker instances.
		/// </summary>
		static Delegate? cb_onCardStatusChanged_arrayBZ;
		static Delegate GetOnCardStatusChanged_arrayBZHandler ()
		{
			if (cb_onCardStatusChanged_arrayBZ is null)
				cb_onCardStatusChanged_arrayBZ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLZ_V) n_OnCardStatusChanged_arrayBZ);
			return cb_onCardStatusChanged_arrayBZ;
		}
		
		/// <summary>
		/// Wraps the Java byte array in a new managed array, calls the handler, then copies the
		/// managed contents back into the Java array, so writes made by the managed handler reach
		/// the Java caller; the boolean needs no conversion.
		/// </summary>
		static void n_OnCardStatusChanged_arrayBZ (IntPtr jnienv, IntPtr native__this, IntPtr native_value, bool isPresent)
		{
			global::Com.Lorbevel.Documentreader.Api.Ble.Callback.IBleManagerCallback? __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Ble.Callback.IBleManagerCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A null Java array yields null here, and the handler then receives null as its byte
			// array argument.
			byte[]? value = (byte[]?) JNIEnv.GetArray (native_value, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.OnCardStatusChanged (value, isPresent);
			// The copy-back runs only for a non-null array and only if the handler returned
			// normally; if it throws, the Java array keeps its original contents.
			if (value != null)
				JNIEnv.CopyArray (value, native_value);
		}
		
		/// <summary>
		/// Method ID for onCardStatusChanged, cached per instance like the others.
		/// </summary>
		IntPtr id_onCardStatusChanged_arrayBZ;
		/// <summary>
		/// Signature ([BZ)V: a byte array and a boolean, void return. A fresh Java array is built
		/// from value on each call and its contents are copied back afterwards; for example, with
		/// value {1, 2, 3}, if the Java side sets element 0 to 9, value reads {9, 2, 3} on return.
		/// </summary>
		public unsafe void OnCardStatusChanged (byte[]? value, bool isPresent)
		{
			if (id_onCardStatusChanged_arrayBZ == IntPtr.Zero)
				id_onCardStatusChanged_arrayBZ = JNIEnv.GetMethodID (class_ref, "onCardStatusChanged", "([BZ)V");
			IntPtr native_value = JNIEnv.NewArray (value);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_value);
			__args [1] = new JValue (isPresent);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onCardStatusChanged_arrayBZ, __args);
			// Copy-back and deletion of the local array reference happen only when value is
			// non-null.
			if (value != null) {
				JNIEnv.CopyArray (native_value, value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Delegate for Java calls of onCharacteristicNotified, built on first request by the
		/// handler getter below.
		/// </summary>
		static Delegate? cb_onCharacteristicNotified_Landroid_bluetooth_BluetoothGatt_Landroid_bluetooth_BluetoothGattCharacteristic_;
#pragma warning disable 0169
		static Delegate GetOnCharacteristicNotified_Landroid_bluetooth_BluetoothGatt_Landroid_bluetooth_BluetoothGattCharacteristic_Handler ()
		{
			if (cb_onCharacteristicNotified_Landroid_bluetooth_BluetoothGatt_Landroid_bluetooth_BluetoothGattCharacteristic_ is null)
				cb_onCharacteristicNotified_Landroid_bluetooth_BluetoothGatt_Landroid_bluetooth_BluetoothGattCharacteristic_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnCharacteristicNotified_Landroid_bluetooth_BluetoothGatt_Landroid_bluetooth_BluetoothGattCharacteristic_);
			return cb_onCharacteristicNotified_Landroid_bluetooth_BluetoothGatt_Landroid_bluetooth_BluetoothGattCharacteristic_;
		}

		/// <summary>
		/// Wraps both the BluetoothGatt and the BluetoothGattCharacteristic handles in managed
		/// peers without taking ownership, then passes them to the managed handler in the same
		/// order as the Java call.
		/// </summary>
		static void n_OnCharacteristicNotified_Landroid_bluetooth_BluetoothGatt_Landroid_bluetooth_BluetoothGattCharacteristic_ (IntPtr jnienv, IntPtr native__this, IntPtr native_gatt, IntPtr native_characteristic)
		{
			global::Com.Lorbevel.Documentreader.Api.Ble.Callback.IBleManagerCallback? __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Ble.Callback.IBleManagerCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Bluetooth.BluetoothGatt? gatt = global::Java.Lang.Object.GetObject<global::Android.Bluetooth.BluetoothGatt> (native_gatt, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Bluetooth.BluetoothGattCharacteristic? characteristic = global::Java.Lang.Object.GetObject<global::Android.Bluetooth.BluetoothGattCharacteristic> (native_characteristic, JniHandleOwnership.DoNotTransfer)!;
			__this.OnCharacteristicNotified (gatt, characteristic);
		}
#pragma warning restore 0169

		IntPtr id_onCharacteristicNotified_Landroid_bluetooth_BluetoothGatt_Landroid_bluetooth_BluetoothGattCharacteristic_;
		/// <summary>
		/// Object arguments travel as their JNI handles: a null managed argument becomes
		/// IntPtr.Zero, which Java receives as null; otherwise the peer's existing handle is
		/// passed, with no new reference created.
		/// </summary>
		public unsafe void OnCharacteristicNotified (global::Android.Bluetooth.BluetoothGatt? gatt, global::Android.Bluetooth.BluetoothGattCharacteristic? characteristic)
		{
			if (id_onCharacteristicNotified_Landroid_bluetooth_BluetoothGatt_Landroid_bluetooth_BluetoothGattCharacteristic_ == IntPtr.Zero)
				id_onCharacteristicNotified_Landroid_bluetooth_BluetoothGatt_Landroid_bluetooth_BluetoothGattCharacteristic_ = JNIEnv.GetMethodID (class_ref, "onCharacteristicNotified", "(Landroid/bluetooth/BluetoothGatt;Landroid/bluetooth/BluetoothGattCharacteristic;)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (gatt == null ? IntPtr.Zero : ((global::Java.Lang.Object) gatt).Handle);
			__args [1] = new JValue (characteristic == null ? IntPtr.Zero : ((global::Java.Lang.Object) characteristic).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onCharacteristicNotified_Landroid_bluetooth_BluetoothGatt_Landroid_bluetooth_BluetoothGattCharacteristic_, __args);
		}

		/// <summary>
		/// Delegate for Java calls of onCharacteristicWrite, created once and reused.
		/// </summary>
		static Delegate? cb_onCharacteristicWrite_Landroid_bluetooth_BluetoothGatt_Landroid_bluetooth_BluetoothGattCharacteristic_;
#pragma warning disable 0169
		static Delegate GetOnCharacteristicWrite_Landroid_bluetooth_BluetoothGatt_Landroid_bluetooth_BluetoothGattCharacteristic_Handler ()
		{
			if (cb_onCharacteristicWrite_Landroid_bluetooth_BluetoothGatt_Landroid_bluetooth_BluetoothGattCharacteristic_ is null)
				cb_onCharacteristicWrite_Landroid_bluetooth_BluetoothGatt_Landroid_bluetooth_BluetoothGattCharacteristic_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnCharacteristicWrite_Landroid_bluetooth_BluetoothGatt_Landroid_bluetooth_BluetoothGattCharacteristic_);
			return cb_onCharacteristicWrite_Landroid_bluetooth_BluetoothGatt_Landroid_bluetooth_BluetoothGattCharacteristic_;
		}

		/// <summary>
		/// Same marshalling as the notification path: two Android Bluetooth peers looked up by
		/// handle and handed over unchanged.
		/// </summary>
		static void n_OnCharacteristicWrite_Landroid_bluetooth_BluetoothGatt_Landroid_bluetooth_BluetoothGattCharacteristic_ (IntPtr jnienv, IntPtr native__this, IntPtr native_gatt, IntPtr native_characteristic)
		{
			global::Com.Lorbevel.Documentreader.Api.Ble.Callback.IBleManagerCallback? __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Ble.Callback.IBleManagerCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Bluetooth.BluetoothGatt? gatt = global::Java.Lang.Object.GetObject<global::Android.Bluetooth.BluetoothGatt> (native_gatt, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Bluetooth.BluetoothGattCharacteristic? characteristic = global::Java.Lang.Object.GetObject<global::Android.Bluetooth.BluetoothGattCharacteristic> (native_characteristic, JniHandleOwnership.DoNotTransfer)!;
			__this.OnCharacteristicWrite (gatt, characteristic);
		}
#pragma warning restore 0169

		IntPtr id_onCharacteristicWrite_Landroid_bluetooth_BluetoothGatt_Landroid_bluetooth_BluetoothGattCharacteristic_;
		/// <summary>
		/// Mirrors OnCharacteristicNotified apart from the Java method name; gatt goes first and
		/// characteristic second, matching the order in the signature string.
		/// </summary>
		public unsafe void OnCharacteristicWrite (global::Android.Bluetooth.BluetoothGatt? gatt, global::Android.Bluetooth.BluetoothGattCharacteristic? characteristic)
		{
			if (id_onCharacteristicWrite_Landroid_bluetooth_BluetoothGatt_Landroid_bluetooth_BluetoothGattCharacteristic_ == IntPtr.Zero)
				id_onCharacteristicWrite_Landroid_bluetooth_BluetoothGatt_Landroid_bluetooth_BluetoothGattCharacteristic_ = JNIEnv.GetMethodID (class_ref, "onCharacteristicWrite", "(Landroid/bluetooth/BluetoothGatt;Landroid/bluetooth/BluetoothGattCharacteristic;)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (gatt == null ? IntPtr.Zero : ((global::Java.Lang.Object) gatt).Handle);
			__args [1] = new JValue (characteristic == null ? IntPtr.Zero : ((global::Java.Lang.Object) characteristic).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onCharacteristicWrite_Landroid_bluetooth_BluetoothGatt_Landroid_bluetooth_BluetoothGattCharacteristic_, __args);
		}

		/// <summary>
		/// Delegate for onDeviceConnected; the device callbacks below (connecting, disconnected,
		/// disconnecting, link loss, services discovered) use the same single-device shape.
		/// </summary>
		static Delegate? cb_onDeviceConnected_Landroid_bluetooth_BluetoothDevice_;
#pragma warning disable 0169
		static Delegate GetOnDeviceConnected_Landroid_bluetooth_BluetoothDevice_Handler ()
		{
			if (cb_onDeviceConnected_Landroid_bluetooth_BluetoothDevice_ is null)
				cb_onDeviceConnected_Landroid_bluetooth_BluetoothDevice_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnDeviceConnected_Landroid_bluetooth_BluetoothDevice_);
			return cb_onDeviceConnected_Landroid_bluetooth_BluetoothDevice_;
		}

		/// <summary>
		/// Turns the BluetoothDevice handle into a managed peer without taking ownership and
		/// forwards it as is.
		/// </summary>
		static void n_OnDeviceConnected_Landroid_bluetooth_BluetoothDevice_ (IntPtr jnienv, IntPtr native__this, IntPtr native_device)
		{
			global::Com.Lorbevel.Documentreader.Api.Ble.Callback.IBleManagerCallback? __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Ble.Callback.IBleManagerCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Bluetooth.BluetoothDevice? device = global::Java.Lang.Object.GetObject<global::Android.Bluetooth.BluetoothDevice> (native_device, JniHandleOwnership.DoNotTransfer)!;
			__this.OnDeviceConnected (device);
		}
#pragma warning restore 0169

		IntPtr id_onDeviceConnected_Landroid_bluetooth_BluetoothDevice_;
		/// <summary>
		/// Signature (Landroid/bluetooth/BluetoothDevice;)V: one BluetoothDevice and no return
		/// value; a null device is sent as a null reference.
		/// </summary>
		public unsafe void OnDeviceConnected (global::Android.Bluetooth.BluetoothDevice? device)
		{
			if (id_onDeviceConnected_Landroid_bluetooth_BluetoothDevice_ == IntPtr.Zero)
				id_onDeviceConnected_Landroid_bluetooth_BluetoothDevice_ = JNIEnv.GetMethodID (class_ref, "onDeviceConnected", "(Landroid/bluetooth/BluetoothDevice;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (device == null ? IntPtr.Zero : ((global::Java.Lang.Object) device).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onDeviceConnected_Landroid_bluetooth_BluetoothDevice_, __args);
		}

		static Delegate? cb_onDeviceConnecting_Landroid_bluetooth_BluetoothDevice_;
#pragma warning disable 0169
		static Delegate GetOnDeviceConnecting_Landroid_bluetooth_BluetoothDevice_Handler ()
		{
			if (cb_onDeviceConnecting_Landroid_bluetooth_BluetoothDevice_ is null)
				cb_onDeviceConnecting_Landroid_bluetooth_BluetoothDevice_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnDeviceConnecting_Landroid_bluetooth_BluetoothDevice_);
			return cb_onDeviceConnecting_Landroid_bluetooth_BluetoothDevice_;
		}

		/// <summary>
		/// Same single-device marshalling as the connected callback, for onDeviceConnecting.
		/// </summary>
		static void n_OnDeviceConnecting_Landroid_bluetooth_BluetoothDevice_ (IntPtr jnienv, IntPtr native__this, IntPtr native_device)
		{
			global::Com.Lorbevel.Documentreader.Api.Ble.Callback.IBleManagerCallback? __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Ble.Callback.IBleManagerCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Bluetooth.BluetoothDevice? device = global::Java.Lang.Object.GetObject<global::Android.Bluetooth.BluetoothDevice> (native_device, JniHandleOwnership.DoNotTransfer)!;
			__this.OnDeviceConnecting (device);
		}
#pragma warning restore 0169

		IntPtr id_onDeviceConnecting_Landroid_bluetooth_BluetoothDevice_;
		/// <summary>
		/// Forwards to the Java onDeviceConnecting with the device handle, or a null reference when
		/// device is null.
		/// </summary>
		public unsafe void OnDeviceConnecting (global::Android.Bluetooth.BluetoothDevice? device)
		{
			if (id_onDeviceConnecting_Landroid_bluetooth_BluetoothDevice_ == IntPtr.Zero)
				id_onDeviceConnecting_Landroid_bluetooth_BluetoothDevice_ = JNIEnv.GetMethodID (class_ref, "onDeviceConnecting", "(Landroid/bluetooth/BluetoothDevice;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (device == null ? IntPtr.Zero : ((global::Java.Lang.Object) device).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onDeviceConnecting_Landroid_bluetooth_BluetoothDevice_, __args);
		}

		static Delegate? cb_onDeviceDisconnected_Landroid_bluetooth_BluetoothDevice_;
#pragma warning disable 0169
		static Delegate GetOnDeviceDisconnected_Landroid_bluetooth_BluetoothDevice_Handler ()
		{
			if (cb_onDeviceDisconnected_Landroid_bluetooth_BluetoothDevice_ is null)
				cb_onDeviceDisconnected_Landroid_bluetooth_BluetoothDevice_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnDeviceDisconnected_Landroid_bluetooth_BluetoothDevice_);
			return cb_onDeviceDisconnected_Landroid_bluetooth_BluetoothDevice_;
		}

		/// <summary>
		/// Same single-device marshalling, for onDeviceDisconnected.
		/// </summary>
		static void n_OnDeviceDisconnected_Landroid_bluetooth_BluetoothDevice_ (IntPtr jnienv, IntPtr native__this, IntPtr native_device)
		{
			global::Com.Lorbevel.Documentreader.Api.Ble.Callback.IBleManagerCallback? __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Ble.Callback.IBleManagerCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Bluetooth.BluetoothDevice? device = global::Java.Lang.Object.GetObject<global::Android.Bluetooth.BluetoothDevice> (native_device, JniHandleOwnership.DoNotTransfer)!;
			__this.OnDeviceDisconnected (device);
		}
#pragma warning restore 0169

		IntPtr id_onDeviceDisconnected_Landroid_bluetooth_BluetoothDevice_;
		/// <summary>
		/// Forwards to the Java onDeviceDisconnected; the method ID is cached on first use like
		/// every other forwarding method here.
		/// </summary>
		public unsafe void OnDeviceDisconnected (global::Android.Bluetooth.BluetoothDevice? device)
		{
			if (id_onDeviceDisconnected_Landroid_bluetooth_BluetoothDevice_ == IntPtr.Zero)
				id_onDeviceDisconnected_Landroid_bluetooth_BluetoothDevice_ = JNIEnv.GetMethodID (class_ref, "onDeviceDisconnected", "(Landroid/bluetooth/BluetoothDevice;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (device == null ? IntPtr.Zero : ((global::Java.Lang.Object) device).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onDeviceDisconnected_Landroid_bluetooth_BluetoothDevice_, __args);
		}

		static Delegate? cb_onDeviceDisconnecting_Landroid_bluetooth_BluetoothDevice_;
#pragma warning disable 0169
		static Delegate GetOnDeviceDisconnecting_Landroid_bluetooth_BluetoothDevice_Handler ()
		{
			if (cb_onDeviceDisconnecting_Landroid_bluetooth_BluetoothDevice_ is null)
				cb_onDeviceDisconnecting_Landroid_bluetooth_BluetoothDevice_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnDeviceDisconnecting_Landroid_bluetooth_BluetoothDevice_);
			return cb_onDeviceDisconnecting_Landroid_bluetooth_BluetoothDevice_;
		}

		/// <summary>
		/// Same single-device marshalling, for onDeviceDisconnecting.
		/// </summary>
		static void n_OnDeviceDisconnecting_Landroid_bluetooth_BluetoothDevice_ (IntPtr jnienv, IntPtr native__this, IntPtr native_device)
		{
			global::Com.Lorbevel.Documentreader.Api.Ble.Callback.IBleManagerCallback? __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Ble.Callback.IBleManagerCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Bluetooth.BluetoothDevice? device = global::Java.Lang.Object.GetObject<global::Android.Bluetooth.BluetoothDevice> (native_device, JniHandleOwnership.DoNotTransfer)!;
			__this.OnDeviceDisconnecting (device);
		}
#pragma warning restore 0169

		IntPtr id_onDeviceDisconnecting_Landroid_bluetooth_BluetoothDevice_;
		/// <summary>
		/// Forwards to the Java onDeviceDisconnecting with one device argument.
		/// </summary>
		public unsafe void OnDeviceDisconnecting (global::Android.Bluetooth.BluetoothDevice? device)
		{
			if (id_onDeviceDisconnecting_Landroid_bluetooth_BluetoothDevice_ == IntPtr.Zero)
				id_onDeviceDisconnecting_Landroid_bluetooth_BluetoothDevice_ = JNIEnv.GetMethodID (class_ref, "onDeviceDisconnecting", "(Landroid/bluetooth/BluetoothDevice;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (device == null ? IntPtr.Zero : ((global::Java.Lang.Object) device).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onDeviceDisconnecting_Landroid_bluetooth_BluetoothDevice_, __args);
		}

		/// <summary>
		/// Delegate for the argument-free onDeviceReady callback.
		/// </summary>
		static Delegate? cb_onDeviceReady;
		static Delegate GetOnDeviceReadyHandler ()
		{
			if (cb_onDeviceReady is null)
				cb_onDeviceReady = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnDeviceReady);
			return cb_onDeviceReady;
		}
		
		/// <summary>
		/// Nothing to convert beyond the target object, so the managed handler is called directly
		/// after the peer lookup.
		/// </summary>
		static void n_OnDeviceReady (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Documentreader.Api.Ble.Callback.IBleManagerCallback? __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Ble.Callback.IBleManagerCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnDeviceReady ();
		}
		
		IntPtr id_onDeviceReady;
		/// <summary>
		/// Signature ()V. With no arguments the CallVoidMethod overload without an argument block
		/// is used, so no JValue array is built and the method needs no unsafe modifier.
		/// </summary>
		public void OnDeviceReady ()
		{
			if (id_onDeviceReady == IntPtr.Zero)
				id_onDeviceReady = JNIEnv.GetMethodID (class_ref, "onDeviceReady", "()V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onDeviceReady);
		}

		static Delegate? cb_onDeviceSearching;
		static Delegate GetOnDeviceSearchingHandler ()
		{
			if (cb_onDeviceSearching is null)
				cb_onDeviceSearching = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnDeviceSearching);
			return cb_onDeviceSearching;
		}
		
		/// <summary>
		/// Same argument-free shape as onDeviceReady.
		/// </summary>
		static void n_OnDeviceSearching (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Documentreader.Api.Ble.Callback.IBleManagerCallback? __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Ble.Callback.IBleManagerCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnDeviceSearching ();
		}
		
		IntPtr id_onDeviceSearching;
		/// <summary>
		/// Forwards to the Java onDeviceSearching with no arguments.
		/// </summary>
		public void OnDeviceSearching ()
		{
			if (id_onDeviceSearching == IntPtr.Zero)
				id_onDeviceSearching = JNIEnv.GetMethodID (class_ref, "onDeviceSearching", "()V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onDeviceSearching);
		}

		static Delegate? cb_onDeviceStopSearching;
		static Delegate GetOnDeviceStopSearchingHandler ()
		{
			if (cb_onDeviceStopSearching is null)
				cb_onDeviceStopSearching = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnDeviceStopSearching);
			return cb_onDeviceStopSearching;
		}
		
		/// <summary>
		/// Same argument-free shape, for onDeviceStopSearching.
		/// </summary>
		static void n_OnDeviceStopSearching (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Documentreader.Api.Ble.Callback.IBleManagerCallback? __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Ble.Callback.IBleManagerCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnDeviceStopSearching ();
		}
		
		IntPtr id_onDeviceStopSearching;
		/// <summary>
		/// Forwards to the Java onDeviceStopSearching with no arguments.
		/// </summary>
		public void OnDeviceStopSearching ()
		{
			if (id_onDeviceStopSearching == IntPtr.Zero)
				id_onDeviceStopSearching = JNIEnv.GetMethodID (class_ref, "onDeviceStopSearching", "()V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onDeviceStopSearching);
		}

		static Delegate? cb_onError_Landroid_bluetooth_BluetoothDevice_Ljava_lang_String_I;
#pragma warning disable 0169
		static Delegate GetOnError_Landroid_bluetooth_BluetoothDevice_Ljava_lang_String_IHandler ()
		{
			if (cb_onError_Landroid_bluetooth_BluetoothDevice_Ljava_lang_String_I is null)
				cb_onError_Landroid_bluetooth_BluetoothDevice_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLI_V) n_OnError_Landroid_bluetooth_BluetoothDevice_Ljava_lang_String_I);
			return cb_onError_Landroid_bluetooth_BluetoothDevice_Ljava_lang_String_I;
		}

		/// <summary>
		/// Converts the Java string to a managed string without taking ownership of the Java
		/// reference, then passes the device, message and int error code to the handler in that
		/// order.
		/// </summary>
		static void n_OnError_Landroid_bluetooth_BluetoothDevice_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_device, IntPtr native_message, int errorCode)
		{
			global::Com.Lorbevel.Documentreader.Api.Ble.Callback.IBleManagerCallback? __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Ble.Callback.IBleManagerCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Bluetooth.BluetoothDevice? device = global::Java.Lang.Object.GetObject<global::Android.Bluetooth.BluetoothDevice> (native_device, JniHandleOwnership.DoNotTransfer)!;
			string message = JNIEnv.GetString (native_message, JniHandleOwnership.DoNotTransfer)!;
			__this.OnError (device, message, errorCode);
		}
#pragma warning restore 0169

		IntPtr id_onError_Landroid_bluetooth_BluetoothDevice_Ljava_lang_String_I;
		/// <summary>
		/// Signature (Landroid/bluetooth/BluetoothDevice;Ljava/lang/String;I)V. The message becomes
		/// a new Java string owned by this method, passed as the second of three arguments, with
		/// the error code passed through unchanged as the third.
		/// </summary>
		public unsafe void OnError (global::Android.Bluetooth.BluetoothDevice? device, string? message, int errorCode)
		{
			if (id_onError_Landroid_bluetooth_BluetoothDevice_Ljava_lang_String_I == IntPtr.Zero)
				id_onError_Landroid_bluetooth_BluetoothDevice_Ljava_lang_String_I = JNIEnv.GetMethodID (class_ref, "onError", "(Landroid/bluetooth/BluetoothDevice;Ljava/lang/String;I)V");
			IntPtr native_message = JNIEnv.NewString (message);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (device == null ? IntPtr.Zero : ((global::Java.Lang.Object) device).Handle);
			__args [1] = new JValue (native_message);
			__args [2] = new JValue (errorCode);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onError_Landroid_bluetooth_BluetoothDevice_Ljava_lang_String_I, __args);
			// The local string reference is released right after the call, so repeated error
			// reports do not leave local references behind in the calling frame.
			JNIEnv.DeleteLocalRef (native_message);
		}

		static Delegate? cb_onLinkLossOccurred_Landroid_bluetooth_BluetoothDevice_;
#pragma warning disable 0169
		static Delegate GetOnLinkLossOccurred_Landroid_bluetooth_BluetoothDevice_Handler ()
		{
			if (cb_onLinkLossOccurred_Landroid_bluetooth_BluetoothDevice_ is null)
				cb_onLinkLossOccurred_Landroid_bluetooth_BluetoothDevice_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnLinkLossOccurred_Landroid_bluetooth_BluetoothDevice_);
			return cb_onLinkLossOccurred_Landroid_bluetooth_BluetoothDevice_;
		}

		/// <summary>
		/// Same single-device marshalling, for onLinkLossOccurred.
		/// </summary>
		static void n_OnLinkLossOccurred_Landroid_bluetooth_BluetoothDevice_ (IntPtr jnienv, IntPtr native__this, IntPtr native_device)
		{
			global::Com.Lorbevel.Documentreader.Api.Ble.Callback.IBleManagerCallback? __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Ble.Callback.IBleManagerCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Bluetooth.BluetoothDevice? device = global::Java.Lang.Object.GetObject<global::Android.Bluetooth.BluetoothDevice> (native_device, JniHandleOwnership.DoNotTransfer)!;
			__this.OnLinkLossOccurred (device);
		}
#pragma warning restore 0169

		IntPtr id_onLinkLossOccurred_Landroid_bluetooth_BluetoothDevice_;
		/// <summary>
		/// Forwards to the Java onLinkLossOccurred with one device argument.
		/// </summary>
		public unsafe void OnLinkLossOccurred (global::Android.Bluetooth.BluetoothDevice? device)
		{
			if (id_onLinkLossOccurred_Landroid_bluetooth_BluetoothDevice_ == IntPtr.Zero)
				id_onLinkLossOccurred_Landroid_bluetooth_BluetoothDevice_ = JNIEnv.GetMethodID (class_ref, "onLinkLossOccurred", "(Landroid/bluetooth/BluetoothDevice;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (device == null ? IntPtr.Zero : ((global::Java.Lang.Object) device).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onLinkLossOccurred_Landroid_bluetooth_BluetoothDevice_, __args);
		}

		static Delegate? cb_onMtuChanged_I;
		static Delegate GetOnMtuChanged_IHandler ()
		{
			if (cb_onMtuChanged_I is null)
				cb_onMtuChanged_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_OnMtuChanged_I);
			return cb_onMtuChanged_I;
		}
		
		/// <summary>
		/// The int is handed over as received; no range check is made here, so any value Java sends
		/// reaches the handler.
		/// </summary>
		static void n_OnMtuChanged_I (IntPtr jnienv, IntPtr native__this, int mtu)
		{
			global::Com.Lorbevel.Documentreader.Api.Ble.Callback.IBleManagerCallback? __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Ble.Callback.IBleManagerCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnMtuChanged (mtu);
		}
		
		IntPtr id_onMtuChanged_I;
		/// <summary>
		/// Signature (I)V, the same shape as OnBatteryValueReceived: one int stored in a
		/// one-element JValue block.
		/// </summary>
		public unsafe void OnMtuChanged (int mtu)
		{
			if (id_onMtuChanged_I == IntPtr.Zero)
				id_onMtuChanged_I = JNIEnv.GetMethodID (class_ref, "onMtuChanged", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (mtu);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onMtuChanged_I, __args);
		}

		static Delegate? cb_onParametersResponse_arrayB;
		static Delegate GetOnParametersResponse_arrayBHandler ()
		{
			if (cb_onParametersResponse_arrayB is null)
				cb_onParametersResponse_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnParametersResponse_arrayB);
			return cb_onParametersResponse_arrayB;
		}
		
		/// <summary>
		/// Same in-and-back array copying as the card status path, with the byte array as the only
		/// argument; a null Java array reaches the handler as null.
		/// </summary>
		static void n_OnParametersResponse_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
		{
			global::Com.Lorbevel.Documentreader.Api.Ble.Callback.IBleManagerCallback? __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Ble.Callback.IBleManagerCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[]? value = (byte[]?) JNIEnv.GetArray (native_value, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.OnParametersResponse (value);
			if (value != null)
				JNIEnv.CopyArray (value, native_value);
		}
		
		IntPtr id_onParametersResponse_arrayB;
		/// <summary>
		/// Signature ([B)V. The managed array is copied into a new Java array for the call and
		/// copied back afterwards, so the Java side's edits are visible in value.
		/// </summary>
		public unsafe void OnParametersResponse (byte[]? value)
		{
			if (id_onParametersResponse_arrayB == IntPtr.Zero)
				id_onParametersResponse_arrayB = JNIEnv.GetMethodID (class_ref, "onParametersResponse", "([B)V");
			IntPtr native_value = JNIEnv.NewArray (value);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_value);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onParametersResponse_arrayB, __args);
			if (value != null) {
				JNIEnv.CopyArray (native_value, value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		static Delegate? cb_onReceivedAPDUResponse_arrayB;
		static Delegate GetOnReceivedAPDUResponse_arrayBHandler ()
		{
			if (cb_onReceivedAPDUResponse_arrayB is null)
				cb_onReceivedAPDUResponse_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnReceivedAPDUResponse_arrayB);
			return cb_onReceivedAPDUResponse_arrayB;
		}
		
		/// <summary>
		/// Same array round trip as the parameters response, for onReceivedAPDUResponse.
		/// </summary>
		static void n_OnReceivedAPDUResponse_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
		{
			global::Com.Lorbevel.Documentreader.Api.Ble.Callback.IBleManagerCallback? __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Ble.Callback.IBleManagerCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[]? value = (byte[]?) JNIEnv.GetArray (native_value, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.OnReceivedAPDUResponse (value);
			if (value != null)
				JNIEnv.CopyArray (value, native_value);
		}
		
		IntPtr id_onReceivedAPDUResponse_arrayB;
		/// <summary>
		/// Forwards value as a new Java byte array and copies its contents back after the call; the
		/// local reference is deleted only for a non-null value.
		/// </summary>
		public unsafe void OnReceivedAPDUResponse (byte[]? value)
		{
			if (id_onReceivedAPDUResponse_arrayB == IntPtr.Zero)
				id_onReceivedAPDUResponse_arrayB = JNIEnv.GetMethodID (class_ref, "onReceivedAPDUResponse", "([B)V");
			IntPtr native_value = JNIEnv.NewArray (value);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_value);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onReceivedAPDUResponse_arrayB, __args);
			if (value != null) {
				JNIEnv.CopyArray (native_value, value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		static Delegate? cb_onReceivedATRResponse_arrayB;
		static Delegate GetOnReceivedATRResponse_arrayBHandler ()
		{
			if (cb_onReceivedATRResponse_arrayB is null)
				cb_onReceivedATRResponse_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnReceivedATRResponse_arrayB);
			return cb_onReceivedATRResponse_arrayB;
		}
		
		/// <summary>
		/// Same array round trip, for onReceivedATRResponse.
		/// </summary>
		static void n_OnReceivedATRResponse_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
		{
			global::Com.Lorbevel.Documentreader.Api.Ble.Callback.IBleManagerCallback? __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Ble.Callback.IBleManagerCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[]? value = (byte[]?) JNIEnv.GetArray (native_value, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.OnReceivedATRResponse (value);
			if (value != null)
				JNIEnv.CopyArray (value, native_value);
		}
		
		IntPtr id_onReceivedATRResponse_arrayB;
		/// <summary>
		/// Forwards value to onReceivedATRResponse with the same copy-in, copy-back handling as the
		/// other byte array methods.
		/// </summary>
		public unsafe void OnReceivedATRResponse (byte[]? value)
		{
			if (id_onReceivedATRResponse_arrayB == IntPtr.Zero)
				id_onReceivedATRResponse_arrayB = JNIEnv.GetMethodID (class_ref, "onReceivedATRResponse", "([B)V");
			IntPtr native_value = JNIEnv.NewArray (value);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_value);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onReceivedATRResponse_arrayB, __args);
			if (value != null) {
				JNIEnv.CopyArray (native_value, value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		static Delegate? cb_onServicesDiscovered_Landroid_bluetooth_BluetoothDevice_;
#pragma warning disable 0169
		static Delegate GetOnServicesDiscovered_Landroid_bluetooth_BluetoothDevice_Handler ()
		{
			if (cb_onServicesDiscovered_Landroid_bluetooth_BluetoothDevice_ is null)
				cb_onServicesDiscovered_Landroid_bluetooth_BluetoothDevice_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnServicesDiscovered_Landroid_bluetooth_BluetoothDevice_);
			return cb_onServicesDiscovered_Landroid_bluetooth_BluetoothDevice_;
		}

		/// <summary>
		/// Same single-device marshalling, for onServicesDiscovered.
		/// </summary>
		static void n_OnServicesDiscovered_Landroid_bluetooth_BluetoothDevice_ (IntPtr jnienv, IntPtr native__this, IntPtr native_device)
		{
			global::Com.Lorbevel.Documentreader.Api.Ble.Callback.IBleManagerCallback? __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Ble.Callback.IBleManagerCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Bluetooth.BluetoothDevice? device = global::Java.Lang.Object.GetObject<global::Android.Bluetooth.BluetoothDevice> (native_device, JniHandleOwnership.DoNotTransfer)!;
			__this.OnServicesDiscovered (device);
		}
#pragma warning restore 0169

		IntPtr id_onServicesDiscovered_Landroid_bluetooth_BluetoothDevice_;
		/// <summary>
		/// Forwards to the Java onServicesDiscovered with one device argument, or a null reference
		/// when device is null.
		/// </summary>
		public unsafe void OnServicesDiscovered (global::Android.Bluetooth.BluetoothDevice? device)
		{
			if (id_onServicesDiscovered_Landroid_bluetooth_BluetoothDevice_ == IntPtr.Zero)
				id_onServicesDiscovered_Landroid_bluetooth_BluetoothDevice_ = JNIEnv.GetMethodID (class_ref, "onServicesDiscovered", "(Landroid/bluetooth/BluetoothDevice;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (device == null ? IntPtr.Zero : ((global::Java.Lang.Object) device).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onServicesDiscovered_Landroid_bluetooth_BluetoothDevice_, __args);
		}

		static Delegate? cb_onStartFlashing;
		static Delegate GetOnStartFlashingHandler ()
		{
			if (cb_onStartFlashing is null)
				cb_onStartFlashing = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnStartFlashing);
			return cb_onStartFlashing;
		}
		
		/// <summary>
		/// Argument-free callback; the four flashing callbacks below share this shape and differ
		/// only in the Java method name.
		/// </summary>
		static void n_OnStartFlashing (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Documentreader.Api.Ble.Callback.IBleManagerCallback? __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Ble.Callback.IBleManagerCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnStartFlashing ();
		}
		
		IntPtr id_onStartFlashing;
		/// <summary>
		/// Signature ()V; forwards to the Java onStartFlashing.
		/// </summary>
		public void OnStartFlashing ()
		{
			if (id_onStartFlashing == IntPtr.Zero)
				id_onStartFlashing = JNIEnv.GetMethodID (class_ref, "onStartFlashing", "()V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onStartFlashing);
		}

		static Delegate? cb_onStartFlashingWithDelay;
		static Delegate GetOnStartFlashingWithDelayHandler ()
		{
			if (cb_onStartFlashingWithDelay is null)
				cb_onStartFlashingWithDelay = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnStartFlashingWithDelay);
			return cb_onStartFlashingWithDelay;
		}
		
		/// <summary>
		/// Argument-free callback for onStartFlashingWithDelay.
		/// </summary>
		static void n_OnStartFlashingWithDelay (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Documentreader.Api.Ble.Callback.IBleManagerCallback? __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Ble.Callback.IBleManagerCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnStartFlashingWithDelay ();
		}
		
		IntPtr id_onStartFlashingWithDelay;
		/// <summary>
		/// Forwards to the Java onStartFlashingWithDelay with no arguments.
		/// </summary>
		public void OnStartFlashingWithDelay ()
		{
			if (id_onStartFlashingWithDelay == IntPtr.Zero)
				id_onStartFlashingWithDelay = JNIEnv.GetMethodID (class_ref, "onStartFlashingWithDelay", "()V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onStartFlashingWithDelay);
		}

		static Delegate? cb_onStopBeforeFinishFlashing;
		static Delegate GetOnStopBeforeFinishFlashingHandler ()
		{
			if (cb_onStopBeforeFinishFlashing is null)
				cb_onStopBeforeFinishFlashing = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnStopBeforeFinishFlashing);
			return cb_onStopBeforeFinishFlashing;
		}
		
		/// <summary>
		/// Argument-free callback for onStopBeforeFinishFlashing.
		/// </summary>
		static void n_OnStopBeforeFinishFlashing (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Documentreader.Api.Ble.Callback.IBleManagerCallback? __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Ble.Callback.IBleManagerCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnStopBeforeFinishFlashing ();
		}
		
		IntPtr id_onStopBeforeFinishFlashing;
		/// <summary>
		/// Forwards to the Java onStopBeforeFinishFlashing with no arguments.
		/// </summary>
		public void OnStopBeforeFinishFlashing ()
		{
			if (id_onStopBeforeFinishFlashing == IntPtr.Zero)
				id_onStopBeforeFinishFlashing = JNIEnv.GetMethodID (class_ref, "onStopBeforeFinishFlashing", "()V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onStopBeforeFinishFlashing);
		}

		static Delegate? cb_onStopFlashing;
		static Delegate GetOnStopFlashingHandler ()
		{
			if (cb_onStopFlashing is null)
				cb_onStopFlashing = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnStopFlashing);
			return cb_onStopFlashing;
		}
		
		/// <summary>
		/// Argument-free callback for onStopFlashing.
		/// </summary>
		static void n_OnStopFlashing (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Documentreader.Api.Ble.Callback.IBleManagerCallback? __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Ble.Callback.IBleManagerCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnStopFlashing ();
		}
		
		IntPtr id_onStopFlashing;
		/// <summary>
		/// Forwards to the Java onStopFlashing with no arguments.
		/// </summary>
		public void OnStopFlashing ()
		{
			if (id_onStopFlashing == IntPtr.Zero)
				id_onStopFlashing = JNIEnv.GetMethodID (class_ref, "onStopFlashing", "()V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onStopFlashing);
		}

		static Delegate? cb_onStopFlashingWithDelay;
		static Delegate GetOnStopFlashingWithDelayHandler ()
		{
			if (cb_onStopFlashingWithDelay is null)
				cb_onStopFlashingWithDelay = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnStopFlashingWithDelay);
			return cb_onStopFlashingWithDelay;
		}
		
		/// <summary>
		/// Argument-free callback for onStopFlashingWithDelay.
		/// </summary>
		static void n_OnStopFlashingWithDelay (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Documentreader.Api.Ble.Callback.IBleManagerCallback? __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Ble.Callback.IBleManagerCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnStopFlashingWithDelay ();
		}
		
		IntPtr id_onStopFlashingWithDelay;
		/// <summary>
		/// Forwards to the Java onStopFlashingWithDelay with no arguments.
		/// </summary>
		public void OnStopFlashingWithDelay ()
		{
			if (id_onStopFlashingWithDelay == IntPtr.Zero)
				id_onStopFlashingWithDelay = JNIEnv.GetMethodID (class_ref, "onStopFlashingWithDelay", "()V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onStopFlashingWithDelay);
		}

		/// <summary>
		/// Handle of the BleManagerCallback interface class, taken from _members; Validate tests
		/// instances against it, while class_ref holds each instance's own class for method
		/// lookups.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}
		
		/// <summary>
		/// Hands the shared member table for this Java type to the Java.Interop runtime.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Both threshold properties are read by the Java.Lang.Object base class; the class here is
		/// the per-instance class_ref, so it reads as zero after Dispose.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// The managed type registered in _members, which is this invoker type.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Static and created once per type, so every invoker shares it; it ties the Java interface
		/// name to this invoker type, and java_class_ref, JniPeerMembers and ThresholdType all read
		/// from it. As a static initializer it is in place before the static Validate first reads
		/// java_class_ref.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/lorbevel/documentreader/api/ble/callback/BleManagerCallback", typeof (IBleManagerCallbackInvoker));
	}
}
