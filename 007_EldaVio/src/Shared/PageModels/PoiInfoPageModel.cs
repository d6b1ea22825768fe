/*
 * Builds the rows of a details screen for one point of interest and carries the state a phone
 * row's SMS or WhatsApp action hands to the view. The constructor resolves three services from the
 * container, stores the point, the optional navigation and the optional task, and then fills
 * PoiInfoItems. Rows come first from walking the configured token list in order, and then from one
 * row per stored contact. The two phone rows carry dial, SMS and WhatsApp actions. When SMS
 * templates exist, those actions fill SmsTemplates and set PhoneToSms, MessageType and
 * IsShowingSmsTemplates; when none exist, they close the modal page and open the messenger
 * directly.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Input;
using Autofac;
using EldaVio.AppExtensions;
using EldaVio.Globals;
using EldaVio.Globals.DataModels;
using EldaVio.MonoDroid.ExtensionsAndHelpers.Helpers;
using EldaVio.Services;
using EldaVio.Shared.AppExtensions;
using EldaVio.Shared.DataModels;
using EldaVio.Shared.DataModels.DatabaseTables;
using EldaVio.Shared.Enums;
using EldaVio.Shared.Globals;
using EldaVio.Shared.Services;
using Plugin.Messaging;
using Syncfusion.Data.Extensions;
using Xamarin.Forms;

namespace EldaVio.Shared.PageModels
{
    public partial class PoiInfoPageModel : BasePageModel
    {
        #region ===== [Properties] =====

        #region ===== [Private fields] =====

        /// <summary>
        /// Rows in display order. The constructor builds them once, with token rows first and
        /// contact rows after them.
        /// </summary>
        private ObservableCollection<InfoItem> _poiInfoItems;
        /// <summary>
        /// Template texts with their tokens already replaced, for the phone action last used. The
        /// list is cleared and refilled in place on each SMS or WhatsApp tap.
        /// </summary>
        private List<string> _smsTemplates;
        /// <summary>
        /// Number that goes with the current template list. It is Telephone1 or Telephone2 exactly
        /// as stored on the point.
        /// </summary>
        private string _phoneToSms;
        /// <summary>
        /// Channel, Sms or Whatsapp, that the current template list was filled for.
        /// </summary>
        private EldaVio.Enums.MessageType _messageType;
        /// <summary>
        /// Becomes true once a template list, number and channel have been stored for a phone
        /// action.
        /// </summary>
        private bool _isShowingSmsTemplates;

        /// <summary>
        /// May be null because the constructor parameter defaults to null. MapCommand checks it
        /// before use.
        /// </summary>
        private INavigation _navigation;
        private Poi _poi;
        /// <summary>
        /// Optional task, also null by default. It is passed to template token replacement and to
        /// the contact page.
        /// </summary>
        private EldaVio.Shared.DataModels.DatabaseTables.Task _task;
        private readonly IPoisService _poiService;
        private readonly IPoiContactsService _poiContactsService;
        private readonly ISmsTemplatesService _smsTemplatesService;
        #endregion ===== [Private Fields] =====

        #region ===== [Public properties] =====

        /// <summary>
        /// The setter compares with object.Equals, so assigning the same instance raises nothing.
        /// Adding rows to the collection notifies through the ObservableCollection itself, not
        /// through this property.
        /// </summary>
        public ObservableCollection<InfoItem> PoiInfoItems
        {
            get
            {
                return this._poiInfoItems;
            }
            set
            {
                if (object.Equals(this._poiInfoItems, value))
                    return;
                this._poiInfoItems = value;
                OnPropertyChanged();
            }
        }
        /// <summary>
        /// List does not override Equals, so only assigning a different list raises
        /// PropertyChanged. The Clear and Add calls in the phone actions change the contents
        /// without going through this setter, so they raise no notification here.
        /// </summary>
        public List<string> SmsTemplates
        {
            get
            {
                return this._smsTemplates;
            }
            set
            {
                if (object.Equals(this._smsTemplates, value))
                    return;
                this._smsTemplates = value;
                OnPropertyChanged();
            }
        }
        /// <summary>
        /// Uses an ordinal comparison, so numbers that differ only in spacing or case count as
        /// different. For example, "123" and "123 " differ and the setter raises a notification.
        /// </summary>
        public string PhoneToSms
        {
            get
            {
                return this._phoneToSms;
            }
            set
            {
                if (string.Equals(this._phoneToSms, value, StringComparison.Ordinal))
                    return;
                this._phoneToSms = value;
                OnPropertyChanged();
            }
        }

        public EldaVio.Enums.MessageType MessageType
        {
            get
            {
                return this._messageType;
            }
            set
            {
                if (this._messageType == value)
                    return;
                this._messageType = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// The phone actions set this last, after the list, number and channel, so anything
        /// reacting to it reads values that are already complete.
        /// </summary>
        public bool IsShowingSmsTemplates
        {
            get
            {
                return this._isShowingSmsTemplates;
            }
            set
            {
                if (this._isShowingSmsTemplates == value)
                    return;
                this._isShowingSmsTemplates = value;
                OnPropertyChanged();
            }
        }
        #endregion ===== [Public properties] =====

        #region Commands ===========================================
       
        /// <summary>
        /// Each read builds a new Command whose can-execute check calls CanPopPage. A binding
        /// therefore keeps whichever instance it read, and the command pops using the stored
        /// navigation.
        /// </summary>
        public ICommand BackCommand
        {
            get
            {
                return new Command(async () => await NavigationPopModalAsync(this._navigation), () => CanPopPage());
            }
        }

        /// <summary>
        /// Opens a map page centred on the point. Xamarin.Forms.Maps Position takes latitude then
        /// longitude, so Y is used as latitude and X as longitude. For example, Y=32.1 and X=34.8
        /// give Position(32.1, 34.8).
        /// </summary>
        public ICommand MapCommand { get
            {
                return new Command(async () =>
                {
                    
                    // The outer lambda awaits nothing; it only posts this work to the main thread,
                    // so the command's own task finishes before the page is pushed.
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        // Nothing happens when there is no navigation or when PoiHasLocation is
                        // false.
                        if (_navigation != null && PoiHasLocation)
                        {
                            await _navigation.PushModalAsyncSingle(new EldaVio.Pages.MapPage(false, new Xamarin.Forms.Maps.Position( _poi.Y ,_poi.X), _poi.Name, _poi.Address));
                        }
                    });                    
                });
            }
        }
        #endregion commands ========================================

        #endregion ===== [Properties] =====

        #region ===== [Constructors] =====
        /// <summary>
        /// The point must be non-null, because building the rows reads its fields and Guid right
        /// away. The services and fields are assigned before InitializePoiInfoItemsCollection runs,
        /// since that call reads _poi, _navigation and both services. SmsTemplates starts as an
        /// empty list so that the phone actions can call Clear on it.
        /// </summary>
        public PoiInfoPageModel(Poi poi, INavigation navigation = null, EldaVio.Shared.DataModels.DatabaseTables.Task task = null)
        {
            this._poiService = EldaVio.Globals.IOCContainer.Container.Resolve<IPoisService>();
            this._navigation = navigation;
            this._poi = poi;
            this._task = task;
            this._poiContactsService = EldaVio.Globals.IOCContainer.Container.Resolve<IPoiContactsService>();
            this._smsTemplatesService = EldaVio.Globals.IOCContainer.Container.Resolve<ISmsTemplatesService>();
            this.SmsTemplates = new List<string>();
            this.InitializePoiInfoItemsCollection();
        }
        #endregion ===== [Constructors] =====

        #region ===== [Private Methods] =====

        /// <summary>
        /// Adds one MoreInfo row titled with the contact-name string, using the contact's name or
        /// an empty string when the name is null. Tapping the row pushes a contact page that
        /// receives this contact, the navigation, the task and the point.
        /// </summary>
        private void InitializePoiContactInfoItemsCollection(PoiContact poiContact)
        {
            this.PoiInfoItems.Add(new InfoItem(Enums.InfoItemType.MoreInfo, EldaVio.Globals.Strings.ContactName, poiContact.Name ?? "", async () => await this._navigation.PushModalAsyncSingle(new EldaVio.Pages.ContactInfoPage(poiContact, this._navigation, _task, this._poi))));
        }

        /// <summary>
        /// Assigns a fresh collection, which raises PropertyChanged, and then fills it. Token rows
        /// follow the configured order, and a token listed twice yields its rows twice. Contact
        /// rows are appended after all token rows, and a null contact list adds none.
        /// </summary>
        private void InitializePoiInfoItemsCollection()
        {
            PoiInfoItems = new ObservableCollection<InfoItem>();

            foreach (var elem in Shared.Globals.Config.PoiInfoDisplayArrayList)
            {
                this.AddPoiInfoItemAccordingToToken(elem, this._poi);
            }
            // Contacts are looked up by the point's Guid.
            List<PoiContact> poiContacts = this._poiContactsService.GetPoiContacts(this._poi.Guid);
            if(poiContacts != null)
            {
                for (int i = 0; poiContacts != null && i < poiContacts.Count; i++)
                {
                    this.InitializePoiContactInfoItemsCollection(poiContacts[i]);
                }
            }
        }

        /// <summary>
        /// Matches the token with string.Equals(string), which is ordinal and case-sensitive, so
        /// "[name]" does not match "[Name]" and ends in the final else branch. A recognised token
        /// whose field is null or empty adds no row. An unrecognised token adds a single Label row
        /// with Strings.Undefined.
        /// </summary>
        private void AddPoiInfoItemAccordingToToken(string poiInfoDisplay, Poi poi)
        {
            if (poiInfoDisplay.Equals("[Name]"))
            {
                // Plain text fields go through a shared helper with the value, a caption and the
                // navigation.
                if (!string.IsNullOrEmpty(poi.Name))
                    MyUtils.AddUserDataLabelsToInfoItemsList(this.PoiInfoItems, poi.Name, Strings.CustomerName, this._navigation);
            }
            else if (poiInfoDisplay.Equals("[Address]"))
            {
                if (!string.IsNullOrEmpty(poi.Address))
                    MyUtils.AddUserDataLabelsToInfoItemsList(this.PoiInfoItems, poi.Address, Strings.Address, this._navigation);
            }
            else if (poiInfoDisplay.Equals("[State]"))
            {
                if (!string.IsNullOrEmpty(poi.State))
                    MyUtils.AddUserDataLabelsToInfoItemsList(this.PoiInfoItems, poi.State, Strings.State, this._navigation);
            }
            else if (poiInfoDisplay.Equals("[Zip]"))
            {
                if (!string.IsNullOrEmpty(poi.Zip))
                    MyUtils.AddUserDataLabelsToInfoItemsList(this.PoiInfoItems, poi.Zip, Strings.Zip, this._navigation);
            }
            else if (poiInfoDisplay.Equals("[Telephone1]"))
            {
                // The phone row carries three actions in this order: dial, SMS, WhatsApp. Each
                // action reads poi.Telephone1 at the moment it runs.
                if (!string.IsNullOrEmpty(poi.Telephone1))
                    this.PoiInfoItems.Add(new InfoItem(Enums.InfoItemType.PhoneNumber, Strings.Phone1, poi.Telephone1, () =>
                    {
                        var phone1Sender = CrossMessaging.Current.PhoneDialer;
                        // When the device cannot place calls, a toast with the generic error
                        // string is shown instead.
                        if (phone1Sender.CanMakePhoneCall)
                        {
                            // The number is dialled as stored.
                            MyUtils.MakeAPhoneCall(poi.Telephone1, phone1Sender);
                        }
                        else
                        {
                            MyUtils.Toast(Strings.ErrorOccurred);
                        }
                    }, async () =>
                    {
                        // The SMS action runs only when the device reports it can send SMS;
                        // otherwise it shows the same error toast.
                        ISmsTask smsMessenger = CrossMessaging.Current.SmsMessenger;
                        if (smsMessenger.CanSendSms)
                        {
                            // The list is emptied before refilling so that templates from an
                            // earlier tap, possibly on the other phone row, do not pile up.
                            SmsTemplates.Clear();
                            List<SmsTemplate> templatesObservableCollection = _smsTemplatesService.GetTemplates();
                            if (templatesObservableCollection.Any())
                            {
                                foreach (var template in templatesObservableCollection)
                                {
                                    // Each stored template yields one entry, in service order,
                                    // with its tokens replaced using the task (which may be null)
                                    // and the point.
                                    SmsTemplates.Add(MyUtils.ReplaceSmsTokens(template.Message, _task, _poi));
                                }
                                // The number and channel are set before the flag so that the flag
                                // change is the last of the three notifications.
                                PhoneToSms = poi.Telephone1;
                                MessageType = EldaVio.Enums.MessageType.Sms;
                                IsShowingSmsTemplates = true;
                            }
                            else
                            {
                                // With no templates, this modal page is popped first and then the
                                // SMS composer opens with the number and no message body.
                                await NavigationPopModalAsync(_navigation);
                                smsMessenger.SendSms(poi.Telephone1);
                            }
                            
                        }
                        else
                        {
                            MyUtils.Toast(Strings.ErrorOccurred);
                        }
                    }, async () => {
                        // The WhatsApp action does not check CanSendSms; it fills the same
                        // template list and marks the channel as Whatsapp.
                        SmsTemplates.Clear();
                        List<SmsTemplate> templatesObservableCollection = _smsTemplatesService.GetTemplates();
                        if (templatesObservableCollection.Any())
                        {
                            foreach (var template in templatesObservableCollection)
                            {
                                SmsTemplates.Add(MyUtils.ReplaceSmsTokens(template.Message, _task, _poi));
                            }
                            PhoneToSms = poi.Telephone1;
                            MessageType = EldaVio.Enums.MessageType.Whatsapp;
                            IsShowingSmsTemplates = true;
                        }
                        else
                        {
                            await NavigationPopModalAsync(_navigation);
                            // The number is first adjusted by NumberTrimForWhatsapp. In the URI
                            // pattern, the NUMBER placeholder is replaced by that result and TEXT
                            // by an empty string, so the link opens a chat with no prefilled text.
                            string number = await MyUtils.NumberTrimForWhatsapp(poi.Telephone1);
                            Device.OpenUri(new Uri("https://wa.me/[NUMBER]?text=[TEXT]".Replace("[NUMBER]", number).Replace("[TEXT]", "")));
                        }

                    }));
            }
            else if (poiInfoDisplay.Equals("[Telephone2]"))
            {
                // Works the same way as the Telephone1 row, but every action reads poi.Telephone2.
                if (!string.IsNullOrEmpty(poi.Telephone2))
                    this.PoiInfoItems.Add(new InfoItem(Enums.InfoItemType.PhoneNumber, Strings.Phone2, poi.Telephone2, () =>
                    {
                        var phone2Sender = CrossMessaging.Current.PhoneDialer;
                        if (phone2Sender.CanMakePhoneCall)
                        {
                            // Dials the stored Telephone2 value.
                            MyUtils.MakeAPhoneCall(poi.Telephone2, phone2Sender);
                        }
                        else
                        {
                            MyUtils.Toast(Strings.ErrorOccurred);
                        }
                    }, async () =>
                    {
                        ISmsTask smsMessenger = CrossMessaging.Current.SmsMessenger;
                        if (smsMessenger.CanSendSms)
                        {
                            SmsTemplates.Clear();
                            List<SmsTemplate> templatesObservableCollection = _smsTemplatesService.GetTemplates();
                            if (templatesObservableCollection.Any())
                            {
                                foreach (var template in templatesObservableCollection)
                                {
                                    SmsTemplates.Add(MyUtils.ReplaceSmsTokens(template.Message, _task, _poi));
                                }
                                // The stored number is the raw Telephone2, as used for direct sending.
                                PhoneToSms = poi.Telephone2;
                                MessageType = EldaVio.Enums.MessageType.Sms;
                                IsShowingSmsTemplates = true;
                            }
                            else
                            {
                                await NavigationPopModalAsync(_navigation);
                                // Opens the SMS composer with Telephone2 and no body, after the
                                // modal page has closed.
                                smsMessenger.SendSms(poi.Telephone2);
                            }
                        }
                        else
                        {
                            MyUtils.Toast(Strings.ErrorOccurred);
                        }
                    }, async () => {
                        SmsTemplates.Clear();
                        List<SmsTemplate> templatesObservableCollection = _smsTemplatesService.GetTemplates();
                        if (templatesObservableCollection.Any())
                        {
                            foreach (var template in templatesObservableCollection)
                            {
                                SmsTemplates.Add(MyUtils.ReplaceSmsTokens(template.Message, _task, _poi));
                            }
                            PhoneToSms = poi.Telephone2;
                            MessageType = EldaVio.Enums.MessageType.Whatsapp;
                            IsShowingSmsTemplates = true;
                        }
                        else
                        {
                            await NavigationPopModalAsync(_navigation);
                            // The same WhatsApp link building as for Telephone1, applied to
                            // Telephone2.
                            string number = await MyUtils.NumberTrimForWhatsapp(poi.Telephone2);
                            Device.OpenUri(new Uri("https://wa.me/[NUMBER]?text=[TEXT]".Replace("[NUMBER]", number).Replace("[TEXT]", "")));
                        }
                    }));
            }
            else if (poiInfoDisplay.Equals("[Fax]"))
            {
                if (!string.IsNullOrEmpty(poi.Fax))
                    MyUtils.AddUserDataLabelsToInfoItemsList(this.PoiInfoItems, poi.Fax, Strings.Fax, this._navigation);
            }
            else if (poiInfoDisplay.Equals("[CustomerNumber]"))
            {
                if (!string.IsNullOrEmpty(poi.CustomerNumber))
                    MyUtils.AddUserDataLabelsToInfoItemsList(this.PoiInfoItems, poi.CustomerNumber, Strings.Code, this._navigation);
            }
            else if (poiInfoDisplay.Equals("[Email]"))
            {
                if (!string.IsNullOrEmpty(poi.Email))
                    MyUtils.AddUserDataLabelsToInfoItemsList(this.PoiInfoItems, poi.Email, Strings.Email, this._navigation);
            }
            else if (poiInfoDisplay.Equals("[PoiFiles]"))
            {
                // Files are fetched by the point's Guid. A non-empty result adds a blank label, a
                // Files header, one row per file and a closing blank label, so n files add n+3
                // rows. For example, "a.pdf" and "b.jpg" give "", Files, "a", "b" and "", which is
                // 5 rows; no files add nothing.
                ObservableCollection<PoiFile> poiFiles = this._poiService.GetPoiFiles(poi.Guid).ToObservableCollection();
                if (poiFiles != null && poiFiles.Any())
                {
                    this.PoiInfoItems.Add(new InfoItem(Enums.InfoItemType.Label, ""));
                    this.PoiInfoItems.Add(new InfoItem(Enums.InfoItemType.Label, Strings.Files));
                    foreach (var file in poiFiles)
                    {
                        // Each row shows the file name without its extension. Since C# 5 a foreach
                        // variable is fresh on each pass, so every row's lambda keeps its own
                        // file.
                        this.PoiInfoItems.Add(new InfoItem(Enums.InfoItemType.MoreInfo, System.IO.Path.GetFileNameWithoutExtension(file.Name), null, async () => await OnPoiFileClick(poi.Guid, file)));
                    }
                    this.PoiInfoItems.Add(new InfoItem(Enums.InfoItemType.Label, ""));
                }
            }
            else if (poiInfoDisplay.Equals("[PoiUserData1Label]"))
            {
                // Each [PoiUserDataNLabel] token reads DataN and captions it with
                // PoiUserDataLabels[N-1]. For example, [PoiUserData12Label] reads Data12 with the
                // caption at index 11. The caption array is indexed only when the value is
                // non-empty, so it needs at least N entries only for fields that hold data.
                if (!string.IsNullOrEmpty(poi.Data1))
                    MyUtils.AddUserDataLabelsToInfoItemsList(this.PoiInfoItems, poi.Data1, EldaVio.Shared.Globals.Config.PoiUserDataLabels[0], this._navigation);
            }
            else if (poiInfoDisplay.Equals("[PoiUserData2Label]"))
            {
                if (!string.IsNullOrEmpty(poi.Data2))
                    MyUtils.AddUserDataLabelsToInfoItemsList(this.PoiInfoItems, poi.Data2, EldaVio.Shared.Globals.Config.PoiUserDataLabels[1], this._navigation);
            }
            else if (poiInfoDisplay.Equals("[PoiUserData3Label]"))
            {
                if (!string.IsNullOrEmpty(poi.Data3))
                    MyUtils.AddUserDataLabelsToInfoItemsList(this.PoiInfoItems, poi.Data3, EldaVio.Shared.Globals.Config.PoiUserDataLabels[2], this._navigation);
            }
            else if (poiInfoDisplay.Equals("[PoiUserData4Label]"))
            {
                if (!string.IsNullOrEmpty(poi.Data4))
                    MyUtils.AddUserDataLabelsToInfoItemsList(this.PoiInfoItems, poi.Data4, EldaVio.Shared.Globals.Config.PoiUserDataLabels[3], this._navigation);
            }
            else if (poiInfoDisplay.Equals("[PoiUserData5Label]"))
            {
                if (!string.IsNullOrEmpty(poi.Data5))
                    MyUtils.AddUserDataLabelsToInfoItemsList(this.PoiInfoItems, poi.Data5, EldaVio.Shared.Globals.Config.PoiUserDataLabels[4], this._navigation);
            }
            else if (poiInfoDisplay.Equals("[PoiUserData6Label]"))
            {
                if (!string.IsNullOrEmpty(poi.Data6))
                    MyUtils.AddUserDataLabelsToInfoItemsList(this.PoiInfoItems, poi.Data6, EldaVio.Shared.Globals.Config.PoiUserDataLabels[5], this._navigation);
            }
            else if (poiInfoDisplay.Equals("[PoiUserData7Label]"))
            {
                if (!string.IsNullOrEmpty(poi.Data7))
                    MyUtils.AddUserDataLabelsToInfoItemsList(this.PoiInfoItems, poi.Data7, EldaVio.Shared.Globals.Config.PoiUserDataLabels[6], this._navigation);
            }
            else if (poiInfoDisplay.Equals("[PoiUserData8Label]"))
            {
                if (!string.IsNullOrEmpty(poi.Data8))
                    MyUtils.AddUserDataLabelsToInfoItemsList(this.PoiInfoItems, poi.Data8, EldaVio.Shared.Globals.Config.PoiUserDataLabels[7], this._navigation);
            }
            else if (poiInfoDisplay.Equals("[PoiUserData9Label]"))
            {
                if (!string.IsNullOrEmpty(poi.Data9))
                    MyUtils.AddUserDataLabelsToInfoItemsList(this.PoiInfoItems, poi.Data9, EldaVio.Shared.Globals.Config.PoiUserDataLabels[8], this._navigation);
            }
            else if (poiInfoDisplay.Equals("[PoiUserData10Label]"))
            {
                if (!string.IsNullOrEmpty(poi.Data10))
                    MyUtils.AddUserDataLabelsToInfoItemsList(this.PoiInfoItems, poi.Data10, EldaVio.Shared.Globals.Config.PoiUserDataLabels[9], this._navigation);
            }
            else if (poiInfoDisplay.Equals("[PoiUserData11Label]"))
            {
                if (!string.IsNullOrEmpty(poi.Data11))
                    MyUtils.AddUserDataLabelsToInfoItemsList(this.PoiInfoItems, poi.Data11, EldaVio.Shared.Globals.Config.PoiUserDataLabels[10], this._navigation);
            }
            else if (poiInfoDisplay.Equals("[PoiUserData12Label]"))
            {
                if (!string.IsNullOrEmpty(poi.Data12))
                    MyUtils.AddUserDataLabelsToInfoItemsList(this.PoiInfoItems, poi.Data12, EldaVio.Shared.Globals.Config.PoiUserDataLabels[11], this._navigation);
            }
            else if (poiInfoDisplay.Equals("[PoiUserData13Label]"))
            {
                if (!string.IsNullOrEmpty(poi.Data13))
                    MyUtils.AddUserDataLabelsToInfoItemsList(this.PoiInfoItems, poi.Data13, EldaVio.Shared.Globals.Config.PoiUserDataLabels[12], this._navigation);
            }
            else if (poiInfoDisplay.Equals("[PoiUserData14Label]"))
            {
                if (!string.IsNullOrEmpty(poi.Data14))
                    MyUtils.AddUserDataLabelsToInfoItemsList(this.PoiInfoItems, poi.Data14, EldaVio.Shared.Globals.Config.PoiUserDataLabels[13], this._navigation);
            }
            else if (poiInfoDisplay.Equals("[PoiUserData15Label]"))
            {
                if (!string.IsNullOrEmpty(poi.Data15))
                    MyUtils.AddUserDataLabelsToInfoItemsList(this.PoiInfoItems, poi.Data15, EldaVio.Shared.Globals.Config.PoiUserDataLabels[14], this._navigation);
            }
            else if (poiInfoDisplay.Equals("[PoiUserData16Label]"))
            {
                if (!string.IsNullOrEmpty(poi.Data16))
                    MyUtils.AddUserDataLabelsToInfoItemsList(this.PoiInfoItems, poi.Data16, EldaVio.Shared.Globals.Config.PoiUserDataLabels[15], this._navigation);
            }
            else if (poiInfoDisplay.Equals("[PoiUserData17Label]"))
            {
                if (!string.IsNullOrEmpty(poi.Data17))
                    MyUtils.AddUserDataLabelsToInfoItemsList(this.PoiInfoItems, poi.Data17, EldaVio.Shared.Globals.Config.PoiUserDataLabels[16], this._navigation);
            }
            else if (poiInfoDisplay.Equals("[PoiUserData18Label]"))
            {
                if (!string.IsNullOrEmpty(poi.Data18))
                    MyUtils.AddUserDataLabelsToInfoItemsList(this.PoiInfoItems, poi.Data18, EldaVio.Shared.Globals.Config.PoiUserDataLabels[17], this._navigation);
            }
            else if (poiInfoDisplay.Equals("[PoiUserData19Label]"))
            {
                if (!string.IsNullOrEmpty(poi.Data19))
                    MyUtils.AddUserDataLabelsToInfoItemsList(this.PoiInfoItems, poi.Data19, EldaVio.Shared.Globals.Config.PoiUserDataLabels[18], this._navigation);
            }
            else if (poiInfoDisplay.Equals("[PoiUserData20Label]"))
            {
                if (!string.IsNullOrEmpty(poi.Data20))
                    MyUtils.AddUserDataLabelsToInfoItemsList(this.PoiInfoItems, poi.Data20, EldaVio.Shared.Globals.Config.PoiUserDataLabels[19], this._navigation);
            }
            else if (poiInfoDisplay.Equals("[PoiUserData21Label]"))
            {
                if (!string.IsNullOrEmpty(poi.Data21))
                    MyUtils.AddUserDataLabelsToInfoItemsList(this.PoiInfoItems, poi.Data21, EldaVio.Shared.Globals.Config.PoiUserDataLabels[20], this._navigation);
            }
            else if (poiInfoDisplay.Equals("[PoiUserData22Label]"))
            {
                if (!string.IsNullOrEmpty(poi.Data22))
                    MyUtils.AddUserDataLabelsToInfoItemsList(this.PoiInfoItems, poi.Data22, EldaVio.Shared.Globals.Config.PoiUserDataLabels[21], this._navigation);
            }
            else if (poiInfoDisplay.Equals("[PoiUserData23Label]"))
            {
                if (!string.IsNullOrEmpty(poi.Data23))
                    MyUtils.AddUserDataLabelsToInfoItemsList(this.PoiInfoItems, poi.Data23, EldaVio.Shared.Globals.Config.PoiUserDataLabels[22], this._navigation);
            }
            else if (poiInfoDisplay.Equals("[PoiUserData24Label]"))
            {
                if (!string.IsNullOrEmpty(poi.Data24))
                    MyUtils.AddUserDataLabelsToInfoItemsList(this.PoiInfoItems, poi.Data24, EldaVio.Shared.Globals.Config.PoiUserDataLabels[23], this._navigation);
            }
            else if (poiInfoDisplay.Equals("[PoiUserData25Label]"))
            {
                if (!string.IsNullOrEmpty(poi.Data25))
                    MyUtils.AddUserDataLabelsToInfoItemsList(this.PoiInfoItems, poi.Data25, EldaVio.Shared.Globals.Config.PoiUserDataLabels[24], this._navigation);
            }
            else if (poiInfoDisplay.Equals("[PoiUserData26Label]"))
            {
                if (!string.IsNullOrEmpty(poi.Data26))
                    MyUtils.AddUserDataLabelsToInfoItemsList(this.PoiInfoItems, poi.Data26, EldaVio.Shared.Globals.Config.PoiUserDataLabels[25], this._navigation);
            }
            else if (poiInfoDisplay.Equals("[PoiUserData27Label]"))
            {
                if (!string.IsNullOrEmpty(poi.Data27))
                    MyUtils.AddUserDataLabelsToInfoItemsList(this.PoiInfoItems, poi.Data27, EldaVio.Shared.Globals.Config.PoiUserDataLabels[26], this._navigation);
            }
            else if (poiInfoDisplay.Equals("[PoiUserData28Label]"))
            {
                if (!string.IsNullOrEmpty(poi.Data28))
                    MyUtils.AddUserDataLabelsToInfoItemsList(this.PoiInfoItems, poi.Data28, EldaVio.Shared.Globals.Config.PoiUserDataLabels[27], this._navigation);
            }
            else if (poiInfoDisplay.Equals("[PoiUserData29Label]"))
            {
                if (!string.IsNullOrEmpty(poi.Data29))
                    MyUtils.AddUserDataLabelsToInfoItemsList(this.PoiInfoItems, poi.Data29, EldaVio.Shared.Globals.Config.PoiUserDataLabels[28], this._navigation);
            }
            else if (poiInfoDisplay.Equals("[PoiUserData30Label]"))
            {
                if (!string.IsNullOrEmpty(poi.Data30))
                    MyUtils.AddUserDataLabelsToInfoItemsList(this.PoiInfoItems, poi.Data30, EldaVio.Shared.Globals.Config.PoiUserDataLabels[29], this._navigation);
            }             
            else
            {
                // Any token not matched above adds one Undefined label row, which keeps the
                // misconfigured entry visible in the list.
                this.PoiInfoItems.Add(new InfoItem(Enums.InfoItemType.Label, Strings.Undefined));
            }
        }

        /// <summary>
        /// Overload for callers that hold no navigation; it forwards to the base method with the
        /// navigation stored at construction.
        /// </summary>
        public async System.Threading.Tasks.Task NavigationPopModalAsync()
        {
            await NavigationPopModalAsync(this._navigation);
        }

        /// <summary>
        /// Awaits the service's file fetch for this point and file. An AggregateException is
        /// rethrown without logging; any other exception is logged with the text "In
        /// OnTaskFileClick" and then rethrown. A bare throw keeps the original stack trace, and the
        /// exception reaches the row's async lambda that awaited this method.
        /// </summary>
        public async System.Threading.Tasks.Task OnPoiFileClick(Guid poiGuid, PoiFile poiFile)
        {
            try
            {
                await this._poiService.GetPoiFileAsync(poiGuid, poiFile);
            }
            catch (AggregateException)
            {
                throw;
            }
            catch (Exception e)
            {
                Logger.GetLogger().Error(e, "In OnTaskFileClick");
                throw;
            }
        }

        #endregion ===== [Private methods] =====
    }
}
