/*
 * Wraps a BeaconManager built from the Bluetooth packet provider registered in the OpenNETCF IoC
 * container, started as soon as it is built, and exposes its beacons as an observable collection.
 * If no provider is registered, the manager stays null, Beacons returns null, and Dispose and
 * DeleteAllBeacons do nothing.
 */
using System;
using System.Collections.ObjectModel;
using UniversalBeacon.Library.Core.Entities;
using Xamarin.Forms;
using UniversalBeacon.Library.Core.Interfaces;

namespace UniversalBeacon.Sample.Models
{
    class BeaconService : IDisposable
    {
        readonly BeaconManager _manager;
        public ObservableCollection<Beacon> Beacons => _manager?.BluetoothBeacons;

        public BeaconService()
        {
            var bluetoothPacketProvider = OpenNETCF.IoC.RootWorkItem.Services.Get<IBluetoothPacketProvider>();
            if (bluetoothPacketProvider != null)
            {
                _manager = new BeaconManager(bluetoothPacketProvider, Device.BeginInvokeOnMainThread);
                _manager.Start();
            }
        }

        public void Dispose()
        {
            _manager?.Stop();
        }
        public void DeleteAllBeacons()
        {
            if (_manager != null)
                _manager.BluetoothBeacons.Clear();
        }
    }
}
