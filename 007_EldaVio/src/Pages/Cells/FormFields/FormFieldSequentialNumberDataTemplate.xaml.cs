/*
 * Code-behind for a resource dictionary compiled from its paired XAML, which loads its entries
 * when constructed and also declares a cell's binding-context handler.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace EldaVio.Pages.Cells.FormFields
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FormFieldSequentialNumberDataTemplate : ResourceDictionary
    {
        public FormFieldSequentialNumberDataTemplate()
        {
            // Resources exist only after this generated loader adds them, so lookups must come
            // later.
            InitializeComponent();
        }

        private void ViewCell_BindingContextChanged(object sender, EventArgs e)
        {
        }

    }
}
