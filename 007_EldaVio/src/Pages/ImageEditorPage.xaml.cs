/*
 * Shows a byte array in an image editor control and returns the edited image's bytes through a
 * callback when the editor saves. The constructor wraps the bytes in a stream-backed source on the
 * page model, styles the toolbar and palette, and subscribes to the save event. The save handler
 * reads the saved file, deletes it, then invokes the callback. When the page loses its parent, the
 * model is notified once, and repeat calls are logged and ignored.
 */
using System;
using System.IO;
using EldaVio.Globals;
using EldaVio.PageModels;
using Syncfusion.SfImageEditor.XForms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace EldaVio.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ImageEditorPage : ContentPage
    {
        /// <summary>
        /// Set on the first pop so the model is notified only once.
        /// </summary>
        bool _pagePopped = false;

        private Action<byte[]> editedImage;
        public ImageEditorPageModel PageModel
        {
            get { return BindingContext as ImageEditorPageModel; }
            set
            {
                // Reassigning the same model returns early, raising no property-change
                // notification.
                if (object.Equals(PageModel, value))
                    return;

                BindingContext = value;
                OnPropertyChanged("PageModel");
            }
        }

        void OnPopped()
        {
            if (_pagePopped)
            {
                Logger.GetLogger().Error("double click: {PoppedPage} was ignored because it was already popped.",
                                         this);
                return;
            }

            _pagePopped = true;

            if (PageModel != null)
                PageModel.OnPopped();
        }

        protected override void OnParentSet()
        {
            base.OnParentSet();

            // A null parent means the page has been removed from its navigation parent.
            if (Parent == null)
                OnPopped();
        }

        public ImageEditorPage(byte[] image, Action<byte[]> editedImage)
        {
            InitializeComponent();

            ModifyDeviceSafeAreaInsets();
            this.editedImage = editedImage;
            PageModel = new ImageEditorPageModel();
            BindingContext = PageModel;
            // The factory builds a new stream on each call, so the source can reload from the same
            // bytes.
            PageModel.Image = ImageSource.FromStream(() => new MemoryStream(image));
            editor.ToolbarSettings.BackgroundColor = Color.LightGray;
            // Inserting at index 1 pushes every later palette entry down one place.
            editor.ColorPalette.Insert(1, Color.White);
            editor.ImageSaved += editor_ImageSaved;
        }

        void ModifyDeviceSafeAreaInsets()
        {
        }

        void editor_ImageSaved(object sender, ImageSavedEventArgs args)
        {
            // Gets saved image path from location property
            string imagePath = args.Location;
            androidEditedImageBytes(imagePath);
        }

        private void androidEditedImageBytes(string imagePath)
        {
            string path = imagePath;
            // The whole file is read into memory before deletion, so the callback still gets the
            // bytes after the file is gone.
            byte[] data = System.IO.File.ReadAllBytes(path);
            System.IO.File.Delete(path);
            editedImage.Invoke(data);
        }

    }
}
