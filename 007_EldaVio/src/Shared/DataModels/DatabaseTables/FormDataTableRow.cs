using SQLite;
using System;

namespace EldaVio.Shared.DataModels.DatabaseTables
{
    /// <summary>
    /// One row of a lookup table that linked selection boxes read from. Each table
    /// (FormDataTableGuid) has one header row naming its columns and data rows; Key is what a pick
    /// stores.
    /// </summary>
    public class FormDataTableRow
    {
        public FormDataTableRow()
        {
        }

        public FormDataTableRow(Guid guid, Guid formDataTableGuid, bool isHeader, string key,
            string column1, string column2, string column3, string column4, string column5, string column6, string column7,
            string column8, string column9, string column10, string column11, string column12, string column13, string column14,
            string column15, string column16, string column17, string column18, string column19, string column20)
        {
            Guid = guid;
            FormDataTableGuid = formDataTableGuid;
            IsHeader = isHeader;
            Key = key;
            Column1 = column1;
            Column2 = column2;
            Column3 = column3;
            Column4 = column4;
            Column5 = column5;
            Column6 = column6;
            Column7 = column7;
            Column8 = column8;
            Column9 = column9;
            Column10 = column10;
            Column11 = column11;
            Column12 = column12;
            Column13 = column13;
            Column14 = column14;
            Column15 = column15;
            Column16 = column16;
            Column17 = column17;
            Column18 = column18;
            Column19 = column19;
            Column20 = column20;
        }

        [PrimaryKey]
        public Guid Guid { get; set; }

        [Indexed]
        public Guid FormDataTableGuid { get; set; }

        public bool IsHeader { get; set; }

        public string Key { get; set; }

        public string Column1 { get; set; }
        public string Column2 { get; set; }
        public string Column3 { get; set; }
        public string Column4 { get; set; }
        public string Column5 { get; set; }
        public string Column6 { get; set; }
        public string Column7 { get; set; }
        public string Column8 { get; set; }
        public string Column9 { get; set; }
        public string Column10 { get; set; }
        public string Column11 { get; set; }
        public string Column12 { get; set; }
        public string Column13 { get; set; }
        public string Column14 { get; set; }
        public string Column15 { get; set; }
        public string Column16 { get; set; }
        public string Column17 { get; set; }
        public string Column18 { get; set; }
        public string Column19 { get; set; }
        public string Column20 { get; set; }
    }
}
