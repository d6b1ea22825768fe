/*
 * A Xamarin.Forms page that builds its own page model from its navigation and an optional menu
 * list. Taps on menu items are sent through MessagingCenter, carrying the item's action and the
 * model's selected employees. When the page disappears, it unsubscribes the given subscriber from
 * that message unless the model asks to keep the subscription, and then clears that request. Taps
 * on the back and user images play a click effect before running the model's commands.
 */
using System;
using Acr.UserDialogs;
using EldaVio.PageModels;
using EldaVio.Shared.DataModels;
using EldaVio.Shared.Globals;
using Syncfusion.ListView.XForms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace EldaVio.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AttendanceX1 : ContentPage
    {
        /// <summary>
        /// Used here only to unsubscribe it from the sub-menu message.
        /// </summary>
        readonly object _subscriber;
        public AttendancePageModelX1 PageModel
        {
            get => BindingContext as AttendancePageModelX1;
            set
            {
                // Setting the same model again skips the reassignment and the change notification.
                if (Equals(PageModel, value)) return;
                BindingContext = value;
                OnPropertyChanged();
            }
        }

        public AttendanceX1(
            object subscriber, 
            System.Collections.Generic.IReadOnlyCollection<MyMenuItem> menuItems = null)
        {
            InitializeComponent();
            PageModel = new AttendancePageModelX1(Navigation, menuItems);
            BindingContext = PageModel;
            _subscriber = subscriber;
        }

        void OnItemTapped(object sender, Syncfusion.ListView.XForms.ItemTappedEventArgs args)
        {
            ( sender as SfListView).SelectedItem = null;

            // Null args or tapped data that is not a MyMenuItem send nothing.
            if (!(args?.ItemData is MyMenuItem item))
                return;

            // The sender and payload types must match the Unsubscribe call in OnDisappearing, or
            // that call would not remove this subscription.
            MessagingCenter.Send(
                "",
                Messages.Message_OnSubMenuClick,
                new Tuple<Action,
                    System.Collections.Generic.List<Tuple<Guid, string, bool, string>>>(item?.Action,
                    PageModel.SelectedEmployees)); 
        }

        protected override void OnDisappearing()
        {
            if(!PageModel.KeepSubscriptionToSubMenuClick)
                MessagingCenter.Unsubscribe<string,
                    Tuple<Action, System.Collections.Generic.List<Tuple<Guid, string, bool, string>>>>(_subscriber,
                    Messages.Message_OnSubMenuClick);

            // The keep request lasts for one disappearance only, so the next one unsubscribes.
            PageModel.KeepSubscriptionToSubMenuClick = false;
            base.OnDisappearing();
        }

        async void BackCommand(object s, EventArgs e)
        {
            await MyUtils.ViewsClickEffect(s as Image);
            PageModel.BackCommand.Execute(null);
        }

        async void UserCommand(object s, EventArgs e)
        {
            await MyUtils.ViewsClickEffect(s as Image);
            PageModel.UserCommand.Execute(null);
        }
    }
}
