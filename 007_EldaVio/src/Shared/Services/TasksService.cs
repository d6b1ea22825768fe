/*
 * Serves field tasks to the app from a local repository and from a message server. It reads,
 * filters, sorts and searches stored tasks, changes their status, hidden flag and route order, and
 * fetches task lists from the server as XML, which ParseTasks turns into task and work-order
 * objects. GetExternalFileAsync and GetTaskFileAsync share one download manager. They pick a URL,
 * store the file name in _fileName, subscribe DownloadManagerOnCollectionChanged and call
 * StartFileDownload. That method writes to a checked path, and the handler later opens the file
 * named in _fileName. GetLastTaskEntryFromServer rebuilds a task's last entry as text, and along
 * the way deletes the outbox's stored files and downloads and stores each file of that entry.
 */
using Android.App;
using Microsoft.AppCenter.Crashes;
using Plugin.DownloadManager.Abstractions;
using Plugin.Permissions.Abstractions;
using Syncfusion.DataSource.Extensions;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Xml.Linq;
using System.Xml.XPath;
using EldaVio.Shared.DataModels;
using EldaVio.Shared.DataModels.DatabaseTables;
using EldaVio.Shared.Enums;
using EldaVio.Shared.Globals;
using EldaVio.Shared.Services.Database;
using EldaVio.Globals;
using EldaVio.Shared.Services.Network;
using EldaVio.Shared.Specifications;
using Task = System.Threading.Tasks.Task;
using File = EldaVio.Shared.DataModels.DatabaseTables.File;
using TaskStatus = EldaVio.Shared.Enums.TaskStatus;
using Autofac;
using Serilog;

namespace EldaVio.Shared.Services
{
    /// <summary>
    /// Implements ITasksService by combining local repositories with server messages sent through
    /// the network wrapper. Most server replies are read the same way: the Data tag is pulled out,
    /// decoded with MyUtils.DecodeData, and the resulting XML is read or parsed.
    /// </summary>
    public class TasksService : ITasksService
    {
        private readonly ITasksRepository _tasksRepository;
        private readonly ITaskTypeCategoriesRepository taskTypeCategoriesRepository;
        private readonly ITaskTypesRepository _taskTypesRepository;
        private readonly ITaskFileRepository _taskFileRepository;
        private readonly INetworkConnectionWrapperService _networkConnectionWrapperService;
        private readonly IFilesService filesService;
        /// <summary>
        /// A single download manager serves both file-download methods. Its CollectionChanged
        /// event, seen through DownloadManagerOnCollectionChanged, is the only way completion is
        /// noticed here.
        /// </summary>
        private readonly IDownloadManager _downloadManager;
        private readonly string _directory;
        /// <summary>
        /// Name of the file most recently asked for. GetExternalFileAsync and GetTaskFileAsync set
        /// it before StartFileDownload runs. It is read there to build the destination path and
        /// later by the completion handler to open the file, so a second request before the first
        /// finishes replaces the name both of them use.
        /// </summary>
        private string _fileName;

        /// <summary>
        /// Every dependency is resolved from IOCContainer.Container, so the container must already
        /// hold registrations for all seven interfaces before a TasksService is created. Resolve
        /// fails for any missing one.
        /// </summary>
        public TasksService()
        {
            // Holds the per-user Personal folder path. The download code below writes under the
            // app's external files directory instead.
            _directory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
            _tasksRepository = IOCContainer.Container.Resolve<ITasksRepository>();
            taskTypeCategoriesRepository = IOCContainer.Container.Resolve<ITaskTypeCategoriesRepository>();
            _taskTypesRepository = IOCContainer.Container.Resolve<ITaskTypesRepository>();
            _taskFileRepository = IOCContainer.Container.Resolve<ITaskFileRepository>();
            _networkConnectionWrapperService = IOCContainer.Container.Resolve<INetworkConnectionWrapperService>();
            filesService = IOCContainer.Container.Resolve<IFilesService>();
            _downloadManager = IOCContainer.Container.Resolve<IDownloadManager>();
        }

        public Shared.DataModels.DatabaseTables.Task GetTask(Guid guid)
        {
            return _tasksRepository.Find(TaskSpecification.GuidIs(guid));
        }

        /// <summary>
        /// A null task number returns null straight away, without querying the repository.
        /// </summary>
        public Shared.DataModels.DatabaseTables.Task GetTask(string taskNum)
        {
            return taskNum != null ? _tasksRepository.Find(TaskSpecification.TaskNumIs(taskNum)) : null;
        }

        /// <summary>
        /// Returns the stored tasks the mobile list should show: repository search, display-rule
        /// filtering, TaskType loading, configured sort, and an optional cap on ordinary tasks.
        /// </summary>
        public List<Shared.DataModels.DatabaseTables.Task> GetTasks(string strToSearch = null, bool isExactSearch = false)
        {
            var tasks = _tasksRepository.FindAllForList(strToSearch, isExactSearch);

            // A null or empty repository result is returned unchanged, so callers can receive null
            // from this method.
            if (tasks == null || tasks.Count == 0)
            {
                return tasks;
            }

            //Removing tasks that have DisplayInMobileRule set to Remove or Hide (according to configuration)
            tasks.RemoveAll(task =>
            {
                // A status with no configured rule is also removed. Only statuses listed in
                // Config.DisplayInMobileRules with a rule other than Remove or Hide survive.
                if (!Config.DisplayInMobileRules.ContainsKey(task.Status))
                {
                    return true;
                }

                DisplayInMobile value = Config.DisplayInMobileRules[task.Status];

                return value == DisplayInMobile.Remove || value == DisplayInMobile.Hide;
            });

            // Fills in each task's TaskType child before sorting, so the list handed back carries
            // that child.
            GetChild(tasks, "TaskType");
            // Config.TasksOrderBy is applied to the list as an IQueryable ordering. The cap below
            // walks this sorted order, so the sort decides which ordinary tasks make it in.
            tasks = tasks.AsQueryable().OrderBy(Config.TasksOrderBy).ToList();

            List<Shared.DataModels.DatabaseTables.Task> retVal = new List<Shared.DataModels.DatabaseTables.Task>();

            // Example with NumberOfTasksToDisplay = 2 and sorted tasks [A, B numbered "0", C
            // ReadyForReview, D, E]. A counts 1, B and C are added without counting, D counts 2,
            // and E is dropped, giving A, B, C, D.
            if (Config.NumberOfTasksToDisplay != -1)
            {
                int i = 0;
                tasks.ForEach(task =>
                {
                    // Tasks numbered "0" are always kept and do not use up the cap.
                    if (task.Number == "0")
                    {
                        retVal.Add(task);
                    }
                    else if (task.Status == TaskStatus.ReadyForReview || task.Status == TaskStatus.ReadyForApproval)
                    {
                        // Tasks ready for review or approval are kept whatever the cap, also
                        // without counting toward it.
                        retVal.Add(task);
                    }
                    else if (i < Config.NumberOfTasksToDisplay)
                    {
                        // Only ordinary tasks advance the counter, so the cap limits those alone.
                        i++;
                        retVal.Add(task);
                    }
                });
            }
            else
            {
                // -1 turns the cap off, and the whole sorted list is returned.
                retVal = tasks;
            }

            return retVal;
        }

        public List<TaskTypeCategory> GetTaskTypeCategories()
        {
            // Categories come back sorted by name.
            return taskTypeCategoriesRepository.FindAll().OrderBy(taskType => taskType.Name).ToList();
        }

        public List<TaskType> GetTaskTypes()
        {
            return _taskTypesRepository.FindAll().OrderBy(taskType => taskType.Name).ToList();
        }

        /// <summary>
        /// Only the files whose TaskId matches are returned, sorted by name.
        /// </summary>
        public List<TaskFile> GetTaskFiles(long taskId)
        {
            return _taskFileRepository.FindAll(TaskFileSpecification.TaskIdIs(taskId)).OrderBy(taskFile => taskFile.Name).ToList();
        }

