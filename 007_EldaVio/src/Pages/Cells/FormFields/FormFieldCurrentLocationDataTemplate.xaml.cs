/*
 * Code-behind for a build-time-compiled XAML resource dictionary whose markup is loaded when the
 * dictionary is constructed.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace EldaVio.Pages.Cells.FormFields
{
    [XamlCompilation (XamlCompilationOptions.Compile)]
    public partial class FormFieldCurrentLocationDataTemplate : ResourceDictionary
    {
        public FormFieldCurrentLocationDataTemplate () {
            // Loads the compiled XAML, so the dictionary's resources exist only after this call.
            InitializeComponent ();
        }

        void ViewCell_BindingContextChanged(object sender, EventArgs e)
        {

        }
    }
}
