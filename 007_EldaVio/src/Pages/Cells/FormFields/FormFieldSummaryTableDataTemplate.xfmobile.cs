using EldaVio.GlobalsX;
using EldaVio.Shared.DataModels;
using Xamarin.Forms;

namespace EldaVio.Pages.Cells.FormFields {
    [Xamarin.Forms.Xaml.XamlCompilation(Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
    public partial class FormFieldSummaryTableDataTemplate : global::Xamarin.Forms.ResourceDictionary {

        double TableHeight { get; set; } 

        public FormFieldSummaryTableDataTemplate()
        {
            InitializeComponent();
            TableHeight = 0;
        }

        private void sfDatagrid_AutoGeneratingColumn(object sender, Syncfusion.SfDataGrid.XForms.AutoGeneratingColumnEventArgs e)
        {
            e.Column.TextAlignment = TextAlignment.Center;
        }

        private void sfDataGrid_QueryRowHeight(object sender, Syncfusion.SfDataGrid.XForms.QueryRowHeightEventArgs e)
        {
            var sfDataGrid = sender as Syncfusion.SfDataGrid.XForms.SfDataGrid;
            e.Height = sfDataGrid.GetRowHeight(e.RowIndex);
            e.Handled = true;
            // The height is rebuilt from zero on every query. With 3 records, rows 0 through 3 are
            // summed, so the sum covers one row beyond the records.
            sfDataGrid.HeightRequest = 0;

            for (var i = 0; i < sfDataGrid.View.Records.Count + 1; i++)
            {
                sfDataGrid.HeightRequest += sfDataGrid.GetRowHeight(i);
            }

        }

        private void SummaryTableVersionChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            var formField = (sender as Label).BindingContext as FormFieldToSend;
            // The handler returns without repopulating when the label's context is not a
            // FormFieldToSend.
            if (formField == null)
            {
                return;
            }

            TableHeight = 0;

            formField.SummaryTablePopulate();
        }
    }
}
