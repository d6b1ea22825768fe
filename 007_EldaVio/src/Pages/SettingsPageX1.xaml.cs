/*
 * Code-behind for a settings page that creates its page model from the page's Navigation and the
 * current app state, binds it, and fetches the imgSend image from the title template. When the
 * page is detached from its parent, the model's OnPopped runs at most once; repeats are logged and
 * ignored. The hardware back button is routed to the model's BackCommand.
 */
using System;
using EldaVio.Globals;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using EldaVio.Shared.Globals;
using EldaVio.Shared.PageModels;

namespace EldaVio.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SettingsPageX1
    {
        private readonly Image _imgSend;
        private SettingsPageModelX1 PageModel 
        {
            get => _pageModel;
            set 
            {
                // Equal values return early, so OnPropertyChanged fires only on a real change.
                if (object.Equals(_pageModel, value))
                    return;

                _pageModel = value;
                OnPropertyChanged();
            }
        }
        private SettingsPageModelX1 _pageModel;
        private bool _pagePopped;

        public SettingsPageX1()
        {
            InitializeComponent();
            // The second argument is true only when Config.AppState is Off.
            PageModel = new SettingsPageModelX1(Navigation, Config.AppState == EldaVio.Shared.Enums.AppState.Off);
            BindingContext = PageModel;

            // Children[0] requires templateTitle to have at least one child.
            _imgSend = templateTitle.Children[0].FindByName<Image>("imgSend");
        }

        private void OnPopped()
        {
            // This flag limits PageModel.OnPopped to one call per page instance.
            if (_pagePopped)
            {
                Logger.GetLogger().Error("double click: {PoppedPage} was ignored because it was already popped.", this);
                return;
            }
            _pagePopped = true;

            if (PageModel != null)
                PageModel.OnPopped();
        }

        protected override void OnParentSet()
        {
            base.OnParentSet();

            // A null Parent means the page was detached from its parent.
            if (Parent == null)
                OnPopped();
        }

        protected override bool OnBackButtonPressed()
        {
            PageModel.BackCommand.Execute(null);
            // Returning true marks the press as handled, which suppresses the default pop and
            // leaves navigation to BackCommand.
            return true;
        }

        private void OnItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            ListViewFFTS.SelectedItem = null; // required for deselecting item.
        }
    }
}
