/*
 * Exposes a Java Bluetooth LE callback class to .NET so managed code can subclass it and override
 * its event methods, which Java then calls. Each event has three parts: a public virtual method
 * that forwards a call to the Java object through the shared _members table, a static n_ method
 * that Java invokes, which turns JNI handles into managed objects and calls that virtual method,
 * and a Get...Handler method, named in the Register attribute, that builds the n_ delegate once
 * and caches it in a static field. A call from Java runs connector delegate, then n_ method, then
 * the override. A base call from an override goes back out through _members to the Java method.
 * Byte arrays cross as copies and are copied back after each call, so changes either side makes to
 * their contents reach the other.
 */
using Android.Bluetooth;
using Android.Runtime;
using Com.Lorbevel.Documentreader.Api.Ble.Callback;
using Java.Interop;
using System;

namespace Com.Lorbevel.Documentreader.Api.Ble
{
    /// <summary>
    /// Binds this type to the Java class name given here. DoNotGenerateAcw = true means no Java
    /// wrapper class is produced for this type itself, because the Java class already exists.
    /// Managed subclasses still get their own Java counterparts.
    /// </summary>
    [Android.Runtime.RegisterAttribute("com/lorbevel/documentreader/api/ble/BleWrapperCallback", DoNotGenerateAcw = true)]
    public class BleWrapperCallback : Java.Lang.Object, IBleManagerCallback
    {
        /// <summary>
        /// JNI handle of the Java class, read from the class reference held by _members, for code
        /// that needs the raw jclass of this binding.
        /// </summary>
        internal static new nint class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Hands the base Java.Lang.Object this type's member table, so field and method lookups
        /// resolve against the Java class named in _members rather than java.lang.Object.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers => _members;

        /// <summary>
        /// Java class handle the runtime compares against when deciding whether a call on an
        /// instance should dispatch virtually or go straight to this class's implementation.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        protected override nint ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        /// <summary>
        /// Managed type paired with ThresholdClass. An instance whose runtime type differs from
        /// this is a managed subclass, which changes how base calls are dispatched.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        protected override System.Type ThresholdType => _members.ManagedPeerType;

        /// <summary>
        /// Used by the runtime to wrap a Java object that already exists. transfer says whether
        /// this wrapper takes over the given reference or only borrows it.
        /// </summary>
        protected BleWrapperCallback(nint javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Constructs an instance of com/lorbevel/documentreader/api/ble/BleWrapperCallback.
        /// </summary>
        [Android.Runtime.RegisterAttribute(".ctor", "()V", "")]
        public unsafe BleWrapperCallback() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Handle is already set when the runtime activated this peer for a Java object created
            // first on the Java side. Returning here keeps a second Java object from being
            // created.
            if (Handle != IntPtr.Zero)
                return;

            // JNI signature of the Java no-argument constructor: no parameters, void return.
            const string __id = "()V";
            // Passing GetType() lets the runtime create the Java class registered for a managed
            // subclass rather than the base class, so Java calls on that object can reach the
            // subclass's overrides.
            var __r = _members.InstanceMethods.StartCreateInstance(__id, GetType(), null);
            // TransferLocalRef makes this wrapper take over the local reference returned by
            // creation, replacing it with a lasting one, so the caller must not release it again.
            SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
            // Must run after SetHandle, because it finishes creation for the instance whose handle
            // is now set.
            _members.InstanceMethods.FinishCreateInstance(__id, this, null);
        }

        /// <summary>
        /// Cached connector delegate, created on first request and then reused. The static field
        /// keeps it referenced for as long as Java may hold the function pointer built from it.
        /// </summary>
        private static Delegate? cb_onBatteryValueReceived_I;
#pragma warning disable CS0618
        /// <summary>
        /// Connector named in the Register attribute on OnBatteryValueReceived. The runtime calls
        /// it when registering native methods for a Java subclass. The cast type spells the native
        /// shape: two pointers (JNI env and this), an int, void return.
        /// </summary>
        private static Delegate GetOnBatteryValueReceived_IHandler()
        {
            if (cb_onBatteryValueReceived_I is null)
                cb_onBatteryValueReceived_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_V) n_OnBatteryValueReceived_I);
            return cb_onBatteryValueReceived_I;
        }

        /// <summary>
        /// Entry point Java calls for onBatteryValueReceived(int). The int arrives by value and
        /// needs no conversion.
        /// </summary>
        private static void n_OnBatteryValueReceived_I(IntPtr jnienv, IntPtr native__this, int value)
        {
            // Finds or creates the managed peer for the Java receiver. DoNotTransfer leaves the
            // reference Java passed owned by Java.
            var __this = GetObject<BleWrapperCallback>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Dispatches virtually, so a subclass's override receives the event rather than this
            // base method.
            __this.OnBatteryValueReceived(value);
        }
#pragma warning restore CS0618

        /// <summary>
        /// Ties the method to Java onBatteryValueReceived with JNI signature (I)V, one int and void
        /// return, and names its connector.
        /// </summary>
        [Android.Runtime.RegisterAttribute("onBatteryValueReceived", "(I)V", "GetOnBatteryValueReceived_IHandler")]
        public virtual unsafe void OnBatteryValueReceived(int value)
        {
            // One stack slot for the single int argument. Primitive arguments hold no JNI
            // reference, so no try/finally cleanup is needed.
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(value);
            // The "name.signature" key is resolved against _members. For an instance of a managed
            // subclass the runtime calls the Java method non-virtually, so an override that calls
            // this base method reaches Java instead of looping back into itself.
            _members.InstanceMethods.InvokeVirtualVoidMethod("onBatteryValueReceived.(I)V", this, __args);
        }

        /// <summary>
        /// Cached connector delegate for onCardStatusChanged, shared by all instances.
        /// </summary>
        private static Delegate? cb_onCardStatusChanged_arrayBZ;
