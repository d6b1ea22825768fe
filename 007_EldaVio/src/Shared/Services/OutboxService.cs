using Autofac;
using EldaVio.Globals;
using EldaVio.Shared.DataModels;
using EldaVio.Shared.DataModels.DatabaseTables;
using EldaVio.Shared.DataModels.DatabaseTables.Forms;
using EldaVio.Shared.Enums;
using EldaVio.Shared.Globals;
using EldaVio.Shared.Services.Database;
using EldaVio.Shared.Services.Network;
using EldaVio.Shared.Specifications;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Xamarin.Forms;
using File = EldaVio.Shared.DataModels.DatabaseTables.File;
using Task = EldaVio.Shared.DataModels.DatabaseTables.Task;

namespace EldaVio.Shared.Services
{
    /// <summary>
    /// The queue of entries for the server, kept in the outbox table. An entry is stored first and
    /// sent afterwards; one that does not get through stays ReadyToSend and is sent again on the
    /// next pass. A sent entry becomes Sent, and AckFromServer once the server acknowledges its
    /// GuidForServer in the transactions (TransactionsService, AckEntry).
    /// </summary>
    public class OutboxService : IOutboxService
    {
        /// <summary>
        /// One send pass at a time for the whole app, so entries leave in queue order.
        /// </summary>
        private static readonly SemaphoreSlim _semaphoreSlim = new SemaphoreSlim(1, 1);

        private readonly IOutboxRepository _outboxRepository;
        private readonly IFilesService _filesService;
        private readonly INetworkConnectionWrapperService _networkConnectionWrapperService;
        private readonly ILocationService _locationService;
        private readonly ITasksService _tasksService;
        private bool _isRunning;

        public OutboxService()
        {
            _outboxRepository = IOCContainer.Container.Resolve<IOutboxRepository>();
            _filesService = IOCContainer.Container.Resolve<IFilesService>();
            _networkConnectionWrapperService = IOCContainer.Container.Resolve<INetworkConnectionWrapperService>();
            _locationService = IOCContainer.Container.Resolve<ILocationService>();
            _tasksService = IOCContainer.Container.Resolve<ITasksService>();
        }

        /// <summary>
        /// updateLocation stamps the entry with the last known location (keeping its app time).
        /// generateSubmisionCodes gives the entry a new GuidForServer, the code the server
        /// acknowledges it by. Without save the entry is sent once and not kept.
        /// </summary>
        public void Insert(ref OutboxItem outboxItem, bool updateLocation = true, bool progressDialog = false, bool notifyPropertyChanged = true, bool generateSubmisionCodes = true, bool save = true)
        {
            if (outboxItem.Guid == Guid.Empty)
            {
                outboxItem.Guid = Guid.NewGuid();
            }
            if (generateSubmisionCodes)
            {
                outboxItem.GuidForServer = Guid.NewGuid();
            }
            if (updateLocation)
            {
                UpdateLocation(outboxItem, outboxItem.AppTime != 0 ? outboxItem.AppTime : MyUtils.GetCurrentDateTimeLong());
            }

            if (!save)
            {
                var unsavedItem = outboxItem;
                System.Threading.Tasks.Task.Run(() => SendOutboxItemToServer(unsavedItem));
                return;
            }

            _outboxRepository.InsertOrReplace(outboxItem);

            if (notifyPropertyChanged)
            {
                MessagingCenter.Send("", Messages.Message_SentEntriesListChangedInTransactions);
            }

            if (outboxItem.Status == OutboxItemStatus.ReadyToSend)
            {
                SendAfterChange(progressDialog);
            }
        }

        /// <summary>
        /// updateLocation also moves the app time to now, so an entry updated periodically carries
        /// the last moment the app was alive.
        /// </summary>
        public void Update(ref OutboxItem outboxItem, bool updateLocation)
        {
            if (updateLocation)
            {
                UpdateLocation(outboxItem, MyUtils.GetCurrentDateTimeLong());
            }

            _outboxRepository.Update(outboxItem);

            if (outboxItem.Status == OutboxItemStatus.ReadyToSend)
            {
                SendAfterChange(false);
            }
        }

        /// <summary>
        /// Removes the entry together with its files.
        /// </summary>
        public void Delete(Guid guid)
        {
            foreach (var file in _filesService.GetOutboxFilesWithoutData(guid) ?? new List<File>())
            {
                _filesService.Delete(file);
            }

            var outboxItem = GetWithoutChildren(guid);
            if (outboxItem != null)
            {
                _outboxRepository.Delete(outboxItem);
            }
        }

