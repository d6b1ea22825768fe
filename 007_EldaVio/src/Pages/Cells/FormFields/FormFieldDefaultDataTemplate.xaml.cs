/*
 * Code-behind for a compiled XAML resource dictionary, whose constructor loads the dictionary's
 * markup.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace EldaVio.Pages.Cells.FormFields
{
[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class FormFieldDefaultDataTemplate : ResourceDictionary
{
public FormFieldDefaultDataTemplate()
{
// Loads the XAML-defined resources; the dictionary stays empty without this call.
InitializeComponent();
}
void ViewCell_BindingContextChanged(object sender, EventArgs e)
{
}
}
}