        public TaskType GetTaskType(System.Guid guid)
        {
            return _taskTypesRepository.Find(TaskTypeSpecification.GuidIs(guid));
        }

        public List<Shared.DataModels.DatabaseTables.Task> GetNotHiddenTasks()
        {
            // Only tasks matching the NotHidden specification; GetHiddenTasks below uses the
            // opposite specification.
            return _tasksRepository.FindAll(TaskSpecification.NotHidden());
        }

        public List<Shared.DataModels.DatabaseTables.Task> GetHiddenTasks()
        {
            return _tasksRepository.FindAll(TaskSpecification.Hidden());
        }

        /// <summary>
        /// Sends the new order to the server as one comma-joined list of guids, then stores each
        /// task's position locally.
        /// </summary>
        public async Task ReorderTasksAsync(List<Shared.DataModels.DatabaseTables.Task> tasks)
        {
            // Three tasks A, B and C give "A,B,C", with each guid in its default text form.
            string ids = string.Join(",", tasks.Select(t => t.Guid));
            await _networkConnectionWrapperService.SendMessageToServerAsync(EntryType.ReorderTasks, null, 0, ids);

            int i = 0;
            // The post-increment inside the lambda hands out 0, 1, 2… in list order, so the first
            // task gets position 0. This runs only after the awaited server send has returned.
            tasks.ForEach(t => _tasksRepository.UpdateOrderInRoute(t.Guid, i++));
        }

        /// <summary>
        /// Starts a prepared download into the OTFiles folder, named by _fileName. The caller must
        /// set _fileName first.
        /// </summary>
        public void StartFileDownload(IDownloadFile file)
        {
            // GetExternalFilesDir("") gives the app's own external files directory; downloads go
            // into its OTFiles subfolder.
            string path = Application.Context.GetExternalFilesDir("").AbsolutePath;
            path = String.Format("{0}/OTFiles", path);
            // GetPathInsideFolder throws UnauthorizedAccessException for a name that would leave
            // the folder. The exception reaches the calling method's catch block, which
            // unsubscribes the handler and hides the loading indicator.
            string destination = GetPathInsideFolder(path, _fileName);
            // The delegate ignores its argument and returns the checked destination, so the
            // manager saves to exactly that path.
            _downloadManager.PathNameForDownloadedFile = a => destination;
            _downloadManager.Start(file, true);
        }

        /// <summary>
        /// Resolves fileName inside folder and returns the full path, or throws when the result
        /// would land outside the folder.
        /// </summary>
        private static string GetPathInsideFolder(string folder, string fileName)
        {
            // Normalising and then adding exactly one separator makes the prefix test match whole
            // folder names. With base "/x/OTFiles/", a resolved "/x/OTFiles2/a.pdf" fails the
            // test.
            string basePath = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            // GetFullPath resolves ".." segments, so "../a.pdf" becomes a path beside OTFiles
            // rather than inside it. A null or empty name resolves to the folder itself, without
            // the trailing separator, and so fails the prefix test.
            string fullPath = Path.GetFullPath(Path.Combine(folder, fileName ?? string.Empty));
            // Rooted names are refused outright, because Path.Combine would drop the folder and
            // use the rooted name alone.
            if (!fullPath.StartsWith(basePath, StringComparison.Ordinal) || Path.IsPathRooted(fileName ?? string.Empty))
            {
                throw new UnauthorizedAccessException("Invalid download file name: " + fileName);
            }

            return fullPath;
        }

        /// <summary>
        /// Downloads a task's external file, either through a server-prepared link or from its own
        /// URL. It shows a loading indicator and opens the file when the download manager reports
        /// completion.
        /// </summary>
        public async Task GetExternalFileAsync(Guid taskGuid, ExternalFile externalFile)
        {
            // Must be set before StartFileDownload runs and before the completion handler fires,
            // since both read it.
            _fileName = externalFile.Name;
            IDownloadFile file = null;
            // Each exit below hides this indicator again; a started download does so through the
            // completion handler.
            MyUtils.ShowLoading(EldaVio.Globals.Strings.Loading);

            if (externalFile.AccessType == AccessType.ServerProxied)
            {
                // Asks the server to prepare the file. The reply's encoded Data tag should contain
                // a DownloadGuid.
                string response = await _networkConnectionWrapperService.SendMessageToServerAsync(EntryType.PrepareTaskExternalFileForDownload, null, 0, $"<TaskGuid>{taskGuid}</TaskGuid><FileId>{externalFile.ID}</FileId>");

                if (response != null)
                {
                    string data = MyUtils.DecodeData(MyUtils.GetXMLTagValue(response, "Data"));
                    string downloadGuid = MyUtils.GetXMLTagValue(data, "DownloadGuid");
                    // No reply or no DownloadGuid leaves file null, which ends in the
                    // DownloadFailed notice below.
                    if (downloadGuid != null)
                    {
                        // The download then comes from the provider URL, with the guid as the
                        // DownloadServerProxiedFileGuid query value.
                        string url = Config.Provider.URL + "?DownloadServerProxiedFileGuid=" + downloadGuid;
                        file = _downloadManager.CreateDownloadFile(url);
                    }
                }
            }
            else
            {
                // Any other access type downloads straight from the file's own URL.
                file = _downloadManager.CreateDownloadFile(externalFile.URL);
            }

            if (file != null)
            {
                // Subscribing before the download starts means a Remove raised right after it
                // finishes is not missed. The handler removes itself on the first Remove.
                _downloadManager.CollectionChanged += DownloadManagerOnCollectionChanged;

                try
                {
                    // Without storage permission nothing starts, the handler is removed and the
                    // loading indicator is hidden.
                    if (await MyUtils.IsPermissions(Permission.Storage))
                    {
                        // Needs _fileName already set, because the destination path is built from
                        // it.
                        StartFileDownload(file);
                    }
                    else
                    {
                        // No download will start, so no Remove will come to unsubscribe the
                        // handler; it is removed here instead.
                        _downloadManager.CollectionChanged -= DownloadManagerOnCollectionChanged;
                        MyUtils.HideLoading();
                    }
                }
                catch (Exception exp)
                {
                    // Covers failures from the permission check and from StartFileDownload, such
                    // as a file name rejected by GetPathInsideFolder.
                    _downloadManager.CollectionChanged -= DownloadManagerOnCollectionChanged;
                    Logger.GetLogger().Error(exp, "In GetExternalFileAsync");
                    MyUtils.HideLoading();
                }
            }
            else
            {
                // Reached when no download file could be created; the user sees the failure notice
                // and the indicator is hidden.
                MyUtils.ShowDownloadCompletedNotification(EldaVio.Globals.Strings.DownloadFailed);
                MyUtils.HideLoading();
            }
        }