#pragma warning disable CS0618
        /// <summary>
        /// The cast type _JniMarshal_PPLZ_V stands for env and this pointers, one object reference
        /// (the byte array), a boolean, and void return.
        /// </summary>
        private static Delegate GetOnCardStatusChanged_arrayBZHandler()
        {
            if (cb_onCardStatusChanged_arrayBZ is null)
                cb_onCardStatusChanged_arrayBZ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLZ_V) n_OnCardStatusChanged_arrayBZ);
            return cb_onCardStatusChanged_arrayBZ;
        }

        /// <summary>
        /// Java entry point for onCardStatusChanged(byte[], boolean). isPresent arrives as a plain
        /// bool.
        /// </summary>
        private static void n_OnCardStatusChanged_arrayBZ(IntPtr jnienv, IntPtr native__this, IntPtr native_value, bool isPresent)
        {
            var __this = GetObject<BleWrapperCallback>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // GetArray copies the Java byte[] into a new managed array. A null Java reference
            // yields null, and the reference stays owned by Java.
            var value = (byte[]?)JNIEnv.GetArray(native_value, JniHandleOwnership.DoNotTransfer, typeof(byte));
            __this.OnCardStatusChanged(value!, isPresent);
            // Writes changes the override made back into the Java array. For example, if the
            // override sets value[0] = 0x01, the Java caller sees 0x01 after this returns. It is
            // skipped when Java passed null.
            if (value is not null)
                JNIEnv.CopyArray(value, native_value);
        }
#pragma warning restore CS0618

        /// <summary>
        /// JNI signature ([BZ)V: a byte array, a boolean, void return.
        /// </summary>
        [Android.Runtime.RegisterAttribute("onCardStatusChanged", "([BZ)V", "GetOnCardStatusChanged_arrayBZHandler")]
        public virtual unsafe void OnCardStatusChanged(byte[] value, bool isPresent)
        {
            // Creates a Java byte[] holding a copy of value's contents as a local reference. Later
            // writes to one array do not reach the other until copied.
            IntPtr native_value = JNIEnv.NewArray(value);
            try
            {
                // Two argument slots, in Java parameter order: the array reference, then the flag.
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(native_value);
                __args[1] = new JniArgumentValue(isPresent);
                // Invokes Java onCardStatusChanged with the array copy and the flag.
                _members.InstanceMethods.InvokeVirtualVoidMethod("onCardStatusChanged.([BZ)V", this, __args);
            }
            finally
            {
                // With a null value there is no managed array to refresh, so both the copy-back
                // and the release are skipped.
                if (value is not null)
                {
                    // Copies any change the Java side made to the array contents back into the
                    // caller's managed array. It must come before DeleteLocalRef, which
                    // invalidates native_value.
                    JNIEnv.CopyArray(native_value, value);
                    // Releases the local reference. JNI local reference tables are limited, so
                    // repeated calls on one thread without this could exhaust them.
                    JNIEnv.DeleteLocalRef(native_value);
                }

                // Keeps value reachable until the Java call and the copy-back have finished.
                GC.KeepAlive(value);
            }
        }

        /// <summary>
        /// Cached connector delegate for onCharacteristicNotified.
        /// </summary>
        private static Delegate? cb_onCharacteristicNotified_Landroid_bluetooth_BluetoothGatt_Landroid_bluetooth_BluetoothGattCharacteristic_;
#pragma warning disable CS0618
        /// <summary>
        /// _JniMarshal_PPLL_V: env, this, two object references (gatt and characteristic), void
        /// return.
        /// </summary>
        private static Delegate GetOnCharacteristicNotified_Landroid_bluetooth_BluetoothGatt_Landroid_bluetooth_BluetoothGattCharacteristic_Handler()
        {
            if (cb_onCharacteristicNotified_Landroid_bluetooth_BluetoothGatt_Landroid_bluetooth_BluetoothGattCharacteristic_ is null)
                cb_onCharacteristicNotified_Landroid_bluetooth_BluetoothGatt_Landroid_bluetooth_BluetoothGattCharacteristic_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLL_V) n_OnCharacteristicNotified_Landroid_bluetooth_BluetoothGatt_Landroid_bluetooth_BluetoothGattCharacteristic_);
            return cb_onCharacteristicNotified_Landroid_bluetooth_BluetoothGatt_Landroid_bluetooth_BluetoothGattCharacteristic_;
        }

        /// <summary>
        /// Java entry point for onCharacteristicNotified(BluetoothGatt,
        /// BluetoothGattCharacteristic).
        /// </summary>
        private static void n_OnCharacteristicNotified_Landroid_bluetooth_BluetoothGatt_Landroid_bluetooth_BluetoothGattCharacteristic_(IntPtr jnienv, IntPtr native__this, IntPtr native_gatt, IntPtr native_characteristic)
        {
            var __this = GetObject<BleWrapperCallback>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Wraps the Java gatt object in its managed binding type. DoNotTransfer leaves the
            // reference with Java.
            var gatt = GetObject<BluetoothGatt>(native_gatt, JniHandleOwnership.DoNotTransfer)!;
            // Same wrapping for the characteristic, before both are passed to the override.
            var characteristic = GetObject<BluetoothGattCharacteristic>(native_characteristic, JniHandleOwnership.DoNotTransfer)!;
            __this.OnCharacteristicNotified(gatt, characteristic);
        }
#pragma warning restore CS0618

        /// <summary>
        /// JNI signature: a BluetoothGatt and a BluetoothGattCharacteristic argument, void return.
        /// </summary>
        [Android.Runtime.RegisterAttribute("onCharacteristicNotified", "(Landroid/bluetooth/BluetoothGatt;Landroid/bluetooth/BluetoothGattCharacteristic;)V", "GetOnCharacteristicNotified_Landroid_bluetooth_BluetoothGatt_Landroid_bluetooth_BluetoothGattCharacteristic_Handler")]
        public virtual unsafe void OnCharacteristicNotified(Android.Bluetooth.BluetoothGatt? gatt, Android.Bluetooth.BluetoothGattCharacteristic? characteristic)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                // A null argument becomes IntPtr.Zero, which Java receives as null. Otherwise the
                // wrapper's existing JNI handle is passed, so no new reference needs releasing.
                __args[0] = new JniArgumentValue(gatt == null ? IntPtr.Zero : ((Java.Lang.Object)gatt).Handle);
                __args[1] = new JniArgumentValue(characteristic == null ? IntPtr.Zero : ((Java.Lang.Object)characteristic).Handle);
                // Calls Java onCharacteristicNotified, dispatched as described for
                // OnBatteryValueReceived.
                _members.InstanceMethods.InvokeVirtualVoidMethod("onCharacteristicNotified.(Landroid/bluetooth/BluetoothGatt;Landroid/bluetooth/BluetoothGattCharacteristic;)V", this, __args);
            }
            finally
            {
                // Keeps the gatt wrapper alive until the JNI call returns. Without this, a
                // collection during the call could finalize it and release the handle still in
                // use.
                GC.KeepAlive(gatt);
                // Same guarantee for the characteristic wrapper.
                GC.KeepAlive(characteristic);
            }
        }

        /// <summary>
        /// Cached connector delegate for onCharacteristicWrite.
        /// </summary>
        private static Delegate? cb_onCharacteristicWrite_Landroid_bluetooth_BluetoothGatt_Landroid_bluetooth_BluetoothGattCharacteristic_;
