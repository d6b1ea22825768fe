/*
 * Code-behind for a compiled XAML resource dictionary: the constructor loads its XAML resources,
 * and the three cell event handlers do nothing.
 */
namespace EldaVio.Pages.Cells.FormFields
{
    using System;

    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FormFieldTextBoxDataTemplate : ResourceDictionary
    {
        public FormFieldTextBoxDataTemplate()
        {
            // Loads the compiled XAML into this dictionary; without it, no resources would be
            // registered.
            this.InitializeComponent();
        }

        #region Lifecycle

        /// <summary>
        /// Empty body, so binding-context changes reaching this handler have no effect.
        /// </summary>
        void ViewCell_BindingContextChanged(object sender, EventArgs e)
        {
        }

        void ViewCell_Appearing(object sender, EventArgs e)
        {
        }

        void ViewCell_Disappearing(object sender, EventArgs e)
        {
        }


        #endregion
    }
}