        /// <summary>
        /// Same download flow as GetExternalFileAsync, except the source is chosen by the task
        /// file's type, and browser links open outside the app.
        /// </summary>
        public async Task GetTaskFileAsync(Guid taskGuid, TaskFile taskFile)
        {
            _fileName = taskFile.Name;
            IDownloadFile file = null;
            MyUtils.ShowLoading(EldaVio.Globals.Strings.Loading);

            // A type with no case here leaves file null and so ends in the DownloadFailed notice.
            switch (taskFile.Type)
            {
                case TaskFileType.Url:
                    file = _downloadManager.CreateDownloadFile(taskFile.URL);
                    break;
                case TaskFileType.UrlProxiedThroughServer:
                    {
                        // The same prepare-for-download exchange as for external files, but the
                        // file is identified by its Code.
                        string response = await _networkConnectionWrapperService.SendMessageToServerAsync(EntryType.PrepareTaskExternalFileForDownload, null, 0, $"<TaskGuid>{taskGuid}</TaskGuid><FileId>{taskFile.Code}</FileId>");

                        if (response != null)
                        {
                            string data = MyUtils.DecodeData(MyUtils.GetXMLTagValue(response, "Data"));
                            string downloadGuid = MyUtils.GetXMLTagValue(data, "DownloadGuid");
                            if (downloadGuid != null)
                            {
                                string url = Config.Provider.URL + "?DownloadServerProxiedFileGuid=" + downloadGuid;
                                file = _downloadManager.CreateDownloadFile(url);
                            }
                        }
                    }
                    break;
                case TaskFileType.File:
                    {
                        // Stored task files are fetched from the provider URL, with the file guid
                        // and task guid as query values.
                        string url = $"{Config.Provider.URL}?DownloadTaskFileGuid={taskFile.Guid}&DownloadTaskGuid={taskGuid}";
                        file = _downloadManager.CreateDownloadFile(url);
                    }
                    break;
                case TaskFileType.UrlOpenInBrowser:
                    // Browser links go to the system browser. The method returns early, so no
                    // download, permission check or handler is involved.
                    await Xamarin.Essentials.Browser.OpenAsync(taskFile.URL);
                    MyUtils.HideLoading();
                    return;
            }

            if (file != null)
            {
                _downloadManager.CollectionChanged += DownloadManagerOnCollectionChanged;

                try
                {
                    if (await MyUtils.IsPermissions(Permission.Storage))
                    {
                        StartFileDownload(file);
                    }
                    else
                    {
                        _downloadManager.CollectionChanged -= DownloadManagerOnCollectionChanged;
                        MyUtils.HideLoading();
                    }
                }
                catch (Exception exp)
                {
                    _downloadManager.CollectionChanged -= DownloadManagerOnCollectionChanged;
                    Logger.GetLogger().Error(exp, "In GetTaskFileAsync");
                    MyUtils.HideLoading();
                }
            }
            else
            {
                MyUtils.ShowDownloadCompletedNotification(EldaVio.Globals.Strings.DownloadFailed);
                MyUtils.HideLoading();
            }
        }

        /// <summary>
        /// Fetches the last entry of the given type for a task and turns it into entry text through
        /// PrepareLastTaskEntry. Returns null when offline, on no reply or timeout, or on an
        /// unexpected message type.
        /// </summary>
        public async Task<string> GetLastTaskEntryFromServer(Guid outboxGuid, string taskGuid, EntryType entryType, String formGuid)
        {
            // In offline mode the user is told the form data cannot load, and nothing is sent.
            if (Config.IsOfflineMode)
            {
                MyUtils.Toast(EldaVio.Globals.Strings.NoInternetCantLoadFormData);
                return null;
            }

            Logger.GetLogger().Information("Will start to download the last entry of type {EntryType} to task with guid {TaskGuid}", entryType, taskGuid);
            // The request carries the task guid, the entry type as its integer value, and the form
            // guid.
            string response = await _networkConnectionWrapperService.SendMessageToServerAsync(EntryType.RequestLastTaskEntry, null, 0, "<TaskGuid>" + taskGuid + "</TaskGuid><EntryType>" + ((int)entryType) + "</EntryType><FormGuid>" + formGuid + "</FormGuid>");
            Logger.GetLogger().Information("Finished downloading the last entry of type {EntryType} to task with guid {TaskGuid}", entryType, taskGuid);

            // A null reply and the MESSAGE_TIMEOUT constant are both treated as failure.
            if (response == null || response.Equals(Constants.MESSAGE_TIMEOUT))
            {
                Logger.GetLogger().Warning("Failed to get last task entry for task guid {TaskGuid}", taskGuid);
            }
            else
            {
                Logger.GetLogger().Information("Response of Get last task entry for task guid {TaskGuid} is {Response}", taskGuid, response);
                string msgType = MyUtils.GetXMLTagValue(response, "MsgType");
                // Only MsgType "CE" carries the entry; any other type is logged and leads to null.
                if (msgType.Equals("CE"))
                {
                    string data = MyUtils.DecodeData(MyUtils.GetXMLTagValue(response, "Data"));
                    // PrepareLastTaskEntry also rewrites the outbox's stored files, so a
                    // successful call has that side effect.
                    return await PrepareLastTaskEntry(data, outboxGuid);
                }
                else
                {
                    Logger.GetLogger().Warning("Failed to get last task entry for task guid {TaskGuid}, MsgType = {MsgType}", taskGuid, msgType);
                }
            }

            return null;
        }

        /// <summary>
        /// Builds the entry text from the server's XML: the cleaned form, then one line per file,
        /// then one block per catalog item.
        /// </summary>
        private async Task<string> PrepareLastTaskEntry(string data, Guid outboxGuid)
        {
            // An empty Data node yields null, and no local files are touched.
            if (string.IsNullOrEmpty(data))
            {
                Logger.GetLogger().Information("RequestLastTaskEntry returnd an empty Data node");
                return null;
            }

            XDocument dataDoc = XDocument.Parse(data);
            StringBuilder entryStringBuilder = new StringBuilder();

            XElement root = dataDoc.Root;
            XElement entryGuidElement = root.Element("Guid");
            // The Form element's text content is itself XML, so it is parsed a second time into
            // its own element.
            XElement formElement = XElement.Parse(root.Element("Form").Value);
            // All attributes of the form root and of its PoiGuid child are dropped before the form
            // is written out.
            formElement.Attributes().Remove();
            formElement.Element("PoiGuid")?.RemoveAttributes();
            string trimmedFormElementValue = formElement.ToString();
            entryStringBuilder.Append(trimmedFormElementValue);
            // The newline separates the form XML from the file lines that follow.
            entryStringBuilder.Append("\n");

            // The form's TableField elements are collected so AddFileToDB can tell whether a
            // file's field belongs to a table.
            List<XElement> tableFieldsList = formElement.Descendants("TableField").ToList();
            XElement filesElement = root.Element("Files");
            // Awaited before catalog items are added, so file lines come first. This step deletes
            // the outbox's files and downloads new ones.
            entryStringBuilder.Append(await GetFilesElementElements(outboxGuid, entryGuidElement.Value, tableFieldsList, filesElement));

            XElement catalogItemsElement = root.Element("CatalogItems");
            entryStringBuilder.Append(GetCatalogItemsElementElements(catalogItemsElement));

            return entryStringBuilder.ToString();
        }

        /// <summary>
        /// Replaces the outbox's stored files with the entry's files and returns one text line per
        /// file, linking a new local guid to each file name.
        /// </summary>
        private async Task<string> GetFilesElementElements(Guid outboxGuid, string entryGuid, List<XElement> tableFieldsList, XElement filesElement)
        {
            //Delete last task entry files
            foreach (var file in filesService.GetOutboxFilesWithoutData(outboxGuid, false))
            {
                // Files returned by GetOutboxFilesWithoutData for this outbox are deleted first,
                // so the files stored below replace them.
                filesService.Delete(file);
            }

            StringBuilder filesStringBuilder = new StringBuilder();

            int i = 0;
            foreach (XElement f in filesElement.Descendants("File"))
            {
                // A fresh local guid is made for each file. The same guid goes into the text line
                // and into the stored row, which links the two.
                Guid newFileGuid = System.Guid.NewGuid();
                // With two files this yields
                // "<File0Guid>g0</File0Guid><File0Name>a.jpg</File0Name>" and then the File1 line,
                // each ending in a newline.
                string tag = $"<File{i}Guid>{newFileGuid}</File{i}Guid><File{i}Name>{f.Element("FileName").Value}</File{i}Name>\n";
                filesStringBuilder.Append(tag);
                i++;

                // Files are downloaded and stored one after another, each awaited before the next
                // starts.
                await AddFileToDB(outboxGuid, newFileGuid, entryGuid, tableFieldsList, f);
            }

            return filesStringBuilder.ToString();
        }

