// Stands in for XLabs.Forms' XFormsApplicationDroid: the Android activity that hosts the Forms application.
namespace XLabs.Forms
{
    public class XFormsApplicationDroid : Xamarin.Forms.Platform.Android.FormsAppCompatActivity
    {
    }
}
