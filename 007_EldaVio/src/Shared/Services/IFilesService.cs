using System;
using System.Collections.Generic;
using File = EldaVio.Shared.DataModels.DatabaseTables.File;

namespace EldaVio.Shared.Services
{
    public interface IFilesService
    {
        void Insert(ref File file);

        void Delete(File file);

        File GetFileWithoutData(Guid guid);

        List<File> GetOutboxFilesWithoutData(Guid outboxGuid, bool withThumbnails = false);

        List<File> GetPdfSignatureFiles();

        List<File> GetOutboxFiles(Guid outboxGuid);

        List<File> GetFormFieldFilesWithoutData(Guid outboxGuid, Guid formFieldGuid, int tableRowNum = -1, bool withThumbnails = false);

        List<byte[]> GetFormFieldThumbnails(Guid outboxGuid, Guid formFieldGuid);

        void Update(ref File file);

        void LoadFileData(ref File file);

        int GetNumOfFiles(Guid formFieldGuid, Guid outboxItemdGuid);

        List<File> GetFormFieldFiles(Guid formFieldGuid, Guid outboxItemdGuid);

        bool ChangeFilesRowNumberFromSpecificRowNumber(ref List<File> files, int rowNum);
    }
}
