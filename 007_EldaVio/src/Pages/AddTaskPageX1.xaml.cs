/*
 * Code-behind for a Xamarin.Forms page: it builds its page model from the page's Navigation, binds
 * to it, and hands back-button presses and removal from the page tree to that model.
 */
using EldaVio.GlobalsX.UserControls;
using EldaVio.Shared.Globals;
using EldaVio.Shared.PageModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace EldaVio.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AddTaskPageX1
    {
        readonly Image _imgSend;

        AddTaskPageModelX1 beh;
        AddTaskPageModelX1 PageModel { get => beh; set { if (Equals(beh, value)) return; beh = value; OnPropertyChanged(nameof(PageModel)); } }

        public AddTaskPageX1()
        {
            InitializeComponent();
            PageModel = new AddTaskPageModelX1(Navigation);
            BindingContext = PageModel;
            // Expects templateTitle to have at least one child containing an element named
            // imgSend.
            _imgSend = templateTitle.Children[0].FindByName<Image>("imgSend");
        }

        bool _pagePopped = false;
        /// <summary>
        /// The flag makes PageModel.OnPopped run at most once, even if the parent is cleared again.
        /// </summary>
        void OnPopped() { if (_pagePopped) { EldaVio.Globals.Logger.GetLogger().Error("double click: {PoppedPage} was ignored because it was already popped.", this); return; } _pagePopped = true; if (PageModel != null) PageModel.OnPopped(); }
        protected override void OnParentSet()
        {
            base.OnParentSet();
            // A null Parent means the page has been detached.
            if (Parent == null) OnPopped();
        }
        protected override bool OnBackButtonPressed()
        {
            PageModel.BackCommand.Execute(null);
            // Returning true cancels the default back navigation, so BackCommand alone handles it.
            return true;
        }

        /// <summary>
        /// Clearing the selection lets the same row be selected again.
        /// </summary>
        void OnItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            ((ListView)sender).SelectedItem = null;
        }
    }
}
