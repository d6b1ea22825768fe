/*
 * Code-behind for a resource dictionary whose contents are defined in XAML and compiled at build
 * time.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace EldaVio.Pages.Cells.FormFields {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [SuppressMessage("ReSharper", "RedundantExtendsListEntry")]
    public partial class FormFieldWebServiceDataTemplate : ResourceDictionary {
        /// <summary>
        /// InitializeComponent loads the XAML-defined resources into this dictionary; without it
        /// the dictionary stays empty.
        /// </summary>
        public FormFieldWebServiceDataTemplate() { InitializeComponent(); }


        private void ViewCell_BindingContextChanged(object sender, EventArgs e) { }
    }
}
