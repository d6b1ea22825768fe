/*
 * Shows a point of interest through a PoiInfoPageModel that receives the POI, an optional task and
 * this page's Navigation. List taps run an item's Action1 and long holds run its Action2. Back
 * presses go to the model's BackCommand. When the page is detached, the model's OnPopped runs
 * once. Tapping an SMS template sends it by SMS or opens a WhatsApp link, depending on the model's
 * MessageType.
 */
using System.Net;
using Xamarin.Forms;
using EldaVio.Shared.PageModels;
using EldaVio.Shared.DataModels;
using EldaVio.Shared.DataModels.DatabaseTables;
using Syncfusion.ListView.XForms;

namespace EldaVio.Pages
{
    [Xamarin.Forms.Xaml.XamlCompilation(Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
    public partial class PoiInfoPageX1 : ContentPage
    {
        /// <summary>
        /// Set on the first detach so that repeated detach notifications are logged instead of
        /// reaching the model twice.
        /// </summary>
        bool _pagePopped;

        PoiInfoPageModel PageModel { get; }


        public PoiInfoPageX1(Poi poi, Shared.DataModels.DatabaseTables.Task task = null)
        {
            InitializeComponent();

            PageModel = new PoiInfoPageModel(poi, Navigation, task);
            BindingContext = PageModel;
        }


        void OnItemHold(object sender, ItemHoldingEventArgs e)
        {
            InfoItem _infoItem = e?.ItemData as InfoItem;
            if (_infoItem == null)
                return;

            // Clearing the selection keeps the item from staying highlighted. The list is disabled
            // only while the action runs synchronously; async work it starts may outlive this.
            ListViewPois.SelectedItem = null;
            ListViewPois.IsEnabled = false;
            _infoItem.Action2?.Invoke();
            ListViewPois.IsEnabled = true;
        }


        void OnItemTapped(object sender, Syncfusion.ListView.XForms.ItemTappedEventArgs e)
        {
            InfoItem _infoItem = e?.ItemData as InfoItem;
            if (_infoItem == null)
                return;

            ListViewPois.SelectedItem = null;
            ListViewPois.IsEnabled = false;
            _infoItem.Action1?.Invoke();
            ListViewPois.IsEnabled = true;
        }

        protected override bool OnBackButtonPressed()
        {
            PageModel.BackCommand.Execute(null);
            // Returning true marks the press as handled, so Xamarin.Forms does not pop the page
            // itself and BackCommand decides.
            return true;
        }


        void OnPopped()
        {
            if (_pagePopped)
            {
                Globals.Logger.GetLogger().Error("double click: {PoppedPage} was ignored because it was already popped.", this);
                return;
            }

            _pagePopped = true;
            PageModel?.OnPopped();
        }


        protected override void OnParentSet()
        {
            base.OnParentSet();
            // A null Parent means the page was removed from its navigation stack.
            if (Parent == null)
            {
                OnPopped();
            }
        }


        /// <summary>
        /// The list is disabled while the tapped template is sent, so a second tap cannot send a
        /// second message.
        /// </summary>
        async void smsTemplateTapped(object s, Syncfusion.ListView.XForms.ItemTappedEventArgs e)
        {
            if (e is null || e.ItemData is null)
                return;
            smsTemplatesList.IsEnabled = false;

            await PageModel.NavigationPopModalAsync();
            if (PageModel.MessageType == Enums.MessageType.Sms)
                Plugin.Messaging.CrossMessaging.Current.SmsMessenger.SendSms(PageModel.PhoneToSms, e.ItemData.ToString());
            else if (PageModel.MessageType == Enums.MessageType.Whatsapp)
            {
                string number = await Shared.Globals.MyUtils.NumberTrimForWhatsapp(PageModel.PhoneToSms);
                // The text is URL-encoded, so "Hi there" becomes "Hi+there" in the query.
                Device.OpenUri(new System.Uri("https://wa.me/[NUMBER]?text=[TEXT]".Replace("[NUMBER]", number).Replace("[TEXT]", WebUtility.UrlEncode(e.ItemData.ToString()))));
            }
            PageModel.IsShowingSmsTemplates = false;
            smsTemplatesList.IsEnabled = true;
        }

        void SmsTemplatesOuterFrameTapped(object s, System.EventArgs e)
        {
            // Hides the template picker without sending anything.
            PageModel.IsShowingSmsTemplates = false;
        }

        void SmsTemplatesInnerFrameTapped(object s, System.EventArgs e)
        {
        }
    }
}
