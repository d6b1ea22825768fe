/*
 * Code-behind for a XAML resource dictionary that holds a multiline text field template, where
 * tapping the surrounding Frame moves keyboard focus into its editor.
 */
using EldaVio.Controls;
using EldaVio.Pages.Cells.FormFields.Converters;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace EldaVio.Pages.Cells.FormFields
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FormFieldTextboxMultilineDataTemplate : ResourceDictionary
    {
        public FormFieldTextboxMultilineDataTemplate()
        {
            InitializeComponent();
        }

        private void ViewCell_BindingContextChanged(object sender, EventArgs e)
        {
        
        }

        private void FrameTapped(object sender, EventArgs e)
        {
            var frame = sender as Frame;

            if (frame == null)
                return;

            // Only an editor set directly as the Frame's content is found, so a tap on a Frame
            // whose content is a wrapping layout does nothing.
            var editBox = frame.Content as CustomExtendedEditor;

            if (editBox == null)
                return;

            // Focus is requested only when the editor is not already focused.
            if (!editBox.IsFocused)
                editBox.Focus();
        }
    }
}
