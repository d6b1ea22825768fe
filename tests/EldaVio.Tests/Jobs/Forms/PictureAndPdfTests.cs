using System.IO;
using EldaVio.Tests.Jobs.Misc;
using SkiaSharp;
using Xunit;

namespace EldaVio.Tests.Jobs.Forms
{
    /// <summary>
    /// Pictures of a form (camera, gallery, image editor), a catalog item's picture in its pop-up
    /// and its PDF datasheet in the viewer.
    /// </summary>
    public class PictureAndPdfTests
    {
        /// <summary>
        /// A photo from the camera and one from the gallery, the second edited and saved, go with
        /// the form; a catalog item's picture pops up, and an item's PDF opens in the viewer.
        /// </summary>
        [Fact]
        public void FormPicturesAreSentAndCatalogPicturesAndPdfsShown()
        {
            using (var session = new DeviceSession())
            {
                var folder = Path.GetDirectoryName(session.DataFolder);
                var screens = session.Run("tap Forms", "tap \"Site inspection\"", "photo " + FormEntry.Picture(folder, SKColors.Red),
                    "tap Photos/button", "wait 1", "tap Photos/button", "photo " + FormEntry.Picture(folder, SKColors.Blue), "tap gallery.png",
                    "wait 1", "tap edit.png", "tap Save", "tap _imgBack", "tap _imgSend", "wait 2", "back",
                    "tap CATALOG", "tap \"Water filter\"", "tap no_image.png", "back", "back", "tap \"Filter housing\"");

                Assert.Contains("#_carouselView [2 rows]", screens[9]);
                Assert.Contains("== ImageEditorPage", screens[10]);
                Assert.Contains("Photos | 2 Pictures taken", screens[12]);
                var entry = Assert.Single(session.Entries("FormFilled"));
                Assert.Equal(2, entry.Files.Count);
                Assert.All(entry.Files, file => Assert.True(session.Server.BackEnd.Files.ContainsKey(file.Guid)));
                Assert.Contains("== ImagePopupPage", screens[18]);
                Assert.Contains("== PdfViewerPage", screens[21]);
                Assert.Contains("1 pages", screens[21]);
            }
        }
    }
}
