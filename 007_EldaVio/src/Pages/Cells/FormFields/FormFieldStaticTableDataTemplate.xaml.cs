/*
 * Compiled XAML resource dictionary whose constructor loads its markup, with an empty handler for
 * a cell's binding-context change.
 */
using System;

using Xamarin.Essentials;

using PhoneNumbers;
using Acr.UserDialogs;
using ZXing.Mobile;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using FFImageLoading;
using FFImageLoading.Forms;

using EldaVio.Globals;
using EldaVio.Views;

namespace EldaVio.Pages.Cells.FormFields
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FormFieldStaticTableDataTemplate : ResourceDictionary
    {
        public FormFieldStaticTableDataTemplate()
        {
            // Loads the resources declared in the paired XAML into this dictionary; without this
            // call the dictionary stays empty.
            InitializeComponent();
        }

        /// <summary>
        /// The body is empty, so raising this event has no effect here.
        /// </summary>
        void ViewCell_BindingContextChanged(object sender, EventArgs e)
        {

        }

    }
}
