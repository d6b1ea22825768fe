/*
 * Builds labelled rows from one POI contact and exposes them, along with SMS template state, to a
 * bound page. The constructor resolves the SMS template service, creates empty collections, then
 * fills ContactInfoItems once from the contact's non-empty fields. Business and mobile phone rows
 * carry three actions: dial, SMS and WhatsApp. The message actions either fill SmsTemplates with
 * token-replaced template text and set PhoneToSms, MessageType and IsShowingSmsTemplates for the
 * view, or, when no templates exist, pop the modal page and open the messaging app directly. All
 * other fields are added through a shared MyUtils helper.
 */
using EldaVio.Shared.PageModels;
using EldaVio.Shared.DataModels.DatabaseTables;
using EldaVio.Shared.DataModels;
using EldaVio.Shared.Enums;
using EldaVio.Shared.Services;
using Plugin.Messaging;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using System.Windows.Input;
using Autofac;
using Xamarin.Forms;
using Task = EldaVio.Shared.DataModels.DatabaseTables.Task;
using Config = EldaVio.Shared.Globals.Config;
using MessageType = EldaVio.Enums.MessageType;
using MyUtils = EldaVio.Shared.Globals.MyUtils;
using Strings = EldaVio.Globals.Strings;

namespace EldaVio.Shared.PageModels
{
    /// <summary>
    /// Binding context for contact info
    /// </summary>
    public class ContactInfoPageModel : BasePageModel
    {
        #region Variables

        /// <summary>
        /// Backing field for ContactInfoItems; it is filled once, during construction, by
        /// InitializeContactInfoCollection.
        /// </summary>
        private ObservableCollection<InfoItem> _contactInfoItems;

        /// <summary>
        /// May be null, because the constructor defaults it to null. It is passed unchanged to
        /// NavigationPopModalAsync and to every row-building helper call.
        /// </summary>
        INavigation _navigation;

        /// <summary>
        /// Optional and possibly null. Together with _poi, it is handed to MyUtils.ReplaceSmsTokens
        /// for every template message.
        /// </summary>
        private readonly Task _task;
        
        private readonly Poi _poi;

        /// <summary>
        /// Resolved from the global container in the constructor rather than received as a
        /// parameter.
        /// </summary>
        private readonly ISmsTemplatesService _smsTemplatesService;

        /// <summary>
        /// Template messages after token replacement. The same list instance is cleared and
        /// refilled on each SMS or WhatsApp tap.
        /// </summary>
        private List<string> _smsTemplates;

        private bool _isShowingSmsTemplates;

        /// <summary>
        /// The number the message actions target; it is set to either the business or the mobile
        /// phone of the row tapped.
        /// </summary>
        private string _phoneToSms;

        /// <summary>
        /// Records whether the templates were loaded for SMS or for WhatsApp, so one template list
        /// can serve both channels.
        /// </summary>
        private MessageType _messageType;
        
        #endregion Variables

        #region Properties

        /// <summary>
        /// POI's ContactInfo
        /// </summary>
        public ObservableCollection<InfoItem> ContactInfoItems
        {
            get => _contactInfoItems;
            set
            {
                // Equals on a collection compares references, so assigning the same instance
                // raises no notification; only a new collection does.
                if (Equals(_contactInfoItems, value))
                    return;

                _contactInfoItems = value;
                OnPropertyChanged(nameof(ContactInfoItems));
            }
        }

        public List<string> SmsTemplates
        {
            get => _smsTemplates;
            set
            {
                // Reference comparison as above. Because the list is cleared and refilled in
                // place, this setter runs only once, in the constructor; List<string> itself
                // raises no change events.
                if (Equals(_smsTemplates, value))
                    return;

                _smsTemplates = value;
                OnPropertyChanged(nameof(SmsTemplates));
            }
        }
        
        public bool IsShowingSmsTemplates
        {
            get => _isShowingSmsTemplates;
            set
            {
                // Notifies only on an actual flip. Setting true while it is already true sends
                // nothing.
                if (_isShowingSmsTemplates == value)
                    return;

                _isShowingSmsTemplates = value;
                OnPropertyChanged(nameof(IsShowingSmsTemplates));
            }
        }
        
