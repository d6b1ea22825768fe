/*
 * Code-behind for a resource dictionary whose entries are defined in its paired XAML, compiled
 * ahead of time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace EldaVio.Pages.Cells.FormFields
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FormFieldSeparatorDataTemplate : ResourceDictionary
    {
        public FormFieldSeparatorDataTemplate()
        {
            // The XAML-generated loader fills this dictionary, so it stays empty without this
            // call.
            InitializeComponent();
        }
    }
}
