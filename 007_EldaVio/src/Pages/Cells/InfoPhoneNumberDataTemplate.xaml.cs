/*
 * Code-behind for a XAML-compiled resource dictionary; constructing it loads the resources
 * declared in its markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using EldaVio.Shared.Globals;

namespace EldaVio.Pages.Cells
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class InfoPhoneNumberDataTemplate : ResourceDictionary
	{
		public InfoPhoneNumberDataTemplate()
		{
			// Without this call, none of the XAML-declared resources are added to the dictionary.
			InitializeComponent();
		}
	}
}
