/*
 * Code-behind for a resource dictionary declared in XAML, whose markup is compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace EldaVio.Pages.Cells
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FormReviewPageBreakDataTemplate : ResourceDictionary
    {
        public FormReviewPageBreakDataTemplate()
        {
            // Loads the resources declared in the XAML markup into this dictionary.
            InitializeComponent();
        }
    }
}
