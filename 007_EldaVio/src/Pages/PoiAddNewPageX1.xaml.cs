/*
 * A Xamarin.Forms page for adding a point of interest: it builds its page model from the given
 * layers, binds to it, and hands back-button presses and page removal to that model. Removal is
 * detected when the parent is cleared, and the model is told only once.
 */
using System.Collections.Generic;
using EldaVio.PageModels;
using EldaVio.Shared.DataModels.DatabaseTables;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace EldaVio.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PoiAddNewPageX1 : ContentPage
    {
        private readonly Image _imgSend;
        private PoiAddNewPageModelX1 _pageModel;
        /// <summary>
        /// Set on the first pop so a second removal is logged and ignored.
        /// </summary>
        private bool _pagePopped;

        private PoiAddNewPageModelX1 PageModel
        {
            get { return _pageModel; }
            set
            {
                if (Equals(_pageModel, value)) return;
                _pageModel = value;
                OnPropertyChanged(nameof(PageModel));
            }
        }

        public PoiAddNewPageX1(List<PoiLayer> poislayers)
        {
            InitializeComponent();
            PageModel = new PoiAddNewPageModelX1(Navigation, poislayers);
            BindingContext = PageModel;
            _imgSend = templateTitle.Children[0].FindByName<Image>("imgSend");
        }

        protected override bool OnBackButtonPressed()
        {
            PageModel.BackCommand.Execute(null);
            // Returning true cancels the default back navigation and leaves it to the model's
            // command.
            return true;
        }

        private void OnItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            // Clearing the selection right away lets the same row be selected again.
            ListViewFFTS.SelectedItem = null;
        }

        private void OnPopped()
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
            // A null parent means the page has been removed from navigation.
            if (Parent == null)
                OnPopped();
        }
    }
}
