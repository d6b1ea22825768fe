// Stands in for UniversalBeacon: the beacon manager over a Bluetooth packet provider; beacons are found only from packets the provider reports.
using System;
using System.Collections.ObjectModel;

namespace UniversalBeacon.Library.Core.Interfaces
{
    public interface IBluetoothPacketProvider
    {
        void Start();
        void Stop();
    }
}

namespace UniversalBeacon.Library
{
    using UniversalBeacon.Library.Core.Interfaces;

    /// <summary>The Android Bluetooth LE scanner; the device has no Bluetooth, so it reports no packets.</summary>
    public class AndroidBluetoothPacketProvider : IBluetoothPacketProvider
    {
        public AndroidBluetoothPacketProvider(Android.Content.Context context)
        {
        }

        public void Start()
        {
        }

        public void Stop()
        {
        }
    }
}

namespace UniversalBeacon.Library.Core.Entities
{
    using UniversalBeacon.Library.Core.Interfaces;

    public abstract class BeaconFrameBase
    {
    }

    /// <summary>An Eddystone telemetry frame.</summary>
    public class TlmEddystoneFrame : BeaconFrameBase
    {
        public uint BatteryInMilliV { get; set; }
        public double TemperatureInC { get; set; }
    }

    public class Beacon
    {
        public string BluetoothAddressAsString { get; set; }
        public short Rssi { get; set; }
        public ObservableCollection<BeaconFrameBase> BeaconFrames { get; } = new ObservableCollection<BeaconFrameBase>();
    }

    public class BeaconManager
    {
        readonly IBluetoothPacketProvider _provider;
        readonly Action<Action> _invokeAction;

        public BeaconManager(IBluetoothPacketProvider provider, Action<Action> invokeAction = null)
        {
            _provider = provider;
            _invokeAction = invokeAction;
        }

        public ObservableCollection<Beacon> BluetoothBeacons { get; } = new ObservableCollection<Beacon>();

        public void Start() => _provider.Start();

        public void Stop() => _provider.Stop();
    }
}