        public string PhoneToSms
        {
            get => _phoneToSms;
            set
            {
                // Ordinal, case-sensitive comparison. Two nulls count as equal, so clearing an
                // already null number raises nothing.
                if (string.Equals(_phoneToSms, value, StringComparison.Ordinal))
                    return;

                _phoneToSms = value;
                OnPropertyChanged(nameof(PhoneToSms));
            }
        }
        
        public MessageType MessageType
        {
            get => _messageType;
            set
            {
                if (_messageType == value)
                    return;

                _messageType = value;
                OnPropertyChanged(nameof(MessageType));
            }
        }
        #endregion Properties
        
        #region Commands
        
        /// <summary>
        /// Navigate back
        /// </summary>
        public ICommand BackCommand => new Command(async () => await NavigationPopModalAsync(_navigation), () => CanPopPage());

        #endregion Commands
        
        /// <summary>
        /// Class constructor
        /// </summary>
        /// <param name="contact">POI's Contact</param>
        /// <param name="navigation">Navigation service</param>
        public ContactInfoPageModel(PoiContact contact, INavigation navigation = null, Task task = null, Poi poi = null)
        {
            // Navigation, task and POI are all optional, so each of them may be null from here on.
            _navigation = navigation;
            _task = task;
            _poi = poi;
            // The service is taken from the global container.
            _smsTemplatesService = EldaVio.Globals.IOCContainer.Container.Resolve<ISmsTemplatesService>();
            // Both collections must exist before InitializeContactInfoCollection runs, because
            // that method adds to them. A null contact makes that method throw on its first field
            // access.
            ContactInfoItems = new ObservableCollection<InfoItem>();
            SmsTemplates = new List<string>();
            InitializeContactInfoCollection(contact);
        }

        /// <summary>
        /// Navigate back
        /// </summary>
        public async System.Threading.Tasks.Task NavigationPopModalAsync() => await NavigationPopModalAsync(_navigation);

