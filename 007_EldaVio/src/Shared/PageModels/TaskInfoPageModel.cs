/*
 * Backs a task-details page with bindable properties built from one task object. The constructor
 * copies the task's description, number and priority colour, resolves its services from the global
 * Autofac container, and fills TaskInfoItems by passing each configured display token to
 * AddTaskInfoItemAccordingToToken. It then appends distance and, if the configuration lacked it, a
 * tickets entry. The next-step button works through the optional tasks page model:
 * TaskCommandImageSource and NextCommand each ask it for the valid commands for this single task
 * and use the first. Every property setter returns early when the value is unchanged, so
 * PropertyChanged is raised only on real changes.
 */
using Autofac;
using EldaVio.Dal;
using EldaVio.Droid;
using EldaVio.Enums;
using EldaVio.Globals;
using EldaVio.Pages;
using EldaVio.Shared.DataModels;
using EldaVio.Shared.DataModels.DatabaseTables;
using EldaVio.Shared.Enums;
using EldaVio.Shared.Globals;
using EldaVio.Shared.Services;
using Plugin.Messaging;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Task = System.Threading.Tasks.Task;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace EldaVio.Shared.PageModels
{
    public partial class TaskInfoPageModel : BasePageModel
    {
        /// <summary>
        /// Holds the first valid command, written both by the TaskCommandImageSource getter and by
        /// NextCommand just before it runs.
        /// </summary>
        private EldaVio.Shared.Enums.TaskCommands _nextTaskCommand;
        private Shared.DataModels.DatabaseTables.Task _task;
        /// <summary>
        /// May be null; then TaskCommandImageSource yields no image and NextCommand does nothing.
        /// </summary>
        private TasksPageModelX1 _tasksPageModelX1;
        private readonly Xamarin.Forms.INavigation _navigation;
        private readonly IWorkOrderTypesService _workOrderTypesService;
        private readonly IPoiContactsService _poiContactsService;
        private readonly ISmsTemplatesService _smsTemplatesService;
        private readonly ITicketsService _ticketsService;
        private Stack<ObservableCollection<MyMenuItem>> menuItemsListsStack;
        private Brush taskPriorityColor;
        private string taskDescription;
        private List<string> smsTemplates;
        private bool isShowingSmsTemplates;
        private string taskNumber;
        private string phoneToSms;
        private MessageType messageType;
        private ICommand _nextCommand;
        private ObservableCollection<InfoItem> infoItems;
        /// <summary>
        /// Starts as Strings.TaskInfo, so the page has a title before any binding sets one.
        /// </summary>
        private string title = Strings.TaskInfo;
        
        public string Title
        {
            get => title;
            set
            {
                // Ordinal comparison, so only an exact text change raises PropertyChanged.
                if (String.Equals(title, value, StringComparison.Ordinal))
                    return;
                title = value;
                OnPropertyChanged();
            }
        }

        public Stack<ObservableCollection<MyMenuItem>> MenuItemsListsStack
        {
            get => menuItemsListsStack;
            set
            {
                // For a Stack this is reference equality, so reassigning the same instance never
                // notifies.
                if (Equals(menuItemsListsStack, value))
                    return;
                menuItemsListsStack = value;
                OnPropertyChanged();
            }
        }

        public Brush TaskPriorityColor
        {
            get => taskPriorityColor;
            set
            {
                if (Equals(taskPriorityColor, value))
                    return;
                taskPriorityColor = value;
                OnPropertyChanged();
            }
        }

        public string TaskDescription
        {
            get => taskDescription;
            set
            {
                if (String.Equals(taskDescription, value, StringComparison.Ordinal))
                    return;
                taskDescription = value;
                OnPropertyChanged();
            }
        }

        public List<string> SmsTemplates
        {
            get => smsTemplates;
            set
            {
                // Reference equality: adding items to the current list and assigning it again
                // raises no notification, so a new list is needed to refresh bindings.
                if (Equals(smsTemplates, value))
                    return;
                smsTemplates = value;
                OnPropertyChanged();
            }
        }

        public bool IsShowingSmsTemplates
        {
            get => isShowingSmsTemplates;
            set
            {
                if (isShowingSmsTemplates == value)
                    return;
                isShowingSmsTemplates = value;
                OnPropertyChanged();
            }
        }

        public string TaskNumber
        {
            get => taskNumber;
            set
            {
                if (String.Equals(taskNumber, value, StringComparison.Ordinal))
                    return;
                taskNumber = value;
                OnPropertyChanged();
            }
        }

        public string PhoneToSms
        {
            get => phoneToSms;
            set
            {
                if (String.Equals(phoneToSms, value, StringComparison.Ordinal))
                    return;
                phoneToSms = value;
                OnPropertyChanged();
            }
        }

        public MessageType MessageType
        {
            get => messageType;
            set
            {
                if (messageType == value)
                    return;
                messageType = value;
                OnPropertyChanged();
            }
        }
        
        /// <summary>
        /// A fresh Command is built on every read; CanPopPage from the base class decides whether
        /// it can execute.
        /// </summary>
        public ICommand BackCommand
        {
            get
            {
                // Pops the modal page through the navigation stored by the constructor.
                return new Command(
                    async() => await NavigationPopModalAsync(this._navigation),
                    () => CanPopPage()
                );
            }
        }

        public ICommand NextCommand
        {
            get
            {
                // Created lazily once and cached, so every binding gets the same command instance.
                if (_nextCommand == null)
                {
                    _nextCommand =  new Command(
                    async () =>
                    {
                        // Without a task there is nothing to advance, so the tap is ignored.
                        if (_task == null)
                            return;
                        // The null-conditional makes the whole chain null when there is no tasks
                        // page model, which the next check treats like an empty result.
                        var validCommands = this._tasksPageModelX1?.GetValidCommands(new List<Shared.DataModels.DatabaseTables.Task>() { _task }, TaskCommands.Suspend, false).ToList();
                        if (validCommands == null || !validCommands.Any())
                            return;
                        // Only the first valid command is used as the next step.
                        _nextTaskCommand = validCommands[0];
                        // This recomputes the command rather than trusting the value cached by the
                        // image getter, so the action matches the task's current state.
                        await (this._tasksPageModelX1?.OnCommandTapped(_nextTaskCommand, _task));

                    }
                    );
                }
                return _nextCommand;
            }
        }

        public ObservableCollection<InfoItem> TaskInfoItems
        {
            get => infoItems;
            set
            {
                if (Equals(infoItems, value))
                    return;
                infoItems = value;
                OnPropertyChanged();
            }
        }
        
        /// <summary>
        /// The task is dereferenced immediately, so it must not be null. The tasks page model is
        /// optional and controls the next-step button.
        /// </summary>
        public TaskInfoPageModel(Xamarin.Forms.INavigation navigation, ref Shared.DataModels.DatabaseTables.Task task, TasksPageModelX1 tasksPageModelX1 = null)
        {
            this._task = task;
            this._tasksPageModelX1 = tasksPageModelX1;
            // Services come from the global container rather than constructor parameters, so the
            // container must be built before this page model is created.
            _workOrderTypesService = EldaVio.Globals.IOCContainer.Container.Resolve<IWorkOrderTypesService>();
            _smsTemplatesService = EldaVio.Globals.IOCContainer.Container.Resolve<ISmsTemplatesService>();
            _poiContactsService = EldaVio.Globals.IOCContainer.Container.Resolve<IPoiContactsService>();
            _ticketsService = EldaVio.Globals.IOCContainer.Container.Resolve<ITicketsService>();
            this._navigation = navigation;
            TaskInfoItems = new ObservableCollection<InfoItem>();
            MenuItemsListsStack = new Stack<System.Collections.ObjectModel.ObservableCollection<EldaVio.Shared.DataModels.MyMenuItem>>();
            SmsTemplates = new List<string>();
            TaskPriorityColor = new SolidColorBrush(this._task.PriorityColor);
            

            TaskDescription = this._task.Description;
            TaskNumber = this._task.Number;
            // Records whether the configuration already placed the tickets entry, so it is not
            // added twice.
            bool ticketsAlreadyAdded = false;
            foreach (var config in Config.TaskInfoDisplayArrayList)
            {
                // Items appear in the order of Config.TaskInfoDisplayArrayList.
                AddTaskInfoItemAccordingToToken(config, task);
                // This is an exact match on the token, so a differently written token does not
                // count. For example, with tokens "[Address]" and "[Tickets]", tickets go second
                // and are not appended again.
                if (string.Equals(config,"[Tickets]"))
                    ticketsAlreadyAdded = true;
            }
                
            // Distance is listed only when it is neither double.MaxValue nor 0. Its text comes
            // from the default number formatting, so 12.5 shows as "12.5".
            if (task.Distance != double.MaxValue && task.Distance != 0)
                TaskInfoItems.Add(new InfoItem(InfoItemType.General, Strings.Distance, string.Format("{0}", task.Distance)));

            // When the configuration has no "[Tickets]" token, tickets are still shown, placed
            // last after distance.
            if (!ticketsAlreadyAdded)
            {
                AddTaskInfoItemAccordingToToken("[Tickets]", task);
            }
        }

        /// <summary>
        /// Parameterless overload for callers that do not hold the navigation object.
        /// </summary>
        public async Task NavigationPopModalAsync()
        {
            await NavigationPopModalAsync(this._navigation);
        }

        
        /// <summary>
        /// Reading this property also updates _nextTaskCommand, and it queries the valid commands
        /// again on each read.
        /// </summary>
        public ImageSource TaskCommandImageSource
        {
            get
            {
                if (_task == null)
                    return null;
                var validCommands = this._tasksPageModelX1?.GetValidCommands(new List<Shared.DataModels.DatabaseTables.Task>() { _task }, TaskCommands.Suspend, false).ToList();
                // With no tasks page model or no valid command, the button has no image.
                if (validCommands == null || !validCommands.Any())
                    return null;
                this._nextTaskCommand = validCommands[0];
                return TaskCommandToFileImageSource(_nextTaskCommand);
            }
        }

        /// <summary>
        /// Maps a command to its button icon. Close and Custom1 through Custom4 all share the white
        /// checkmark.
        /// </summary>
        private static FileImageSource TaskCommandToFileImageSource(EldaVio.Shared.Enums.TaskCommands taskCommand)
        {
            switch (taskCommand)
            {
                case EldaVio.Shared.Enums.TaskCommands.Confirm: return Globals.StyleKit.Icons.ConfirmWhite;
                case EldaVio.Shared.Enums.TaskCommands.TaskLoading: return Globals.StyleKit.Icons.TaskLoadingWhite;
                case EldaVio.Shared.Enums.TaskCommands.EnRoute: return Globals.StyleKit.Icons.EnRouteWhite;
                case EldaVio.Shared.Enums.TaskCommands.Arrived: return Globals.StyleKit.Icons.ArrivedWhite;
                case EldaVio.Shared.Enums.TaskCommands.Start: return Globals.StyleKit.Icons.StartWhite;
                case EldaVio.Shared.Enums.TaskCommands.TaskUnloading: return Globals.StyleKit.Icons.TaskUnloadingWhite;
                case EldaVio.Shared.Enums.TaskCommands.Suspend: return Globals.StyleKit.Icons.Suspend;
                case EldaVio.Shared.Enums.TaskCommands.Close: return Globals.StyleKit.Icons.CheckmarkWhite;
                case EldaVio.Shared.Enums.TaskCommands.SuspendAndClose: return Globals.StyleKit.Icons.SuspendAndClose;
                case EldaVio.Shared.Enums.TaskCommands.NotDone: return Globals.StyleKit.Icons.NotDone;
                case EldaVio.Shared.Enums.TaskCommands.Decline: return Globals.StyleKit.Icons.Cross;
                case EldaVio.Shared.Enums.TaskCommands.ReadyForReview: return Globals.StyleKit.Icons.SearchWhite;
                case EldaVio.Shared.Enums.TaskCommands.RescheduleTaskRequest: return Globals.StyleKit.Icons.TaskClock;
                case EldaVio.Shared.Enums.TaskCommands.Custom1: return Globals.StyleKit.Icons.CheckmarkWhite;
                case EldaVio.Shared.Enums.TaskCommands.Custom2: return Globals.StyleKit.Icons.CheckmarkWhite;
                case EldaVio.Shared.Enums.TaskCommands.Custom3: return Globals.StyleKit.Icons.CheckmarkWhite;
                case EldaVio.Shared.Enums.TaskCommands.Custom4: return Globals.StyleKit.Icons.CheckmarkWhite;
                case EldaVio.Shared.Enums.TaskCommands.FormFill: return Globals.StyleKit.Icons.Form;
            }
            // Commands without a case, including any added to the enum later, get no image.
            return null;
        }
    }
}
