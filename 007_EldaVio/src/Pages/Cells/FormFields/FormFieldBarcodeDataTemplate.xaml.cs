/*
 * Code-behind for a compiled XAML resource dictionary whose tap handler opens a label's text in
 * the system browser when that text starts with "http", in any letter case.
 */
using Syncfusion.XForms.Graphics;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace EldaVio.Pages.Cells.FormFields {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FormFieldBarcodeDataTemplate : ResourceDictionary {
        public FormFieldBarcodeDataTemplate() {
            InitializeComponent();
        }

        void ViewCell_BindingContextChanged(object sender, EventArgs e) {
        }
        void TapGestureRecognizer_Tapped(object sender, EventArgs e) {
            // The sender must be a Label, or the cast throws.
            string t = ((Label)sender).Text;
            if (!string.IsNullOrEmpty(t) && t.ToLower().StartsWith("http")) {
                // A malformed address such as "httpx" throws from the Uri constructor, and the
                // catch ignores it, so the tap does nothing.
                try {
                    Device.OpenUri(new Uri(t));
                } catch (Exception) { }
            }
        }
    }
}
