/*
 * Hosts an autocomplete page whose page model is built from a form field passed by reference, and
 * tells that model once when the page leaves its parent. OnParentSet sees the removal, and
 * OnPopped guards against repeats.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace EldaVio.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ComboboxAutoCompletePageX1 : ContentPage
    {
        /// <summary>
        /// Set on the first removal so the model's OnPopped runs at most once; later removals are
        /// only logged.
        /// </summary>
        bool _pagePopped;

        public PageModels.ComboboxAutoCompletePageModelX1 PageModel
        {
            get => BindingContext as PageModels.ComboboxAutoCompletePageModelX1;
            set
            {
                // An equal value returns early, so no change notification is raised.
                if (Equals(PageModel, value))
                    return;
                BindingContext = value;
                OnPropertyChanged(nameof(PageModel));
            }
        }

        public ComboboxAutoCompletePageX1(ref Shared.DataModels.FormFieldToSend ffts)
        {
            InitializeComponent();
            PageModel = new PageModels.ComboboxAutoCompletePageModelX1(Navigation, ref ffts);
            BindingContext = PageModel;
        }

        private void OnPopped()
        {
            if (_pagePopped)
            {
                Globals.Logger.GetLogger().Error<ComboboxAutoCompletePageX1>("double click: {PoppedPage} was ignored because it was already popped.", this);
                return;
            }
            _pagePopped = true;
            if (PageModel != null)
                PageModel.OnPopped();
        }

        protected override void OnParentSet()
        {
            base.OnParentSet();
            // Attaching to a parent returns here; only a null Parent, meaning the page was
            // detached, goes on to OnPopped.
            if (Parent != null) return;
            OnPopped();
        }
    }
}
