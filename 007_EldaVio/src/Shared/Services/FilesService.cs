/*
 * Stores, deletes and queries file records through a repository resolved from the IOC container.
 * Some queries return files without their data, and LoadFileData fills the data in afterwards.
 * ChangeFilesRowNumberFromSpecificRowNumber moves table row numbers down by one inside one
 * repository transaction.
 */
using Autofac;
using EldaVio.Shared.DataModels.DatabaseTables;
using EldaVio.Shared.Globals;
using EldaVio.Shared.Services.Database;
using EldaVio.Shared.Specifications;
using System;
using System.Collections.Generic;

namespace EldaVio.Shared.Services
{
    public class FilesService : IFilesService
    {
        private readonly IFilesRepository _filesRepository;

        /// <summary>
        /// An IFilesRepository must already be registered in the IOC container when this
        /// constructor runs, or Resolve throws.
        /// </summary>
        public FilesService()
        {
            _filesRepository = EldaVio.Globals.IOCContainer.Container.Resolve<IFilesRepository>();
        }

        public void Insert(ref File file)
        {
            _filesRepository.Insert(file);
        }

        public void Delete(File file)
        {
            // Removal is keyed by the numeric ID, while the lookups below use the Guid.
            _filesRepository.Delete(file.ID);
        }

        public File GetFileWithoutData(Guid guid)
        {
            return _filesRepository.FindWithoutData(guid);
        }
        
        public List<File> GetOutboxFilesWithoutData(Guid outboxGuid, bool withThumbnails = false)
        {
            // Uses the same repository query as GetFormFieldFilesWithoutData, with no form field
            // Guid and a row number of -1.
            return _filesRepository.FindAllWithoutData(outboxGuid, null, -1, withThumbnails);
        }

        public List<File> GetPdfSignatureFiles()
        {
            return _filesRepository.FindAll(FileSpecification.PdfSignatureFileType());
        }

        public List<File> GetOutboxFiles(Guid outboxGuid)
        {
            return _filesRepository.FindAll(FileSpecification.OutboxGuidIs(outboxGuid));
        }

        public List<File> GetFormFieldFilesWithoutData(Guid outboxGuid, Guid formFieldGuid, int tableRowNum = -1, bool withThumbnails = false)
        {
            return _filesRepository.FindAllWithoutData(outboxGuid, formFieldGuid, tableRowNum, withThumbnails);
        }
        
        public List<byte[]> GetFormFieldThumbnails(Guid outboxGuid, Guid formFieldGuid)
        {
            return _filesRepository.FindAllThumbnails(outboxGuid, formFieldGuid);
        }

        public void Update(ref File file)
        {
            _filesRepository.Update(file);
        }

        public void LoadFileData(ref File file)
        {
            // Only Data is replaced, looked up by the file's Guid, and the other fields keep what
            // the earlier without-data query returned.
            file.Data = _filesRepository.GetData(file.Guid);
        }

        public int GetNumOfFiles(Guid formFieldGuid, Guid outboxItemdGuid)
        {
            return _filesRepository.GetNumOfFiles(formFieldGuid,outboxItemdGuid);
        }

        public List<File> GetFormFieldFiles(Guid formFieldGuid, Guid outboxItemdGuid)
        {
            return _filesRepository.FindAll(FileSpecification.FormFieldToSendGuidIs(formFieldGuid, outboxItemdGuid));
        }

        /// <summary>
        /// Each file whose TableRowNum is at least rowNum is decremented and saved, so with rowNum
        /// 2, rows 2 and 3 become 1 and 2 and row 1 stays. A null list updates nothing, commits and
        /// returns true.
        /// </summary>
        public bool ChangeFilesRowNumberFromSpecificRowNumber(ref List<File> files, int rowNum)
        {
            _filesRepository.BeginTransaction();
            try
            {
                files?.ForEach(file =>
                {
                    if (file.TableRowNum > rowNum - 1)
                    {
                        file.TableRowNum--;
                        _filesRepository.Update(file);
                    }
                });
            }
            catch (Exception)
            {
                // A failing update undoes the updates already written in this transaction, and the
                // method reports false.
                _filesRepository.Rollback();
                return false;
            }
            
            _filesRepository.Commit();
            return true;
        }
    }
}
