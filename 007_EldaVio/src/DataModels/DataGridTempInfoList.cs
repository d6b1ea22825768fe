using System.Collections.Generic;

namespace EldaVio.DataModels
{
    /// <summary>
    /// A table field in the review: its label, its rows (DG) and the headers of its columns; a
    /// column without a header is hidden.
    /// </summary>
    public class DataGridTempInfoList : IFormReviewable
    {
        public string Label { get; set; }
        public List<FormReviewDataGrid> DG { get; set; }

        public string ColumnHeader1 { get; set; }
        public string ColumnHeader2 { get; set; }
        public string ColumnHeader3 { get; set; }
        public string ColumnHeader4 { get; set; }
        public string ColumnHeader5 { get; set; }
        public string ColumnHeader6 { get; set; }
        public string ColumnHeader7 { get; set; }
        public string ColumnHeader8 { get; set; }
        public string ColumnHeader9 { get; set; }
        public string ColumnHeader10 { get; set; }
        public string ColumnHeader11 { get; set; }
        public string ColumnHeader12 { get; set; }
        public string ColumnHeader13 { get; set; }
        public string ColumnHeader14 { get; set; }
        public string ColumnHeader15 { get; set; }
        public string ColumnHeader16 { get; set; }
        public string ColumnHeader17 { get; set; }
        public string ColumnHeader18 { get; set; }
        public string ColumnHeader19 { get; set; }
        public string ColumnHeader20 { get; set; }
        public string ColumnHeader21 { get; set; }
        public string ColumnHeader22 { get; set; }
        public string ColumnHeader23 { get; set; }
        public string ColumnHeader24 { get; set; }
        public string ColumnHeader25 { get; set; }
        public string ColumnHeader26 { get; set; }
        public string ColumnHeader27 { get; set; }
        public string ColumnHeader28 { get; set; }
        public string ColumnHeader29 { get; set; }
        public string ColumnHeader30 { get; set; }

        public DataGridTempInfoList(List<FormReviewDataGrid> dg, string label)
        {
            DG = dg;
            Label = label;
        }
    }
}
