namespace EldaVio.Pages
{
    /// <summary>
    /// Debug builds mark pages with where they were created and last referenced, to find pages
    /// kept alive after they were closed.
    /// </summary>
    public interface IDisposableReference
    {
        string ReferenceStackTrace { get; set; }
        string CreationStackTrace { get; set; }
        string Type { get; }
    }
}
