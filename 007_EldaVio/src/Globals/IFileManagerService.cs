/*
 * Declares saving image bytes to external storage and listing the image paths stored there.
 */
namespace EldaVio.Globals {
    interface IFileManagerService {
        void SaveImageInExternalStorage(string fileName, byte[] imageByte);
        string[] GetImagesPathsFromExternalStorage(string folderPath);
        /// <summary>
        /// Default body reads the entire file into memory at once.
        /// </summary>
        public byte[] GetImageBytes(string imagePath){ return System.IO.File.ReadAllBytes(imagePath); }
    }
}
