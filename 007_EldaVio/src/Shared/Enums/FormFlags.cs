/*
 * Form-level bits: customer selection required, cannot be sent to the server, and photo download
 * from the gallery.
 */
using System;

namespace EldaVio.Shared.Enums
{
    [Flags]
    public enum FormFlags
    {
        None = 0,
        RequiresCustomerSelection = 1,
        FormCannotBeSentToServer = 2,
        EnableDownloadPhotosFromGallery = 4,
    }
}