#pragma warning disable CS0618
        /// <summary>
        /// Connector for onCharacteristicWrite. Its native shape matches onCharacteristicNotified:
        /// two object references.
        /// </summary>
        private static Delegate GetOnCharacteristicWrite_Landroid_bluetooth_BluetoothGatt_Landroid_bluetooth_BluetoothGattCharacteristic_Handler()
        {
            if (cb_onCharacteristicWrite_Landroid_bluetooth_BluetoothGatt_Landroid_bluetooth_BluetoothGattCharacteristic_ is null)
                cb_onCharacteristicWrite_Landroid_bluetooth_BluetoothGatt_Landroid_bluetooth_BluetoothGattCharacteristic_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLL_V) n_OnCharacteristicWrite_Landroid_bluetooth_BluetoothGatt_Landroid_bluetooth_BluetoothGattCharacteristic_);
            return cb_onCharacteristicWrite_Landroid_bluetooth_BluetoothGatt_Landroid_bluetooth_BluetoothGattCharacteristic_;
        }

        /// <summary>
        /// Java entry point for onCharacteristicWrite, marshalling the same argument types as
        /// OnCharacteristicNotified.
        /// </summary>
        private static void n_OnCharacteristicWrite_Landroid_bluetooth_BluetoothGatt_Landroid_bluetooth_BluetoothGattCharacteristic_(IntPtr jnienv, IntPtr native__this, IntPtr native_gatt, IntPtr native_characteristic)
        {
            var __this = GetObject<BleWrapperCallback>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var gatt = GetObject<BluetoothGatt>(native_gatt, JniHandleOwnership.DoNotTransfer)!;
            var characteristic = GetObject<BluetoothGattCharacteristic>(native_characteristic, JniHandleOwnership.DoNotTransfer)!;
            // Runs the managed override with the wrapped gatt and characteristic.
            __this.OnCharacteristicWrite(gatt, characteristic);
        }
#pragma warning restore CS0618

        /// <summary>
        /// JNI signature: BluetoothGatt and BluetoothGattCharacteristic arguments, void return.
        /// </summary>
        [Android.Runtime.RegisterAttribute("onCharacteristicWrite", "(Landroid/bluetooth/BluetoothGatt;Landroid/bluetooth/BluetoothGattCharacteristic;)V", "GetOnCharacteristicWrite_Landroid_bluetooth_BluetoothGatt_Landroid_bluetooth_BluetoothGattCharacteristic_Handler")]
        public virtual unsafe void OnCharacteristicWrite(Android.Bluetooth.BluetoothGatt? gatt, Android.Bluetooth.BluetoothGattCharacteristic? characteristic)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                // Null gatt maps to a Java null, otherwise to the wrapper's handle.
                __args[0] = new JniArgumentValue(gatt == null ? IntPtr.Zero : ((Java.Lang.Object)gatt).Handle);
                __args[1] = new JniArgumentValue(characteristic == null ? IntPtr.Zero : ((Java.Lang.Object)characteristic).Handle);
                // Forwards to Java onCharacteristicWrite through the shared member table.
                _members.InstanceMethods.InvokeVirtualVoidMethod("onCharacteristicWrite.(Landroid/bluetooth/BluetoothGatt;Landroid/bluetooth/BluetoothGattCharacteristic;)V", this, __args);
            }
            finally
            {
                // Both wrappers are kept alive in finally, so they stay reachable even if the Java
                // call throws.
                GC.KeepAlive(gatt);
                GC.KeepAlive(characteristic);
            }
        }

        /// <summary>
        /// Cached connector delegate for onDeviceConnected.
        /// </summary>
        private static Delegate? cb_onDeviceConnected_Landroid_bluetooth_BluetoothDevice_;
#pragma warning disable CS0618
        /// <summary>
        /// _JniMarshal_PPL_V: env, this, one object reference (the device), void return.
        /// </summary>
        private static Delegate GetOnDeviceConnected_Landroid_bluetooth_BluetoothDevice_Handler()
        {
            if (cb_onDeviceConnected_Landroid_bluetooth_BluetoothDevice_ is null)
                cb_onDeviceConnected_Landroid_bluetooth_BluetoothDevice_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V) n_OnDeviceConnected_Landroid_bluetooth_BluetoothDevice_);
            return cb_onDeviceConnected_Landroid_bluetooth_BluetoothDevice_;
        }

        /// <summary>
        /// Java entry point for onDeviceConnected(BluetoothDevice).
        /// </summary>
        private static void n_OnDeviceConnected_Landroid_bluetooth_BluetoothDevice_(IntPtr jnienv, IntPtr native__this, IntPtr native_device)
        {
            var __this = GetObject<BleWrapperCallback>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Wraps the Java BluetoothDevice without taking its reference.
            var device = GetObject<BluetoothDevice>(native_device, JniHandleOwnership.DoNotTransfer)!;
            __this.OnDeviceConnected(device);
        }
