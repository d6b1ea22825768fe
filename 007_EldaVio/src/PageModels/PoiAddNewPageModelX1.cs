/*
 * Builds a fixed form for creating a new point of interest, validates it and queues the entered
 * data as XML in the outbox. The constructor stores the navigation and parent layers and resolves
 * the outbox service. It then turns the generated FormField definitions into FormFieldToSend
 * entries whose list positions match the AddPoiTypeFields values. The send command validates every
 * field, stores an OutboxItem carrying the XML from BuildAddPoiDataXML, and closes the modal page
 * on success. A message subscription lets a selected customer fill a matching combo field, and
 * both closing paths drop the selected-item subscription.
 */
using Autofac;
using EldaVio.Globals;
using EldaVio.Pages;
using EldaVio.Shared.DataModels;
using EldaVio.Shared.DataModels.DatabaseTables;
using EldaVio.Shared.DataModels.DatabaseTables.Forms;
using EldaVio.Shared.Enums;
using EldaVio.Shared.Globals;
using EldaVio.Shared.PageModels;
using EldaVio.Shared.Services;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Input;
using System.Xml;
using Xamarin.Forms;

namespace EldaVio.PageModels
{
    class PoiAddNewPageModelX1 : BasePageModel
    {
        /// <summary>
        /// The numeric order of these values is the index of each fixed field, both in the
        /// generated field list and in FormFieldsToSend. The user-data fields follow from index 7
        /// onward.
        /// </summary>
        enum AddPoiTypeFields
        {
            Name, ParentPoi, PoiType, Code, Tel1, Tel2, Fax
        };

        /// <summary>
        /// Number of free user-data fields appended after the seven fixed ones, giving 37 fields in
        /// all with IDs 0 to 36.
        /// </summary>
        private const int UserDataFieldsCount = 30;

        private List<FormFieldToSend> _formFieldsToSend;
        /// <summary>
        /// Equals on a List compares references, so only assigning a different list instance raises
        /// the change notification.
        /// </summary>
        public List<FormFieldToSend> FormFieldsToSend { get => _formFieldsToSend; set { if (Equals(_formFieldsToSend, value)) return; _formFieldsToSend = value; OnPropertyChanged(); } }

        private string _pageTitle;
        public string PageTitle { get => _pageTitle; set { if (string.Equals(_pageTitle, value)) return; _pageTitle = value; OnPropertyChanged(); } }

        private string _title;
        public string Title { get => _title; set { if (string.Equals(_title, value)) return; _title = value; OnPropertyChanged(); } }

        private ICommand _backCommand;
        public ICommand BackCommand { get => _backCommand; private set { if (Equals(_backCommand, value)) return; _backCommand = value; OnPropertyChanged(); } }

        private readonly IOutboxService _outboxService;

        private readonly INavigation _navigation;

        private ICommand _sendCommand;
        public ICommand SendCommand { get => _sendCommand; private set { if (Equals(_sendCommand, value)) return; _sendCommand = value; OnPropertyChanged(); } }

        private List<PoiLayer> _poilayers;

        public bool CanAddCatalogItemsToEntries => false;

        public bool ShowChatButton => false;

        public PoiAddNewPageModelX1(INavigation navigation, List<PoiLayer> poilayers)
        {
            _navigation = navigation;
            _poilayers = poilayers;
            _outboxService = IOCContainer.Container.Resolve<IOutboxService>();
            Title = Strings.NewPOI;
            InitCommands();
            // Runs after _poilayers is assigned because the parent-POI combo items and values are
            // built from it. Subscribing comes last, once the fields it may fill exist.
            InitFormFields();
            RegisterMessagingCenter();
        }

        private void InitCommands()
        {
            BackCommand = new Command(
                execute: async () =>
                {
                    // Unsubscribes before leaving so this page model stops receiving item
                    // selections after the page is closed.
                    MessagingCenter.Unsubscribe<FormFieldToSend>(this, Messages.Message_SelectedItem);
                    await NavigationPopModalAsync(_navigation);
                },
                canExecute: () => CanPopPage()
            );

            SendCommand = new Command(
                execute: async () =>
                {
                    // StartJob and EndJob bracket the whole send. The page is popped only when
                    // OnSendClick reports a valid, queued entry; otherwise it stays open with the
                    // alert shown.
                    StartJob();
                    if (OnSendClick())
                    {
                       await NavigationPopModalAsync(_navigation);
                    }
                    EndJob();
                },
                canExecute: () => CanPopPage()
            );
        }

      

