/*
 * Shows an attendance report with gaps by binding to a page model that the page creates with its
 * own Navigation. Taps on list items and date changes are passed to the page model, and the
 * hardware back button runs the model's BackCommand. While the page is visible, it listens for
 * connectivity changes and for online-trigger messages from two services. Each of these sets the
 * model's IsOfflineMode, and OnDisappearing removes all of these handlers.
 */
using System;
using EldaVio.PageModels;
using Plugin.Connectivity;
using Plugin.Connectivity.Abstractions;
using EldaVio.Shared.DataModels;
using EldaVio.Shared.Services;
using EldaVio.Shared.Globals;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace EldaVio.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AttendanceReportWithGapsPageX1 : ContentPage
    {
        private AttendanceReportWithGapsPageModelX1 _pageModel;
        private AttendanceReportWithGapsPageModelX1 PageModel
        {
            get => _pageModel;
            set
            {
                // Setting the same model again does nothing, so PropertyChanged is not raised.
                if (Equals(_pageModel, value))
                {
                    return;
                }

                _pageModel = value;
                OnPropertyChanged();
            }
        }

        #region Methods

        public AttendanceReportWithGapsPageX1()
        {
            InitializeComponent();

            PageModel = new AttendanceReportWithGapsPageModelX1(Navigation);
            BindingContext = PageModel;
        }

        protected override bool OnBackButtonPressed()
        {
            PageModel.BackCommand.Execute(null);

            // Returning true stops the platform's default back navigation, so leaving the page is
            // left to BackCommand.
            return true;
        }

        private void OnItemTapped(object sender, ItemTappedEventArgs e)
        {
            // Clearing the selection lets the same row be tapped again. If e.Item is not a
            // TimeSheetEntryForGaps, null is passed.
            ListViewAttendanceReport.SelectedItem = null;
            PageModel.OnItemSelected(e.Item as TimeSheetEntryForGaps);
        }

        private void OnDateSelected(object sender, DateChangedEventArgs e)
        {
            PageModel.OnDateSelected(e.NewDate);
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            try
            {
                // This runs with null each time the page appears, and the page model decides what
                // null selects.
                PageModel?.OnDateSelected(null);

                // Handlers are added here and removed in OnDisappearing, so appearing again does
                // not stack them.
                CrossConnectivity.Current.ConnectivityChanged += OnConnectivityChanged;
                MessagingCenter.Subscribe<OutboxService, bool>(this, Messages.Message_IsOnlineTrigger, (s, isOfflineMode) =>
                {
                    PageModel.IsOfflineMode = isOfflineMode;
                });
                MessagingCenter.Subscribe<AttendanceReportService, bool>(this, Messages.Message_IsOnlineTrigger, (s, isOfflineMode) =>
                {
                    PageModel.IsOfflineMode = isOfflineMode;
                });
                if (PageModel != null)
                {
                    // Seeds the flag from the shared Config value, which OnConnectivityChanged
                    // also writes.
                    PageModel.IsOfflineMode = Config.IsOfflineMode;
                }
            }
            catch (Exception)
            {

            }
        }

        protected override void OnDisappearing()
        {
            try
            {
                CrossConnectivity.Current.ConnectivityChanged -= OnConnectivityChanged;
                MessagingCenter.Unsubscribe<OutboxService, bool>(this, Messages.Message_IsOnlineTrigger);
                MessagingCenter.Unsubscribe<AttendanceReportService, bool>(this, Messages.Message_IsOnlineTrigger);
            }
            catch (Exception)
            {

            }

            base.OnDisappearing();
        }

        private void OnConnectivityChanged(object sender, ConnectivityChangedEventArgs args)
        {
            try
            {
                // Writes both the shared Config flag and the page model. Offline means the device
                // is not connected.
                Config.IsOfflineMode = PageModel.IsOfflineMode = !args.IsConnected;
            }
            catch (Exception)
            {

            }
        }
        #endregion
    }
}