        public OutboxItem GetWithoutChildren(Guid guid)
        {
            return _outboxRepository.FindWithoutChildren(OutboxSpecification.GuidIs(guid));
        }

        public List<OutboxItem> GetSavedForms()
        {
            return _outboxRepository.FindAllWithoutChildren(OutboxSpecification.SavedForms());
        }

        public List<OutboxItem> GetSentItems()
        {
            return _outboxRepository.FindAllWithoutChildren(OutboxSpecification.SentItems());
        }

        public void DeleteAllSentItems()
        {
            GetSentItems()?.ForEach(outboxItem => Delete(outboxItem.Guid));
        }

        public OutboxItem GetLastSavedByTaskNum(string taskNum)
        {
            return GetLast(OutboxSpecification.LastSavedByTaskNum(taskNum));
        }

        public OutboxItem GetLastSavedByTaskNumAndEntryType(string taskNum, EntryType entryType)
        {
            return GetLast(OutboxSpecification.LastSavedByTaskNumAndEntryTypeIs(taskNum, entryType));
        }

        /// <summary>
        /// The entry to open a task form with: a saved draft of it; else, when the task allows it,
        /// the last entry the server holds, stored as a new draft; else, with the permission to
        /// reopen saved task forms, the last one sent from here. Null when there is none, or no
        /// task (a general form).
        /// </summary>
        public async System.Threading.Tasks.Task<OutboxItem> GetOutboxItemFromPreviousTaskFormFill(Task task, Form form)
        {
            if (task == null)
            {
                return null;
            }

            var outboxItem = GetLast(OutboxSpecification.LastSavedByTaskNumAndEntryTypeIsAndFormGuidIs(task.Number, EntryType.TaskFormFill, form.Guid));
            if (outboxItem != null)
            {
                return outboxItem;
            }

            if (!Config.IsOfflineMode && task.CheckFlags(TaskFlags.AllowMobileToDownloadLatestEntriesAndContinueEditingThem))
            {
                var outboxGuid = Guid.NewGuid();
                var data = await _tasksService.GetLastTaskEntryFromServer(outboxGuid, task.Guid.ToString(), EntryType.TaskFormFill, form.Guid.ToString());
                if (!string.IsNullOrEmpty(data))
                {
                    outboxItem = new OutboxItem(MyUtils.GetCurrentDateTime(true), EntryType.TaskFormFill, "", "", "", data, form.Name, task.CustomerName, task.Number, null, OutboxItemStatus.InProgress, formGuid: form.Guid);
                    outboxItem.Guid = outboxGuid;
                    Insert(ref outboxItem, notifyPropertyChanged: false);
                    return outboxItem;
                }
            }

            if (Config.CheckPermissions3(Permissions3.OpenSavedFormForTaskEntry))
            {
                return GetLast(OutboxSpecification.LastSentByTaskNumAndEntryTypeIsAndFormGuidIs(task.Number, EntryType.TaskFormFill, form.Guid));
            }

            return null;
        }

        /// <summary>
        /// A draft of the task's review entry, else the review entry last sent for it.
        /// </summary>
        public System.Threading.Tasks.Task<OutboxItem> GetOutboxItemFromPreviousSentForReviewSavedForm(Task task)
        {
            return System.Threading.Tasks.Task.FromResult(GetLast(OutboxSpecification.SavedForReview(task.Number)) ?? GetLast(OutboxSpecification.SentForReview(task.Number)));
        }

        /// <summary>
        /// The forms the queued entries were filled in, for the server to send again after the
        /// local database is wiped.
        /// </summary>
        public List<string> GetOutboxItemFormsGuid()
        {
            return (_outboxRepository.FindAllWithoutChildren() ?? new List<OutboxItem>())
                .Where(outboxItem => outboxItem.FormGuid != Guid.Empty)
                .Select(outboxItem => outboxItem.FormGuid.ToString())
                .Distinct()
                .ToList();
        }

        public void DeleteAllInProgressOutboxItems(string taskNum)
        {
            _outboxRepository.FindAllWithoutChildren(OutboxSpecification.InProgressAndTaskNumIs(taskNum))?.ForEach(outboxItem => Delete(outboxItem.Guid));
        }

