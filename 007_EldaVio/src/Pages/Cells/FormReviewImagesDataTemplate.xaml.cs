/*
 * Code-behind for a XAML resource dictionary whose markup is compiled ahead of time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace EldaVio.Pages.Cells {
    [XamlCompilation (XamlCompilationOptions.Compile)]
    public partial class FormReviewImagesDataTemplate : ResourceDictionary {
        public FormReviewImagesDataTemplate () {
            // Loads the resources declared in the XAML; without this call the dictionary stays
            // empty.
            InitializeComponent ();
        }
    }
}
