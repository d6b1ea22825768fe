// Stands in for UniversalBeacon: the beacon manager over a Bluetooth packet provider; beacons are found only from packets the provider reports, which the device host hands in through AndroidBluetoothPacketProvider.ReportPacket.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace UniversalBeacon.Library.Core.Interfaces
{
    using UniversalBeacon.Library.Core.Entities;

    public interface IBluetoothPacketProvider
    {
        event EventHandler<BLEAdvertisementPacketArgs> AdvertisementPacketReceived;
        void Start();
        void Stop();
    }
}

namespace UniversalBeacon.Library
{
    using UniversalBeacon.Library.Core.Entities;
    using UniversalBeacon.Library.Core.Interfaces;

    /// <summary>The Android Bluetooth LE scanner: while it scans and the device's Bluetooth is on, it hears the packets beacons in range send.</summary>
    public class AndroidBluetoothPacketProvider : IBluetoothPacketProvider
    {
        static readonly List<AndroidBluetoothPacketProvider> Scanning = new List<AndroidBluetoothPacketProvider>();

        public AndroidBluetoothPacketProvider(Android.Content.Context context)
        {
        }

        public event EventHandler<BLEAdvertisementPacketArgs> AdvertisementPacketReceived;

        /// <summary>The device host reports a packet a beacon in range sent; every scanning provider hears it. Returns whether one did.</summary>
        public static bool ReportPacket(BLEAdvertisementPacket packet)
        {
            List<AndroidBluetoothPacketProvider> providers;
            lock (Scanning)
                providers = Android.Bluetooth.BluetoothAdapter.DefaultAdapter.IsEnabled ? new List<AndroidBluetoothPacketProvider>(Scanning) : new List<AndroidBluetoothPacketProvider>();
            foreach (var provider in providers)
                provider.AdvertisementPacketReceived?.Invoke(provider, new BLEAdvertisementPacketArgs(packet));
            return providers.Count > 0;
        }

        public void Start()
        {
            lock (Scanning)
            {
                if (!Scanning.Contains(this))
                    Scanning.Add(this);
            }
        }

        public void Stop()
        {
            lock (Scanning)
                Scanning.Remove(this);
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

    /// <summary>One advertisement heard: the sender's 48-bit address, the signal strength and the frames it carries.</summary>
    public class BLEAdvertisementPacket
    {
        public ulong BluetoothAddress { get; set; }
        public short RawSignalStrengthInDBm { get; set; }
        public List<BeaconFrameBase> Frames { get; } = new List<BeaconFrameBase>();
    }

    public class BLEAdvertisementPacketArgs : EventArgs
    {
        public BLEAdvertisementPacketArgs(BLEAdvertisementPacket data) => Data = data;

        public BLEAdvertisementPacket Data { get; }
    }

    public class Beacon
    {
        public Beacon(BLEAdvertisementPacket packet)
        {
            BluetoothAddress = packet.BluetoothAddress;
            UpdateBeacon(packet);
        }

        public ulong BluetoothAddress { get; }

        /// <summary>The address's six bytes, high first, e.g. "AC:23:3F:A0:01:02".</summary>
        public string BluetoothAddressAsString => string.Join(":", Enumerable.Range(0, 6).Select(i => ((BluetoothAddress >> (8 * (5 - i))) & 0xFF).ToString("X2")));

        public short Rssi { get; set; }
        public ObservableCollection<BeaconFrameBase> BeaconFrames { get; } = new ObservableCollection<BeaconFrameBase>();

        /// <summary>A packet of this beacon: its signal, and each frame in place of the one of its kind.</summary>
        public void UpdateBeacon(BLEAdvertisementPacket packet)
        {
            Rssi = packet.RawSignalStrengthInDBm;
            foreach (var frame in packet.Frames)
            {
                var known = BeaconFrames.FirstOrDefault(f => f.GetType() == frame.GetType());
                if (known == null)
                    BeaconFrames.Add(frame);
                else
                    BeaconFrames[BeaconFrames.IndexOf(known)] = frame;
            }
        }
    }

    public class BeaconManager
    {
        readonly IBluetoothPacketProvider _provider;
        readonly Action<Action> _invokeAction;

        public BeaconManager(IBluetoothPacketProvider provider, Action<Action> invokeAction = null)
        {
            _provider = provider;
            _invokeAction = invokeAction;
            _provider.AdvertisementPacketReceived += OnAdvertisementPacketReceived;
        }

        public ObservableCollection<Beacon> BluetoothBeacons { get; } = new ObservableCollection<Beacon>();

        public void Start() => _provider.Start();

        public void Stop() => _provider.Stop();

        /// <summary>The beacons are changed through the invoke action (the app hands it its main thread).</summary>
        void OnAdvertisementPacketReceived(object sender, BLEAdvertisementPacketArgs e)
        {
            if (_invokeAction != null)
                _invokeAction(() => ReceivePacket(e.Data));
            else
                ReceivePacket(e.Data);
        }

        void ReceivePacket(BLEAdvertisementPacket packet)
        {
            var beacon = BluetoothBeacons.FirstOrDefault(b => b.BluetoothAddress == packet.BluetoothAddress);
            if (beacon == null)
                BluetoothBeacons.Add(new Beacon(packet));
            else
                beacon.UpdateBeacon(packet);
        }
    }
}
