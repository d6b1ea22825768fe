/*
 * Code-behind for a XAML resource dictionary whose markup is compiled and loaded on construction.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace EldaVio.Pages.Cells.FormFields
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class FormFieldTimeDataTemplate : ResourceDictionary
    {
		public FormFieldTimeDataTemplate ()
		{
			// Fills the dictionary with the resources declared in its XAML.
			InitializeComponent ();
		}

        void ViewCell_BindingContextChanged(object sender, EventArgs e)
        {
        }
    }
}
