/*
 * Code-behind for a XAML-defined resource dictionary whose entries come from its compiled markup.
 */
using System;
using EldaVio.GlobalsX;
using EldaVio.Shared.Globals;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace EldaVio.Pages.Cells.FormFields
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FormFieldDateDataTemplate : ResourceDictionary
    {
        public FormFieldDateDataTemplate()
        {
            // Loads the compiled XAML into this dictionary, so its resources exist only after this
            // call.
            InitializeComponent();
        }
        
        void ViewCell_BindingContextChanged(object sender, EventArgs e)
        {
        }
    }
}
