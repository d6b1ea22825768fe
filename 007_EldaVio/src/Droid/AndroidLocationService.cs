using System;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using EldaVio.Globals;
using EldaVio.Services;
using EldaVio.Shared.Globals;
using Xamarin.Forms;

namespace EldaVio.Droid
{
    /// <summary>
    /// Foreground service that MainActivity starts on Message_GeoLocationServiceStarted: it shows
    /// the location notification and runs GetLocationService until the service is stopped. When
    /// the loop ends, for whatever reason, Message_GeoLocationServiceStopped is sent.
    /// </summary>
    [Service(Exported = false)]
    public class AndroidLocationService : Service
    {
        private const int ServiceRunningNotificationId = 9001;

        private CancellationTokenSource _cancellationTokenSource;

        public override IBinder OnBind(Intent intent)
        {
            return null;
        }

        public override StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId)
        {
            // A second start while the loop runs only keeps the service going.
            if (_cancellationTokenSource != null)
                return StartCommandResult.Sticky;

            StartForeground(ServiceRunningNotificationId, new GeoLocationNotificationHelper().GetServiceStartedNotification());

            _cancellationTokenSource = new CancellationTokenSource();
            var token = _cancellationTokenSource.Token;
            Task.Run(async () =>
            {
                try
                {
                    await new GetLocationService().Run(token);
                }
                catch (OperationCanceledException)
                {
                }
                catch (Exception ex)
                {
                    Logger.GetLogger().Error(ex, "AndroidLocationService stopped on an error");
                }
                finally
                {
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        MessagingCenter.Send(new StopGeoLocationServiceMessage(), Shared.Globals.Messages.Message_GeoLocationServiceStopped);
                    });
                }
            });

            return StartCommandResult.Sticky;
        }

        public override void OnDestroy()
        {
            _cancellationTokenSource?.Cancel();
            _cancellationTokenSource = null;
            base.OnDestroy();
        }
    }
}
