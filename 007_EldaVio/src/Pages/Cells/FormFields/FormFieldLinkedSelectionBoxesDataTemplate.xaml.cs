/*
 * Backs a XAML resource dictionary compiled at build time, whose constructor loads the resources
 * defined in its markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace EldaVio.Pages.Cells.FormFields
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FormFieldLinkedSelectionBoxesDataTemplate : ResourceDictionary
    {
        public FormFieldLinkedSelectionBoxesDataTemplate()
        {
            // Must run before the dictionary is used, or it holds none of its markup's resources.
            InitializeComponent();
        }

        void ViewCell_BindingContextChanged(object sender, System.EventArgs e)
        {

        }
    }
}
