/*
 * Code-behind for a Xamarin.Forms page that lists a contact's info items and a panel of SMS
 * templates, with a ContactInfoPageModel as binding context holding state and navigation. Hardware
 * back presses go to the model's BackCommand. Detachment from the parent, seen in OnParentSet,
 * forwards OnPopped to the model once. Tapping a template pops a modal, then sends the text by SMS
 * or opens a WhatsApp link, depending on the model's MessageType.
 */
#pragma warning disable 1591

namespace EldaVio.Pages {
    
    
    [global::Xamarin.Forms.Xaml.XamlCompilationAttribute(global::Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
    public partial class ContactInfoPage : global::Xamarin.Forms.ContentPage {
        
        /// <summary>
        /// Set by the first OnPopped call, so a later detachment is only logged and not forwarded
        /// to the model again.
        /// </summary>
        private bool _pagePopped;
        
        private EldaVio.Shared.PageModels.ContactInfoPageModel PageModel { get; }
        
        public ContactInfoPage(EldaVio.Shared.DataModels.DatabaseTables.PoiContact contact, Xamarin.Forms.INavigation navigation, EldaVio.Shared.DataModels.DatabaseTables.Task task = null, EldaVio.Shared.DataModels.DatabaseTables.Poi poi = null) {
            InitializeComponent();
            PageModel = new EldaVio.Shared.PageModels.ContactInfoPageModel(contact, navigation, task, poi);
            BindingContext = PageModel;
        }
        
        protected override bool OnBackButtonPressed() {
            PageModel.BackCommand.Execute(null);
            // Returning true suppresses the platform's default back navigation, leaving the
            // decision to BackCommand.
            return true;
        }
        
        private void OnPopped() {
            if (_pagePopped) {
                EldaVio.Globals.Logger.GetLogger().Error<ContactInfoPage>("double click: {PoppedPage} was ignored because it was already popped.", this);
                return;
            }
            _pagePopped = true;
            if (PageModel != null) {
                PageModel.OnPopped();
            }
        }
        
        protected override void OnParentSet() {
            base.OnParentSet();
            // A null Parent means the page was removed from its navigation stack, which is treated
            // as being popped.
            if (Parent == null) {
                OnPopped();
            }
        }
        
        private void OnItemHold(object sender, Syncfusion.ListView.XForms.ItemHoldingEventArgs e) {
            var item = e?.ItemData as EldaVio.Shared.DataModels.InfoItem;
            if (item == null) {
                return;
            }
            ListViewContacts.SelectedItem = null;
            ListViewContacts.IsEnabled = false;
            // Holding an item runs its Action2 and tapping runs Action1. The list is disabled
            // around the call, and a null action does nothing.
            item.Action2?.Invoke();
            ListViewContacts.IsEnabled = true;
        }
        
        private void OnItemTapped(object sender, Syncfusion.ListView.XForms.ItemTappedEventArgs e) {
            var item = e?.ItemData as EldaVio.Shared.DataModels.InfoItem;
            if (item == null) {
                return;
            }
            ListViewContacts.SelectedItem = null;
            ListViewContacts.IsEnabled = false;
            item.Action1?.Invoke();
            ListViewContacts.IsEnabled = true;
        }
        
        private async void smsTemplateTapped(object s, Syncfusion.ListView.XForms.ItemTappedEventArgs e) {
            if (e == null || e.ItemData == null) {
                return;
            }
            smsTemplatesList.IsEnabled = false;
            // The list stays disabled across these awaits, so further template taps are not acted
            // on until the message has been handed off.
            await PageModel.NavigationPopModalAsync();
            if (PageModel.MessageType == EldaVio.Enums.MessageType.Sms) {
                Plugin.Messaging.CrossMessaging.Current.SmsMessenger.SendSms(PageModel.PhoneToSms, e.ItemData.ToString());
            } else if (PageModel.MessageType == EldaVio.Enums.MessageType.Whatsapp) {
                string number = await EldaVio.Shared.Globals.MyUtils.NumberTrimForWhatsapp(PageModel.PhoneToSms);
                // Both placeholders are replaced: the number is the trimmed one, and the text is
                // URL-encoded, so "See you" becomes "See+you".
                Xamarin.Forms.Device.OpenUri(new global::System.Uri("https://wa.me/[NUMBER]?text=[TEXT]".Replace("[NUMBER]", number).Replace("[TEXT]", global::System.Net.WebUtility.UrlEncode(e.ItemData.ToString()))));
            }
            PageModel.IsShowingSmsTemplates = false;
            smsTemplatesList.IsEnabled = true;
        }
        
        private void SmsTemplatesOuterFrameTapped(object s, global::System.EventArgs e) {
            // Tapping outside the inner frame hides the template panel without sending anything.
            PageModel.IsShowingSmsTemplates = false;
        }
        
        private void SmsTemplatesInnerFrameTapped(object s, global::System.EventArgs e) {
        }
    }
}

#pragma warning restore 1591
