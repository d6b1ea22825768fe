/*
 * Shows a task's customer visits in a list, backed by a page model created in the constructor from
 * the navigation, task and visit list. Tapping a row passes that visit's task GUID to the page
 * model's download request. When the page is detached from its parent, the page model is told once
 * that the page was popped.
 */
using System.Collections.Generic;
using EldaVio.DataModels;

using EldaVio.Globals;
using EldaVio.PageModels;
using EldaVio.Shared.DataModels.DatabaseTables;
using static EldaVio.Shared.Globals.StyleKit;

using Syncfusion.ListView.XForms;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace EldaVio.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CustomerVisitsPageX1 : ContentPage
    {
        #region Fields

        /// <summary>
        /// Set on the first detach so that later detach events don't notify the page model a second
        /// time.
        /// </summary>
        private bool _pagePopped = false;

        #endregion

        #region Properties

        public CustomerVisitsPageModelX1 PageModel
        {
            get => BindingContext as CustomerVisitsPageModelX1;
            set
            {
                // Skips reassigning the same model, which avoids a needless binding reset and
                // change notification.
                if (Equals(PageModel, value))
                {
                    return;
                }

                BindingContext = value;

                OnPropertyChanged(nameof(PageModel));
            }
        }

        #endregion

        #region Constructors

        public CustomerVisitsPageX1(Shared.DataModels.DatabaseTables.Task task, List<CustomerVisit> customerVisits)
        {
            InitializeComponent();

            BackgroundColor = Colors.WhiteGrey;
            Title = Strings.CustomerVisits;
            PageModel = new CustomerVisitsPageModelX1(Navigation, task, customerVisits);
        }

        #endregion

        #region Methods

        private void listView_ItemTapped(object sender, Syncfusion.ListView.XForms.ItemTappedEventArgs e)
        {
            var customerVisit = e.ItemData as CustomerVisit;
            // The tapped row's bound item supplies the task GUID that the page model downloads.
            PageModel.OnDownloadRequest(customerVisit.TaskGuid);
        }

        void OnPopped()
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

            // A null parent means the page has been removed from its navigation host.
            if (Parent == null)
            {
                OnPopped();
            }
        }

        #endregion
    }
}
