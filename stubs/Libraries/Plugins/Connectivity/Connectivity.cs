// Stands in for Plugin.Connectivity: connected unless the device host says otherwise through CrossConnectivity.SetConnected.
using System;
using Plugin.Connectivity.Abstractions;

namespace Plugin.Connectivity.Abstractions
{
    public class ConnectivityChangedEventArgs : EventArgs
    {
        public bool IsConnected { get; set; }
    }

    public interface IConnectivity
    {
        bool IsConnected { get; }
        event EventHandler<ConnectivityChangedEventArgs> ConnectivityChanged;
    }
}

namespace Plugin.Connectivity
{
    public static class CrossConnectivity
    {
        static readonly ConnectivityImplementation Implementation = new ConnectivityImplementation();

        public static IConnectivity Current => Implementation;

        /// <summary>The device host turns the network on or off here.</summary>
        public static void SetConnected(bool isConnected) => Implementation.Set(isConnected);
    }

    sealed class ConnectivityImplementation : IConnectivity
    {
        public bool IsConnected { get; private set; } = true;

        public event EventHandler<ConnectivityChangedEventArgs> ConnectivityChanged;

        internal void Set(bool isConnected)
        {
            if (IsConnected == isConnected)
                return;
            IsConnected = isConnected;
            ConnectivityChanged?.Invoke(this, new ConnectivityChangedEventArgs { IsConnected = isConnected });
        }
    }
}
