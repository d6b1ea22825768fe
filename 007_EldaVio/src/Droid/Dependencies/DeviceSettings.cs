/*
 * Opens the system Settings screen from the Forms context on the main thread.
 */
using System;
using Android.Content;
using EldaVio.Globals;
using Xamarin.Forms;

namespace EldaVio.Droid.Dependencies
{
    public class DeviceSettings : IDeviceSettings
    {
        public void OpenDeviceSettings()
        {
            try
            {
                // The try covers only queueing the call; an exception thrown by StartActivity
                // inside the lambda is not caught here.
                Device.BeginInvokeOnMainThread(() =>
                {
                    Forms.Context.StartActivity(new Intent(Android.Provider.Settings.ActionSettings));
                });
            }
            catch (Exception)
            {
            }
        }
    }
}
