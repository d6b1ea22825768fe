/*
 * Shows a PDF page whose model, built from the url, serves as its binding context. When the page
 * loses its parent, it is marked popped once and any later removal is logged as an error.
 */
using EldaVio.Globals;
using EldaVio.PageModels;
using Serilog;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace EldaVio.Pages {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PdfViewerPage : ContentPage {
        /// <summary>
        /// Stays true after the first removal, so repeated removals reach the log branch.
        /// </summary>
        private bool _pagePopped;
        
        public PdfViewerPage(string url) {
            InitializeComponent();
            PageModel = new PdfViewerPageModel(url);
            BindingContext = PageModel;
        }
        
        public PdfViewerPageModel PageModel {
            // Yields null if the binding context holds another type.
            get => BindingContext as PdfViewerPageModel;
            set {
                // Assigning the same model skips the reset and the change notification.
                if (Equals(PageModel, value)) { return; }
                BindingContext = value;
                OnPropertyChanged("PageModel");
            }
        }
        
        private void OnPopped() {
            if (_pagePopped) {
                Logger.GetLogger().Error("double click: {PoppedPage} was ignored because it was already popped.", this);
            } else {
                _pagePopped = true;
            }
        }
        
        protected override void OnParentSet() {
            base.OnParentSet();
            // A null parent means the page was just detached.
            if (Parent == null) {
                OnPopped();
            }
        }
    }
}