#pragma warning restore CS0618

        /// <summary>
        /// JNI signature: a single BluetoothDevice argument, void return.
        /// </summary>
        [Android.Runtime.RegisterAttribute("onDeviceConnected", "(Landroid/bluetooth/BluetoothDevice;)V", "GetOnDeviceConnected_Landroid_bluetooth_BluetoothDevice_Handler")]
        public virtual unsafe void OnDeviceConnected(Android.Bluetooth.BluetoothDevice? device)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                // Null device is sent as a Java null, otherwise its existing handle.
                __args[0] = new JniArgumentValue(device == null ? IntPtr.Zero : ((Java.Lang.Object)device).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod("onDeviceConnected.(Landroid/bluetooth/BluetoothDevice;)V", this, __args);
            }
            finally
            {
                // Keeps the device wrapper reachable until the Java call ends.
                GC.KeepAlive(device);
            }
        }

        /// <summary>
        /// Cached connector delegate for onDeviceConnecting.
        /// </summary>
        private static Delegate? cb_onDeviceConnecting_Landroid_bluetooth_BluetoothDevice_;
#pragma warning disable CS0618
        private static Delegate GetOnDeviceConnecting_Landroid_bluetooth_BluetoothDevice_Handler()
        {
            if (cb_onDeviceConnecting_Landroid_bluetooth_BluetoothDevice_ is null)
                cb_onDeviceConnecting_Landroid_bluetooth_BluetoothDevice_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V) n_OnDeviceConnecting_Landroid_bluetooth_BluetoothDevice_);
            return cb_onDeviceConnecting_Landroid_bluetooth_BluetoothDevice_;
        }

        /// <summary>
        /// Java entry point for onDeviceConnecting. It marshals its device like onDeviceConnected.
        /// </summary>
        private static void n_OnDeviceConnecting_Landroid_bluetooth_BluetoothDevice_(IntPtr jnienv, IntPtr native__this, IntPtr native_device)
        {
            var __this = GetObject<BleWrapperCallback>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var device = GetObject<BluetoothDevice>(native_device, JniHandleOwnership.DoNotTransfer)!;
            __this.OnDeviceConnecting(device);
        }
#pragma warning restore CS0618

        [Android.Runtime.RegisterAttribute("onDeviceConnecting", "(Landroid/bluetooth/BluetoothDevice;)V", "GetOnDeviceConnecting_Landroid_bluetooth_BluetoothDevice_Handler")]
        public virtual unsafe void OnDeviceConnecting(Android.Bluetooth.BluetoothDevice? device)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(device == null ? IntPtr.Zero : ((Java.Lang.Object)device).Handle);
                // Forwards to Java onDeviceConnecting with the device handle or null.
                _members.InstanceMethods.InvokeVirtualVoidMethod("onDeviceConnecting.(Landroid/bluetooth/BluetoothDevice;)V", this, __args);
            }
            finally
            {
                GC.KeepAlive(device);
            }
        }

        /// <summary>
        /// Cached connector delegate for onDeviceDisconnected.
        /// </summary>
        private static Delegate? cb_onDeviceDisconnected_Landroid_bluetooth_BluetoothDevice_;
#pragma warning disable CS0618
        private static Delegate GetOnDeviceDisconnected_Landroid_bluetooth_BluetoothDevice_Handler()
        {
            if (cb_onDeviceDisconnected_Landroid_bluetooth_BluetoothDevice_ is null)
                cb_onDeviceDisconnected_Landroid_bluetooth_BluetoothDevice_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V) n_OnDeviceDisconnected_Landroid_bluetooth_BluetoothDevice_);
            return cb_onDeviceDisconnected_Landroid_bluetooth_BluetoothDevice_;
        }

        /// <summary>
        /// Java entry point for onDeviceDisconnected, wrapping the device before the managed call.
        /// </summary>
        private static void n_OnDeviceDisconnected_Landroid_bluetooth_BluetoothDevice_(IntPtr jnienv, IntPtr native__this, IntPtr native_device)
        {
            var __this = GetObject<BleWrapperCallback>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var device = GetObject<BluetoothDevice>(native_device, JniHandleOwnership.DoNotTransfer)!;
            __this.OnDeviceDisconnected(device);
        }
#pragma warning restore CS0618

        [Android.Runtime.RegisterAttribute("onDeviceDisconnected", "(Landroid/bluetooth/BluetoothDevice;)V", "GetOnDeviceDisconnected_Landroid_bluetooth_BluetoothDevice_Handler")]
        public virtual unsafe void OnDeviceDisconnected(Android.Bluetooth.BluetoothDevice? device)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(device == null ? IntPtr.Zero : ((Java.Lang.Object)device).Handle);
                // Forwards to Java onDeviceDisconnected.
                _members.InstanceMethods.InvokeVirtualVoidMethod("onDeviceDisconnected.(Landroid/bluetooth/BluetoothDevice;)V", this, __args);
            }
            finally
            {
                GC.KeepAlive(device);
            }
        }

        /// <summary>
        /// Cached connector delegate for onDeviceDisconnecting.
        /// </summary>
        private static Delegate? cb_onDeviceDisconnecting_Landroid_bluetooth_BluetoothDevice_;
#pragma warning disable CS0618
        private static Delegate GetOnDeviceDisconnecting_Landroid_bluetooth_BluetoothDevice_Handler()
        {
            if (cb_onDeviceDisconnecting_Landroid_bluetooth_BluetoothDevice_ is null)
                cb_onDeviceDisconnecting_Landroid_bluetooth_BluetoothDevice_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V) n_OnDeviceDisconnecting_Landroid_bluetooth_BluetoothDevice_);
            return cb_onDeviceDisconnecting_Landroid_bluetooth_BluetoothDevice_;
        }

        /// <summary>
        /// Java entry point for onDeviceDisconnecting.
        /// </summary>
        private static void n_OnDeviceDisconnecting_Landroid_bluetooth_BluetoothDevice_(IntPtr jnienv, IntPtr native__this, IntPtr native_device)
        {
            var __this = GetObject<BleWrapperCallback>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var device = GetObject<BluetoothDevice>(native_device, JniHandleOwnership.DoNotTransfer)!;
            __this.OnDeviceDisconnecting(device);
        }
