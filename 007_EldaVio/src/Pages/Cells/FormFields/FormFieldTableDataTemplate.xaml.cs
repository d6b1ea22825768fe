/*
 * Backs a resource dictionary whose XAML is compiled at build time, so its resources are available
 * once an instance is constructed.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace EldaVio.Pages.Cells.FormFields
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FormFieldTableDataTemplate : ResourceDictionary
    {
        #region Constructors
        public FormFieldTableDataTemplate()
        {
            // Loads the compiled XAML into this dictionary, so none of its resources exist before
            // this call.
            InitializeComponent();
        }

        private void ViewCell_BindingContextChanged(object sender, EventArgs e)
        {
        }
        #endregion
    }
}
