// Stands in for Xamarin.Essentials.AppInfo and DeviceInfo (Android): the app's package and the device's Android
// version, as the device stand-in gives them.
using System;
using Android.OS;

namespace Xamarin.Essentials
{
    public static class AppInfo
    {
        public static string PackageName => Android.App.Application.Context.PackageName;
    }

    public static class DeviceInfo
    {
        /// <summary>The Android release, e.g. "13" as 13.0.</summary>
        public static Version Version => int.TryParse(Build.VERSION.Release, out var major) ? new Version(major, 0) : Version.Parse(Build.VERSION.Release);

        public static DevicePlatform Platform => DevicePlatform.Android;
    }

    public readonly struct DevicePlatform
    {
        readonly string devicePlatform;

        DevicePlatform(string devicePlatform) => this.devicePlatform = devicePlatform;

        public static DevicePlatform Android { get; } = new DevicePlatform("Android");

        public static DevicePlatform iOS { get; } = new DevicePlatform("iOS");

        public override bool Equals(object obj) => obj is DevicePlatform other && devicePlatform == other.devicePlatform;

        public override int GetHashCode() => devicePlatform?.GetHashCode() ?? 0;

        public static bool operator ==(DevicePlatform left, DevicePlatform right) => left.Equals(right);

        public static bool operator !=(DevicePlatform left, DevicePlatform right) => !left.Equals(right);
    }
}
