/*
 * Handles taps on labels defined in this XAML resource dictionary by opening the label's text as a
 * link when it looks like an absolute http address.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace EldaVio.Pages.Cells.FormFields
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FormFieldLabelDataTemplate : ResourceDictionary
    {
        public FormFieldLabelDataTemplate()
        {
            InitializeComponent();
        }

        private void ViewCell_BindingContextChanged(object sender, EventArgs e)
        {
        }

        private void TapGestureRecognizer_Tapped(object sender, EventArgs e)
        {
            // The cast throws if this handler is attached to anything other than a Label.
            var l = (Label)sender;
            var v = l.Text;

            Uri uri;
            if (v != null && v.ToLower().StartsWith("http") && Uri.TryCreate(v, UriKind.Absolute, out uri))
            {
                Device.OpenUri(uri);
            }
        }
    }
}