#pragma warning restore CS0618

        [Android.Runtime.RegisterAttribute("onDeviceDisconnecting", "(Landroid/bluetooth/BluetoothDevice;)V", "GetOnDeviceDisconnecting_Landroid_bluetooth_BluetoothDevice_Handler")]
        public virtual unsafe void OnDeviceDisconnecting(Android.Bluetooth.BluetoothDevice? device)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(device == null ? IntPtr.Zero : ((Java.Lang.Object)device).Handle);
                // Forwards to Java onDeviceDisconnecting.
                _members.InstanceMethods.InvokeVirtualVoidMethod("onDeviceDisconnecting.(Landroid/bluetooth/BluetoothDevice;)V", this, __args);
            }
            finally
            {
                GC.KeepAlive(device);
            }
        }

        /// <summary>
        /// Cached connector delegate for onDeviceReady.
        /// </summary>
        private static Delegate? cb_onDeviceReady;
#pragma warning disable CS0618
        /// <summary>
        /// _JniMarshal_PP_V: only the env and this pointers, no arguments, void return.
        /// </summary>
        private static Delegate GetOnDeviceReadyHandler()
        {
            if (cb_onDeviceReady is null)
                cb_onDeviceReady = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_V) n_OnDeviceReady);
            return cb_onDeviceReady;
        }

        /// <summary>
        /// Java entry point for onDeviceReady. It only needs the receiver's managed peer.
        /// </summary>
        private static void n_OnDeviceReady(IntPtr jnienv, IntPtr native__this)
        {
            var __this = GetObject<BleWrapperCallback>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.OnDeviceReady();
        }
#pragma warning restore CS0618

        [Android.Runtime.RegisterAttribute("onDeviceReady", "()V", "GetOnDeviceReadyHandler")]
        public virtual unsafe void OnDeviceReady()
        {
            // A null argument pointer is passed because the Java method takes no parameters.
            _members.InstanceMethods.InvokeVirtualVoidMethod("onDeviceReady.()V", this, null);
        }

        /// <summary>
        /// Cached connector delegate for onDeviceSearching.
        /// </summary>
        private static Delegate? cb_onDeviceSearching;
#pragma warning disable CS0618
        private static Delegate GetOnDeviceSearchingHandler()
        {
            if (cb_onDeviceSearching is null)
                cb_onDeviceSearching = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_V) n_OnDeviceSearching);
            return cb_onDeviceSearching;
        }

        /// <summary>
        /// Java entry point for onDeviceSearching, taking no arguments.
        /// </summary>
        private static void n_OnDeviceSearching(IntPtr jnienv, IntPtr native__this)
        {
            var __this = GetObject<BleWrapperCallback>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.OnDeviceSearching();
        }
#pragma warning restore CS0618

        [Android.Runtime.RegisterAttribute("onDeviceSearching", "()V", "GetOnDeviceSearchingHandler")]
        public virtual unsafe void OnDeviceSearching()
        {
            // Calls Java onDeviceSearching with no arguments.
            _members.InstanceMethods.InvokeVirtualVoidMethod("onDeviceSearching.()V", this, null);
        }

        /// <summary>
        /// Cached connector delegate for onDeviceStopSearching.
        /// </summary>
        private static Delegate? cb_onDeviceStopSearching;
#pragma warning disable CS0618
        private static Delegate GetOnDeviceStopSearchingHandler()
        {
            if (cb_onDeviceStopSearching is null)
                cb_onDeviceStopSearching = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_V) n_OnDeviceStopSearching);
            return cb_onDeviceStopSearching;
        }

        /// <summary>
        /// Java entry point for onDeviceStopSearching.
        /// </summary>
        private static void n_OnDeviceStopSearching(IntPtr jnienv, IntPtr native__this)
        {
            var __this = GetObject<BleWrapperCallback>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.OnDeviceStopSearching();
        }
#pragma warning restore CS0618

        [Android.Runtime.RegisterAttribute("onDeviceStopSearching", "()V", "GetOnDeviceStopSearchingHandler")]
        public virtual unsafe void OnDeviceStopSearching()
        {
            // Calls Java onDeviceStopSearching with no arguments.
            _members.InstanceMethods.InvokeVirtualVoidMethod("onDeviceStopSearching.()V", this, null);
        }

        /// <summary>
        /// Cached connector delegate for onError.
        /// </summary>
        private static Delegate? cb_onError_Landroid_bluetooth_BluetoothDevice_Ljava_lang_String_I;
#pragma warning disable CS0618
        /// <summary>
        /// _JniMarshal_PPLLI_V: env, this, two object references (device and message), an int, void
        /// return.
        /// </summary>
        private static Delegate GetOnError_Landroid_bluetooth_BluetoothDevice_Ljava_lang_String_IHandler()
        {
            if (cb_onError_Landroid_bluetooth_BluetoothDevice_Ljava_lang_String_I is null)
                cb_onError_Landroid_bluetooth_BluetoothDevice_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLLI_V) n_OnError_Landroid_bluetooth_BluetoothDevice_Ljava_lang_String_I);
            return cb_onError_Landroid_bluetooth_BluetoothDevice_Ljava_lang_String_I;
        }

        /// <summary>
        /// Java entry point for onError(BluetoothDevice, String, int).
        /// </summary>
        private static void n_OnError_Landroid_bluetooth_BluetoothDevice_Ljava_lang_String_I(IntPtr jnienv, IntPtr native__this, IntPtr native_device, IntPtr native_message, int errorCode)
        {
            var __this = GetObject<BleWrapperCallback>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var device = GetObject<BluetoothDevice>(native_device, JniHandleOwnership.DoNotTransfer)!;
            // Converts the Java string into a managed string. The Java reference stays owned by
            // Java, so nothing is released here.
            var message = JNIEnv.GetString(native_message, JniHandleOwnership.DoNotTransfer)!;
            __this.OnError(device, message, errorCode);
        }