        /// <summary>
        /// Flattens each CatalogItem into a numbered CatItem block with one line per descendant
        /// element.
        /// </summary>
        private string GetCatalogItemsElementElements(XElement catalogItemsElement)
        {
            StringBuilder Builder = new StringBuilder();

            int i = 0;
            foreach (XElement item in catalogItemsElement.Descendants("CatalogItem"))
            {
                // An item holding ItemGuid g and Qty 2 becomes "<CatItem0>", "<Guid>g</Guid>",
                // "<Qty>2</Qty>", "</CatItem0>", each on its own line.
                Builder.Append($"<CatItem{i}>\n");

                // Descendants walks the whole subtree flat, so skipping Form drops only that
                // element's own line and still visits elements nested in it. An element with
                // children writes their joined text as its value.
                foreach (XElement child in item.Descendants())
                {
                    if (child.Name == "Form")
                    {
                        continue;
                    }

                    if (child.Name == "ItemGuid")
                    {
                        // Renames the element in the parsed tree itself, not only in the output
                        // text.
                        child.Name = "Guid";
                    }

                    Builder.Append($"<{child.Name}>{child.Value}</{child.Name}>\n");
                }

                Builder.Append($"</CatItem{i}>\n");

                i++;
            }

            return Builder.ToString();
        }

        /// <summary>
        /// Downloads one file of the last entry, works out its type, field, column and date from
        /// its name and XML, and stores it under the given local guid.
        /// </summary>
        private async Task AddFileToDB(Guid outboxGuid, Guid fileGuid, string entryGuid, List<XElement> tableFieldsList, XElement fileElement)
        {
            // The body is requested by entry guid and the server's file guid. Offline mode or a
            // failed request gives null data.
            byte[] fileData = await GetLastTaskEntryFileFromServer(entryGuid, fileElement.Element("Guid").Value);
            string fileName = fileElement.Element("FileName").Value;
            DateTime fileDate;
            // The date must be twelve digits as day, month, year, hours and minutes; any other
            // text falls back to MyUtils.GetCurrentDateTime().
            fileDate = DateTime.TryParseExact(fileElement.Element("Date").Value, "ddMMyyyyHHmm", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime fileParsedDate) ? fileParsedDate : MyUtils.GetCurrentDateTime();

            // Names follow <fieldGuid>_<suffix>.<ext>. The text between the first underscore and
            // the first dot decides the type.
            int indexOfUnderline = fileName.IndexOf("_");
            Shared.Enums.FileType fileType = Shared.Enums.FileType.File;
            int columnNumber = -1;

            if (indexOfUnderline != -1)
            {
                string t = fileName.Substring(indexOfUnderline + 1, fileName.IndexOf(".") - indexOfUnderline - 1);
                // For "<guid>_Signature.png" the suffix is Signature. For "<guid>_3.jpg" it is
                // "3", which parses as a number and gives type Image with column 3.
                if (t.Equals("Signature"))
                {
                    fileType = Shared.Enums.FileType.Signature;
                }
                else if (int.TryParse(t, out columnNumber))
                {
                    fileType = Shared.Enums.FileType.Image;
                }
            }

            byte[] fileThumbnail = null;
            if (fileType == Shared.Enums.FileType.Signature || fileType == Shared.Enums.FileType.Image)
            {
                // Only images and signatures get a thumbnail, resized to 300 by 300.
                fileThumbnail = MyUtils.ResizeBitmap(fileData, 300, 300);
            }

            string fieldGuidStr = indexOfUnderline < 0 ? "" : fileName.Substring(0, indexOfUnderline);
            // Without an underscore the file belongs to no field and gets Guid.Empty. With one,
            // the prefix must parse as a Guid, or the Guid constructor throws.
            Guid fieldGuid = indexOfUnderline < 0 ? Guid.Empty : new Guid(fieldGuidStr);

            // If the field is not in the table, we can ignore the column (It's from a different status perhaps)
            columnNumber = IsFieldInTable(fieldGuidStr, tableFieldsList) ? columnNumber : -1;
            // The server guid from the XML is used only to find an existing local copy, which is
            // deleted before the new row goes in.
            Guid serverGuid = new Guid(fileElement.Element("Guid").Value);
            File serverFile = filesService.GetFileWithoutData(serverGuid);

            if (serverFile != null)
            {
                // A file with this guid already exists locally, so we remove the old file
                filesService.Delete(serverFile);
            }

            // The row is keyed by the new local guid and tied to the field and outbox, carrying
            // the data, thumbnail, type, date, name and column worked out above.
            File f = new File(fileGuid, fieldGuid, outboxGuid, fileData, fileThumbnail, fileType, fileDate, null, fileName, columnNumber, "", "");
            filesService.Insert(ref f);
        }

