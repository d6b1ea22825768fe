/*
 * Builds the settings screen as a list of form fields and writes the user's choices back to Config
 * and the key-value store. GetSettingsFields creates FormField definitions whose IDs are the
 * integer values of the private SettingsFields enum, leaving out fields and startup-screen options
 * that the current modules, permissions or user type rule out. InitAddSettingsFields wraps each
 * definition in a FormFieldToSend and switches on the parsed ID to seed toggles from Config, pick
 * the current startup screen, or attach button commands for the privacy policy and data sync.
 * SendCommand calls OnSendClick, which finds fields again by the same ID strings, before popping
 * the modal page. The two sync buttons share _lastTimePressed as a one-second debounce.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;
using System.Windows.Input;
using Acr.UserDialogs;
using Autofac;
using Xamarin.Essentials;
using EldaVio.Globals;
using EldaVio.Pages;
using EldaVio.Settings.Pages;
using EldaVio.Shared.DataModels;
using EldaVio.Shared.DataModels.DatabaseTables;
using EldaVio.Shared.DataModels.DatabaseTables.Forms;
using EldaVio.Shared.Enums;
using EldaVio.Shared.Globals;
using EldaVio.Shared.Services;
using EldaVio.Shared.Services.Database;
using Xamarin.Forms;
using EldaVio.Pages.Forms;
using KeyValuePair = EldaVio.Shared.DataModels.DatabaseTables.KeyValuePair;

namespace EldaVio.Shared.PageModels
{
    public class SettingsPageModelX1 : BasePageModel
    {
        /// <summary>
        /// Seeds the Privacy toggle from the constructor argument rather than from Config, and is
        /// overwritten with the toggle's value in OnSendClick.
        /// </summary>
        private bool _isPrivacyOn;

        private readonly INavigation _navigation;
        private readonly IOutboxService _outboxService;
        private readonly ITransactionsService _transactionsService;
        private readonly IKeyValuePairsRepository _keyValuePairsRepository;
        private IProgressDialog _progressDialog;

        /// <summary>
        /// Starts five seconds in the past so the first press of either sync button already passes
        /// the one-second debounce check.
        /// </summary>
        private DateTime _lastTimePressed = DateTime.Now.Subtract(TimeSpan.FromSeconds(5));

        #region Public Properties

        private List<FormFieldToSend> _formFieldsToSend;

        public List<FormFieldToSend> FormFieldsToSend
        {
            get => _formFieldsToSend;
            set
            {
                // List equality here is by reference, so only assigning a new list raises
                // PropertyChanged; adding items to the current list, as InitAddSettingsFields
                // does, raises nothing.
                if (Equals(_formFieldsToSend, value)) return;

                _formFieldsToSend = value;
                OnPropertyChanged(nameof(FormFieldsToSend));
            }
        }

        private string _title;

        public string Title
        {
            get => _title;
            set
            {
                if (string.Equals(_title, value)) return;

                _title = value;
                OnPropertyChanged(nameof(Title));
            }
        }

        private ICommand _backCommand;

        public ICommand BackCommand
        {
            get => _backCommand;
            private set
            {
                if (Equals(_backCommand, value)) return;

                _backCommand = value;
                OnPropertyChanged(nameof(BackCommand));
            }
        }

        private ICommand _sendCommand;

        public ICommand SendCommand
        {
            get => _sendCommand;
            private set
            {
                if (Equals(_sendCommand, value)) return;

                _sendCommand = value;
                OnPropertyChanged(nameof(SendCommand));
            }
        }

        #endregion

        public bool CanAddCatalogItemsToEntries => false;

        public bool ShowChatButton => false;

        #region Constructor

        /// <summary>
        /// Fields are set before InitAddSettingsFields runs because it reads _isPrivacyOn and
        /// _navigation; the services come from the container instead of through parameters.
        /// </summary>
        public SettingsPageModelX1(INavigation navigation, bool isPrivacyOn)
        {
            _isPrivacyOn = isPrivacyOn;
            _navigation = navigation;
            _outboxService = IOCContainer.Container.Resolve<IOutboxService>();
            _transactionsService = IOCContainer.Container.Resolve<ITransactionsService>();
            _keyValuePairsRepository = IOCContainer.Container.Resolve<IKeyValuePairsRepository>();
            Title = Strings.Settings;

            InitCommands();
            InitAddSettingsFields();
        }
        
        private void InitCommands()
        {
            // Drops this instance's subscription to the selected-item message for FormFieldToSend
            // senders before the page closes. Both commands use CanPopPage as their can-execute
            // check.
            BackCommand = new Command(async () =>
            {
                MessagingCenter.Unsubscribe<FormFieldToSend>(this, Messages.Message_SelectedItem);
                await NavigationPopModalAsync(_navigation);
            }, CanPopPage);

            SendCommand = new Command(async () =>
            {
                // The settings are saved before the modal page is popped, and EndJob runs only
                // after the pop has been awaited.
                StartJob();
                OnSendClick();
                await NavigationPopModalAsync(_navigation);
                EndJob();
            }, CanPopPage);
        }

        #endregion

        #region Settings

        /// <summary>
        /// Each field's ID is the decimal string of its member value, from PrivacyPolicyUrl "0" to
        /// FullDataSync "6". GetSettingsFields walks 0 to count-1, so declaration order is display
        /// order, and reordering members changes both the order and the stored IDs.
        /// </summary>
        private enum SettingsFields : int
        {
            PrivacyPolicyUrl,
            Privacy,
            StartupScreen,
            WarningBeforeSendingTask,
            WarningBeforeSendingForm,
            PartialDataSync,
            FullDataSync
        }

        private void InitAddSettingsFields()
        {
            // Built fresh on every call; every ID comes from GetSettingsFields, so the int.Parse
            // calls below always see a numeric string.
            FormFieldsToSend = new List<FormFieldToSend>();

            var allFormFields = GetSettingsFields();
            var selectedItemIndex = 0;
            var itemsIndexCntr = 0;

            foreach (var formField in allFormFields)
            {
                var formFieldToSend = new FormFieldToSend(formField);
                var fieldId = int.Parse(formFieldToSend.ID);

                switch (fieldId)
                {
                    #region Privacy

                    case (int) SettingsFields.Privacy:
                    {
                        // Privacy reflects the caller's value; the two warning toggles are read
                        // from Config instead.
                        formFieldToSend.IsToggled = _isPrivacyOn;
                        break;
                    }

                    #endregion

                    #region PrivacyPolicyUrl

                    case (int) SettingsFields.PrivacyPolicyUrl:
                    {
                        // Opening the browser is queued onto the main thread. This button field is
                        // not passed to Init(_navigation); only StartupScreen and default fields
                        // are.
                        formFieldToSend.Command1 = new Command(() =>
                        {
                            Device.BeginInvokeOnMainThread(async () =>
                            {
                                await Browser.OpenAsync(Strings.PrivacyPolicyUrl);
                            });
                        });

                        break;
                    }

                    #endregion

                    #region WarningBeforeSendingTask

                    case (int) SettingsFields.WarningBeforeSendingTask:
                    {
                        formFieldToSend.IsToggled = Config.IsWarningBeforeSendingTaskOn;
                        break;
                    }

                    #endregion

                    #region WarningBeforeSendingForm

                    case (int) SettingsFields.WarningBeforeSendingForm:
                    {
                        formFieldToSend.IsToggled = Config.IsWarningBeforeSendingFormOn;
                        break;
                    }

                    #endregion

                    #region StartupScreen

                    case (int) SettingsFields.StartupScreen:
                    {
                        // Reset for this field, then set to the position in ValuesParsed whose
                        // value equals the saved startup screen. Example: if the options kept are
                        // MainMenu, TasksUnassigned and Forms and the saved screen is
                        // TasksUnassigned, the match is at position 1, so the second option is
                        // selected. If nothing matches, the index stays 0 and the first listed
                        // option is shown.
                        selectedItemIndex = 0;
                        itemsIndexCntr = 0;
                        foreach (var value in formFieldToSend.ValuesParsed)
                        {
                            var indexOfSelectedItem = int.Parse(value);
                            if ((int) Config.LastStartupScreenType == indexOfSelectedItem)
                            {
                                selectedItemIndex = itemsIndexCntr;
                                break;
                            }

                            itemsIndexCntr++;
                        }

                        // Value is the visible label and ValueBehind is the enum number that
                        // OnSendClick parses later. Both use the same index, so Items and Values
                        // must stay aligned line for line.
                        formFieldToSend.Value = formFieldToSend.ItemsParsed[selectedItemIndex];
                        formFieldToSend.ValueBehind = formFieldToSend.ValuesParsed[selectedItemIndex];

                        formFieldToSend.Init(_navigation);

                        break;
                    }

                    #endregion

                    #region PartialDataSync

                    case (int) SettingsFields.PartialDataSync:
                    {
                        formFieldToSend.Command1 = new Command(() =>
                        {
                            // The timestamp is shared with the full-sync button, so a press on
                            // either one blocks both for a second. The check runs before the
                            // offline test, so a press that only shows the offline alert still
                            // counts.
                            if (DateTime.Now.Subtract(_lastTimePressed) < TimeSpan.FromSeconds(1))
                                return;
                            _lastTimePressed = DateTime.Now;
                            Device.BeginInvokeOnMainThread(async () =>
                            {
                                if (Config.IsOfflineMode)
                                {
                                    MyUtils.Alert(Strings.ThisOperationRequiresNetworkConnection, Strings.Attention, Strings.OK);
                                    return;
                                }

                                // The sync runs on a thread-pool thread, and this main-thread
                                // callback waits for it to finish.
                                await Task.Run(() => DataSync(false));
                            });
                        });

                        break;
                    }

                    #endregion

                    #region FullDataSync

                    case (int) SettingsFields.FullDataSync:
                    {
                        formFieldToSend.Command1 = new Command(() =>
                        {
                            if (DateTime.Now.Subtract(_lastTimePressed) < TimeSpan.FromSeconds(1))
                                return;
                            _lastTimePressed = DateTime.Now;
                            Device.BeginInvokeOnMainThread(async () =>
                            {
                                if (Config.IsOfflineMode)
                                {
                                    MyUtils.Alert(Strings.ThisOperationRequiresNetworkConnection, Strings.Attention, Strings.OK);
                                    return;
                                }

                                // A full sync needs two confirmations in a row; cancelling either
                                // one stops it before DataSync runs.
                                if (await MyUtils.ConfirmAsync(Strings.FullDataSyncWarning1, Strings.Attention, Strings.OK, Strings.Cancel))
                                {
                                    if (await MyUtils.ConfirmAsync(Strings.FullDataSyncWarning2, Strings.Attention, Strings.OK, Strings.Cancel))
                                    {
                                        await Task.Run(() => DataSync(true));
                                    }
                                }
                            });
                        });

                        break;
                    }

                    #endregion

                    default:
                    {
                        // Reached only by an ID outside the cases above, which GetSettingsFields
                        // does not currently produce.
                        formFieldToSend.Init(_navigation);
                        break;
                    }
                }

                FormFieldsToSend.Add(formFieldToSend);
            }
        }

        /// <summary>
        /// The loop index is compared against the SettingsFields values, which relies on their
        /// default 0-based numbering with no gaps. The `continue` statements inside the switch go
        /// to the next index of the for loop, so a case that continues adds no field.
        /// </summary>
        private IEnumerable<FormField> GetSettingsFields()
        {
            var retList = new List<FormField>();

            var settingsFields = Enum.GetNames(typeof(SettingsFields)).Length;
            for (int i = 0; i < settingsFields; i++)
            {
                switch (i)
                {
                    #region PrivacyPolicyUrl

                    case (int) SettingsFields.PrivacyPolicyUrl:
                    {
                        retList.Add(new FormField
                        {
                            ID = $"{(int) SettingsFields.PrivacyPolicyUrl}",
                            Type = FormFieldType.Button,
                            Label = Strings.ClickHereToViewPrivacyPolicyPage
                        });

                        break;
                    }

                    #endregion

                    #region Privacy

                    case (int) SettingsFields.Privacy:
                    {
                        // With the no-privacy module set, no Privacy field exists. OnSendClick
                        // checks the same condition before it looks that field up.
                        if (Config.CheckSystemModules(SystemModules.NoPrivacyModule))
                            continue;

                        retList.Add(new FormField
                        {
                            ID = $"{(int) SettingsFields.Privacy}",
                            Type = FormFieldType.CheckBox,
                            Label = Strings.Privacy
                        });

                        break;
                    }

                    #endregion

                    #region WarningBeforeSendingTask

                    case (int) SettingsFields.WarningBeforeSendingTask:
                    {
                        retList.Add(new FormField
                        {
                            ID = $"{(int)SettingsFields.WarningBeforeSendingTask}",
                            Type = FormFieldType.CheckBox,
                            Label = Strings.WarningBeforeSendingTask
                        });

                        break;
                    }

                    #endregion

                    #region WarningBeforeSendingForm

                    case (int) SettingsFields.WarningBeforeSendingForm:
                    {
                        retList.Add(new FormField
                        {
                            ID = $"{(int)SettingsFields.WarningBeforeSendingForm}",
                            Type = FormFieldType.CheckBox,
                            Label = Strings.WarningBeforeSendingForm
                        });

                        break;
                    }

                    #endregion

                    #region StartupScreen

                    case (int) SettingsFields.StartupScreen:
                    {
                        var startupScreenField = new FormField
                        {
                            ID = $"{(int) SettingsFields.StartupScreen}",
                            Type = FormFieldType.ComboBox,
                            SubType = -1,
                            Label = Strings.StartupScreen,
                            InitialValueString = $"{(int) StartupScreenType.MainMenu}"
                        };

                        // Items and Values are built in parallel as newline-separated lists, with
                        // one line per screen this user may open. Labels go into Items and the
                        // loop index j, equal to the StartupScreenType value, goes into Values.
                        var itemsStrBuilder = new StringBuilder();
                        var valuesStrBuilder = new StringBuilder();
                        var startupScreensCnt = Enum.GetNames(typeof(StartupScreenType)).Length;
                        // The same 0-based walk as the outer loop, over StartupScreenType.
                        // MainMenu has no condition; every other screen is skipped with `continue`
                        // when its module, permission or manager-only check fails.
                        for (int j = 0; j < startupScreensCnt; j++)
                        {
                            switch (j)
                            {
                                #region MainMenu

                                case (int) StartupScreenType.MainMenu:
                                {
                                    itemsStrBuilder.Append(Strings.MainMenu + "\n");
                                    valuesStrBuilder.Append($"{j}\n");
                                    break;
                                }

                                #endregion

                                #region Tasks

                                case (int) StartupScreenType.Tasks:
                                {
                                    if (!Config.CheckSystemModules(SystemModules.Tasks))
                                        continue;

                                    itemsStrBuilder.Append(Strings.Tasks + "\n");
                                    valuesStrBuilder.Append($"{j}\n");
                                    break;
                                }

                                #endregion

                                #region Tasks Unassigned

                                case (int) StartupScreenType.TasksUnassigned:
                                {
                                    if (!Config.CheckPermissions3(Permissions3.ViewManagedEmployeesTasks))
                                        continue;

                                    itemsStrBuilder.Append(Strings.TasksUnassigned + "\n");
                                    valuesStrBuilder.Append($"{j}\n");
                                    break;
                                }

                                #endregion

                                #region Active Devices

                                case (int) StartupScreenType.ActiveDevices:
                                {
                                    if (Config.UserType != UserType.Manager)
                                        continue;

                                    itemsStrBuilder.Append(Strings.ActiveDevices + "\n");
                                    valuesStrBuilder.Append($"{j}\n");
                                    break;
                                }

                                #endregion

                                #region Forms

                                case (int) StartupScreenType.Forms:
                                {
                                    if (!Config.CheckSystemModules(SystemModules.Forms) || !Config.CheckPermissions2(Permissions2.FillForms))
                                        continue;

                                    itemsStrBuilder.Append(Strings.Forms + "\n");
                                    valuesStrBuilder.Append($"{j}\n");
                                    break;
                                }

                                #endregion

                                #region Bids

                                case (int) StartupScreenType.Bids:
                                {
                                    // The Bids screen is offered if the user may view either
                                    // accepting or rejecting bids.
                                    if (!Config.CheckPermissions3(Permissions3.ViewAcceptBid) && !Config.CheckPermissions3(Permissions3.ViewRejectBid))
                                        continue;

                                    itemsStrBuilder.Append(Strings.Bids + "\n");
                                    valuesStrBuilder.Append($"{j}\n");
                                    break;
                                }

                                #endregion

                                #region Map

                                case (int) StartupScreenType.Map:
                                {
                                    if (Config.UserType != UserType.Manager)
                                        continue;

                                    itemsStrBuilder.Append(Strings.Map + "\n");
                                    valuesStrBuilder.Append($"{j}\n");
                                    break;
                                }

                                #endregion

                                #region Distribution

                                case (int) StartupScreenType.Distribution:
                                {
                                    if (!Config.CheckSystemModules(SystemModules.Distribution))
                                        continue;

                                    // Written without a trailing newline, unlike the other
                                    // entries. A missing label becomes an empty item so the two
                                    // lists keep the same number of lines.
                                    itemsStrBuilder.Append(Strings.Distribution ?? "");
                                    valuesStrBuilder.Append($"{j}");
                                    break;
                                }

                                #endregion
                            }
                        }

                        startupScreenField.Items = itemsStrBuilder.ToString();
                        startupScreenField.Values = valuesStrBuilder.ToString();

                        retList.Add(startupScreenField);

                        break;
                    }

                    #endregion

                    #region PartialDataSync

                    case (int) SettingsFields.PartialDataSync:
                    {
                        retList.Add(new FormField
                        {
                            ID = $"{(int) SettingsFields.PartialDataSync}",
                            Type = FormFieldType.Button,
                            Label = Strings.PartialDataSync
                        });

                        break;
                    }

                    #endregion

                    #region FullDataSync

                    case (int) SettingsFields.FullDataSync:
                    {
                        retList.Add(new FormField
                        {
                            ID = $"{(int) SettingsFields.FullDataSync}",
                            Type = FormFieldType.Button,
                            Label = Strings.FullDataSync
                        });

                        break;
                    }

                    #endregion
                }
            }

            return retList;
        }

        /// <summary>
        /// Each field is found by its ID string with First(), which throws if no such field exists.
        /// Privacy is looked up only under the same module check that controls whether it was
        /// created. The warning toggles and startup screen are kept in Config and stored under
        /// fixed keys; privacy is kept through AppState and outbox items.
        /// </summary>
        public void OnSendClick()
        {
            #region Privacy

            if (!Config.CheckSystemModules(SystemModules.NoPrivacyModule))
            {
                // Privacy on means the app state is Off. Turning privacy on while the state is On
                // switches it Off and queues a TurnAppOff entry, and the reverse queues TurnAppOn.
                // If the toggle already matches the state, nothing changes and nothing is queued.
                _isPrivacyOn = _formFieldsToSend.Where(p => p.ID == $"{(int) SettingsFields.Privacy}").First().IsToggled;
                if (_isPrivacyOn && Config.AppState == AppState.On)
                {
                    Config.AppState = AppState.Off;

                    // The entry's tab title and two icon strings come from the Config
                    // customization templates, resolved for this entry type; the remaining text
                    // arguments are empty.
                    var outboxItem = new OutboxItem(MyUtils.GetCurrentDateTime(true), EntryType.TurnAppOff,
                                                    MyUtils.GetStringAccordingToToken(Config.FormSentEntryDisplayCustomization[(int) FormSentEntryDisplayCustomization.TabTitle], null, null, EntryType.TurnAppOff),
                                                    MyUtils.GetStringAccordingToToken(Config.FormSentEntryDisplayCustomization[(int) FormSentEntryDisplayCustomization.IconLeft], null, null, EntryType.TurnAppOff),
                                                    MyUtils.GetStringAccordingToToken(Config.FormSentEntryDisplayCustomization[(int) FormSentEntryDisplayCustomization.IconRight], null, null, EntryType.TurnAppOff),
                                                    "", "", "", "");

                    _outboxService.Insert(ref outboxItem, true);
                }
                else if (!_isPrivacyOn && Config.AppState == AppState.Off)
                {
                    Config.AppState = AppState.On;

                    var outboxItem = new OutboxItem(MyUtils.GetCurrentDateTime(true), EntryType.TurnAppOn,
                                                    MyUtils.GetStringAccordingToToken(Config.FormSentEntryDisplayCustomization[(int) FormSentEntryDisplayCustomization.TabTitle], null, null, EntryType.TurnAppOn),
                                                    MyUtils.GetStringAccordingToToken(Config.FormSentEntryDisplayCustomization[(int) FormSentEntryDisplayCustomization.IconLeft], null, null, EntryType.TurnAppOn),
                                                    MyUtils.GetStringAccordingToToken(Config.FormSentEntryDisplayCustomization[(int) FormSentEntryDisplayCustomization.IconRight], null, null, EntryType.TurnAppOn),
                                                    "", "", "", "");

                    _outboxService.Insert(ref outboxItem, true);
                }
            }

            #endregion

            #region WarningBeforeSendingTask

            // bool.ToString stores the value as "True" or "False".
            Config.IsWarningBeforeSendingTaskOn = _formFieldsToSend.Where(p => p.ID == $"{(int)SettingsFields.WarningBeforeSendingTask}").First().IsToggled;
            _keyValuePairsRepository.InsertOrReplace(new KeyValuePair()
            {
                Key = KeyValuePair.Key_IsWarningBeforeSendingTaskOn,
                Value = Config.IsWarningBeforeSendingTaskOn.ToString()
            });

            #endregion

            #region WarningBeforeSendingForm

            Config.IsWarningBeforeSendingFormOn = _formFieldsToSend.Where(p => p.ID == $"{(int)SettingsFields.WarningBeforeSendingForm}").First().IsToggled;
            _keyValuePairsRepository.InsertOrReplace(new KeyValuePair()
            {
                Key = KeyValuePair.Key_IsWarningBeforeSendingFormOn,
                Value = Config.IsWarningBeforeSendingFormOn.ToString()
            });

            #endregion

            #region StartupScreen

            // The result of TryParse is ignored. If ValueBehind does not parse, the type gets its
            // default value 0. A numeric string such as "3" parses to the value 3 whether or not a
            // member has that value.
            Enum.TryParse(_formFieldsToSend.Where(p => p.ID == $"{(int) SettingsFields.StartupScreen}").First().ValueBehind, out StartupScreenType lastStartupScreenType);
            Config.LastStartupScreenType = lastStartupScreenType;
            _keyValuePairsRepository.InsertOrReplace(new KeyValuePair()
            {
                Key = KeyValuePair.Key_LastStartupScreenType,
                Value = ((int) Config.LastStartupScreenType).ToString()
            });

            #endregion

            // The message depends on offline mode.
            MyUtils.Toast(Config.IsOfflineMode ? Strings.ChangesWillBeSavedLater : Strings.ChangesWillBeSavedSoon);
        }

        #endregion

        #region DataSync

        /// <summary>
        /// A partial sync leaves LastTimeTransactionsUpdated as it is. A full sync first sets it to
        /// 5,184,000,000, which is 60 × 86,400,000 ms, matching the 60 days noted beside it, and
        /// then calls the same transactions fetch.
        /// </summary>
        private async Task DataSync(bool isFullDataSync)
        {
            if (isFullDataSync)
            {
                Logger.GetLogger().Information("Full data sync");

                Config.LastTimeTransactionsUpdated = 5_184_000_000; // 60 days
            }

            await MyUtils.GetTransactionsWithLoadingDialog(_transactionsService);
        }

        #endregion
    }
}
