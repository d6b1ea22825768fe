using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Input;
using System.Xml;
using Autofac;
using EldaVio.Globals;
using EldaVio.Shared.DataModels;
using EldaVio.Shared.DataModels.DatabaseTables;
using EldaVio.Shared.DataModels.DatabaseTables.Forms;
using EldaVio.Shared.Enums;
using EldaVio.Shared.Globals;
using EldaVio.Shared.Services;
using EldaVio.Views;
using Xamarin.Forms;
using Task = System.Threading.Tasks.Task;

namespace EldaVio.Shared.PageModels
{
    /// <summary>
    /// ViewModel/ Page Model for the AddTask (Adding a new task) page
    /// </summary>
    public class AddTaskPageModelX1 : BasePageModel
    {
        /// <summary>
        /// Each member's integer value is both the field's ID and its index in FormFieldsToSend, so
        /// BuildAddTaskDataXML reads fields by position. Reordering or inserting members changes
        /// which value goes into which XML element.
        /// </summary>
        enum AddTaskTypeFields
        {
            CustomerGuid,
            Description,
            DurationHours,
            StartDateTime,
            TaskTypeGuid
        }

        #region Public Properties

        /// <summary>
        /// The task that initializes the page's form fields
        /// </summary>
        private Task taskTypesListTask;
        public Task InitTaskTypes
        {
            get => taskTypesListTask;
            private set
            {
                if (Equals(taskTypesListTask, value))
                    return;
                taskTypesListTask = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// The FormFields + Values that were sent 
        /// </summary>
        private List<FormFieldToSend> formFieldsToSend;
        public List<FormFieldToSend> FormFieldsToSend
        {
            get => formFieldsToSend;
            set
            {
                if (Equals(formFieldsToSend, value)) return;
                formFieldsToSend = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// The title of the FormSegment. In case all FormSegments on the page are about one type of item (tasks, entries, etc), this appears on top of the page, and the per-segment titles are not shown
        /// </summary>
        private string titles;
        private string Titles
        {
            get => titles;
            set
            {
                if (string.Equals(titles, value, StringComparison.Ordinal))
                    return;

                titles = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// The page's title
        /// </summary>
        private string pageTitle;
        public string PageTitle
        {
            get => pageTitle;
            set
            {
                if (string.Equals(pageTitle, value, StringComparison.Ordinal))
                    return;

                pageTitle = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Page's title
        /// </summary>
        private string title;
        public string Title
        {
            get => title;

            set
            {
                if (string.Equals(title, value, StringComparison.Ordinal))
                    return;

                title = value;
                OnPropertyChanged();
            }
        }
        


        private ICommand backCommand;
        /// <summary>
        /// Taps on the back arrow (top left) or performs 'back' by OS
        /// </summary>
        public ICommand BackCommand
        {
            get => backCommand;
            private set
            {
                if (Equals(backCommand, value))
                    return;
                backCommand = value;
                OnPropertyChanged();
            }
        }

        private ICommand sendCommand;
        public ICommand SendCommand
        {
            get => sendCommand;
            private set
            {
                if (Equals(sendCommand, value))
                    return;
                sendCommand = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// tells the VIew whether to show the ADD ITEMS TO OTHER CONTROLS button for the page's entries FFs
        /// </summary>
        public bool CanAddCatalogItemsToEntries => false;

        public bool ShowChatButton { get { return false; } }
        #endregion

        #region Fields

        private readonly IOutboxService _outboxService;
        private readonly ITasksService _tasksService;
        private readonly INavigation _navigation;
        private DataModels.DatabaseTables.Task _task;
        #endregion

        #region Constructors

        public AddTaskPageModelX1(INavigation navigation)
        {
            _navigation = navigation;
            _tasksService = EldaVio.Globals.IOCContainer.Container.Resolve<ITasksService>();
            _outboxService = EldaVio.Globals.IOCContainer.Container.Resolve<IOutboxService>();
            Title = Strings.AddTask;

            InitCommands();

            //init task types
            InitTaskTypes = TaskTypesList();
        }

        private void InitCommands()
        {
            BackCommand = new Command(async () =>
            {
                // The selection listener is removed before leaving, so it does not fire against
                // this page model after it closes.
                MessagingCenter.Unsubscribe<FormFieldToSend>(this, Messages.Message_SelectedItem);
                await NavigationPopModalAsync(_navigation);
            },
                () => { return CanPopPage(); });
            SendCommand = new Command(async () =>
            {
                // StartJob and EndJob bracket the send. The page closes only when the task was
                // queued; after a validation failure it stays open with the user's input.
                StartJob();
                bool wasSuccessful = OnSendClick();

                if (wasSuccessful)
                    await NavigationPopModalAsync(_navigation);

                EndJob();
            },
                () => { return CanPopPage(); });
        }

        /// <summary>
        /// Has no await, so it runs synchronously and returns a completed task; the form fields
        /// exist once the constructor returns.
        /// </summary>
        async Task TaskTypesList()
        {


            InitFormFields();
            RegisterMessagingCenter();
        }

        void RegisterMessagingCenter()
        {
            // When a customer combo box is tapped, a one-shot listener for the chosen Poi is
            // registered. It unsubscribes itself on first delivery, so a later selection does not
            // write into a stale field.
            MessagingCenter.Subscribe<FormFieldToSend>(this, Messages.Message_SelectedItem, async (ffts) =>
            {
                // The customer field is identified by its ComboBox type combined with the Email
                // subtype, the pairing set in GetAddTaskFFTS.
                if(ffts.Type == FormFieldType.ComboBox && ffts.SubTypeAsEnum == FormFieldSubType.TextboxSubType_Email)
                {
                    MessagingCenter.Subscribe<string, Poi>("", Messages.Message_AfterCustomerSelected, 
                        (ss, selectedPoi) =>
                {
                    MessagingCenter.Unsubscribe<string, Poi>("", Messages.Message_AfterCustomerSelected);
                    // Value holds the customer guid that BuildAddTaskDataXML sends, and
                    // ValueBehind holds the display name.
                    ffts.Value = selectedPoi.Guid.ToString();
                    ffts.ValueBehind = selectedPoi.Name;
                });

                }
            });

        }



        /// <summary>
        /// Build the FFTS for the page's FormField collection
        /// </summary>
        private void InitFormFields()
        {
            Titles = string.Empty;

            FormFieldsToSend = new List<FormFieldToSend>();

            foreach (var f in GetAddTaskFFTS())
            {
                // Marking required fields as required-by-expression lets the field's own
                // validation reject empty input.
                var prefilledFF = new FormFieldToSend(f, null, -1);

                if (prefilledFF.CheckFlags(FormFieldFlags.Required))
                {
                    prefilledFF.IsRequiredByExpression = true;
                }

                prefilledFF.Init(_navigation);

                FormFieldsToSend.Add(prefilledFF);
            }

        }
        
        /// <summary>
        /// Follows default logic for filling a FFS for task segment. From a code standpoint, makes no difference if we
        /// use this FFS to build the form fields, or some template's parsed ffs, the rest of the code is agnostic on this.
        /// 
        /// Displays a start date with default of the current date, allows to edit the description, and allows to select 
        /// a task type if at least 1 task type exists in database
        /// </summary>
        /// <returns></returns>
        private IEnumerable<FormField> GetAddTaskFFTS()
        {
            List<FormField> formFields = new List<FormField>();

            // Builds one field for every enum member from CustomerGuid through TaskTypeGuid, so
            // the list length always equals the member count, and indexing by the enum stays
            // valid.
            for (int i = 0; i < (int)AddTaskTypeFields.TaskTypeGuid + 1; i++)
            {
                FormField ff = new FormField();

                // Only the customer and description fields get their own label text and hint; the
                // others keep the defaults from FormField unless set here.
                switch ((AddTaskTypeFields)i)
                {
                    case AddTaskTypeFields.CustomerGuid:
                        ff.Label = Strings.CustomerName;
                        ff.Type = FormFieldType.ComboBox;
                        ff.SubType = (int)FormFieldSubType.TextboxSubType_Email;
                        // The customer is required only when this permission is set; otherwise an
                        // empty customer is sent as an empty TempCustomerName element.
                        if (Config.CheckPermissions2(Permissions2.RequireCustomerOnAddTask))
                            ff.Flags = FormFieldFlags.Required;
                        break;
                    case AddTaskTypeFields.Description:
                        ff.Label = Strings.Description;
                        ff.Type = FormFieldType.TextBox;
                        ff.Hint = Strings.EnterTextHere;
                        ff.Flags = FormFieldFlags.Required;
                        // Description is capped at 99 characters.
                        ff.MaxLength = 99;
                        break;
                    case AddTaskTypeFields.DurationHours:
                        ff.Label = Strings.DurationHours;
                        ff.Type = FormFieldType.Number;
                        ff.SubType = (int)FormFieldSubType.NumberSubType_Number;
                        ff.InitialValueNumber = 1;
                        ff.InitialValueString = "1";
                        ff.Flags = FormFieldFlags.Required;
                        // A duration below 0.1 hours fails validation, so zero cannot pass the
                        // form itself.
                        ff.MinValueNumber = 0.1;
                        break;
                    case AddTaskTypeFields.StartDateTime:
                        ff.Type = FormFieldType.DateTime;
                        ff.SubType = (int)FormFieldSubTypeDateTime.Date;
                        ff.InitialValueDate = MyUtils.GetCurrentDateTime();
                        break;
                    case AddTaskTypeFields.TaskTypeGuid:
                        List<TaskType> taskTypes = _tasksService.GetTaskTypes();
                        // With no task types the field is still added, with type None, so indexes
                        // for the later fields stay aligned.
                        if (taskTypes.Count > 0)
                        {
                            ff.Label = Strings.TaskType;
                            ff.Type = FormFieldType.ComboBox;
                            ff.SubType = (int)FormFieldSubType.ComboBoxSubType_NotRememberValue;
                            // Items and Values are parallel newline-separated lists, so the name
                            // at position n matches the guid at position n. Each entry ends with
                            // "\n", including the last one.
                            StringBuilder items = new StringBuilder(""), values = new StringBuilder("");
                            foreach (TaskType c in taskTypes)
                            {
                                items.Append(c.Name + "\n");
                                values.Append(string.Format("{0}\n", c.Guid));
                            }

                            ff.Items = items.ToString();
                            ff.Values = values.ToString();
                        }
                        else //no task types were found in the database, simply don't prompt for them
                        {
                            ff.Type = FormFieldType.None;
                        }
                        break;

                }

                // The ID is the enum's integer, for example "4" for TaskTypeGuid.
                ff.ID = string.Format("{0}", (int)i);
                formFields.Add(ff);
            }

            return formFields;


        }
        #endregion

        #region Private methods



        /// <summary>
        /// Validates the form and, if valid, queues the new task in the outbox
        /// </summary>
        /// <returns></returns>
        public bool OnSendClick()
        {
            string message;
            if (IsValidForm(out message))
            {
                // The listener is dropped before queuing, because after a successful send the page
                // is popped.
                MessagingCenter.Unsubscribe<FormFieldToSend>(this, Messages.Message_SelectedItem);

                OutboxItem outboxItem = new OutboxItem(
                                MyUtils.GetCurrentDateTime(true, false),
                                EntryType.CreateTask,
                                "",
                                "", "",
                                BuildAddTaskDataXML(),
                                "",
                                "",
                                "");
                // The item is only queued in the outbox here; the toast text depends on offline
                // mode, and nothing waits for the server.
                _outboxService.Insert(ref outboxItem);

                MyUtils.Toast(Config.IsOfflineMode ? Strings.EntryWillBeSentLater : Strings.EntryWillBeSentSoon);

                return true;
            }

            MyUtils.Alert(message, Strings.Attention, Strings.OK);
            return false;

        }

        public bool IsValidForm(out string errorMessage)
        {
            errorMessage = null;

            foreach (FormFieldToSend ffts in this.FormFieldsToSend)
            {
                // Fields are checked in list order, and the first failing field's message is the
                // one shown.
                if (!ffts.IsValidFormField(out errorMessage, _task, this.FormFieldsToSend.ToList(), -1, false, false))
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Build the task model from provided parameters.
        /// </summary>
        /// <returns></returns>
        private string BuildAddTaskDataXML()
        {
            var customerGuid = this.FormFieldsToSend[(int)AddTaskTypeFields.CustomerGuid].Value ?? "";
            var description = this.FormFieldsToSend[(int)AddTaskTypeFields.Description].Value ?? "";
            // Fractional values such as "1.5" parse as the form's validation reads them; an
            // unparsable value yields 0, and the Duration element is then written as 1.
            double.TryParse(this.FormFieldsToSend[(int)AddTaskTypeFields.DurationHours].Value, NumberStyles.Float, CultureInfo.CurrentCulture, out double durationHours);
            // The date value must be in ddMMyyyyHHmm form, or ParseExact throws. It is sent as
            // DateTime ticks, not as a formatted date.
            var startDateTime = DateTime.ParseExact(this.FormFieldsToSend[(int)AddTaskTypeFields.StartDateTime].Value, "ddMMyyyyHHmm", CultureInfo.InvariantCulture).Ticks;

            //calculate task type guid. if none was provided, use ""
            string taskTypeGuidStr = "";
            var taskTypeFFTS = this.FormFieldsToSend[(int)AddTaskTypeFields.TaskTypeGuid];
            if (taskTypeFFTS?.Type != FormFieldType.None)
            {
                //label is user visible value, value is actual guid value
                int selectedIndex = Array.IndexOf(taskTypeFFTS?.ItemsParsed, taskTypeFFTS?.Value);
                taskTypeGuidStr = selectedIndex > -1 ? taskTypeFFTS.ValuesParsed[selectedIndex] : "";
            }

            //compose xml.
            //important: don't change any values (ex start date isn't a timespan but a long), if all is good this will just work...
            StringBuilder sb = new StringBuilder();
            XmlWriter xmlWriter = XmlWriter.Create(sb);
            xmlWriter.WriteStartElement("CreateTaskParameters");
            xmlWriter.WriteElementString("Description", description);
            xmlWriter.WriteElementString("CategoryGuid", taskTypeGuidStr);
            xmlWriter.WriteElementString("StartDate", string.Format("{0}", startDateTime));
            xmlWriter.WriteElementString("Duration", string.Format(CultureInfo.InvariantCulture, "{0}", durationHours == 0 ? 1 : durationHours)); //duration can't be passed as "0" to the server. default to 1
            // Exactly one of CustomerGuid or an empty TempCustomerName is written, so the XML
            // always carries one customer element.
            if (!string.IsNullOrEmpty(customerGuid))
            {
                //case 1: customer comes from database (ie user selected a Poi) 
                xmlWriter.WriteElementString("CustomerGuid", customerGuid);
            }
            else
            {
                //case 2: no customer was selected
                xmlWriter.WriteElementString("TempCustomerName", "");
            }
            xmlWriter.WriteEndElement();
            // Close flushes the writer, so sb holds the whole document only after this call.
            xmlWriter.Close();

            return sb.ToString();
        }




        #endregion
    }
}