#pragma warning restore CS0618

        /// <summary>
        /// JNI signature: BluetoothDevice, String and int arguments, void return.
        /// </summary>
        [Android.Runtime.RegisterAttribute("onError", "(Landroid/bluetooth/BluetoothDevice;Ljava/lang/String;I)V", "GetOnError_Landroid_bluetooth_BluetoothDevice_Ljava_lang_String_IHandler")]
        public virtual unsafe void OnError(Android.Bluetooth.BluetoothDevice? device, string? message, int errorCode)
        {
            // Creates a new Java string local reference from message. Unlike the device handle,
            // this reference belongs to this method and must be freed.
            IntPtr native_message = JNIEnv.NewString(message);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                __args[0] = new JniArgumentValue(device == null ? IntPtr.Zero : ((Java.Lang.Object)device).Handle);
                __args[1] = new JniArgumentValue(native_message);
                // The error code is passed to Java unchanged.
                __args[2] = new JniArgumentValue(errorCode);
                _members.InstanceMethods.InvokeVirtualVoidMethod("onError.(Landroid/bluetooth/BluetoothDevice;Ljava/lang/String;I)V", this, __args);
            }
            finally
            {
                // Deletes the string reference in finally, so it is released even when the Java
                // call throws. The device needs no delete because its handle belongs to its
                // wrapper.
                JNIEnv.DeleteLocalRef(native_message);
                GC.KeepAlive(device);
            }
        }

        /// <summary>
        /// Cached connector delegate for onLinkLossOccurred.
        /// </summary>
        private static Delegate? cb_onLinkLossOccurred_Landroid_bluetooth_BluetoothDevice_;
#pragma warning disable CS0618
        private static Delegate GetOnLinkLossOccurred_Landroid_bluetooth_BluetoothDevice_Handler()
        {
            if (cb_onLinkLossOccurred_Landroid_bluetooth_BluetoothDevice_ is null)
                cb_onLinkLossOccurred_Landroid_bluetooth_BluetoothDevice_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V) n_OnLinkLossOccurred_Landroid_bluetooth_BluetoothDevice_);
            return cb_onLinkLossOccurred_Landroid_bluetooth_BluetoothDevice_;
        }

        /// <summary>
        /// Java entry point for onLinkLossOccurred, wrapping the device argument.
        /// </summary>
        private static void n_OnLinkLossOccurred_Landroid_bluetooth_BluetoothDevice_(IntPtr jnienv, IntPtr native__this, IntPtr native_device)
        {
            var __this = GetObject<BleWrapperCallback>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var device = GetObject<BluetoothDevice>(native_device, JniHandleOwnership.DoNotTransfer)!;
            __this.OnLinkLossOccurred(device);
        }
#pragma warning restore CS0618

        [Android.Runtime.RegisterAttribute("onLinkLossOccurred", "(Landroid/bluetooth/BluetoothDevice;)V", "GetOnLinkLossOccurred_Landroid_bluetooth_BluetoothDevice_Handler")]
        public virtual unsafe void OnLinkLossOccurred(Android.Bluetooth.BluetoothDevice? device)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(device == null ? IntPtr.Zero : ((Java.Lang.Object)device).Handle);
                // Forwards to Java onLinkLossOccurred.
                _members.InstanceMethods.InvokeVirtualVoidMethod("onLinkLossOccurred.(Landroid/bluetooth/BluetoothDevice;)V", this, __args);
            }
            finally
            {
                GC.KeepAlive(device);
            }
        }

        /// <summary>
        /// Cached connector delegate for onMtuChanged. Its int-only shape matches
        /// onBatteryValueReceived.
        /// </summary>
        private static Delegate? cb_onMtuChanged_I;
#pragma warning disable CS0618
        private static Delegate GetOnMtuChanged_IHandler()
        {
            if (cb_onMtuChanged_I is null)
                cb_onMtuChanged_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_V) n_OnMtuChanged_I);
            return cb_onMtuChanged_I;
        }

        /// <summary>
        /// Java entry point for onMtuChanged(int). The value is passed through as received.
        /// </summary>
        private static void n_OnMtuChanged_I(IntPtr jnienv, IntPtr native__this, int mtu)
        {
            var __this = GetObject<BleWrapperCallback>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.OnMtuChanged(mtu);
        }
#pragma warning restore CS0618

        /// <summary>
        /// JNI signature (I)V: one int, void return.
        /// </summary>
        [Android.Runtime.RegisterAttribute("onMtuChanged", "(I)V", "GetOnMtuChanged_IHandler")]
        public virtual unsafe void OnMtuChanged(int mtu)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(mtu);
            // The primitive argument needs no cleanup, so there is no try/finally.
            _members.InstanceMethods.InvokeVirtualVoidMethod("onMtuChanged.(I)V", this, __args);
        }

        /// <summary>
        /// Cached connector delegate for onParametersResponse.
        /// </summary>
        private static Delegate? cb_onParametersResponse_arrayB;
#pragma warning disable CS0618
        /// <summary>
        /// _JniMarshal_PPL_V here carries a byte array reference as its single object argument.
        /// </summary>
        private static Delegate GetOnParametersResponse_arrayBHandler()
        {
            if (cb_onParametersResponse_arrayB is null)
                cb_onParametersResponse_arrayB = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V) n_OnParametersResponse_arrayB);
            return cb_onParametersResponse_arrayB;
        }

        /// <summary>
        /// Java entry point for onParametersResponse(byte[]).
        /// </summary>
        private static void n_OnParametersResponse_arrayB(IntPtr jnienv, IntPtr native__this, IntPtr native_value)
        {
            var __this = GetObject<BleWrapperCallback>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Copies the Java array into a managed array, or null if Java passed null.
            var value = (byte[]?)JNIEnv.GetArray(native_value, JniHandleOwnership.DoNotTransfer, typeof(byte));
            __this.OnParametersResponse(value!);
            // Pushes the override's edits to the array contents back into the Java array.
            if (value is not null)
                JNIEnv.CopyArray(value, native_value);
        }
