/*
 * Compiled XAML resource dictionary whose handler keeps the ID-number entry numeric by restoring
 * the previous text when a non-digit is typed.
 */
namespace EldaVio.Pages.Cells.FormFields {
    
    
    [global::Xamarin.Forms.Xaml.XamlCompilationAttribute(global::Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
    public partial class FormFieldCreditCardDetailsDataTemplate : global::Xamarin.Forms.ResourceDictionary {
        
        public FormFieldCreditCardDetailsDataTemplate() {
            this.InitializeComponent();
        }
        
        private void ViewCell_BindingContextChanged(object sender, System.EventArgs e) {
            
        }
        
        private void IDNumberTextChanged(object sender, Xamarin.Forms.TextChangedEventArgs e) {
            
            // The filter applies only to the entry whose placeholder matches the holder ID string,
            // and empty text passes so the field can be cleared.
            if(e == null || string.IsNullOrEmpty(e.NewTextValue) || sender == null || ((Xamarin.Forms.Entry)(sender)).Placeholder != EldaVio.Globals.Strings.CreditCardHolderIDNumber) {
                return;
            }
            
            // Checks the final character only, so typing "12a" reverts the text to "12".
            if(!char.IsDigit(e.NewTextValue[e.NewTextValue.Length-1])) {
                ((Xamarin.Forms.Entry)(sender)).Text = e.OldTextValue;
            }
        }
    }
}