        /// <summary>
        /// Entries are taken one at a time in table order. Each is tried once per pass, so an
        /// entry that stays ReadyToSend cannot keep the pass going.
        /// </summary>
        public async System.Threading.Tasks.Task<bool> SendAllOutboxItemsToServer(bool waitIfRunning = true)
        {
            if (!await _semaphoreSlim.WaitAsync(waitIfRunning ? Timeout.Infinite : 0).ConfigureAwait(false))
            {
                return false;
            }

            _isRunning = true;
            var isAllSent = true;
            var isAnySent = false;
            try
            {
                var triedGuids = new HashSet<Guid>();
                while (isAllSent)
                {
                    var outboxItem = _outboxRepository.FindAllWithoutChildren(OutboxSpecification.ReadyToSend())?.FirstOrDefault(item => !triedGuids.Contains(item.Guid));
                    if (outboxItem == null)
                    {
                        break;
                    }

                    triedGuids.Add(outboxItem.Guid);
                    isAllSent = SendOutboxItemToServer(outboxItem);
                    if (isAllSent)
                    {
                        _outboxRepository.RaiseStatus(outboxItem.Guid, OutboxItemStatus.Sent);
                        isAnySent = true;
                    }
                }
            }
            catch (Exception exception)
            {
                Logger.GetLogger().Error(exception, "Error while sending the outbox");
                isAllSent = false;
            }
            finally
            {
                _isRunning = false;
                _semaphoreSlim.Release();
            }

            MessagingCenter.Send(this, Messages.Message_IsOnlineTrigger, Config.IsOfflineMode);
            if (isAnySent)
            {
                MessagingCenter.Send("", Messages.Message_SentEntriesListChangedInTransactions);
            }

            return isAllSent;
        }

        /// <summary>
        /// Uploads the entry's files one by one as AddTemporaryFile, keyed by the file's Guid, which
        /// the entry data names in its File{i}Guid tags. False as soon as one is not accepted.
        /// </summary>
        public bool SendOutboxItemFilesToServer(Guid outboxItemGuid)
        {
            foreach (var file in _filesService.GetOutboxFiles(outboxItemGuid) ?? new List<File>())
            {
                var isSent = false;
                _networkConnectionWrapperService.SendMessageToServer(EntryType.AddTemporaryFile, null, 0,
                    $"<FileGuid>{file.Guid}</FileGuid><Data>{Convert.ToBase64String(file.Data ?? new byte[0])}</Data>",
                    response => isSent = true,
                    exception => Logger.GetLogger().Information("File {FileGuid} of outbox item {OutboxGuid} was not sent", file.Guid, outboxItemGuid));
                if (!isSent)
                {
                    return false;
                }
            }

            return true;
        }

        public bool IsRunning()
        {
            return _isRunning;
        }

        /// <summary>
        /// The line carries the entry's own location and app time. Its data goes out as
        /// [&lt;TaskNum&gt;n&lt;/TaskNum&gt;] + Data + &lt;EntryAckGuid&gt;GuidForServer&lt;/EntryAckGuid&gt;,
        /// the last part only when the entry has a GuidForServer. The files go first.
        /// </summary>
        private bool SendOutboxItemToServer(OutboxItem outboxItem)
        {
            if (!SendOutboxItemFilesToServer(outboxItem.Guid))
            {
                return false;
            }

            var data = (string.IsNullOrEmpty(outboxItem.TaskNum) ? "" : $"<TaskNum>{outboxItem.TaskNum}</TaskNum>") + outboxItem.Data +
                       (outboxItem.GuidForServer == Guid.Empty ? "" : $"<EntryAckGuid>{outboxItem.GuidForServer}</EntryAckGuid>");
            var location = new Location(outboxItem.LocationType, outboxItem.Latitude, outboxItem.Longitude, outboxItem.Heading, outboxItem.Speed, outboxItem.GPSTimeStamp ?? 0, outboxItem.HasLocation);

            var isSent = false;
            _networkConnectionWrapperService.SendMessageToServer(outboxItem.EntryType, location, outboxItem.AppTime, data,
                response => isSent = true,
                exception => Logger.GetLogger().Information("Outbox item {OutboxGuid} of type {EntryType} was not sent", outboxItem.Guid, outboxItem.EntryType));
            return isSent;
        }

        private void SendAfterChange(bool waitForSend)
        {
            if (waitForSend)
            {
                SendAllOutboxItemsToServer().GetAwaiter().GetResult();
            }
            else
            {
                System.Threading.Tasks.Task.Run(() => SendAllOutboxItemsToServer(false));
            }
        }

        private void UpdateLocation(OutboxItem outboxItem, long appTime)
        {
            var location = _locationService.GetLastKnownLocation();
            outboxItem.UpdateLocation(location.TimeStamp, location.Type, location.Latitude, location.Longitude, location.Heading, location.Speed, appTime, location.HasLocation);
        }

        private OutboxItem GetLast(System.Linq.Expressions.Expression<Func<OutboxItem, bool>> predicate)
        {
            return _outboxRepository.FindAllWithoutChildren(predicate)?.LastOrDefault();
        }
    }
}
