namespace EldaVio.DataModels
{
    /// <summary>
    /// One choice of a data table field's list: a value of the column being chosen.
    /// </summary>
    public class FormDataTable
    {
        public FormDataTable(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }
}
