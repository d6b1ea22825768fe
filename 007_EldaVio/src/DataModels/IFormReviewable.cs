namespace EldaVio.DataModels
{
    /// <summary>
    /// A row of the form review list; the template selector picks its layout by the row's type.
    /// </summary>
    public interface IFormReviewable
    {
    }
}
