/*
 * Code-behind for a resource dictionary whose entries come from its XAML, compiled at build time.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace EldaVio.Pages.Cells.FormFields
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FormFieldComboboxButtonDataTemplate : ResourceDictionary
    {
        public FormFieldComboboxButtonDataTemplate()
        {
            // Fills this dictionary from the compiled XAML, so its entries exist only after this
            // call.
            InitializeComponent();
        }

        void ViewCell_BindingContextChanged(object sender, EventArgs e)
        {
        }
    }
}
