/*
 * Exposes one bindable image for an editor view and notifies bindings through the base page model
 * when it changes.
 */
using EldaVio.Shared.PageModels;
using Xamarin.Forms;

namespace EldaVio.PageModels
{
    public class ImageEditorPageModel : BasePageModel
    {
        private ImageSource image;

        public ImageSource Image
        {
            get => image;
            set
            {
                // Assigning the same image again raises no notification.
                if (Equals(image, value))
                {
                    return;
                }

                image = value;
                OnPropertyChanged();
            }
        }
    }
}
