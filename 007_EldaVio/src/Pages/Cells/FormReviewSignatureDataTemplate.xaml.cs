/*
 * Code-behind for a compiled XAML resource dictionary; its constructor loads the XAML-declared
 * entries.
 */
using Xamarin.Forms.Xaml;

namespace EldaVio.Pages.Cells {
	[global::Xamarin.Forms.Xaml.XamlCompilationAttribute(global::Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
	public partial class FormReviewSignatureDataTemplate : global::Xamarin.Forms.ResourceDictionary {
		public FormReviewSignatureDataTemplate() {
			// Without this call, none of the XAML-defined resources are added.
			InitializeComponent ();
		}
	}
}
