using System;
using System.Threading;
using Android.App;
using Android.Content;
using Android.OS;
using EldaVio.Globals;
using EldaVio.Services;

namespace EldaVio.Droid
{
    /// <summary>
    /// The foreground service MainActivity starts on Message_GeoLocationServiceStarted. While it
    /// runs it shows the location notification and keeps GetLocationService's loop going, which
    /// posts the device location (and sends beacon readings) at the configured intervals.
    /// </summary>
    [Service]
    public class AndroidLocationService : Service
    {
        // Push notifications use ids 3 to 10; this one stays apart from them.
        private const int ServiceRunningNotificationId = 10000;

        private CancellationTokenSource _cancellationTokenSource;

        public override IBinder OnBind(Intent intent)
        {
            return null;
        }

        /// <summary>
        /// A repeated start keeps the loop that is already running.
        /// </summary>
        public override StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId)
        {
            StartForeground(ServiceRunningNotificationId, new GeoLocationNotificationHelper().GetServiceStartedNotification());

            if (_cancellationTokenSource == null)
            {
                _cancellationTokenSource = new CancellationTokenSource();
                var token = _cancellationTokenSource.Token;
                System.Threading.Tasks.Task.Run(async () =>
                {
                    try
                    {
                        await new GetLocationService().Run(token);
                    }
                    catch (OperationCanceledException)
                    {
                        Logger.GetLogger().Debug("Location service stopped");
                    }
                });
            }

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
