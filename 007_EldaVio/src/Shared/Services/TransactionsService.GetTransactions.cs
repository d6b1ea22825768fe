/*
 * Runs one synchronisation pass of transactions. Callers are serialised on a shared semaphore. The
 * pass resets the per-run change flags and counters in Config, marks the download as in progress
 * in the key-value store, and clears the local database when the last update is too old. It then
 * downloads and parses on a background thread. Afterwards it refreshes private points of interest
 * and catalog items, unhides tasks, clears the in-progress marker, and queues task-review
 * notifications. The outcome is read from the shared _isSuccess field after the download step.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;
using Honeywell.AIDC.CrossPlatform;
using Newtonsoft.Json;
using EldaVio.Globals;
using EldaVio.Helpers;
using EldaVio.Shared.DataModels;
using EldaVio.Shared.DataModels.DatabaseTables;
using EldaVio.Shared.Globals;
using EldaVio.Shared.Globals.Managers;
using SQLite;
using Xamarin.Forms;
using HttpStatusCode = System.Net.HttpStatusCode;
using KeyValuePair = EldaVio.Shared.DataModels.DatabaseTables.KeyValuePair;


namespace EldaVio.Shared.Services
{
    public partial class TransactionsService : ITransactionsService
    {

        #region Enum Declaration

        /// <summary>
        /// Numeric transaction kinds, mostly in update/delete pairs with consecutive values. Codes
        /// 40 and 41 are not assigned, Undefined is -1, and AckEntry sits apart at 255.
        /// </summary>
        enum Operation
        {
            Undefined = -1,
            CreateCatalogCategory = 0,
            DeleteCatalogCategory = 1,
            CreateCatalogItem = 2,
            DeleteCatalogItem = 3,
            CreatePrivateCatalogItem = 4,
            DeletePrivateCatalogItem = 5,
            UpdateLayer = 6,
            DeleteLayer = 7,
            UpdatePoi = 8,
            DeletePoi = 9,
            UpdatePoiPrivate = 10,
            DeletePoiPrivate = 11,
            UpdateSerialNumber = 12,
            DeleteSerialNumber = 13,
            UpdateForm = 14,
            DeleteForm = 15,
            UpdateFormField = 16,
            DeleteFormField = 17,
            UpdateFormLink = 18,
            DeleteFormLink = 19,
            UpdateCatalogItemAction = 20,
            DeleteCatalogItemAction = 21,
            UpdateTaskCatalogItemAction = 22,
            DeleteTaskCatalogItemAction = 23,
            UpdateFormCategory = 24,
            DeleteFormCategory = 25,
            UpdateTaskType = 26,
            DeleteTaskType = 27,
            UpdateTask = 28,
            DeleteTask = 29,
            UpdateFormDataTableRow = 30,
            DeleteFormDataTableRow = 31,
            UpdateTaskItem = 32,
            DeleteTaskItem = 33,
            UpdateWorkOrder = 34,
            DeleteWorkOrder = 35,
            UpdateWorkOrderType = 36,
            DeleteWorkOrderType = 37,
            UpdateBid = 38,
            DeleteBid = 39,
            UpdateIcon = 42,
            DeleteIcon = 43,
            UpdateIconSet = 44,
            DeleteIconSet = 45,
            UpdateTaskWorkflow = 46,
            DeleteTaskWorkflow = 47,
            UpdateTaskWorkflowTaskType = 48,
            DeleteTaskWorkflowTaskType = 49,
            UpdateTaskWorkflowStep = 50,
            DeleteTaskWorkflowStep = 51,
            UpdateTaskFile = 52,
            DeleteTaskFile = 53,
            UpdateTaskTypeCategory = 54,
            DeleteTaskTypeCategory = 55,
            UpdateMessageTemplates = 56,
            DeleteMessageTemplates = 57,
            UpdatePointOfInterestFile = 58,
            DeletePointOfInterestFile = 59,
            UpdatePointOfInterestContact = 60,
            DeletePointOfInterestContact = 61,
            UpdateTicket = 62,
            DeleteTicket = 63,
            UpdateTicketRelation = 64,
            DeleteTicketRelation = 65,
            UpdateTicketAdditionalCustomer = 66,
            DeleteTicketAdditionalCustomer = 67,
            AckEntry = 255
        }

        #endregion
         
        /// <summary>
        /// Returns true only when _isSuccess is still true at the end. An exception is logged, sets
        /// _isSuccess to false and returns false.
        /// </summary>
        public async Task<bool> GetTransactionsAsync()
        {

            // The finally block releases this semaphore on every exit path, including the early
            // return and exceptions.
            await _semaphoreSlim.WaitAsync();
            try
            {
                Logger.GetLogger().Information("started GetTransactionsAsync");
                Config.IsTaskListChangedInTransactions = false;
                Config.IsFormListChangedInTransactions = false;
                // The bid flag is kept only when the previous run started less than 5 seconds ago.
                // For example, a previous run 3 seconds earlier keeps its value, while one 7
                // seconds earlier resets it to false.
                Config.IsBidListChangedInTransactions = (DateTime.Now < _lastTimeGetTransactions.AddSeconds(5)) ? Config.IsBidListChangedInTransactions : false;
                _lastTimeGetTransactions = DateTime.Now;
                Config.IsSentEntriesListChangedInTransactions = false;
                // Both lists are cleared only when both exist, so names from an earlier run are
                // not notified again below.
                if(Config.TasksRejected != null && Config.TasksApproved != null)
                {
                    Config.TasksRejected.Clear();
                    Config.TasksApproved.Clear();
                }
                // The marker is written as "1" before any work. Only a run that reaches the
                // success check below writes "0", so a failed or interrupted run leaves "1"
                // stored.
                _keyValuePairsRepository.InsertOrReplace(new KeyValuePair
                {
                    Key = KeyValuePair.Key_InTheMiddleOfDownloadTransactions,
                    Value = 1.ToString()
                });

                string preDeletedFormsToInclude = null;
                // Setting LastTransactionID to 0 makes the next download start from the beginning.
                // PreDeletedFormsToInclude is called before ClearDB, so it sees the database as it
                // was before clearing.
                if (PastTwoMonthsSinceLastTransactionsUpdated())
                {
                    MyUtils.TrackEvent("TransactionsService", "GetTransactionsAsync:PastTwoMonthsSinceLastTransactionsUpdated", "ClearDB");
                    Config.LastTransactionID = 0;
                    preDeletedFormsToInclude = PreDeletedFormsToInclude();
                    ClearDB();
                }

                // The timestamp is persisted before the download, so it advances even when the
                // download later fails.
                Config.LastTimeTransactionsUpdated = MyUtils.CurrentUTCTimeInMillisFromEpoch;
                _keyValuePairsRepository.InsertOrReplace(new KeyValuePair
                {
                    Key = KeyValuePair.Key_LastTimeTransactionsUpdated,
                    Value = Config.LastTimeTransactionsUpdated.ToString()
                });

                // This branch handles a full download, either after the reset above or when no ID
                // was stored. "yyyyMMdd" gives eight digits, so the stored day is year*10000 +
                // month*100 + day.
                if (Config.LastTransactionID == 0)
                {
                    Config.LastTimeTransactionsUpdatedDay = Convert.ToInt32(DateTime.Now.ToString("yyyyMMdd"));
                    _keyValuePairsRepository.InsertOrReplace(new KeyValuePair
                    {
                        Key = KeyValuePair.Key_LastTimeTransactionsUpdatedDay,
                        Value = Config.LastTimeTransactionsUpdatedDay.ToString()
                    });
                }

                // The total starts equal to the default batch size and both parsed counters start
                // at zero. The log line after the download reports these values.
                Config.TransactionsToDownload = Config.DEFAULT_TransactionsToDownload;
                Config.TransactionsToDownloadTotal = Config.TransactionsToDownload;
                Config.TransactionsToDownloadParsed = 0;
                Config.TransactionsToDownloadParsedForLog = 0;

                // Awaiting the off-thread work keeps the semaphore held until the download and
                // parse have finished.
                await Task.Run(() => { DownloadAndParseTransactionsUsingProducerConsumerDesignPattern(preDeletedFormsToInclude); });

                Logger.GetLogger().Information("Transactions parsed: {TransactionsToDownloadParsedForLog}/{TransactionsToDownloadTotal}", Config.TransactionsToDownloadParsedForLog, Config.TransactionsToDownloadTotal);
                
                // This early return skips the post-processing and leaves the in-progress marker at
                // "1".
                if(!_isSuccess)
                {
                    return false;
                }

                // UpdatePrivatePois runs on the calling context, while UpdatePrivateCatalogItems
                // is moved to the thread pool and awaited before tasks are unhidden.
                UpdatePrivatePois();
                await Task.Run(() => { UpdatePrivateCatalogItems(); });
                
                SetAllTaskHiddenToFalse();

                // _isSuccess is checked again after the post-processing steps, and only then is
                // the marker reset to "0".
                if (_isSuccess)
                {
                    _keyValuePairsRepository.InsertOrReplace(new KeyValuePair
                    {
                        Key = KeyValuePair.Key_InTheMiddleOfDownloadTransactions,
                        Value = 0.ToString()
                    });
                }
                

                if(Config.TasksRejected != null && Config.TasksApproved != null)
                {
                    foreach(string taskRejected in Config.TasksRejected)
                    {
                        // Each notification is queued to the UI thread. The foreach variable is
                        // fresh per iteration, so each lambda formats its own task name.
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            MyUtils.ShowNotification(string.Format(Strings.TaskXIsRejectedAfterReview, taskRejected), true);
                        });
                    }

                    foreach (string taskApproved in Config.TasksApproved)
                    {
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            MyUtils.ShowNotification(string.Format(Strings.TaskXWasApprovedAndClosed, taskApproved), true);
                        });
                    }
                }

                return _isSuccess;
            }
            catch (Exception e)
            {
                // Forcing _isSuccess to false lets later readers of the field see that this run
                // failed.
                Logger.GetLogger().Error(e, "Exception while GetTransactionsAsync");
                _isSuccess = false;
                return false;
            }
            finally
            {
                // The semaphore is released before the final log line, so a waiting caller may
                // already be running when it is written.
                _semaphoreSlim.Release();
                Logger.GetLogger().Information("finished GetTransactionsAsync");
            }
            
        }
     

    }
}
