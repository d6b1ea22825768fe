/*
 * Resource dictionary whose content is defined in compiled XAML and loaded when an instance is
 * constructed.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace EldaVio.Pages.Cells.FormFields
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FormFieldSignatureDataTemplate : ResourceDictionary
    {
        public FormFieldSignatureDataTemplate()
        {
            // This call fills the dictionary from its XAML, so it must run before any of its
            // resources are looked up.
            InitializeComponent();     
        }

        void ViewCell_BindingContextChanged(object sender, EventArgs e)
        {

        }
    }
}
