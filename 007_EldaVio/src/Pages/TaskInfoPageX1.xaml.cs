/*
 * Code-behind for a task detail page. It binds a TaskInfoPageModel built from the given task,
 * fills a side drawer menu from the owning task list's page model, and routes list taps, drawer
 * taps, back presses and template picks to page-model commands or item actions. After most
 * actions, UpdateImageOrPopDialog rereads the task through ITasksService inside the page model's
 * StartJob/EndJob bracket. It then either refreshes the next-status image or, once the task is
 * closed, not done or declined, notifies the task list and pops the modal page.
 */
using System;
using System.Collections.ObjectModel;
using System.Net;
using System.Threading.Tasks;
using Autofac;
using EldaVio.Auxilliary;
using EldaVio.Enums;
using EldaVio.Globals;
using EldaVio.PageModels;
using EldaVio.Services.Authenticator;
using EldaVio.Shared.DataModels;
using EldaVio.Shared.Globals;
using EldaVio.Shared.PageModels;
using EldaVio.Shared.Services;
using EldaVio.Shared.Services.Navigation;
using Plugin.Messaging;
using Serilog;
using Syncfusion.ListView.XForms;
using Syncfusion.SfNavigationDrawer.XForms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ItemTappedEventArgs = Syncfusion.ListView.XForms.ItemTappedEventArgs;
using TaskStatus = EldaVio.Shared.Enums.TaskStatus;
using Task = System.Threading.Tasks.Task;


