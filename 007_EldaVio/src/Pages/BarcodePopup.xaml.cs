/*
 * Renders a barcode string in a popup page. MyUtils reformats the text and picks its format, and a
 * ZXing writer test-encodes it before the view gets the value. If encoding throws, the error
 * message replaces the text and the barcode area collapses.
 */
using System;
using EldaVio.Shared.Globals;
using EldaVio.Shared.PageModels;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Essentials;
using ZXing;
using ZXing.Mobile;

namespace EldaVio.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BarcodePopup : ContentPage
    {
        public EldaVio.Shared.PageModels.BarcodePopupPageModel PageModel
        {
            get => BindingContext as BarcodePopupPageModel;
            set
            {
                // Returning early on an equal model avoids resetting BindingContext and raising a
                // redundant property-changed notification.
                if (Equals(PageModel, value)) return;

                BindingContext = value;
                OnPropertyChanged();
            }
        }
        public BarcodePopup(string barcode)
        {
			InitializeComponent();

            barcodeText.Text = MyUtils.GetBarcodeString(barcode);
            barcodeView.BarcodeFormat = MyUtils.GetBarcodeFormatOrDefault(barcode);

            BarcodeWriter writer = new BarcodeWriter
            {
                Format = barcodeView.BarcodeFormat
            };

            try
            {
                // The encoded result is discarded; Write serves only as a check that throws when
                // the text cannot be encoded in the chosen format.
                writer.Write(barcodeText.Text);
                barcodeView.BarcodeValue = barcodeText.Text;
            }
            catch (Exception ex)
            {
                barcodeText.Text = ex.Message;
                barcodeView.BarcodeValue = null;
                // Zero height hides the empty barcode area while the invalid-barcode label is
                // shown instead.
                barcodeView.HeightRequest = 0;
                invalidBarcodeLabel.IsVisible = true;
            }

			// The model receives this page's Navigation, so it can drive page navigation from
			// bindings.
			PageModel = new EldaVio.Shared.PageModels.BarcodePopupPageModel(Navigation);
            BindingContext = PageModel;
        }
    }
}
