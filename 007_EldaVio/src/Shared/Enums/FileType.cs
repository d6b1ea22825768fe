/*
 * Attached file kind; None is -1, so 0 means Image, not unset.
 */
namespace EldaVio.Shared.Enums
{
    public enum FileType
    {
        None = -1,
        Image = 0,
        Signature = 1,
        File = 2,
        Video = 3,
        PdfSignature = 4,
    }
}