        private void RegisterMessagingCenter()
        {
            // When the selected field is a combo box with the e-mail text subtype, a one-shot
            // subscription waits for the next customer selection and writes that customer's Guid
            // into Value and name into ValueBehind.
            MessagingCenter.Subscribe<FormFieldToSend>(this, Messages.Message_SelectedItem, async (ffts) =>
            {
                if (ffts.Type == FormFieldType.ComboBox && ffts.SubTypeAsEnum == FormFieldSubType.TextboxSubType_Email)
                {
                    MessagingCenter.Subscribe<string, Poi>("", Messages.Message_AfterCustomerSelected,
                                    (ss, selectedPoi) =>
                                    {
                                        // Unsubscribing first makes the handler act on a single
                                        // customer selection only.
                                        MessagingCenter.Unsubscribe<string, Poi>("", Messages.Message_AfterCustomerSelected);
                                        {
                                            ffts.Value = selectedPoi.Guid.ToString();
                                            ffts.ValueBehind = selectedPoi.Name;
                                        }
                                    });
                }
            });
        }


        private void InitFormFields()
        {
            List<FormFieldToSend> tmp = new List<FormFieldToSend>();
            foreach (var f in GetAddTaskFFTS())
            {
                var ffts = new FormFieldToSend(f);

                // Fields flagged Required are marked as required for validation through
                // IsRequiredByExpression.
                if (ffts.CheckFlags(FormFieldFlags.Required))
                {
                    ffts.IsRequiredByExpression = true;
                }

                // Only the navigation is supplied; every other context argument is null, an empty
                // Guid, EntryType.None or false.
                ffts.Init(_navigation, null, null, null, null, null, null, null, Guid.Empty, null, EntryType.None, null, null, null, null, null, false, null, null, null, null);

                tmp.Add(ffts);

            }
            // Assigned once at the end, so bindings get a single change notification for the
            // complete list.
            FormFieldsToSend = tmp;
        }

        private IEnumerable<FormField> GetAddTaskFFTS()
        {
            List<FormField> tmp = new List<FormField>();


            // Index i selects the field: 0 to 6 map to the AddPoiTypeFields cases, and every
            // larger index falls to the default user-data case.
            for (int i = 0; i < 7 + UserDataFieldsCount; i++)
            {
                FormField type = new FormField();


                switch (i)
                {
                    case (int)AddPoiTypeFields.Name:
                        type.Label = Strings.Name;
                        type.Type = FormFieldType.TextBox;
                        type.Flags = FormFieldFlags.Required;
                        break;
                    case (int)AddPoiTypeFields.ParentPoi:
                        type.Label = Strings.ParentPoi;
                        type.Type = FormFieldType.ComboBox;
                        type.SubType = -1;
                        type.InitialValueString = Strings.ChooseParentPOI;
                        // Items and Values are newline-separated lists built to have the same
                        // number of entries.
                        type.Items = GetParentPoiComboItems();
                        type.Values = GetParentPoiComboValues();
                        break;
                    case (int)AddPoiTypeFields.PoiType:
                        type.Label = Strings.PoiType;
                        type.Type = FormFieldType.ComboBox;
                        type.SubType = -1;
                        type.Items = GetPoiTypeComboItems();
                        type.Values = GetPoiTypeComboValues();
                        type.InitialValueString = Strings.POI;
                        // Preselects the first entry, POI, whose value is 1 in
                        // GetPoiTypeComboValues.
                        type.InitialValueNumber = 1;
                        break;
                    case (int)AddPoiTypeFields.Code:
                        type.Label = Strings.Code;
                        type.Type = FormFieldType.TextBox;
                        type.Flags = FormFieldFlags.Required;
                        break;
                    case (int)AddPoiTypeFields.Tel1:
                        type.Label = Strings.Phone1;
                        type.Type = FormFieldType.Number;
                        break;
                    case (int)AddPoiTypeFields.Tel2:
                        type.Label = Strings.Phone2;
                        type.Type = FormFieldType.Number;
                        break;
                    case (int)AddPoiTypeFields.Fax:
                        type.Label = Strings.Fax;
                        type.Type = FormFieldType.Number;
                        break;

                    default:
                        // Uses the configured label at i-7 when it is present, otherwise a
                        // numbered default; for example, i = 7 with an empty label gives the Data
                        // text followed by 1. Config.PoiUserDataLabels must hold at least
                        // UserDataFieldsCount entries, since i-7 reaches 29.
                        type.Label = string.IsNullOrEmpty(Config.PoiUserDataLabels[i-7]) ? (Strings.Data + " " + (i - 6)) : Config.PoiUserDataLabels[i-7];
                        type.Type = FormFieldType.TextBox;
                        break;
                }

                // The ID is the field's position as text, for example "0" for Name and "36" for
                // the last user-data field.
                type.ID = string.Format("{0}", i);
                tmp.Add(type);
            }

            return tmp;
        }

        private string GetParentPoiComboItems()
        {
            if (_poilayers == null)
            {
                return Strings.ChooseParentPOI;
            }
            // The placeholder prompt comes first, then one layer name per line; with layers A and
            // B the result is the prompt, A and B on three lines.
            string s = string.Join("\n", _poilayers.Select(pl => pl.Name).ToList());
            return Strings.ChooseParentPOI + "\n" + s;
        }

