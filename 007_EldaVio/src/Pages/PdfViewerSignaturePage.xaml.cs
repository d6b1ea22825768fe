/*
 * Shows a PDF viewer whose page model builds the PDF to sign and handles sending. The constructor
 * creates that model from the caller's send callback, navigation, form and outbox item, then sets
 * up handwritten signatures. The PDF is built only on the first appearance. When the page loses
 * its parent, the model is told once.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using EldaVio.PageModels;
using EldaVio.Shared.DataModels;
using EldaVio.Shared.DataModels.DatabaseTables;
using EldaVio.Globals;

namespace EldaVio.Pages
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class PdfViewerSignaturePage : ContentPage
	{
        /// <summary>
        /// Set on the first removal, so a second detach is logged and ignored rather than notifying
        /// the model twice.
        /// </summary>
        bool _pagePopped;
        bool _preLoaded;

        public PdfViewerSignaturePageModel PageModel
        {
            get { return BindingContext as PdfViewerSignaturePageModel; }
            set
            {
                // Reassigning the same model returns early, so no extra PropertyChanged is raised.
                if (Equals(PageModel, value))
                {
                    return;
                }
                BindingContext = value;
                OnPropertyChanged(nameof(PageModel));
            }
        }
        public PdfViewerSignaturePage(System.Action onSendEntry, FormToSend form, OutboxItem outboxItem)
		{
			InitializeComponent();
            PageModel = new PdfViewerSignaturePageModel(onSendEntry, Navigation, form, outboxItem);
			BindingContext = PageModel;
            pdfViewerControl.AnnotationSettings.HandwrittenSignature.Thickness = 2f;
            // Saved signatures stay as annotations instead of being flattened into the page
            // content.
            pdfViewerControl.AnnotationSettings.HandwrittenSignature.FlattenSignatureOnSave = false;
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
            // A null Parent is treated as the page being popped.
            if (Parent == null)
            {
                OnPopped();
            }
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();
            if (!_preLoaded && PageModel != null)
            {
                // Set before the await, so an appearance during the build does not start a second
                // build.
                _preLoaded = true;
                await PageModel.BuildPdf();
            }
        }
    }
}
