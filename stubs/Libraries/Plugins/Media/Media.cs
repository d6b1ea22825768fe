// Stands in for Plugin.Media: the camera and the gallery hand over the file the device host offers (CrossMedia.PictureFile, CrossMedia.VideoFile).
using System;
using System.IO;
using System.Threading.Tasks;
using Plugin.Media.Abstractions;

namespace Plugin.Media.Abstractions
{
    public enum PhotoSize { Small, Medium, Large, Full, Custom, MaxWidthHeight }

    public class StoreMediaOptions
    {
        public PhotoSize PhotoSize { get; set; } = PhotoSize.Full;
        public int? MaxWidthHeight { get; set; }
    }

    public class StoreCameraMediaOptions : StoreMediaOptions
    {
        public bool SaveToAlbum { get; set; }
    }

    public class StoreVideoOptions : StoreCameraMediaOptions
    {
        public TimeSpan DesiredLength { get; set; } = TimeSpan.FromMinutes(10);
    }

    public class PickMediaOptions : StoreMediaOptions
    {
        public bool SaveMetaData { get; set; } = true;
    }

    /// <summary>A picture or video the device produced; disposing it does not delete the file.</summary>
    public sealed class MediaFile : IDisposable
    {
        public MediaFile(string path) => Path = path;

        public string Path { get; }

        public Stream GetStream() => File.OpenRead(Path);

        public void Dispose()
        {
        }
    }

    public interface IMedia
    {
        bool IsCameraAvailable { get; }
        bool IsTakePhotoSupported { get; }
        bool IsPickPhotoSupported { get; }

        Task<bool> Initialize();
        Task<MediaFile> TakePhotoAsync(StoreCameraMediaOptions options);
        Task<MediaFile> PickPhotoAsync(PickMediaOptions options = null);
        Task<MediaFile> TakeVideoAsync(StoreVideoOptions options);
    }
}

namespace Plugin.Media
{
    public static class CrossMedia
    {
        public static IMedia Current { get; } = new MediaImplementation();

        /// <summary>
        /// The picture the device host offers to the next photo taken or picked; it is used once.
        /// When none is offered, the user is taken to have cancelled (the result is null).
        /// </summary>
        public static string PictureFile { get; set; }

        /// <summary>The video the device host offers to the next video taken; it is used once.</summary>
        public static string VideoFile { get; set; }
    }

    sealed class MediaImplementation : IMedia
    {
        public bool IsCameraAvailable => true;
        public bool IsTakePhotoSupported => true;
        public bool IsPickPhotoSupported => true;

        public Task<bool> Initialize() => Task.FromResult(true);

        public Task<MediaFile> TakePhotoAsync(StoreCameraMediaOptions options) => Task.FromResult(Take(CrossMedia.PictureFile, f => CrossMedia.PictureFile = f));

        public Task<MediaFile> PickPhotoAsync(PickMediaOptions options = null) => Task.FromResult(Take(CrossMedia.PictureFile, f => CrossMedia.PictureFile = f));

        public Task<MediaFile> TakeVideoAsync(StoreVideoOptions options) => Task.FromResult(Take(CrossMedia.VideoFile, f => CrossMedia.VideoFile = f));

        /// <summary>Copies the offered file to a file of the app's own, as the camera would write one.</summary>
        static MediaFile Take(string offered, Action<string> setOffered)
        {
            setOffered(null);
            if (string.IsNullOrEmpty(offered) || !File.Exists(offered))
                return null;
            var directory = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "Media", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(directory);
            var path = System.IO.Path.Combine(directory, System.IO.Path.GetFileName(offered));
            File.Copy(offered, path);
            return new MediaFile(path);
        }
    }
}
