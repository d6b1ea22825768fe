/*
 * Reads the last known location once to build a status line, and starts a route optimization job
 * when the user sends. OnSendClick stores the returned job identifier in Config.TaskRouteJobGuid.
 * QueryRouteOptimizeStatus then polls that job every five seconds behind a progress dialog, until
 * the status reaches Completed or later, or until the user hides the dialog. After a finished poll
 * it clears the identifier and reloads transactions. If that reload marks the task list as
 * changed, it broadcasts a message on the main thread.
 */
using System;
using System.Threading.Tasks;
using Autofac;
using Acr.UserDialogs;
using Xamarin.Forms;
using EldaVio.Globals;
using EldaVio.Shared.DataModels;
using EldaVio.Shared.Enums;
using EldaVio.Shared.Globals;
using EldaVio.Shared.Services;
using EldaVio.Shared.Services.Network;


namespace EldaVio.Shared.PageModels
{
    public class RouteOptimizationPageModel : BasePageModel
    {

        readonly ILocationService _locationService;
        readonly IRouteOptimizationService _routeOptimizationService;
        readonly ITransactionsService _transactionsService;
        readonly INetworkConnectionWrapperService _networkConnectionWrapperService;

        /// <summary>
        /// Set for the whole of OnSendClick, so taps that arrive while it is awaiting return at
        /// once instead of starting a second job.
        /// </summary>
        bool IsOnSendClick;

        Location _CurrentLocation;
        public Location CurrentLocation { get => _CurrentLocation; set { if (Equals(_CurrentLocation, value)) return; _CurrentLocation = value; RaisePropertyChanged(); } }

        string _LocationTextToDisplay;
        public string LocationTextToDisplay { get => _LocationTextToDisplay; set { if (string.Equals(_LocationTextToDisplay, value)) return; _LocationTextToDisplay = value; RaisePropertyChanged(); } }


        public RouteOptimizationPageModel()
        {

            _locationService = IOCContainer.Container.Resolve<ILocationService>();
            _routeOptimizationService = IOCContainer.Container.Resolve<IRouteOptimizationService>();
            _transactionsService = IOCContainer.Container.Resolve<ITransactionsService>();
            _networkConnectionWrapperService = IOCContainer.Container.Resolve<INetworkConnectionWrapperService>();

            Init();
        }

        void Init()
        {

            // When the service has no location, CurrentLocation stays null, so HasLocation below
            // returns false.
            if (_locationService.HasLocation())
            {
                CurrentLocation = _locationService.GetLastKnownLocation();
                LocationTextToDisplay = $"{Strings.LastLocation}: {CurrentLocation.GetTimePassedLocation()}";
            }
            else
                LocationTextToDisplay = Strings.NoCurrentLocation;
        }

        public bool HasLocation()
        {
            // Both conditions are needed: the object must exist and must also report a real fix
            // through its own flag.
            return CurrentLocation != null && CurrentLocation.HasLocation;
        }

        public async Task OnSendClick(string additionalInfo)
        {
            if (IsOnSendClick)
                return;

            IsOnSendClick = true;

            // The identifier is shared state, and QueryRouteOptimizeStatus reads it back from
            // Config. A null or empty result means no job was started, so the user gets an alert
            // instead of polling.
            Config.TaskRouteJobGuid = await _routeOptimizationService.OptimizaTaskRoute(additionalInfo);

            if (string.IsNullOrEmpty(Config.TaskRouteJobGuid))
                MyUtils.Alert(Strings.ErrorOccurred, Strings.Attention, Strings.OK);
            else
                await QueryRouteOptimizeStatus();

            IsOnSendClick = false;
        }

        /// <summary>
        /// This method is public and depends only on Config.TaskRouteJobGuid, so it can resume
        /// polling a job whose dialog was hidden earlier.
        /// </summary>
        public async Task QueryRouteOptimizeStatus()
        {
            var taskStatus = TaskRouteOptimizationStatus.Queued;
            var progressValue = 0;
            var cancelled = false;

            using (var dlg = MyUtils.Progress(string.Format(Strings.StepXOfY, 1, 3), () => cancelled = true, Strings.Hide))
            {
                // The exit test relies on enum order: any status ordered at or after Completed
                // ends the loop.
                while (!cancelled && taskStatus < TaskRouteOptimizationStatus.Completed)
                {
                    // The wait comes before each query, so the first poll happens five seconds
                    // after the dialog opens.
                    await Task.Delay(TimeSpan.FromSeconds(5.0));

                    var res = await _routeOptimizationService.QueryRouteOptimizeStatus(Config.TaskRouteJobGuid);

                    if (!string.IsNullOrEmpty(res))
                    {
                        // A missing or unparseable Status counts as Queued and keeps the loop
                        // running. Progress falls back to 0 in the same way.
                        taskStatus = Enum.TryParse<TaskRouteOptimizationStatus>(MyUtils.GetXMLTagValue(res, "Status"), out taskStatus) ? taskStatus : TaskRouteOptimizationStatus.Queued;
                        progressValue = int.TryParse(MyUtils.GetXMLTagValue(res, "Progress"), out progressValue) ? progressValue : 0;
                    }
                    else
                    {
                        // An empty response is treated as a queued job with no progress, so
                        // polling goes on.
                        taskStatus = TaskRouteOptimizationStatus.Queued;
                        progressValue = 0;
                    }


                    // The title is the status ordinal plus one out of 3, e.g. ordinal 1 shows step
                    // 2 of 3; Complete and Aborted show step 3 of 3.
                    dlg.Title = string.Format(Strings.StepXOfY, Math.Min((int)taskStatus + 1, 3), 3);
                    // The server's Progress value goes straight to the dialog; for example,
                    // Progress 40 shows 40 percent.
                    dlg.PercentComplete = progressValue;
                }
            }

            // When the user hides the dialog, the job identifier stays in Config, so the job can
            // be queried again later.
            if (!cancelled)
            {
                // transaction

                Config.TaskRouteJobGuid = "";
                // The flag is reset before the reload so that the check below reflects only what
                // happened during this call.
                Config.IsTaskListChangedInTransactions = false;

                await _transactionsService.GetTransactionsAsync();

                if (Config.IsTaskListChangedInTransactions)
                {
                    // The message is sent on the main thread with an empty string as the sender.
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        MessagingCenter.Send("", Messages.Message_TaskListChangedInTransactions);
                    });
                }
            }
        }
        //信息提示
        public void showAlert(string text){
            // Shows the given text in an alert titled with Strings.Attention and an OK button.
            MyUtils.Alert(text, Strings.Attention, Strings.OK);
        }


    }
}
