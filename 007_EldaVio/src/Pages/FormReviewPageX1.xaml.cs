/*
 * Hosts a form review screen: it builds its page model with this page's navigation, routes
 * hardware back to the model's back command, and passes removal from its parent to the model at
 * most once.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using EldaVio.PageModels;
using EldaVio.Globals;
using EldaVio.Shared.DataModels;

namespace EldaVio.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FormReviewPageX1 : ContentPage
    {
        /// <summary>
        /// Set on the first pop, so later parent-cleared notifications are logged and ignored.
        /// </summary>
        private bool _pagePopped;

        private FormReviewPageModelX1 PageModel { get; }

        public FormReviewPageX1(Action onSendEntry, FormToSend form, Guid outboxItemGuid)
        {
            InitializeComponent();

            PageModel = new FormReviewPageModelX1(onSendEntry, Navigation, form, outboxItemGuid);
            BindingContext = PageModel;
        }

        void OnItemTapped(object sender, ItemTappedEventArgs e)
        {
            // Clearing the selection stops tapped rows from staying highlighted.
            ListViewFormReviewItems.SelectedItem = null;
        }

        protected override bool OnBackButtonPressed()
        {
            PageModel.BackCommand.Execute(null);
            // Returning true cancels the default pop and leaves navigation to the back command.
            return true;
        }

        private void OnPopped()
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

            // A null parent means the page was removed from its navigation stack.
            if (Parent == null)
            {
                OnPopped();
            }
        }
    }
}
