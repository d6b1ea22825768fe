/*
 * Shows a grouped, sorted Syncfusion list of forms bound to FormsPageModelX1, and passes taps,
 * pull-to-refresh, toolbar image clicks and connectivity changes on to that model. The constructor
 * builds the model and gives it SetGroupAndSortDescriptors as a callback, so the model decides
 * when the list's grouping and sorting are rebuilt. OnAppearing adds a form-list message
 * subscription, the refresh handler and the connectivity handler, and OnDisappearing removes them,
 * so the two must stay paired. Tapping a form that requires a customer adds a one-shot
 * subscription that opens the form fields page once a customer is chosen.
 */
using Autofac;
using EldaVio.Enums;
using EldaVio.Globals;
using EldaVio.PageModels;
using EldaVio.Shared.Core.Database.Manager;
using EldaVio.Shared.Core.Logger;
using EldaVio.Shared.DataModels;
using EldaVio.Shared.DataModels.Constants;
using EldaVio.Shared.DataModels.DatabaseTables;
using EldaVio.Shared.DataModels.DatabaseTables.Forms;
using EldaVio.Shared.DataModels.UIViewModels;
using EldaVio.Shared.Enums;
using EldaVio.Shared.Globals;
using EldaVio.Shared.Services;
using Plugin.Connectivity;
using Syncfusion.DataSource.Extensions;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace EldaVio.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FormsPageX1 : ContentPage
    {
        /// <summary>
        /// Kept so the FormFieldsPageX1 opened after a customer selection uses the same entry type
        /// as this page.
        /// </summary>
        readonly EntryType _entryType;
        /// <summary>
        /// Set when the customer message is subscribed and cleared inside its handler, so repeated
        /// taps never stack a second subscription.
        /// </summary>
        bool _isSubscribedForMessageAfterCustomerSelected;
        /// <summary>
        /// When null, OnAppearing checks whether the page should close itself instead of showing
        /// the list.
        /// </summary>
        readonly Shared.DataModels.DatabaseTables.Task _task;
        readonly OutboxItem _outboxItem;
        /// <summary>
        /// Set by the first OnPopped, so later calls are logged and ignored and the model is told
        /// only once.
        /// </summary>
        bool _pagePopped = false;
        /// <summary>
        /// Returns null when the binding context is not a FormsPageModelX1; the setter skips equal
        /// values so no change notification is raised for them.
        /// </summary>
        public FormsPageModelX1 PageModel
        {
            get { return BindingContext as FormsPageModelX1; }
            set
            {
                if (Equals(PageModel, value))
                {
                    return;
                }

                BindingContext = value;
                OnPropertyChanged();
            }
        }
        /// <summary>
        /// The indicator is reset as soon as Execute returns.
        /// </summary>
        void PullToRefresh_Refreshing(object sender, EventArgs args)
        {
            pullToRefresh.IsRefreshing = true;
            PageModel.RefreshCommand.Execute(null);
            pullToRefresh.IsRefreshing = false;
        }

        public FormsPageX1(EntryType entryType = EntryType.FormFilled, Guid typeRelatedFilterGuid = default(Guid), Shared.DataModels.DatabaseTables.Task task = null, OutboxItem outboxItem = null)
        {
            _isSubscribedForMessageAfterCustomerSelected = false;
            InitializeComponent();

            _entryType = entryType;
            _task = task;
            _outboxItem = outboxItem;
            Title = Globals.Strings.Forms;
            // The model receives SetGroupAndSortDescriptors as a callback to run whenever the
            // list's descriptors must be rebuilt.
            PageModel = new FormsPageModelX1(Navigation, _entryType, typeRelatedFilterGuid, task, SetGroupAndSortDescriptors, outboxItem);
            BindingContext = PageModel;
        }

        void OnPopped()
        {
            if (_pagePopped)
            {
                Globals.Logger.GetLogger().Error<FormsPageX1>("double click: {PoppedPage} was ignored because it was already popped.", this);
                return;
            }
            _pagePopped = true;

            PageModel?.OnPopped();
        }

        /// <summary>
        /// A null parent means the page was removed from its navigation stack.
        /// </summary>
        protected override void OnParentSet()
        {
            base.OnParentSet();

            if (Parent is null)
            {
                OnPopped();
            }
        }

        /// <summary>
        /// When grouped, one group descriptor replaces any existing ones, keyed by category name,
        /// with forms that have no category grouped under Strings.General and headers ordered by
        /// GroupHeaderComparer; sorting is always replaced by ascending Name.
        /// </summary>
        void SetGroupAndSortDescriptors()
        {
            if (PageModel != null)
            {
                if (PageModel.IsGrouped)
                {
                    listView.DataSource.GroupDescriptors.Clear();

                    listView.DataSource.GroupDescriptors.Add(new Syncfusion.DataSource.GroupDescriptor
                    {
                        PropertyName = "FormCategory.Name",
                        KeySelector = (obj1) =>
                        {
                            var item = (obj1 as Form);
                            {
                                if (item.FormCategory != null)
                                {
                                    return item.FormCategory.Name;
                                }
                                else
                                {
                                    return EldaVio.Globals.Strings.General;
                                }
                            }
                        },
                        Comparer = new GroupHeaderComparer()
                    });
                }
                listView.DataSource.SortDescriptors.Clear();
                listView.DataSource.SortDescriptors.Add(new Syncfusion.DataSource.SortDescriptor
                {
                    PropertyName = nameof(Form.Name),
                    Direction = Syncfusion.DataSource.ListSortDirection.Ascending,
                });
                // The flag is cleared before the collapse is queued, so only the first call
                // collapses the groups; posting to the main thread lets CollapseAll run after the
                // current work.
                if (PageModel.IsNeedToCollapseAllOnFirstAppearing)
                {
                    PageModel.IsNeedToCollapseAllOnFirstAppearing = false;
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        listView.CollapseAll();
                    });
                }
            }
        }

        private async void ListView_ItemTapped(object sender, Syncfusion.ListView.XForms.ItemTappedEventArgs args)
        {
            if (sender is Syncfusion.ListView.XForms.SfListView listView)
            {
                // The list stays disabled from the tap below until OnAppearing enables it again,
                // so taps made while a form is opening are dropped.
                if (!listView.IsEnabled)
                    return;

                //Avoid selection          
                listView.SelectedItem = null;

                var clickedForm = args?.ItemData as Form;
                if (clickedForm == null)
                {
                    return;
                }
                listView.IsEnabled = false;
                // The handler unsubscribes itself, then opens the form fields page using
                // PageModel.SelectedForm as it stands when the message arrives, not clickedForm.
                if (clickedForm.CheckFlag(FormFlags.RequiresCustomerSelection) && !_isSubscribedForMessageAfterCustomerSelected)
                {
                    _isSubscribedForMessageAfterCustomerSelected = true;
                    MessagingCenter.Subscribe<string, Poi>(this, EldaVio.Shared.Globals.Messages.Message_AfterCustomerSelected,
                    (s, customerPoi) =>
                    {
                        _isSubscribedForMessageAfterCustomerSelected = false;
                        MessagingCenter.Unsubscribe<string, Poi>(this, EldaVio.Shared.Globals.Messages.Message_AfterCustomerSelected);
                        Device.BeginInvokeOnMainThread(async () =>
                        {
                            await Navigation.PushModalAsyncSingle(new FormFieldsPageX1(_entryType, PageModel.SelectedForm, customerPoi: customerPoi));
                        });
                    });
                }
                // Runs the model's form click handling inside the progress dialog helper; the
                // string labels the call.
                await Shared.Globals.MyUtils.ExecuteAsyncTaskWithProgressDialogAsync("ListView_ItemTapped in FormsPageX1", async () => await PageModel.OnFormClick(clickedForm));
            }
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Clears any filter and re-enables the list that a tap disabled.
            PageModel.FilterString = string.Empty;
            listView.IsEnabled = true;
            var skipPublishForms = false;
            if(_task is null)
            {
                // Counts FormFilled forms, including unpublished ones only with the
                // ViewUnpublishedForms permission, and the saved outbox forms. Example: 1 form and
                // 0 saved forms makes skipPublishForms true and pops the page if allowed. A null
                // count never equals 1 or 0, so the page is not skipped when a service returns
                // nothing.
                var formslistcount = IOCContainer.Container.Resolve<IFormsService>()?.GetForms(EntryType.FormFilled, Config.CheckPermissions2(Permissions2.ViewUnpublishedForms))?.Count;
                var formslistcount2 = IOCContainer.Container.Resolve<IOutboxService>()?.GetSavedForms()?.Count;
                if (formslistcount == 1 && formslistcount2 == 0)
                {
                    skipPublishForms = true;
                    if (PageModel.CanPopPage())
                        PageModel.NavigationPopModalAsync(Navigation);
                }
            }
            // None of these subscriptions is added when the page closes itself above.
            if (!skipPublishForms)
            {
                MessagingCenter.Subscribe<string>(this, Shared.Globals.Messages.Message_FormListChangedInTransactions, (s) => { PageModel.RefreshFormsList(); });
                pullToRefresh.Refreshing += PullToRefresh_Refreshing;
                try
                {
                    // Any exception while attaching the connectivity handler is swallowed, so the
                    // page still appears without offline tracking.
                    CrossConnectivity.Current.ConnectivityChanged += OnConnectivityChanged;
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Undoes each subscription made in OnAppearing before the base call.
        /// </summary>
        protected override void OnDisappearing()
        {
            MessagingCenter.Unsubscribe<string>(this, Shared.Globals.Messages.Message_FormListChangedInTransactions);
            pullToRefresh.Refreshing -= PullToRefresh_Refreshing;
            try
            {
                CrossConnectivity.Current.ConnectivityChanged -= OnConnectivityChanged;
            }
            catch (Exception)
            {
            }
            base.OnDisappearing();
        }

        /// <summary>
        /// Every change updates the offline flag; on reconnect the model is asked to send outbox
        /// items. Any exception is ignored, so a failure here never reaches the event source.
        /// </summary>
        void OnConnectivityChanged(object sender, Plugin.Connectivity.Abstractions.ConnectivityChangedEventArgs args)
        {
            try
            {
                Config.IsOfflineMode = !args.IsConnected;

                if (args.IsConnected)
                {
                    PageModel.SendOutboxItems();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Plays the click effect on the tapped image and waits for it to finish before running the
        /// model's command.
        /// </summary>
        private async void BackCommand(Object s, EventArgs e)
        {
            await MyUtils.ViewsClickEffect(s as Image);
            PageModel.BackCommand.Execute(null);
        }

        private async void SavedFormsCommand(Object s, EventArgs e)
        {
            await MyUtils.ViewsClickEffect(s as Image);
            PageModel.SavedFormsCommand.Execute(null);
        }

        private async void ShowAllForms(Object s, EventArgs e)
        {
            await MyUtils.ViewsClickEffect(s as Image);
            PageModel.ShowAllForms();
        }
    }
}
