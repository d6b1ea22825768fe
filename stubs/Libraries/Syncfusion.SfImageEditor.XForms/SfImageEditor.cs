// Stands in for Syncfusion SfImageEditor: shows the image with a Save button; Save writes the image to a file and raises ImageSaved.
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Syncfusion.SfImageEditor.XForms
{
    public class ToolbarSettings : BindableObject
    {
        public Color BackgroundColor { get; set; }
        public int VisibleShapesItems { get; set; }
    }

    public class ImageSavedEventArgs : EventArgs
    {
        public ImageSavedEventArgs(string location) => Location = location;

        public string Location { get; }
    }

    public class SfImageEditor : ContentView
    {
        public static readonly BindableProperty SourceProperty = BindableProperty.Create(nameof(Source), typeof(ImageSource), typeof(SfImageEditor),
            propertyChanged: (b, o, n) => ((SfImageEditor)b)._image.Source = (ImageSource)n);

        readonly Image _image = new Image();

        public SfImageEditor()
        {
            var save = new Button { Text = "Save" };
            save.Clicked += async (s, e) => await SaveAsync();
            Content = new StackLayout { Children = { save, _image } };
        }

        public event EventHandler<ImageSavedEventArgs> ImageSaved;

        public ImageSource Source { get => (ImageSource)GetValue(SourceProperty); set => SetValue(SourceProperty, value); }
        public ToolbarSettings ToolbarSettings { get; set; } = new ToolbarSettings();
        public ObservableCollection<Color> ColorPalette { get; } = new ObservableCollection<Color> { Color.Black, Color.Red, Color.Blue, Color.Green, Color.Yellow };

        async Task SaveAsync()
        {
            Stream stream = null;
            if (Source is IStreamImageSource streamSource)
                stream = await streamSource.GetStreamAsync(CancellationToken.None);
            else if (Source is FileImageSource fileSource)
                stream = File.OpenRead(fileSource.File);
            if (stream == null)
                return;
            var location = Path.Combine(Path.GetTempPath(), "ImageEditor_" + Guid.NewGuid().ToString("N") + ".jpg");
            using (stream)
            using (var file = File.Create(location))
                await stream.CopyToAsync(file);
            ImageSaved?.Invoke(this, new ImageSavedEventArgs(location));
        }
    }
}
