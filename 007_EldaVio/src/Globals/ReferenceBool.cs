/*
 * Mutable wrapper that lets a bool value be shared by reference.
 */
namespace EldaVio.Globals
{
    public class ReferenceBool
    {
        #region Properties
        public bool boolean { get; set; }

        #endregion
    }
}