        /// <summary>
        /// Adds rows in a fixed order: name, emails, job title, business and mobile phone, fax,
        /// address parts, then Data1 to Data10. A field that is null or empty gets no row at all.
        /// </summary>
        private void InitializeContactInfoCollection(PoiContact contact)
        {
            // The plain text rows are built by MyUtils.AddUserDataLabelsToInfoItemsList from the
            // value, a label and the navigation.
            if (!string.IsNullOrEmpty(contact.Name))
                MyUtils.AddUserDataLabelsToInfoItemsList(ContactInfoItems, contact.Name, Strings.ContactName, _navigation);

            if (!string.IsNullOrEmpty(contact.Email))
                MyUtils.AddUserDataLabelsToInfoItemsList(ContactInfoItems, contact.Email, Strings.Email, _navigation);

            if (!string.IsNullOrEmpty(contact.Email2))
                MyUtils.AddUserDataLabelsToInfoItemsList(ContactInfoItems, contact.Email2, Strings.Email2, _navigation);

            if (!string.IsNullOrEmpty(contact.JobTitle))
                MyUtils.AddUserDataLabelsToInfoItemsList(ContactInfoItems, contact.JobTitle, Strings.JobTitle, _navigation);

            // Phone rows are built directly as InfoItem objects so they can carry three callbacks:
            // call, SMS and WhatsApp.
            if (!string.IsNullOrEmpty(contact.BusinessPhone))
                ContactInfoItems.Add(new InfoItem(InfoItemType.PhoneNumber, Strings.BusinessPhone, contact.BusinessPhone,
                    () =>
                    {
                        // When the device reports it cannot place calls, a generic error toast is
                        // shown instead.
                        var phoneDialer = CrossMessaging.Current.PhoneDialer;

                        // The number is passed to the dialer exactly as stored.
                        if (phoneDialer.CanMakePhoneCall)
                            MyUtils.MakeAPhoneCall(contact.BusinessPhone, phoneDialer);
                        else
                            MyUtils.Toast(Strings.ErrorOccurred);
                    },
                    async () =>
                    {
                        // The SMS action checks that the device can send SMS before doing anything
                        // else; if it cannot, it only shows the error toast.
                        var smsMessenger = CrossMessaging.Current.SmsMessenger;

                        if (smsMessenger.CanSendSms)
                        {
                            // The list is cleared first so that repeated taps do not accumulate
                            // templates from earlier taps.
                            SmsTemplates.Clear();
                            // Templates are fetched again on every tap, so changes made in the
                            // service show up the next time.
                            var smsTemplates = _smsTemplatesService.GetTemplates();
                            if (smsTemplates.Any())
                            {
                                // Each template message has its tokens replaced using the optional
                                // task and POI, and the results keep the service's order.
                                foreach (var smsTemplate in smsTemplates)
                                    SmsTemplates.Add(MyUtils.ReplaceSmsTokens(smsTemplate.Message, _task, _poi));

                                // The number and channel are set before the visibility flag, so
                                // anything reacting to IsShowingSmsTemplates already finds both
                                // values in place.
                                PhoneToSms = contact.BusinessPhone;
                                MessageType = MessageType.Sms;
                                IsShowingSmsTemplates = true;
                            }
                            else
                            {
                                // With no templates the page is popped first and the SMS composer
                                // is opened straight away with no body; the number is passed on
                                // as stored.
                                await NavigationPopModalAsync(_navigation);
                                smsMessenger.SendSms(contact.BusinessPhone);    
                            }
                        }
                        else
                            MyUtils.Toast(Strings.ErrorOccurred);
                    }, 
                    async () =>
                    {
                        // Mirrors the SMS action but sets MessageType.Whatsapp, and it does not
                        // check any device capability first.
                        SmsTemplates.Clear();
                        var smsTemplates = _smsTemplatesService.GetTemplates();
                        if (smsTemplates.Any())
                        {
                            foreach (var smsTemplate in smsTemplates)
                                SmsTemplates.Add(MyUtils.ReplaceSmsTokens(smsTemplate.Message, _task, _poi));

                            PhoneToSms = contact.BusinessPhone;
                            MessageType = MessageType.Whatsapp;
                            IsShowingSmsTemplates = true;
                        }
                        else
                        {
                            // With no templates, the page is popped first and the number is
                            // reformatted by the awaited NumberTrimForWhatsapp.
                            await NavigationPopModalAsync(_navigation);
                            var phone = await MyUtils.NumberTrimForWhatsapp(contact.BusinessPhone);
                            Device.OpenUri(
                                new Uri("https://wa.me/[NUMBER]?text=[TEXT]".Replace("[NUMBER]", phone).Replace("[TEXT]","")));    
                        }
                        
                    }));

            // Same three actions as the business phone, but every callback captures
            // contact.MobilePhone instead.
            if (!string.IsNullOrEmpty(contact.MobilePhone))
                ContactInfoItems.Add(new InfoItem(InfoItemType.PhoneNumber, Strings.MobilePhone, contact.MobilePhone,
                    () =>
                    {
                        var phoneDialer = CrossMessaging.Current.PhoneDialer;

                        if (phoneDialer.CanMakePhoneCall)
                            MyUtils.MakeAPhoneCall(contact.MobilePhone, phoneDialer);
                        else
                            MyUtils.Toast(Strings.ErrorOccurred);
                    },
                    async () =>
                    {
                        var smsMessenger = CrossMessaging.Current.SmsMessenger;

                        // If SMS is unavailable, the toast appears and the template state is left
                        // as it was.
                        if (smsMessenger.CanSendSms)
                        {
                            SmsTemplates.Clear();
                            var smsTemplates = _smsTemplatesService.GetTemplates();
                            if (smsTemplates.Any())
                            {
                                foreach (var smsTemplate in smsTemplates)
                                    SmsTemplates.Add(MyUtils.ReplaceSmsTokens(smsTemplate.Message, _task, _poi));

                                PhoneToSms = contact.MobilePhone;
                                MessageType = MessageType.Sms;
                                IsShowingSmsTemplates = true;
                            }
                            else
                            {
                                await NavigationPopModalAsync(_navigation);
                                smsMessenger.SendSms(contact.MobilePhone);   
                            }
                        }
                        else
                            MyUtils.Toast(Strings.ErrorOccurred);
                    }, 
                    async () =>
                    {
                        // WhatsApp with the mobile number: it fills the templates when any exist,
                        // and otherwise opens a wa.me link directly after popping the page.
                        SmsTemplates.Clear();
                        var smsTemplates = _smsTemplatesService.GetTemplates();
                        if (smsTemplates.Any())
                        {
                            foreach (var smsTemplate in smsTemplates)
                                SmsTemplates.Add(MyUtils.ReplaceSmsTokens(smsTemplate.Message, _task, _poi));

                            PhoneToSms = contact.MobilePhone;
                            MessageType = MessageType.Whatsapp;
                            IsShowingSmsTemplates = true;
                        }
                        else
                        {
                            await NavigationPopModalAsync(_navigation);
                            var phone = await MyUtils.NumberTrimForWhatsapp(contact.MobilePhone);
                            Device.OpenUri(
                                new Uri("https://wa.me/[NUMBER]?text=[TEXT]".Replace("[NUMBER]", phone).Replace("[TEXT]","")));     
                        }
                    }));

            // Fax becomes a plain labelled row with no dial or message actions attached.
            if (!string.IsNullOrEmpty(contact.Fax))
                MyUtils.AddUserDataLabelsToInfoItemsList(ContactInfoItems, contact.Fax, Strings.Fax, _navigation);

            // Address parts are added as separate rows, in the order street, house number, city,
            // state, zip.
            if (!string.IsNullOrEmpty(contact.Street))
                MyUtils.AddUserDataLabelsToInfoItemsList(ContactInfoItems, contact.Street, Strings.Street, _navigation);

            if (!string.IsNullOrEmpty(contact.HouseNumber))
                MyUtils.AddUserDataLabelsToInfoItemsList(ContactInfoItems, contact.HouseNumber, Strings.HouseNum, _navigation);

            if (!string.IsNullOrEmpty(contact.City))
                MyUtils.AddUserDataLabelsToInfoItemsList(ContactInfoItems, contact.City, Strings.City, _navigation);

            if (!string.IsNullOrEmpty(contact.State))
                MyUtils.AddUserDataLabelsToInfoItemsList(ContactInfoItems, contact.State, Strings.State, _navigation);

            if (!string.IsNullOrEmpty(contact.Zip))
                MyUtils.AddUserDataLabelsToInfoItemsList(ContactInfoItems, contact.Zip, Strings.Zip, _navigation);

            // Data1 to Data10 take their labels by position from Config.PoiContactUserDataLabels,
            // so DataN uses index N-1. A non-empty DataN needs at least N labels configured, or
            // the indexing throws.
            if (!string.IsNullOrEmpty(contact.Data1))
                MyUtils.AddUserDataLabelsToInfoItemsList(ContactInfoItems, contact.Data1, Config.PoiContactUserDataLabels[0], _navigation);

            if (!string.IsNullOrEmpty(contact.Data2))
                MyUtils.AddUserDataLabelsToInfoItemsList(ContactInfoItems, contact.Data2, Config.PoiContactUserDataLabels[1], _navigation);

            if (!string.IsNullOrEmpty(contact.Data3))
                MyUtils.AddUserDataLabelsToInfoItemsList(ContactInfoItems, contact.Data3, Config.PoiContactUserDataLabels[2], _navigation);

            if (!string.IsNullOrEmpty(contact.Data4))
                MyUtils.AddUserDataLabelsToInfoItemsList(ContactInfoItems, contact.Data4, Config.PoiContactUserDataLabels[3], _navigation);

            if (!string.IsNullOrEmpty(contact.Data5))
                MyUtils.AddUserDataLabelsToInfoItemsList(ContactInfoItems, contact.Data5, Config.PoiContactUserDataLabels[4], _navigation);

            if (!string.IsNullOrEmpty(contact.Data6))
                MyUtils.AddUserDataLabelsToInfoItemsList(ContactInfoItems, contact.Data6, Config.PoiContactUserDataLabels[5], _navigation);

            if (!string.IsNullOrEmpty(contact.Data7))
                MyUtils.AddUserDataLabelsToInfoItemsList(ContactInfoItems, contact.Data7, Config.PoiContactUserDataLabels[6], _navigation);

            if (!string.IsNullOrEmpty(contact.Data8))
                MyUtils.AddUserDataLabelsToInfoItemsList(ContactInfoItems, contact.Data8, Config.PoiContactUserDataLabels[7], _navigation);

            if (!string.IsNullOrEmpty(contact.Data9))
                MyUtils.AddUserDataLabelsToInfoItemsList(ContactInfoItems, contact.Data9, Config.PoiContactUserDataLabels[8], _navigation);

            // The last row added, Data10, uses label index 9. After this line ContactInfoItems is
            // complete; nothing else in the class adds to it.
            if (!string.IsNullOrEmpty(contact.Data10))
                MyUtils.AddUserDataLabelsToInfoItemsList(ContactInfoItems, contact.Data10, Config.PoiContactUserDataLabels[9], _navigation);
        }
               
    }
}
