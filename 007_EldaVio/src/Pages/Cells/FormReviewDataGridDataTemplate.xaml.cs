/*
 * Code-behind for a resource dictionary whose XAML is compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace EldaVio.Pages.Cells
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class FormReviewDataGridDataTemplate : ResourceDictionary
	{
		public FormReviewDataGridDataTemplate ()
		{
			// Fills this dictionary with the XAML-declared resources; without it the dictionary
			// stays empty.
			InitializeComponent ();
		}
	}
}
