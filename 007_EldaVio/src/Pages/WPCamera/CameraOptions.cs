/*
 * Camera choice; Rear, 0, is the default of an unset value.
 */
namespace EldaVio.Pages.WPCamera
{
    public enum CameraOptions
    {
        Rear = 0,
        Front = 1,
    }
}
