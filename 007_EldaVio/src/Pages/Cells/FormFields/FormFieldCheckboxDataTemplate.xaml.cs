/*
 * Code-behind for a XAML resource dictionary compiled at build time; constructing it loads the
 * markup's resources.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace EldaVio.Pages.Cells.FormFields
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FormFieldCheckboxDataTemplate : ResourceDictionary
    {
        public FormFieldCheckboxDataTemplate()
        {
            // Loads the compiled XAML, filling this dictionary with its resources and wiring its
            // event handlers.
            InitializeComponent();
        }

        void ViewCell_BindingContextChanged(object sender, EventArgs e)
        {

        }
    }
}