namespace EldaVio.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TaskInfoPageX1 : ContentPage
    {
        public TaskInfoPageModel PageModel
        {
            // The page model and BindingContext are one object; the setter skips equal values and
            // raises a change notification.
            get => BindingContext as TaskInfoPageModel;
            set
            {
                if (Equals(PageModel, value)) return;
                BindingContext = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// The task passed in; UpdateImageOrPopDialog may overwrite its Status with the stored
        /// value.
        /// </summary>
        Shared.DataModels.DatabaseTables.Task _task;
        /// <summary>
        /// Null when the single-argument constructor is used, so the drawer's ItemsSource becomes
        /// null and status tracking is skipped.
        /// </summary>
        TasksPageModelX1 _tasksPageModelX1;
        readonly ITasksService _tasksService;

        /// <summary>
        /// Set by the first OnPopped; later calls only log an error.
        /// </summary>
        bool _pagePopped;

        void OnPopped()
        {
            if (_pagePopped)
            {
                Logger.GetLogger().Error("double click: {PoppedPage} was ignored because it was already popped.", this);
                return;
            }

            _pagePopped = true;

            if (PageModel != null)
            {
                PageModel.OnPopped();
            }
        }

        protected override void OnParentSet()
        {
            base.OnParentSet();

            // A null parent means the page has been removed from navigation, which is treated as
            // popped.
            if (Parent == null)
            {
                OnPopped();
            }
        }

        public TaskInfoPageX1(Shared.DataModels.DatabaseTables.Task task)
        {
            InitializeComponent();
            _task = task;
            // A snapshot taken at creation; UpdateImageOrPopDialog tracks live status only if this
            // was not already a final status.
            _initialTaskStatus = task.Status;
            _tasksService = Globals.IOCContainer.Container.Resolve<ITasksService>();
            BackgroundColor = StyleKit.Colors.WhiteGrey;

            PageModel = new TaskInfoPageModel(Navigation, ref task);
            BindingContext = PageModel;
        }

        public TaskStatus _initialTaskStatus;

        bool _preLoaded;

        public TaskInfoPageX1(ref Shared.DataModels.DatabaseTables.Task task, TasksPageModelX1 tasksPageModelX1)
        {
            InitializeComponent();
            _task = task;
            _initialTaskStatus = task.Status;
            _tasksService = Globals.IOCContainer.Container.Resolve<ITasksService>();
            _tasksPageModelX1 = tasksPageModelX1;
            BackgroundColor = StyleKit.Colors.WhiteGrey;

            PageModel = new TaskInfoPageModel(Navigation, ref task, tasksPageModelX1);
            BindingContext = PageModel;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Menu items are fetched again each time the page appears.
            MenuListView.ItemsSource = _tasksPageModelX1?.GetTaskMenuItems(_task);
            UpdateImageOrPopDialog();
        }

        void SetIphoneXPadding()
        {
        }

        void ListView_OnItemHold(object sender, ItemHoldingEventArgs e)
        {
            // Taps or holds on anything other than an InfoItem are ignored.
            if (!(e?.ItemData is InfoItem InfoItem))
            {
                return;
            }

            var data = e.ItemData;
            listView.SelectedItem = null;
            // The list stays disabled while the hold action and the refresh run.
            listView.IsEnabled = false;
            {
                // A hold runs Action2, while a tap runs Action1.
                InfoItem.Action2?.Invoke();
                UpdateImageOrPopDialog();
            }
            listView.IsEnabled = true;
        }

        void ListView_OnItemTapped(object sender, ItemTappedEventArgs e)
        {
            if (!(e?.ItemData is InfoItem InfoItem))
            {
                return;
            }

            var data = e.ItemData;
            listView.SelectedItem = null;
            listView.IsEnabled = false;
            {
                InfoItem.Action1?.Invoke();
                UpdateImageOrPopDialog();
            }
            listView.IsEnabled = true;
        }

        /// <summary>
        /// Always returns true, so the system back button never pops the page directly. An open
        /// drawer goes up one submenu level or closes. Otherwise the SMS template list is hidden,
        /// or else BackCommand runs.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            if (navigationDrawer.IsOpen)
            {
                if (PageModel.MenuItemsListsStack.Count != 0)
                {
                    // The stack holds the parent menu lists pushed on entering a submenu.
                    MenuListView.ItemsSource = PageModel.MenuItemsListsStack.Pop();
                }
                else
                {
                    HideDrawer();
                }
            }
            else
            {
                if (PageModel.IsShowingSmsTemplates)
                {
                    PageModel.IsShowingSmsTemplates = false;
                }
                else
                {
                    PageModel?.BackCommand.Execute(null);
                }
            }

            return true;
        }

        void OnBackTapped(object sender, EventArgs args)
        {
            // Same as the back button, except that the drawer is not handled.
            if (PageModel.IsShowingSmsTemplates)
            {
                PageModel.IsShowingSmsTemplates = false;
            }
            else
            {
                PageModel.BackCommand.Execute(null);
            }
        }

        void OnMenuTapped(object sender, EventArgs args)
        {
            // The menu is rebuilt only when the drawer is about to open; closing keeps the current
            // source.
            if (!navigationDrawer.IsOpen)
            {
                MenuListView.ItemsSource = _tasksPageModelX1?.GetTaskMenuItems(_task, false);
            }

            ToggleDrawer();
        }

        bool _inNextTapped;

        void OnNextTapped(object sender, EventArgs args)
        {
            // Taps within two seconds of an accepted tap are ignored. For example, taps at 0 s and
            // 1.5 s run NextCommand once, and a tap at 2.5 s runs it again.
            if (_inNextTapped)
                return;
            _inNextTapped = true;

            PageModel.NextCommand.Execute(null);

            UpdateImageOrPopDialog();

            Device.BeginInvokeOnMainThread(async () =>
                                           {
                                               await Task.Delay(2000);
                                               _inNextTapped = false;
                                           });
        }

        void HideDrawer()
        {
            // Every drawer state change clears the submenu stack, so back in a freshly opened
            // drawer closes it.
            PageModel.MenuItemsListsStack.Clear();
            navigationDrawer.IsOpen = false;
        }

        void DisplayDrawer()
        {
            PageModel.MenuItemsListsStack.Clear();
            navigationDrawer.IsOpen = true;
        }

        void ToggleDrawer()
        {
            PageModel.MenuItemsListsStack.Clear();
            navigationDrawer.IsOpen = !navigationDrawer.IsOpen;
        }

        void MenuListView_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            (sender as SfListView).IsEnabled = false;
            var lv = sender as SfListView;
            var item = e.ItemData as MyMenuItem;

            // Only the Info item opens a submenu. The current list is pushed so back can return to
            // it, and other submenu items do nothing.
            if (item.NeedToDisplaySubMenu)
            {
                if (item.IconName.Equals((string)StyleKit.Icons.Info))
                //It's the info menu item - add all the inner info menu items (like location)
                {
                    if (_task != null)
                    {
                        PageModel.MenuItemsListsStack.Push(MenuListView.ItemsSource as ObservableCollection<MyMenuItem>);
                        MenuListView.ItemsSource = _tasksPageModelX1.GetAdditionalInfoMenuItems(item.Title, _task.AdditionalInfoParsed);
                    }
                }
            }
            else
            {
                // The drawer closes only for taps on the top-level menu; items inside a submenu
                // leave it open.
                if ((PageModel.MenuItemsListsStack.Count == 0) && (!item.NeedToDisplaySubMenu))
                {
                    HideDrawer();
                }

                // Items titled Info run no action.
                if (!string.Equals(item.Title, Strings.Info))
                {
                    item?.Action();
                    UpdateImageOrPopDialog();
                }
            }

            lv.IsEnabled = true;
        }

        void UpdateImageOrPopDialog()
        {
            // The InJob guard skips the refresh while another one is running.
            if (PageModel == null || PageModel.InJob())
                return;

            PageModel.StartJob();

            // Only the own task list tracks live status here, and only while the task was
            // still open when the page was created; otherwise the next-status image is cleared.
            if (_task != null
                && _tasksPageModelX1 != null
                && _tasksPageModelX1.PageModelType == Shared.Enums.TasksPageModelType.Tasks
                && _tasksPageModelX1.IsClosedAndNotDone == false
                && _initialTaskStatus != TaskStatus.Closed && _initialTaskStatus != TaskStatus.NotDone && _initialTaskStatus != TaskStatus.Decline)
            {
                // The task is reread by number from the service, so status changes made elsewhere
                // are seen.
                var task = _tasksService.GetTask(_task.Number);
                if (task == null || task.Status == TaskStatus.Closed || task.Status == TaskStatus.NotDone || task.Status == TaskStatus.Decline)
                {
                    // Subscribers to the task-list-changed message are notified, then the modal
                    // page is popped without being awaited.
                    MessagingCenter.Send(string.Empty, Messages.Message_TaskListChangedInTransactions);
                    PageModel.NavigationPopModalAsync(Navigation);
                }
                else
                {
                    // For task number "0", the local status is left unchanged.
                    if (!task.Number.Equals("0"))
                        _task.Status = task.Status;
                    // The image is set on the main thread.
                    Device.BeginInvokeOnMainThread(() =>
                                                   {
                                                       taskCommandImage.Source = PageModel.TaskCommandImageSource;
                                                   });
                }
            }
            else
            {
                // The image is cleared when the page does not track status (no list page model,
                // another list type, or a task already final at creation).
                Device.BeginInvokeOnMainThread(() =>
                                               {
                                                   taskCommandImage.Source = null;
                                               });
            }

            PageModel.EndJob();
        }

        async void smsTemplateTapped(object s, ItemTappedEventArgs e)
        {
            // The list is disabled while the tapped template is sent, so one template cannot be sent twice.
            smsTemplatesList.IsEnabled = false;

            // An empty tap re-enables the list and returns without sending.
            if (e == null || e.ItemData == null)
            {
                smsTemplatesList.IsEnabled = true;
                return;
            }

            // The template page is popped before the SMS composer or WhatsApp link is opened.
            await PageModel.NavigationPopModalAsync();

            if (PageModel.MessageType == MessageType.Sms)
            {
                var messaging = CrossMessaging.Current;
                // The phone number is handed to the SMS composer as it is.
                messaging.SmsMessenger.SendSms(PageModel.PhoneToSms, e.ItemData.ToString());
            }
            else if (PageModel.MessageType == MessageType.Whatsapp)
            {
                // The template text is URL-encoded into the wa.me link; for example, "Hi there"
                // becomes "Hi+there".
                var phoneToSend = await MyUtils.NumberTrimForWhatsapp(PageModel.PhoneToSms);
                Device.OpenUri(new Uri($"https://wa.me/[NUMBER]?text=[TEXT]"
                                           .Replace("[NUMBER]", phoneToSend)
                                           .Replace("[TEXT]", WebUtility.UrlEncode(e.ItemData.ToString()))));
            }

            // The template list is hidden and re-enabled only after sending, on both the SMS and
            // WhatsApp paths.
            PageModel.IsShowingSmsTemplates = false;
            smsTemplatesList.IsEnabled = true;
        }

        void SmsTemplatesOuterFrameTapped(object s, EventArgs e)
        {
            // Tapping outside the template frame hides the list without sending anything.
            PageModel.IsShowingSmsTemplates = false;
        }

        /// <summary>
        /// Has no body; taps inside the template frame change nothing.
        /// </summary>
        void SmsTemplatesInnerFrameTapped(object s, EventArgs e)
        {
        }
    }
}
