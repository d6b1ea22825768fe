/*
 * Backs a Xamarin.Forms resource dictionary whose XAML is compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;


namespace EldaVio.GlobalsX {
    
    
    [global::Xamarin.Forms.Xaml.XamlCompilationAttribute(global::Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
    public partial class Styles : global::Xamarin.Forms.ResourceDictionary {
        public Styles() {
            // Loads the XAML-declared resources; skipping this leaves the dictionary empty.
            this.InitializeComponent();
        }
    }
}