        /// <summary>
        /// Returns true when the text equals, by ordinal comparison, the value of any Guid element
        /// under any TableField. So a lower-case and an upper-case spelling of the same guid do not
        /// match.
        /// </summary>
        private bool IsFieldInTable(string fieldGuid, List<XElement> tableFieldsList)
        {
            foreach (XElement tableField in tableFieldsList)
            {
                foreach (XElement guid in tableField.Descendants("Guid").ToList())
                {
                    if (guid.Value.Equals(fieldGuid))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Fetches one stored file body of an entry. Returns the decoded bytes, or null when
        /// offline, on no reply, or on an unexpected message type.
        /// </summary>
        private async Task<byte[]> GetLastTaskEntryFileFromServer(string entryGuid, string fileGuid)
        {
            if (Config.IsOfflineMode)
            {
                MyUtils.Toast(EldaVio.Globals.Strings.NoInternetCantLoadFormData);
                return null;
            }

            string response = await _networkConnectionWrapperService.SendMessageToServerAsync(EntryType.RequestLastTaskEntryFile, null, 0, "<EntryGuid>" + entryGuid + "</EntryGuid><FileGuid>" + fileGuid + "</FileGuid>");

            if (response == null)
            {
                Logger.GetLogger().Error("Failed to get last task entry file");
            }
            else
            {
                string msgType = MyUtils.GetXMLTagValue(response, "MsgType");
                // Only MsgType "CF" carries a file. Its decoded Data holds a File element whose
                // Data child is base64 text.
                if (msgType.Equals("CF"))
                {
                    XDocument fileDoc = XDocument.Parse(MyUtils.DecodeData(MyUtils.GetXMLTagValue(response, "Data")));

                    string fileDataStr = fileDoc.Element("File").Element("Data").Value;
                    return MyUtils.Base64Decode(fileDataStr);
                }
                else
                {
                    Logger.GetLogger().Error("Failed to get last task file, error MsgType = " + msgType);
                }
            }

            return null;
        }

        /// <summary>
        /// Reacts to the first Remove on the download manager's collection. It then
        /// unsubscribes itself, so each request that subscribed gets one completion notice and one
        /// open attempt.
        /// </summary>
        private void DownloadManagerOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs notifyCollectionChangedEventArgs)
        {
            if (notifyCollectionChangedEventArgs.Action == NotifyCollectionChangedAction.Remove)
            {
                // The indicator shown by the download methods is hidden here once the download
                // manager drops the finished item.
                MyUtils.HideLoading();
                _downloadManager.CollectionChanged -= DownloadManagerOnCollectionChanged;
                MyUtils.ShowDownloadCompletedNotification(EldaVio.Globals.Strings.DownloadCompleted);
                try
                {
                    // _fileName is read at completion time, so it names the file of the most
                    // recent request. A failure to open is ignored after the completion notice has
                    // been shown.
                    MyUtils.OpenDownloadedFile(_fileName);
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Marks the task hidden and writes it back, so it moves from GetNotHiddenTasks to
        /// GetHiddenTasks.
        /// </summary>
        public void SetTaskHiddenToTrue(Shared.DataModels.DatabaseTables.Task task)
        {
            task.IsHidden = true;
            _tasksRepository.Update(task);
        }

        public void UpdateTask(Shared.DataModels.DatabaseTables.Task task)
        {
            _tasksRepository.Update(task);
        }

        /// <summary>
        /// Maps an entry type to the task status it implies, refreshes the derived colour and name,
        /// and saves the task.
        /// </summary>
        public void SetTaskStatus(Shared.DataModels.DatabaseTables.Task task, EntryType entryType)
        {
            // An entry type with no case leaves Status as it was, but the colour, status name and
            // stored row are still refreshed.
            switch (entryType)
            {
                case EntryType.ConfirmTask:
                    task.Status = TaskStatus.Acknowledged;
                    break;
                case EntryType.TaskLoading:
                    task.Status = TaskStatus.Loading;
                    break;
                case EntryType.StartTask:
                    task.Status = TaskStatus.InProgress;
                    break;
                case EntryType.EnRouteToTask:
                    task.Status = TaskStatus.EnRoute;
                    break;
                case EntryType.ArrivedToTask:
                    task.Status = TaskStatus.Arrived;
                    break;
                case EntryType.TaskUnloading:
                    task.Status = TaskStatus.Unloading;
                    break;
                case EntryType.ReadyForReview:
                    task.Status = TaskStatus.ReadyForReview;
                    break;
                case EntryType.SuspendTask:
                    task.Status = TaskStatus.Suspended;
                    break;
                case EntryType.Custom1:
                    task.Status = TaskStatus.Custom1;
                    break;
                case EntryType.Custom2:
                    task.Status = TaskStatus.Custom2;
                    break;
                case EntryType.Custom3:
                    task.Status = TaskStatus.Custom3;
                    break;
                case EntryType.Custom4:
                    task.Status = TaskStatus.Custom4;
                    break;
                // Closing and suspend-and-close both end in Closed.
                case EntryType.CloseTask:
                case EntryType.SuspendAndCloseTask:
                    task.Status = TaskStatus.Closed;
                    break;
                case EntryType.TaskNotDone:
                    task.Status = TaskStatus.NotDone;
                    break;
                case EntryType.DeclineTask:
                    task.Status = TaskStatus.Decline;
                    break;
            }

            // Colour and name are derived from Status, so they are recomputed after the switch and
            // before the update stores them.
            task.SetStatusAndPriorityColor();
            task.SetStatusName();
            _tasksRepository.Update(task);
        }

        /// <summary>
        /// Requests the task list for one employee and parses it. Returns null on no reply; an
        /// empty Data node gives an empty list.
        /// </summary>
        public async Task<List<Shared.DataModels.DatabaseTables.Task>> GetTasksAsync(Guid employeeGuid)
        {
            string response = await _networkConnectionWrapperService.SendMessageToServerAsync(EntryType.RequestTaskList2, null, 0, $"<EmployeeGuid>{employeeGuid}</EmployeeGuid>");

            if (response == null)
            {
                return null;
            }

            return await ParseTasks(MyUtils.DecodeData(MyUtils.GetXMLTagValue(response, "Data")));
        }

        public async Task<string> GetTasksCountAsync(Guid employeeGuid)
        {
            // Sends the same request as GetTasksAsync but reads only the total.
            string response = await _networkConnectionWrapperService.SendMessageToServerAsync(EntryType.RequestTaskList2, null, 0, $"<EmployeeGuid>{employeeGuid}</EmployeeGuid>");

            if (response == null)
            {
                return null;
            }

            string dataDecoded = MyUtils.DecodeData(MyUtils.GetXMLTagValue(response, "Data"));
            if (dataDecoded == null)
            {
                return null;
            }

            // TotalItems is returned as the raw tag text, not as a number, or null when the tag is
            // absent.
            return MyUtils.GetXMLTagValue(dataDecoded, "TotalItems");
        }

        /// <summary>
        /// Unassigned tasks are capped at 500 by the request. The search string is added only when
        /// it is non-empty.
        /// </summary>
        public async Task<List<Shared.DataModels.DatabaseTables.Task>> GetUnassignedTasksAsync(string searchStr)
        {
            string response = await _networkConnectionWrapperService.SendMessageToServerAsync(EntryType.RequestTaskList2, null, 0,
                "<UnassignedTasks>1</UnassignedTasks><MaxItems>500</MaxItems>" + (!string.IsNullOrEmpty(searchStr) ? ("<SearchString>" + searchStr + "</SearchString>") : ""));

            if (response == null)
            {
                return null;
            }

            return await ParseTasks(MyUtils.DecodeData(MyUtils.GetXMLTagValue(response, "Data")));
        }

        public async Task<List<Shared.DataModels.DatabaseTables.Task>> GetClosedTasksAsync(int fromDay, int toDay, string searchStr)
        {
            // Servers at protocol 32 or above filter closed tasks themselves.
            if (Config.ServerProtocol >= 32)
            {
                string response = await _networkConnectionWrapperService.SendMessageToServerAsync(EntryType.RequestTaskList2, null, 0, $"<OnlyClosed>1</OnlyClosed><FromDay>{fromDay}</FromDay><ToDay>{toDay}</ToDay>" +
                    (!string.IsNullOrEmpty(searchStr) ? ("<SearchString>" + searchStr + "</SearchString>") : ""));
                return await ParseTasks(MyUtils.DecodeData(MyUtils.GetXMLTagValue(response, "Data")));
            }
            else
            {
                // Older servers return closed and not-done tasks together, so this list is
                // filtered locally below.
                string response = await _networkConnectionWrapperService.SendMessageToServerAsync(EntryType.RequestTaskList2, null, 0, $"<OnlyClosedAndNotDone>1</OnlyClosedAndNotDone><FromDay>{fromDay}</FromDay><ToDay>{toDay}</ToDay>" +
                    (!string.IsNullOrEmpty(searchStr) ? ("<SearchString>" + searchStr + "</SearchString>") : ""));
                List<Shared.DataModels.DatabaseTables.Task> tasks = await ParseTasks(MyUtils.DecodeData(MyUtils.GetXMLTagValue(response, "Data")));
                // Keeps only Closed tasks from the combined list.
                tasks.RemoveAll(t => t.Status != TaskStatus.Closed);
                return tasks;
            }
        }

        public async Task<List<Shared.DataModels.DatabaseTables.Task>> GetNotDoneTasksAsync(int fromDay, int toDay, string searchStr)
        {
            if (Config.ServerProtocol >= 32)
            {
                string response = await _networkConnectionWrapperService.SendMessageToServerAsync(EntryType.RequestTaskList2, null, 0, $"<OnlyNotDone>1</OnlyNotDone><FromDay>{fromDay}</FromDay><ToDay>{toDay}</ToDay>" +
                    (!string.IsNullOrEmpty(searchStr) ? ("<SearchString>" + searchStr + "</SearchString>") : ""));
                return await ParseTasks(MyUtils.DecodeData(MyUtils.GetXMLTagValue(response, "Data")));
            }
            else
            {
                string response = await _networkConnectionWrapperService.SendMessageToServerAsync(EntryType.RequestTaskList2, null, 0, $"<OnlyClosedAndNotDone>1</OnlyClosedAndNotDone><FromDay>{fromDay}</FromDay><ToDay>{toDay}</ToDay>" +
                    (!string.IsNullOrEmpty(searchStr) ? ("<SearchString>" + searchStr + "</SearchString>") : ""));
                List<Shared.DataModels.DatabaseTables.Task> tasks = await ParseTasks(MyUtils.DecodeData(MyUtils.GetXMLTagValue(response, "Data")));
                // Keeps only NotDone tasks from the combined list.
                tasks.RemoveAll(t => t.Status != TaskStatus.NotDone);
                return tasks;
            }
        }

        public void GetChild(Shared.DataModels.DatabaseTables.Task task, string child)
        {
            // Asks the repository to load the named child relation onto the task.
            _tasksRepository.GetChild(task, child);
        }

        public void GetChild(List<Shared.DataModels.DatabaseTables.Task> taskList, string child)
        {
            _tasksRepository.GetChild(taskList, child);
        }

        /// <summary>
        /// Turns the decoded task-list XML into Task objects, attaching each one's work order and
        /// task type. Missing or unparsable values get defaults.
        /// </summary>
        private async Task<List<Shared.DataModels.DatabaseTables.Task>> ParseTasks(string response)
        {
            List<Shared.DataModels.DatabaseTables.Task> retVal = new List<Shared.DataModels.DatabaseTables.Task>();

            // Empty input gives an empty list, never null.
            if (string.IsNullOrEmpty(response))
            {
                return retVal;
            }

            // Parsing runs on a pool thread through Task.Run, away from the calling thread.
            await Task.Run(() =>
            {
                XDocument dataDoc = XDocument.Parse(response);
                // Namespaces are stripped so the plain element names used below match.
                dataDoc.StripNamespace();

                // Work orders are parsed first so each task can be matched to its own by guid.
                List<WorkOrder> workOrders = dataDoc
                    .Descendants("WorkOrder")
                    .Select(ParseWorkOrder)
                    .ToList();

                foreach (XElement task in dataDoc.Descendants("TASKS"))
                {
                    // Unparsable values fall back to defaults: Guid.Empty here and id -1 on the
                    // next line.
                    Guid guid = System.Guid.TryParse(task.ElementValueOrEmptyString("Guid"), out guid) ? guid : Guid.Empty;
                    long id = Int64.TryParse(task.ElementValueOrEmptyString("Id"), out id) ? id : -1;
                    string description = task.ElementValueOrEmptyString("DESCRIPTION");
                    string taskNum = task.ElementValueOrEmptyString("TASKNUM");
                    string employeeName = task.ElementValueOrEmptyString("EMPLOYEENAME");
                    string contractorName = task.ElementValueOrEmptyString("CONTRACTORNAME");
                    string notes = task.ElementValueOrEmptyString("NOTES");
                    string phone1 = task.ElementValueOrEmptyString("COORDINATIONPHONE");
                    string phone2 = task.ElementValueOrEmptyString("COORDINATIONPHONE2");
                    string contactName = task.ElementValueOrEmptyString("CONTACTNAME");
                    string timeWindow = task.ElementValueOrEmptyString("TimeWindows");
                    string data1 = task.ElementValueOrEmptyString("Data1");
                    string data2 = task.ElementValueOrEmptyString("Data2");
                    string data3 = task.ElementValueOrEmptyString("Data3");
                    string data4 = task.ElementValueOrEmptyString("Data4");
                    string data5 = task.ElementValueOrEmptyString("Data5");
                    string data6 = task.ElementValueOrEmptyString("Data6");
                    string data7 = task.ElementValueOrEmptyString("Data7");
                    string data8 = task.ElementValueOrEmptyString("Data8");
                    string data9 = task.ElementValueOrEmptyString("Data9");
                    string data10 = task.ElementValueOrEmptyString("Data10");
                    string data11 = task.ElementValueOrEmptyString("Data11");
                    string data12 = task.ElementValueOrEmptyString("Data12");
                    string data13 = task.ElementValueOrEmptyString("Data13");
                    string data14 = task.ElementValueOrEmptyString("Data14");
                    string data15 = task.ElementValueOrEmptyString("Data15");
                    string data16 = task.ElementValueOrEmptyString("Data16");
                    string data17 = task.ElementValueOrEmptyString("Data17");
                    string data18 = task.ElementValueOrEmptyString("Data18");
                    string data19 = task.ElementValueOrEmptyString("Data19");
                    string data20 = task.ElementValueOrEmptyString("Data20");
                    string data21 = task.ElementValueOrEmptyString("Data21");
                    string data22 = task.ElementValueOrEmptyString("Data22");
                    string data23 = task.ElementValueOrEmptyString("Data23");
                    string data24 = task.ElementValueOrEmptyString("Data24");
                    string data25 = task.ElementValueOrEmptyString("Data25");
                    string data26 = task.ElementValueOrEmptyString("Data26");
                    string data27 = task.ElementValueOrEmptyString("Data27");
                    string data28 = task.ElementValueOrEmptyString("Data28");
                    string data29 = task.ElementValueOrEmptyString("Data29");
                    string data30 = task.ElementValueOrEmptyString("Data30");
                    string data31 = task.ElementValueOrEmptyString("Data31");
                    string data32 = task.ElementValueOrEmptyString("Data32");
                    string data33 = task.ElementValueOrEmptyString("Data33");
                    string data34 = task.ElementValueOrEmptyString("Data34");
                    string data35 = task.ElementValueOrEmptyString("Data35");
                    string data36 = task.ElementValueOrEmptyString("Data36");
                    string data37 = task.ElementValueOrEmptyString("Data37");
                    string data38 = task.ElementValueOrEmptyString("Data38");
                    string data39 = task.ElementValueOrEmptyString("Data39");
                    string data40 = task.ElementValueOrEmptyString("Data40");
                    string address = task.ElementValueOrEmptyString("ADDRESS");
                    int orderInRoute = int.TryParse(task.ElementValueOrEmptyString("OrderInRoute"), out orderInRoute) ? orderInRoute : 0;
                    // Enum.TryParse accepts a status name or its number; anything else becomes
                    // NotSent.
                    TaskStatus status = Enum.TryParse(task.ElementValueOrEmptyString("STATUS"), out status) ? status : TaskStatus.NotSent;
                    // Parsed with the invariant culture, so "34.78" reads the same on every device
                    // locale, and thousands separators such as "1,234.5" are accepted.
                    double x = double.TryParse(task.ElementValueOrEmptyString("X"), NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out x) ? x : 0;
                    double y = double.TryParse(task.ElementValueOrEmptyString("Y"), NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out y) ? y : 0;

                    // Seconds since the epoch go through FromUnixTime. A missing value becomes 0
                    // and is converted the same way.
                    long date = long.TryParse(task.ElementValueOrEmptyString("DUEDATEFROMEPOCH"), out date) ? date : 0;
                    DateTime dueDate = date.FromUnixTime();
                    long startDateFromEpoch = long.TryParse(task.ElementValueOrEmptyString("STARTDATEFROMEPOCH"), out startDateFromEpoch) ? startDateFromEpoch : 0;
                    DateTime startDate = startDateFromEpoch.FromUnixTime();

                    string customerName = task.ElementValueOrEmptyString("CUSTOMERNAME");
                    string externalFiles = task.ElementValueOrEmptyString("ExternalFiles");
                    Guid fieldsFormGuid = System.Guid.TryParse(task.ElementValueOrEmptyString("PointOfInterestContactGuid"), out fieldsFormGuid) ? fieldsFormGuid : Guid.Empty;
                    Guid customerPoiGuid = System.Guid.TryParse(task.ElementValueOrEmptyString("CustomerPoiGuid"), out customerPoiGuid) ? customerPoiGuid : Guid.Empty;

                    TaskType taskType = null;
                    string taskTypeGuidStr = task.ElementValueOrEmptyString("CategoryGuid");
                    string taskTypeName = task.ElementValueOrEmptyString("CATEGORYNAME");
                    string taskTypeCode = task.ElementValueOrEmptyString("CATEGORYCODE");

                    // A task type is built only when both the category guid and name are present.
                    if (taskTypeGuidStr.Length > 0 && taskTypeName.Length > 0)
                    {
                        taskType = new TaskType();
                        // A non-empty but malformed CategoryGuid makes the Guid constructor throw,
                        // which ends the parse.
                        taskType.Guid = new Guid(taskTypeGuidStr);
                        taskType.Name = taskTypeName;
                        taskType.Code = taskTypeCode;
                    }

                    string email = task.ElementValueOrEmptyString("Email");
                    int workOrderId = Int32.TryParse(task.ElementValueOrEmptyString("WorkOrderId"), out workOrderId) ? workOrderId : 0;
                    Guid workOrderGuid = Guid.TryParse(task.ElementValueOrEmptyString("WorkOrderGuid"), out workOrderGuid) ? workOrderGuid : Guid.Empty;
                    // Find returns null when no work order matches. A task with no WorkOrderGuid
                    // looks for Guid.Empty.
                    WorkOrder taskWorkOrder = workOrders.Find(w => w.Guid.Equals(workOrderGuid));

                    int priority = Int32.TryParse(task.ElementValueOrEmptyString("Priority"), out priority) ? priority : 0;

                    Shared.DataModels.DatabaseTables.Task t = new Shared.DataModels.DatabaseTables.Task(guid, id, taskNum, description, y, x, status, employeeName, customerName, customerPoiGuid, System.Guid.Empty, email, notes, phone1, phone2, contactName, timeWindow, data1, data2, data3, data4, data5, data6, data7, data8, data9, data10, data11, data12, data13, data14, data15, data16, data17, data18, data19, data20, data21, data22, data23, data24, data25, data26, data27, data28, data29, data30, data31, data32, data33, data34, data35, data36, data37, data38, data39, data40, address, dueDate, startDate, "", true, "", "", 0.0, TaskFlags.None, orderInRoute, workOrderId, priority, externalFiles, fieldsFormGuid, contractorName, taskWorkOrder, taskType);
                    // Each task's display rows are set up before it is added to the result.
                    t.SetDisplayRows();
                    retVal.Add(t);
                }
            });

            return retVal;
        }

        /// <summary>
        /// Builds a WorkOrder from one WorkOrder element, with defaults for unparsable values:
        /// Guid.Empty, 0, DateTime.MinValue and WorkOrderStatus.None.
        /// </summary>
        private WorkOrder ParseWorkOrder(XElement workOrder)
        {
            Guid workOrderGuid = Guid.TryParse(workOrder.ElementValueOrEmptyString("Guid"), out Guid _workOrderGuid) ? _workOrderGuid : Guid.Empty;
            int workOrderId = Int32.TryParse(workOrder.ElementValueOrEmptyString("WorkOrderId"), out int _workOrderId) ? _workOrderId : 0;
            string descriptionId = workOrder.ElementValueOrEmptyString("Description");
            long workOrderNumberId = Int64.TryParse(workOrder.ElementValueOrEmptyString("WorkOrderNumber"), out long _workOrderNumberId) ? _workOrderNumberId : 0;
            string customerNameWorkOrder = workOrder.ElementValueOrEmptyString("CustomerName");
            string employeeName = workOrder.ElementValueOrEmptyString("EmployeeName");
            string notes = workOrder.ElementValueOrEmptyString("Notes");
            Guid workOrderTypeGuid = Guid.TryParse(workOrder.ElementValueOrEmptyString("WorkOrderTypeGuid"), out Guid _workOrderTypeGuid) ? _workOrderTypeGuid : Guid.Empty;
            // Dates use the same twelve-digit day-month-year-hour-minute form as file dates;
            // anything else becomes DateTime.MinValue.
            DateTime dueDate = DateTime.TryParseExact(workOrder.ElementValueOrEmptyString("DueDate"), "ddMMyyyyHHmm", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime _dueDate) ? _dueDate : DateTime.MinValue;
            DateTime startDate = DateTime.TryParseExact(workOrder.ElementValueOrEmptyString("StartDate"), "ddMMyyyyHHmm", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime _startDate) ? _startDate : DateTime.MinValue;
            WorkOrderStatus status = Enum.TryParse(workOrder.ElementValueOrEmptyString("Status"), out WorkOrderStatus _status) ? _status : WorkOrderStatus.None;
            string address = workOrder.ElementValueOrEmptyString("Address");
            string data1 = workOrder.ElementValueOrEmptyString("Data1");
            string data2 = workOrder.ElementValueOrEmptyString("Data2");
            string data3 = workOrder.ElementValueOrEmptyString("Data3");
            string data4 = workOrder.ElementValueOrEmptyString("Data4");
            string data5 = workOrder.ElementValueOrEmptyString("Data5");
            string data6 = workOrder.ElementValueOrEmptyString("Data6");
            string data7 = workOrder.ElementValueOrEmptyString("Data7");
            string data8 = workOrder.ElementValueOrEmptyString("Data8");
            string data9 = workOrder.ElementValueOrEmptyString("Data9");
            string data10 = workOrder.ElementValueOrEmptyString("Data10");
            string data11 = workOrder.ElementValueOrEmptyString("Data11");
            string data12 = workOrder.ElementValueOrEmptyString("Data12");
            string data13 = workOrder.ElementValueOrEmptyString("Data13");
            string data14 = workOrder.ElementValueOrEmptyString("Data14");
            string data15 = workOrder.ElementValueOrEmptyString("Data15");
            string data16 = workOrder.ElementValueOrEmptyString("Data16");
            string data17 = workOrder.ElementValueOrEmptyString("Data17");
            string data18 = workOrder.ElementValueOrEmptyString("Data18");
            string data19 = workOrder.ElementValueOrEmptyString("Data19");
            string data20 = workOrder.ElementValueOrEmptyString("Data20");
            return new WorkOrder(workOrderGuid, workOrderId, descriptionId, workOrderNumberId, employeeName, customerNameWorkOrder, notes, dueDate, startDate, status, address, workOrderTypeGuid, data1, data2, data3, data4, data5, data6, data7, data8, data9, data10, data11, data12, data13, data14, data15, data16, data17, data18, data19, data20);
        }

        /// <summary>
        /// Filters tasks whose text fields contain the search string, ignoring case.
        /// </summary>
        public List<Shared.DataModels.DatabaseTables.Task> SearchInTasks(List<Shared.DataModels.DatabaseTables.Task> tasks, string strToSearch)
        {
            // An empty search returns the same list instance, not a copy.
            if (string.IsNullOrEmpty(strToSearch))
            {
                return tasks;
            }

            // A task matches if any listed field contains the text. A task whose Poi is null is
            // judged on its own fields only.
            return tasks.Where(task =>
                (task.CustomerName != null && task.CustomerName.SafeContains(strToSearch, StringComparison.OrdinalIgnoreCase)) ||
                (task.Data1 != null && task.Data1.SafeContains(strToSearch, StringComparison.OrdinalIgnoreCase)) ||
                (task.Data2 != null && task.Data2.SafeContains(strToSearch, StringComparison.OrdinalIgnoreCase)) ||
                (task.Data3 != null && task.Data3.SafeContains(strToSearch, StringComparison.OrdinalIgnoreCase)) ||
                (task.Data4 != null && task.Data4.SafeContains(strToSearch, StringComparison.OrdinalIgnoreCase)) ||
                (task.Data5 != null && task.Data5.SafeContains(strToSearch, StringComparison.OrdinalIgnoreCase)) ||
                (task.Data6 != null && task.Data6.SafeContains(strToSearch, StringComparison.OrdinalIgnoreCase)) ||
                (task.Data7 != null && task.Data7.SafeContains(strToSearch, StringComparison.OrdinalIgnoreCase)) ||
                (task.Data8 != null && task.Data8.SafeContains(strToSearch, StringComparison.OrdinalIgnoreCase)) ||
                (task.Data9 != null && task.Data9.SafeContains(strToSearch, StringComparison.OrdinalIgnoreCase)) ||
                (task.Data10 != null && task.Data10.SafeContains(strToSearch, StringComparison.OrdinalIgnoreCase)) ||
                (task.Data11 != null && task.Data11.SafeContains(strToSearch, StringComparison.OrdinalIgnoreCase)) ||
                (task.Data12 != null && task.Data12.SafeContains(strToSearch, StringComparison.OrdinalIgnoreCase)) ||
                (task.Data13 != null && task.Data13.SafeContains(strToSearch, StringComparison.OrdinalIgnoreCase)) ||
                (task.Data14 != null && task.Data14.SafeContains(strToSearch, StringComparison.OrdinalIgnoreCase)) ||
                (task.Data15 != null && task.Data15.SafeContains(strToSearch, StringComparison.OrdinalIgnoreCase)) ||
                (task.Data16 != null && task.Data16.SafeContains(strToSearch, StringComparison.OrdinalIgnoreCase)) ||
                (task.Data17 != null && task.Data17.SafeContains(strToSearch, StringComparison.OrdinalIgnoreCase)) ||
                (task.Data18 != null && task.Data18.SafeContains(strToSearch, StringComparison.OrdinalIgnoreCase)) ||
                (task.Data19 != null && task.Data19.SafeContains(strToSearch, StringComparison.OrdinalIgnoreCase)) ||
                (task.Data20 != null && task.Data20.SafeContains(strToSearch, StringComparison.OrdinalIgnoreCase)) ||
                (task.Data21 != null && task.Data21.SafeContains(strToSearch, StringComparison.OrdinalIgnoreCase)) ||
                (task.Data22 != null && task.Data22.SafeContains(strToSearch, StringComparison.OrdinalIgnoreCase)) ||
                (task.Data23 != null && task.Data23.SafeContains(strToSearch, StringComparison.OrdinalIgnoreCase)) ||
                (task.Data24 != null && task.Data24.SafeContains(strToSearch, StringComparison.OrdinalIgnoreCase)) ||
                (task.Data25 != null && task.Data25.SafeContains(strToSearch, StringComparison.OrdinalIgnoreCase)) ||
                (task.Data26 != null && task.Data26.SafeContains(strToSearch, StringComparison.OrdinalIgnoreCase)) ||
                (task.Data27 != null && task.Data27.SafeContains(strToSearch, StringComparison.OrdinalIgnoreCase)) ||
                (task.Data28 != null && task.Data28.SafeContains(strToSearch, StringComparison.OrdinalIgnoreCase)) ||
                (task.Data29 != null && task.Data29.SafeContains(strToSearch, StringComparison.OrdinalIgnoreCase)) ||
                (task.Data30 != null && task.Data30.SafeContains(strToSearch, StringComparison.OrdinalIgnoreCase)) ||
                (task.Data31 != null && task.Data31.SafeContains(strToSearch, StringComparison.OrdinalIgnoreCase)) ||
                (task.Data32 != null && task.Data32.SafeContains(strToSearch, StringComparison.OrdinalIgnoreCase)) ||
                (task.Data33 != null && task.Data33.SafeContains(strToSearch, StringComparison.OrdinalIgnoreCase)) ||
                (task.Data34 != null && task.Data34.SafeContains(strToSearch, StringComparison.OrdinalIgnoreCase)) ||
                (task.Data35 != null && task.Data35.SafeContains(strToSearch, StringComparison.OrdinalIgnoreCase)) ||
                (task.Data36 != null && task.Data36.SafeContains(strToSearch, StringComparison.OrdinalIgnoreCase)) ||
                (task.Data37 != null && task.Data37.SafeContains(strToSearch, StringComparison.OrdinalIgnoreCase)) ||
                (task.Data38 != null && task.Data38.SafeContains(strToSearch, StringComparison.OrdinalIgnoreCase)) ||
                (task.Data39 != null && task.Data39.SafeContains(strToSearch, StringComparison.OrdinalIgnoreCase)) ||
                (task.Data40 != null && task.Data40.SafeContains(strToSearch, StringComparison.OrdinalIgnoreCase)) ||
                (task.Email != null && task.Email.SafeContains(strToSearch, StringComparison.OrdinalIgnoreCase)) ||
                (task.ContactName != null && task.ContactName.SafeContains(strToSearch, StringComparison.OrdinalIgnoreCase)) ||
                (task.Description != null && task.Description.SafeContains(strToSearch, StringComparison.OrdinalIgnoreCase)) ||
                (task.Number != null && task.Number.SafeContains(strToSearch, StringComparison.OrdinalIgnoreCase)) ||
                (task.Phone1 != null && task.Phone1.SafeContains(strToSearch, StringComparison.OrdinalIgnoreCase)) ||
                (task.Phone2 != null && task.Phone2.SafeContains(strToSearch, StringComparison.OrdinalIgnoreCase)) ||
                (task.Address != null && task.Address.SafeContains(strToSearch, StringComparison.OrdinalIgnoreCase)) ||
                (task.Poi != null && ((task.Poi.Address != null && task.Poi.Address.SafeContains(strToSearch, StringComparison.OrdinalIgnoreCase)) ||
                (task.Poi.Name != null && task.Poi.Name.SafeContains(strToSearch, StringComparison.OrdinalIgnoreCase))))
            ).ToList();
        }

        public bool IsOtherTaskInProgress(Guid guid)
        {
            // True when the repository finds a task matching IsOtherTaskInProgress for this guid.
            return _tasksRepository.Exists(TaskSpecification.IsOtherTaskInProgress(guid));
        }

        /// <summary>
        /// The stored tasks that are closed or not done (only those of status when one is given),
        /// with those ready for review when asked, due on a day of the date filter: Today,
        /// Yesterday, Tomorrow, the week from Sunday, the calendar month, or All.
        /// </summary>
        public List<Shared.DataModels.DatabaseTables.Task> GetClosedAndNotDoneTasks(TaskStatus? status, FilterTasksByDate filterTasksByDate, bool isShowReadyForReview)
        {
            // Statuses are combined as bit flags and tested bitwise below. With no status given, a
            // task passes if it is Closed or NotDone, and also ReadyForReview when that is asked
            // for.
            var statuses = status ?? (TaskStatus.Closed | TaskStatus.NotDone);
            if (isShowReadyForReview)
                statuses |= TaskStatus.ReadyForReview;

            var today = DateTime.Today;
            var fromDay = DateTime.MinValue;
            // The All filter keeps this full range, so every due date passes.
            var toDay = DateTime.MaxValue.Date;
            switch (filterTasksByDate)
            {
                case FilterTasksByDate.Today:
                    fromDay = toDay = today;
                    break;
                case FilterTasksByDate.Yesterday:
                    fromDay = toDay = today.AddDays(-1);
                    break;
                case FilterTasksByDate.Tomorrow:
                    fromDay = toDay = today.AddDays(1);
                    break;
                case FilterTasksByDate.ThisWeek:
                    // Steps back to Sunday. On a Wednesday, DayOfWeek is 3, so fromDay is three
                    // days earlier and toDay is the following Saturday.
                    fromDay = today.AddDays(-(int)today.DayOfWeek);
                    toDay = fromDay.AddDays(6);
                    break;
                case FilterTasksByDate.ThisMonth:
                    // Steps back to day 1 of the month. On day 17 of a 30-day month, fromDay is
                    // day 1 and toDay is day 30.
                    fromDay = today.AddDays(1 - today.Day);
                    toDay = fromDay.AddMonths(1).AddDays(-1);
                    break;
            }

            // GetTasks() applies the display rules and the cap first, so a task dropped there
            // never reaches this filter. Due dates are compared by calendar day only, ignoring
            // time of day.
            return GetTasks().Where(task => (task.Status & statuses) != 0 && task.DueDate.Date >= fromDay && task.DueDate.Date <= toDay).ToList();
        }
    }
}