#pragma warning restore CS0618

        /// <summary>
        /// JNI signature ([B)V: one byte array, void return.
        /// </summary>
        [Android.Runtime.RegisterAttribute("onParametersResponse", "([B)V", "GetOnParametersResponse_arrayBHandler")]
        public virtual unsafe void OnParametersResponse(byte[] value)
        {
            // Creates a Java copy of value for the call. It is released in finally.
            IntPtr native_value = JNIEnv.NewArray(value);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_value);
                _members.InstanceMethods.InvokeVirtualVoidMethod("onParametersResponse.([B)V", this, __args);
            }
            finally
            {
                // The copy-back and release happen only when a managed array was supplied.
                if (value is not null)
                {
                    // Brings changes Java made to the array back into value before the reference
                    // is deleted.
                    JNIEnv.CopyArray(native_value, value);
                    JNIEnv.DeleteLocalRef(native_value);
                }

                // Keeps value reachable through the call and the copy-back.
                GC.KeepAlive(value);
            }
        }

        /// <summary>
        /// Cached connector delegate for onReceivedAPDUResponse.
        /// </summary>
        private static Delegate? cb_onReceivedAPDUResponse_arrayB;
#pragma warning disable CS0618
        private static Delegate GetOnReceivedAPDUResponse_arrayBHandler()
        {
            if (cb_onReceivedAPDUResponse_arrayB is null)
                cb_onReceivedAPDUResponse_arrayB = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V) n_OnReceivedAPDUResponse_arrayB);
            return cb_onReceivedAPDUResponse_arrayB;
        }

        /// <summary>
        /// Java entry point for onReceivedAPDUResponse(byte[]), with the same array copy-in and
        /// copy-back as onParametersResponse.
        /// </summary>
        private static void n_OnReceivedAPDUResponse_arrayB(IntPtr jnienv, IntPtr native__this, IntPtr native_value)
        {
            var __this = GetObject<BleWrapperCallback>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var value = (byte[]?)JNIEnv.GetArray(native_value, JniHandleOwnership.DoNotTransfer, typeof(byte));
            __this.OnReceivedAPDUResponse(value!);
            // Copies edits made by the override back to the Java array, if one was passed.
            if (value is not null)
                JNIEnv.CopyArray(value, native_value);
        }
#pragma warning restore CS0618

        [Android.Runtime.RegisterAttribute("onReceivedAPDUResponse", "([B)V", "GetOnReceivedAPDUResponse_arrayBHandler")]
        public virtual unsafe void OnReceivedAPDUResponse(byte[] value)
        {
            // Java copy of value, passed as the single argument.
            IntPtr native_value = JNIEnv.NewArray(value);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_value);
                _members.InstanceMethods.InvokeVirtualVoidMethod("onReceivedAPDUResponse.([B)V", this, __args);
            }
            finally
            {
                if (value is not null)
                {
                    // Refreshes value from the Java array, then frees the local reference.
                    JNIEnv.CopyArray(native_value, value);
                    JNIEnv.DeleteLocalRef(native_value);
                }

                GC.KeepAlive(value);
            }
        }

        /// <summary>
        /// Cached connector delegate for onReceivedATRResponse.
        /// </summary>
        private static Delegate? cb_onReceivedATRResponse_arrayB;
#pragma warning disable CS0618
        private static Delegate GetOnReceivedATRResponse_arrayBHandler()
        {
            if (cb_onReceivedATRResponse_arrayB is null)
                cb_onReceivedATRResponse_arrayB = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V) n_OnReceivedATRResponse_arrayB);
            return cb_onReceivedATRResponse_arrayB;
        }

        /// <summary>
        /// Java entry point for onReceivedATRResponse(byte[]).
        /// </summary>
        private static void n_OnReceivedATRResponse_arrayB(IntPtr jnienv, IntPtr native__this, IntPtr native_value)
        {
            var __this = GetObject<BleWrapperCallback>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var value = (byte[]?)JNIEnv.GetArray(native_value, JniHandleOwnership.DoNotTransfer, typeof(byte));
            __this.OnReceivedATRResponse(value!);
            // Copy-back keeps the Java array in step with any changes the override made.
            if (value is not null)
                JNIEnv.CopyArray(value, native_value);
        }
#pragma warning restore CS0618

        [Android.Runtime.RegisterAttribute("onReceivedATRResponse", "([B)V", "GetOnReceivedATRResponse_arrayBHandler")]
        public virtual unsafe void OnReceivedATRResponse(byte[] value)
        {
            // Java copy of value for the call. It is released in finally.
            IntPtr native_value = JNIEnv.NewArray(value);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_value);
                _members.InstanceMethods.InvokeVirtualVoidMethod("onReceivedATRResponse.([B)V", this, __args);
            }
            finally
            {
                if (value is not null)
                {
                    // Copies the Java array contents back into value before the reference is
                    // deleted.
                    JNIEnv.CopyArray(native_value, value);
                    JNIEnv.DeleteLocalRef(native_value);
                }

                GC.KeepAlive(value);
            }
        }

        /// <summary>
        /// Cached connector delegate for onServicesDiscovered.
        /// </summary>
        private static Delegate? cb_onServicesDiscovered_Landroid_bluetooth_BluetoothDevice_;
#pragma warning disable CS0618
        private static Delegate GetOnServicesDiscovered_Landroid_bluetooth_BluetoothDevice_Handler()
        {
            if (cb_onServicesDiscovered_Landroid_bluetooth_BluetoothDevice_ is null)
                cb_onServicesDiscovered_Landroid_bluetooth_BluetoothDevice_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V) n_OnServicesDiscovered_Landroid_bluetooth_BluetoothDevice_);
            return cb_onServicesDiscovered_Landroid_bluetooth_BluetoothDevice_;
        }

        /// <summary>
        /// Java entry point for onServicesDiscovered(BluetoothDevice).
        /// </summary>
        private static void n_OnServicesDiscovered_Landroid_bluetooth_BluetoothDevice_(IntPtr jnienv, IntPtr native__this, IntPtr native_device)
        {
            var __this = GetObject<BleWrapperCallback>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var device = GetObject<BluetoothDevice>(native_device, JniHandleOwnership.DoNotTransfer)!;
            __this.OnServicesDiscovered(device);
        }
