/*
 * Code-behind for a XAML resource dictionary compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace EldaVio.Pages.Cells {
	[XamlCompilation (XamlCompilationOptions.Compile)]
	public partial class InfoLabelValueDataTemplate : ResourceDictionary {
		public InfoLabelValueDataTemplate ()
		{
			// Loads the dictionary's entries from its XAML; without this call it stays empty.
			InitializeComponent ();
		}
	}
}
