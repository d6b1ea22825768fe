/*
 * Code-behind for a XAML resource dictionary, where tapping a label whose text starts with http,
 * in any letter case, opens that text as a URI.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace EldaVio.Pages.Cells.FormFields
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class FormFieldHeaderDataTemplate : ResourceDictionary
	{
		public FormFieldHeaderDataTemplate()
		{
			InitializeComponent();
		}

		private void ViewCell_BindingContextChanged(object sender, EventArgs e)
		{
		}

		private void TapGestureRecognizer_Tapped(object sender, EventArgs e)
		{
			string url = ((Label)sender).Text;
			if (url.ToLower().StartsWith("http"))
			{
				try
				{
					// A malformed address makes the Uri constructor throw, and the catch below
					// drops that exception.
					Device.OpenUri(new Uri(url));
				}
				catch (Exception)
				{
				}
			}
		}
	}
}
