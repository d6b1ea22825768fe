namespace EldaVio.DataModels
{
    /// <summary>
    /// One row of a table field in the review: the answers of up to 30 columns, Item1 first.
    /// </summary>
    public class FormReviewDataGrid
    {
        public string Item1 { get; set; }
        public string Item2 { get; set; }
        public string Item3 { get; set; }
        public string Item4 { get; set; }
        public string Item5 { get; set; }
        public string Item6 { get; set; }
        public string Item7 { get; set; }
        public string Item8 { get; set; }
        public string Item9 { get; set; }
        public string Item10 { get; set; }
        public string Item11 { get; set; }
        public string Item12 { get; set; }
        public string Item13 { get; set; }
        public string Item14 { get; set; }
        public string Item15 { get; set; }
        public string Item16 { get; set; }
        public string Item17 { get; set; }
        public string Item18 { get; set; }
        public string Item19 { get; set; }
        public string Item20 { get; set; }
        public string Item21 { get; set; }
        public string Item22 { get; set; }
        public string Item23 { get; set; }
        public string Item24 { get; set; }
        public string Item25 { get; set; }
        public string Item26 { get; set; }
        public string Item27 { get; set; }
        public string Item28 { get; set; }
        public string Item29 { get; set; }
        public string Item30 { get; set; }
    }
}