        private string GetParentPoiComboValues()
        {
            if (_poilayers == null)
            {
                return "";
            }
            // The leading newline gives the placeholder an empty value, keeping these values
            // aligned with GetParentPoiComboItems. For layers A and B this yields an empty first
            // line, then A's and B's Guid strings. With no layers, the single empty string matches
            // the lone prompt.
            return "\n" + string.Join("\n", _poilayers.Select(pl => pl.Guid.ToString()).ToList());
        }

        private string GetPoiTypeComboItems()
        {
            return Strings.POI + "\n" + Strings.Customer;
        }

        private string GetPoiTypeComboValues()
        {
            // Produces 1 and 2 on separate lines, pairing 1 with POI and 2 with Customer in
            // GetPoiTypeComboItems.
            return 1 + "\n" + 2;
        }

        public bool OnSendClick()
        {
            string errorMessage;
            if (IsValidForm(out errorMessage))
            {
                // On success the selected-item subscription is dropped here because the send
                // command then closes the page.
                MessagingCenter.Unsubscribe<FormFieldToSend>(this, Messages.Message_SelectedItem);

                // The entry is stored with the current time, the AddPoi entry type, the XML
                // payload and ReadyToSend status. The remaining text arguments are empty and the
                // other one is null.
                var outboxItem = new OutboxItem(
                    MyUtils.GetCurrentDateTime(),
                    EntryType.AddPoi,
                    "",
                    "",
                    "",
                    BuildAddPoiDataXML(),
                    "",
                    "",
                    "",
                    null,
                    OutboxItemStatus.ReadyToSend
                );

                _outboxService.Insert(ref outboxItem, save: true);
                // The toast text depends on whether the app is in offline mode.
                MyUtils.Toast(Config.IsOfflineMode ? Strings.EntryWillBeSentLater : Strings.EntryWillBeSentSoon);

                return true;
            }
            else
            {
                // On failure, the first failing field's message is shown, and returning false
                // keeps the page open.
                MyUtils.Alert(errorMessage, Strings.Attention, Strings.OK);
                return false;
            }
        }

        public bool IsValidForm(out string errorMessage)
        {
            errorMessage = null;
            // Checks fields in list order and stops at the first invalid one, leaving its message
            // in errorMessage. An empty list yields true with a null message.
            foreach (var ffts in FormFieldsToSend)
            {
                var fftsList = FormFieldsToSend.ToList();
                if (!ffts.IsValidFormField(out errorMessage, null, fftsList, -1, false, false))
                {
                    return false;
                }
            }
            return true;
        }

        private string BuildAddPoiDataXML()
        {
            // Reads fields by enum index, relying on FormFieldsToSend keeping the order produced
            // by GetAddTaskFFTS. The two combos contribute ValueBehind and the others their typed
            // Value. Null becomes an empty string, so every element is written.
            string name = FormFieldsToSend[(int)AddPoiTypeFields.Name].Value ?? "";
            string layerID = FormFieldsToSend[(int)AddPoiTypeFields.ParentPoi].ValueBehind ?? "";
            string type = FormFieldsToSend[(int)AddPoiTypeFields.PoiType].ValueBehind ?? "";
            string customerNumber = FormFieldsToSend[(int)AddPoiTypeFields.Code].Value ?? "";
            string tel1 = FormFieldsToSend[(int)AddPoiTypeFields.Tel1].Value ?? "";
            string tel2 = FormFieldsToSend[(int)AddPoiTypeFields.Tel2].Value ?? "";
            string fax = FormFieldsToSend[(int)AddPoiTypeFields.Fax].Value ?? "";

            var stringWriter = new StringBuilder();
            var writer = XmlWriter.Create(stringWriter);

            writer.WriteStartElement("CreatePoiParameters");
            writer.WriteElementString("Name", name);
            writer.WriteElementString("LayerGuid", layerID);
            writer.WriteElementString("Type", type);
            writer.WriteElementString("CustomerNumber", customerNumber);
            writer.WriteElementString("Telephone1", tel1);
            writer.WriteElementString("Telephone2", tel2);
            writer.WriteElementString("Fax", fax);

            // User-data fields start after Fax at index 7, and the element names count from 1, so
            // index 7 becomes Data1 and index 36 becomes Data30.
            for (int i = (int)AddPoiTypeFields.Fax + 1; i < 7 + UserDataFieldsCount; i++)
            {
                string value = FormFieldsToSend[i].Value ?? "";
                writer.WriteElementString("Data"+(i - ((int)AddPoiTypeFields.Fax + 1)+1), value);
            }

            writer.WriteEndElement();
            // Closing flushes the writer into the StringBuilder before its text is read.
            writer.Close();
            return stringWriter.ToString();

        }
    }
}
