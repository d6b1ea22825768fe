/*
 * Code-behind for a compiled XAML resource dictionary of form field button templates: the
 * constructor loads the XAML, and the cell's binding-context handler takes no action.
 */
using System;
using Xamarin.Forms;

namespace EldaVio.Pages.Cells.FormFields {
    [Xamarin.Forms.Xaml.XamlCompilation(Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
    public partial class FormFieldButtonDataTemplate : global::Xamarin.Forms.ResourceDictionary {
        public FormFieldButtonDataTemplate()
        {
            InitializeComponent();
        }

        private void ViewCell_BindingContextChanged(object sender, System.EventArgs e)
        {
        }
    }
}