#pragma warning restore CS0618

        [Android.Runtime.RegisterAttribute("onServicesDiscovered", "(Landroid/bluetooth/BluetoothDevice;)V", "GetOnServicesDiscovered_Landroid_bluetooth_BluetoothDevice_Handler")]
        public virtual unsafe void OnServicesDiscovered(Android.Bluetooth.BluetoothDevice? device)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(device == null ? IntPtr.Zero : ((Java.Lang.Object)device).Handle);
                // Forwards to Java onServicesDiscovered with the device handle or null.
                _members.InstanceMethods.InvokeVirtualVoidMethod("onServicesDiscovered.(Landroid/bluetooth/BluetoothDevice;)V", this, __args);
            }
            finally
            {
                // Keeps the device wrapper alive past the JNI call.
                GC.KeepAlive(device);
            }
        }

        /// <summary>
        /// Cached connector delegate for onStartFlashing.
        /// </summary>
        private static Delegate? cb_onStartFlashing;
#pragma warning disable CS0618
        private static Delegate GetOnStartFlashingHandler()
        {
            if (cb_onStartFlashing is null)
                cb_onStartFlashing = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_V) n_OnStartFlashing);
            return cb_onStartFlashing;
        }

        /// <summary>
        /// Java entry point for onStartFlashing, taking no arguments.
        /// </summary>
        private static void n_OnStartFlashing(IntPtr jnienv, IntPtr native__this)
        {
            var __this = GetObject<BleWrapperCallback>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.OnStartFlashing();
        }
#pragma warning restore CS0618

        [Android.Runtime.RegisterAttribute("onStartFlashing", "()V", "GetOnStartFlashingHandler")]
        public virtual unsafe void OnStartFlashing()
        {
            // Calls Java onStartFlashing with no arguments.
            _members.InstanceMethods.InvokeVirtualVoidMethod("onStartFlashing.()V", this, null);
        }

        /// <summary>
        /// Cached connector delegate for onStartFlashingWithDelay.
        /// </summary>
        private static Delegate? cb_onStartFlashingWithDelay;
#pragma warning disable CS0618
        private static Delegate GetOnStartFlashingWithDelayHandler()
        {
            if (cb_onStartFlashingWithDelay is null)
                cb_onStartFlashingWithDelay = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_V) n_OnStartFlashingWithDelay);
            return cb_onStartFlashingWithDelay;
        }

        private static void n_OnStartFlashingWithDelay(IntPtr jnienv, IntPtr native__this)
        {
            var __this = GetObject<BleWrapperCallback>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.OnStartFlashingWithDelay();
        }
#pragma warning restore CS0618

        [Android.Runtime.RegisterAttribute("onStartFlashingWithDelay", "()V", "GetOnStartFlashingWithDelayHandler")]
        public virtual unsafe void OnStartFlashingWithDelay()
        {
            // Calls Java onStartFlashingWithDelay with no arguments.
            _members.InstanceMethods.InvokeVirtualVoidMethod("onStartFlashingWithDelay.()V", this, null);
        }

        /// <summary>
        /// Cached connector delegate for onStopBeforeFinishFlashing.
        /// </summary>
        private static Delegate? cb_onStopBeforeFinishFlashing;
#pragma warning disable CS0618
        private static Delegate GetOnStopBeforeFinishFlashingHandler()
        {
            if (cb_onStopBeforeFinishFlashing is null)
                cb_onStopBeforeFinishFlashing = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_V) n_OnStopBeforeFinishFlashing);
            return cb_onStopBeforeFinishFlashing;
        }

        private static void n_OnStopBeforeFinishFlashing(IntPtr jnienv, IntPtr native__this)
        {
            var __this = GetObject<BleWrapperCallback>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.OnStopBeforeFinishFlashing();
        }
#pragma warning restore CS0618

        [Android.Runtime.RegisterAttribute("onStopBeforeFinishFlashing", "()V", "GetOnStopBeforeFinishFlashingHandler")]
        public virtual unsafe void OnStopBeforeFinishFlashing()
        {
            // Calls Java onStopBeforeFinishFlashing with no arguments.
            _members.InstanceMethods.InvokeVirtualVoidMethod("onStopBeforeFinishFlashing.()V", this, null);
        }

        /// <summary>
        /// Cached connector delegate for onStopFlashing.
        /// </summary>
        private static Delegate? cb_onStopFlashing;
#pragma warning disable CS0618
        private static Delegate GetOnStopFlashingHandler()
        {
            if (cb_onStopFlashing is null)
                cb_onStopFlashing = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_V) n_OnStopFlashing);
            return cb_onStopFlashing;
        }

        private static void n_OnStopFlashing(IntPtr jnienv, IntPtr native__this)
        {
            var __this = GetObject<BleWrapperCallback>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.OnStopFlashing();
        }
#pragma warning restore CS0618

        [Android.Runtime.RegisterAttribute("onStopFlashing", "()V", "GetOnStopFlashingHandler")]
        public virtual unsafe void OnStopFlashing()
        {
            // Calls Java onStopFlashing with no arguments.
            _members.InstanceMethods.InvokeVirtualVoidMethod("onStopFlashing.()V", this, null);
        }

        /// <summary>
        /// Cached connector delegate for onStopFlashingWithDelay.
        /// </summary>
        private static Delegate? cb_onStopFlashingWithDelay;
#pragma warning disable CS0618
        private static Delegate GetOnStopFlashingWithDelayHandler()
        {
            if (cb_onStopFlashingWithDelay is null)
                cb_onStopFlashingWithDelay = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_V) n_OnStopFlashingWithDelay);
            return cb_onStopFlashingWithDelay;
        }

        private static void n_OnStopFlashingWithDelay(IntPtr jnienv, IntPtr native__this)
        {
            var __this = GetObject<BleWrapperCallback>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.OnStopFlashingWithDelay();
        }
#pragma warning restore CS0618

        [Android.Runtime.RegisterAttribute("onStopFlashingWithDelay", "()V", "GetOnStopFlashingWithDelayHandler")]
        public virtual unsafe void OnStopFlashingWithDelay()
        {
            // Calls Java onStopFlashingWithDelay with no arguments.
            _members.InstanceMethods.InvokeVirtualVoidMethod("onStopFlashingWithDelay.()V", this, null);
        }

        /// <summary>
        /// Member table shared by every instance and method. It binds the Java class name to this
        /// managed type and resolves each "name.signature" key used above. class_ref,
        /// ThresholdClass and ThresholdType all read from it.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/lorbevel/documentreader/api/ble/BleWrapperCallback", typeof(BleWrapperCallback));
    }
}
