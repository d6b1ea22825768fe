using System;
using System.Linq;
using EldaVio.Shared.Enums;
using EldaVio.Shared.Services.Database;
using EldaVio.Shared.Specifications;
using Xunit;
using File = EldaVio.Shared.DataModels.DatabaseTables.File;

namespace EldaVio.Tests.Database
{
    public class FilesRepositoryTests
    {
        private readonly IFilesRepository _files = DatabaseFixture.Resolve<IFilesRepository>();
        private readonly Guid _outbox = Guid.NewGuid();
        private readonly Guid _field = Guid.NewGuid();

        public FilesRepositoryTests()
        {
            _files.DeleteAll();
        }

        private File Add(int tableRowNum, byte[] data, FileType type = FileType.Image)
        {
            var file = new File(Guid.NewGuid(), _field, _outbox, data, new byte[] { 9 }, type, DateTime.Now, null,
                "photo.jpg", tableRowNum, "", "");
            _files.Insert(file);
            return file;
        }

        [Fact]
        public void FilesAreReadWithoutTheirDataWhichIsFetchedByGuid()
        {
            var first = Add(-1, new byte[] { 1, 2, 3 });
            var second = Add(2, new byte[] { 4 });

            var all = _files.FindAllWithoutData(_outbox);
            var inRow = _files.FindAllWithoutData(_outbox, _field, 2, withThumbnails: true);

            Assert.NotEqual(first.ID, second.ID);
            Assert.Equal(2, all.Count);
            Assert.All(all, file => Assert.Null(file.Data));
            Assert.All(all, file => Assert.Null(file.Thumbnail));
            Assert.Equal(second.Guid, Assert.Single(inRow).Guid);
            Assert.Equal(new byte[] { 9 }, inRow[0].Thumbnail);
            Assert.Equal(new byte[] { 1, 2, 3 }, _files.GetData(first.Guid));
            Assert.Equal(3, _files.FindWithoutData(first.Guid).FileSize);
        }

        [Fact]
        public void FieldCountsAndThumbnailsCoverEveryTableRowAndDeletingByIdRemovesTheFile()
        {
            var first = Add(1, new byte[] { 1 });
            Add(2, new byte[] { 2 }, FileType.PdfSignature);

            Assert.Equal(2, _files.GetNumOfFiles(_field, _outbox));
            Assert.Equal(2, _files.FindAllThumbnails(_outbox, _field).Count);
            Assert.Single(_files.FindAll(FileSpecification.PdfSignatureFileType()));

            _files.Delete(first.ID);

            Assert.Equal(1, _files.GetNumOfFiles(_field, _outbox));
            Assert.Null(_files.FindWithoutData(first.Guid));
        }
    }
}
