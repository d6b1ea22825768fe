using EldaVio.Shared.DataModels.DatabaseTables;
using System;
using System.Collections.Generic;
using File = EldaVio.Shared.DataModels.DatabaseTables.File;

namespace EldaVio.Shared.Services.Database
{
    public interface IFilesRepository : IDBRepository<File>
    {
        void BeginTransaction();

        void Commit();

        void Rollback();

        File FindWithoutData(Guid guid);

        List<File> FindAllWithoutData(Guid outboxGuid, Guid? formFieldGuid = null, int tableRowNum = -1,
            bool withThumbnails = false);

        List<byte[]> FindAllThumbnails(Guid outboxGuid, Guid formFieldGuid);

        byte[] GetData(Guid fileGuid);

        int GetNumOfFiles(Guid formFieldGuid, Guid outboxItemdGuid);

        void UpdateOutboxGuid(Guid newOutboxGuid, Guid guid);
    }
}
