/*
 * A resource dictionary whose entries come from XAML compiled at build time and are loaded by the
 * constructor.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace EldaVio.Pages.Cells.FormFields
{
	[XamlCompilation ( XamlCompilationOptions.Compile )]
	public partial class FormFieldPicturesDataTemplate : ResourceDictionary
	{
		public FormFieldPicturesDataTemplate ( )
		{
			// Adds the XAML-defined entries to this dictionary.
			InitializeComponent ( );
		}

		private void ViewCell_BindingContextChanged ( object sender, System.EventArgs e )
		{
		}
	}
}
