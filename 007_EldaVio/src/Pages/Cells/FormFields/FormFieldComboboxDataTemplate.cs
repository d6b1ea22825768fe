/*
 * Defines a resource dictionary whose content comes from XAML markup compiled ahead of time;
 * constructing an instance loads those resources.
 */
namespace EldaVio.Pages.Cells.FormFields {
    [Xamarin.Forms.Xaml.XamlCompilationAttribute(Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
    public partial class FormFieldComboboxDataTemplate : global::Xamarin.Forms.ResourceDictionary {
        public FormFieldComboboxDataTemplate() {
            // InitializeComponent is the generated partial method that loads the XAML markup;
            // without this call the markup's resources would not be added to the dictionary.
            this.InitializeComponent();
        }
        
        private void SelectedItem_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e) {
        }
    }
}
