/*
 * Code-behind for a resource dictionary whose XAML is compiled at build time.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace EldaVio.Pages.Cells.FormFields
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FormFieldDateTimeDataTemplate : ResourceDictionary
    {
        public FormFieldDateTimeDataTemplate()
        {
            // Loads the entries declared in the XAML markup; without this call the dictionary
            // stays empty.
            InitializeComponent();
        }

        void ViewCell_BindingContextChanged(object sender, EventArgs e)
        {
        }
    }
}
