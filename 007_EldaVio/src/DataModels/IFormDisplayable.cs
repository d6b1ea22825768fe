namespace EldaVio.DataModels
{
    /// <summary>
    /// An item the forms list can show: a form or a named group of forms.
    /// </summary>
    public interface IFormDisplayable
    {
    }
}
