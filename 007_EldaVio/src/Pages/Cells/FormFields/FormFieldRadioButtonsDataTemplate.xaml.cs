/*
 * Code-behind for a compiled XAML resource dictionary, whose constructor loads the markup's
 * resources.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using EldaVio.Shared.Globals;
using EldaVio.Shared.Types;
using EldaVio.Shared.Utilities.Api;

namespace EldaVio.Pages.Cells.FormFields
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FormFieldRadioButtonsDataTemplate : ResourceDictionary
    {
        public FormFieldRadioButtonsDataTemplate()
        {
            // Fills this dictionary with the entries defined in the paired XAML; without this call
            // it stays empty.
            InitializeComponent();
        }

        void ViewCell_BindingContextChanged(object sender, EventArgs e)
        {
        }
    }
}
