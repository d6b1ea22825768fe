/*
 * Synchronises the local database with the server by downloading transaction batches, parsing them
 * and recording how far parsing got. A producer task requests batches over the network and puts
 * them on a bounded queue. A consumer task parses each batch with ParseTransactions and stores
 * Config.LastTransactionID after every batch, so a later sync starts from there. The other members
 * wipe the synced tables, build the list of outbox form GUIDs sent with each request, decide when
 * a new download is due, and copy staged private POI and catalog values onto their synced rows.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Autofac;
using EldaVio.Globals;
using Newtonsoft.Json;
using EldaVio.Services.Database;
using EldaVio.Shared.DataModels.DatabaseTables;
using EldaVio.Shared.Globals;
using EldaVio.Shared.Services.Commands;
using EldaVio.Shared.Services.Database;
using EldaVio.Shared.Services.Network;
using EldaVio.Shared.Enums;
using EldaVio.Shared.Specifications;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;
using System.Threading;
using System.Collections.Concurrent;
using KeyValuePair = EldaVio.Shared.DataModels.DatabaseTables.KeyValuePair;

namespace EldaVio.Shared.Services
{
    public partial class TransactionsService : ITransactionsService
    {
        private readonly INetworkConnectionWrapperService _networkConnectionWrapperService;
        private readonly ILocationService _locationService;
        private readonly ITasksRepository _tasksRepository;
        private readonly IKeyValuePairsRepository _keyValuePairsRepository;
        private readonly ITaskTypeCategoriesRepository taskTypeCategoriesRepository;
        private readonly ITaskTypesRepository _taskTypesRepository;
        private readonly IFormsRepository _formsRepository;
        private readonly IFormLinksRepository _formLinksRepository;
        private readonly ICatalogItemActionRepository catalogItemActionRepository;
        private readonly ITaskCatalogItemActionRepository taskCatalogItemActionRepository;
        private readonly IFormFieldsRepository _formFieldsRepository;
        private readonly IPoiLayersRepository _poiLayersRepository;
        private readonly IPoisRepository _poisRepository;
        private readonly IPoisPrivateRepository _poisPrivateRepository;
        private readonly ITasksService _tasksService;
        private readonly IFormDataTableRowsRepository _formDataTableRowsRepository;
        private readonly IFormCategoriesRepository _formCategoriesRepository;
        private readonly ICatalogCategoriesRepository _catalogCategoriesRepository;
        private readonly ICatalogItemsRepository _catalogItemsRepository;
        private readonly ICatalogItemsPrivateRepository _catalogItemsPrivateRepository;
        private readonly IWorkOrdersRepository _workOrdersRepository;
        private readonly IWorkOrderTypesRepository _workOrderTypesRepository;
        private readonly IBidsRepository _bidsRepository;
        private readonly IOutboxRepository _outboxRepository;
        private readonly ISerialNumbersRepository _serialNumbersRepository;
        private readonly IFilesRepository _filesRepository;
        private readonly ITaskItemsRepository _taskItemsRepository;
        private readonly ITaskWorkflowRepository _taskWorkflowRepository;
        private readonly ITaskWorkflowTaskTypeRepository _taskWorkflowTaskTypeRepository;
        private readonly ITaskWorkflowStepRepository _taskWorkflowStepRepository;
        private readonly ITaskFileRepository _taskFileRepository;
        private readonly IPoiFileRepository _poiFileRepository;
        private readonly IIconSetRepository _iconSetRepository;
        private readonly IIconsRepository _iconsRepository;
        private readonly IBidsService _bidsService;
        private readonly IOutboxService _outboxService;
        private readonly ISmsTemplatesRepository _smsTemplatesRepository;
        private readonly IPoiContactsRepository _poiContactsRepository;
        private readonly ITicketsRepository _ticketRepository;
        private readonly ITicketRelationsRepository _ticketRelationRepository;
        private readonly ITicketAdditionalCustomersRepository _ticketAdditionalCustomerRepository;
        /// <summary>
        /// Outcome of the latest download run; both the producer and the consumer task write it
        /// while a run is in progress.
        /// </summary>
        private bool _isSuccess;
        /// <summary>
        /// Local clock time taken when the service is constructed.
        /// </summary>
        private DateTime _lastTimeGetTransactions;

        /// <summary>
        /// Every dependency is resolved from the global Autofac container, so the container must be
        /// built before this service is created.
        /// </summary>
        public TransactionsService()
        {
            _lastTimeGetTransactions = DateTime.Now;

            _networkConnectionWrapperService = IOCContainer.Container.Resolve<INetworkConnectionWrapperService>();
            _locationService = IOCContainer.Container.Resolve<ILocationService>();
            _tasksRepository = IOCContainer.Container.Resolve<ITasksRepository>();
            _keyValuePairsRepository = IOCContainer.Container.Resolve<IKeyValuePairsRepository>();
            taskTypeCategoriesRepository = IOCContainer.Container.Resolve<ITaskTypeCategoriesRepository>();
            _taskTypesRepository = IOCContainer.Container.Resolve<ITaskTypesRepository>();
            _formsRepository = IOCContainer.Container.Resolve<IFormsRepository>();
            _formLinksRepository = IOCContainer.Container.Resolve<IFormLinksRepository>();
            catalogItemActionRepository = IOCContainer.Container.Resolve<ICatalogItemActionRepository>();
            taskCatalogItemActionRepository = IOCContainer.Container.Resolve<ITaskCatalogItemActionRepository>();
            _formFieldsRepository = IOCContainer.Container.Resolve<IFormFieldsRepository>();
            _poiLayersRepository = IOCContainer.Container.Resolve<IPoiLayersRepository>();
            _poisRepository = IOCContainer.Container.Resolve<IPoisRepository>();
            _poisPrivateRepository = IOCContainer.Container.Resolve<IPoisPrivateRepository>();
            _tasksService = IOCContainer.Container.Resolve<ITasksService>();
            _formDataTableRowsRepository = IOCContainer.Container.Resolve<IFormDataTableRowsRepository>();
            _catalogCategoriesRepository = IOCContainer.Container.Resolve<ICatalogCategoriesRepository>();
            _catalogItemsRepository = IOCContainer.Container.Resolve<ICatalogItemsRepository>();
            _catalogItemsPrivateRepository = IOCContainer.Container.Resolve<ICatalogItemsPrivateRepository>();
            _workOrdersRepository = IOCContainer.Container.Resolve<IWorkOrdersRepository>();
            _workOrderTypesRepository = IOCContainer.Container.Resolve<IWorkOrderTypesRepository>();
            _bidsRepository = IOCContainer.Container.Resolve<IBidsRepository>();
            _outboxRepository = IOCContainer.Container.Resolve<IOutboxRepository>();
            _serialNumbersRepository = IOCContainer.Container.Resolve<ISerialNumbersRepository>();
            _filesRepository = IOCContainer.Container.Resolve<IFilesRepository>();
            _bidsService = IOCContainer.Container.Resolve<IBidsService>();
            _outboxService = IOCContainer.Container.Resolve<IOutboxService>();
            _formCategoriesRepository = IOCContainer.Container.Resolve<IFormCategoriesRepository>();
            _taskItemsRepository = IOCContainer.Container.Resolve<ITaskItemsRepository>();
            _taskWorkflowRepository = IOCContainer.Container.Resolve<ITaskWorkflowRepository>();
            _taskWorkflowTaskTypeRepository = IOCContainer.Container.Resolve<ITaskWorkflowTaskTypeRepository>();
            _taskWorkflowStepRepository = IOCContainer.Container.Resolve<ITaskWorkflowStepRepository>();
            _taskFileRepository = IOCContainer.Container.Resolve<ITaskFileRepository>();
            _poiFileRepository = IOCContainer.Container.Resolve<IPoiFileRepository>();
            _iconSetRepository = IOCContainer.Container.Resolve<IIconSetRepository>();
            _iconsRepository = IOCContainer.Container.Resolve<IIconsRepository>();
            _smsTemplatesRepository = IOCContainer.Container.Resolve<ISmsTemplatesRepository>();
            _poiContactsRepository = IOCContainer.Container.Resolve<IPoiContactsRepository>();
            _ticketRepository = IOCContainer.Container.Resolve<ITicketsRepository>();
            _ticketRelationRepository = IOCContainer.Container.Resolve<ITicketRelationsRepository>();
            _ticketAdditionalCustomerRepository = IOCContainer.Container.Resolve<ITicketAdditionalCustomersRepository>();
        }

        /// <summary>
        /// Deletes every row from the synced tables listed below. The key-value pairs, outbox,
        /// files and private catalog items repositories are not cleared, so the stored transaction
        /// IDs and pending outbox items survive.
        /// </summary>
        private void ClearDB()
        {
            Logger.GetLogger().Debug("Clear the DB");
            _tasksRepository.DeleteAll();
            taskTypeCategoriesRepository.DeleteAll();
            _taskTypesRepository.DeleteAll();
            _formsRepository.DeleteAll();
            _formLinksRepository.DeleteAll();
            catalogItemActionRepository.DeleteAll();
            taskCatalogItemActionRepository.DeleteAll();
            _formFieldsRepository.DeleteAll();
            _poiLayersRepository.DeleteAll();
            _poisRepository.DeleteAll();
            _poisPrivateRepository.DeleteAll();
            _formDataTableRowsRepository.DeleteAll();
            _catalogCategoriesRepository.DeleteAll();
            _catalogItemsRepository.DeleteAll();
            _workOrdersRepository.DeleteAll();
            _workOrderTypesRepository.DeleteAll();
            _bidsRepository.DeleteAll();
            _serialNumbersRepository.DeleteAll();
            _formCategoriesRepository.DeleteAll();
            _taskItemsRepository.DeleteAll();
            _taskWorkflowRepository.DeleteAll();
            _taskWorkflowTaskTypeRepository.DeleteAll();
            _taskWorkflowStepRepository.DeleteAll();
            _taskFileRepository.DeleteAll();
            _poiFileRepository.DeleteAll();
            _iconSetRepository.DeleteAll();
            _iconsRepository.DeleteAll();
            _smsTemplatesRepository.DeleteAll();
            _poiContactsRepository.DeleteAll();
            _ticketRepository.DeleteAll();
            _ticketRelationRepository.DeleteAll();
            _ticketAdditionalCustomerRepository.DeleteAll();
        }

        /// <summary>
        /// Stores Config.LastTransactionID under Key_LastTransactionID, replacing any earlier
        /// value. It is called after every parsed batch, including one that fails, so the stored ID
        /// matches whatever parsing had advanced it to.
        /// </summary>
        private void UpdateLastProcessedTransaction()
        {
            _keyValuePairsRepository.InsertOrReplace(new KeyValuePair
            {
                Key = KeyValuePair.Key_LastTransactionID,
                Value = Config.LastTransactionID.ToString()
            });

            Logger.GetLogger().Debug("LastTransactionID processed: {LastTransactionID}", Config.LastTransactionID);
        }

        /// <summary>
        /// Runs one download over a producer task and a consumer task that share a queue. The
        /// method returns only after both tasks have finished. Any exception is logged and not
        /// rethrown, so callers read the outcome from _isSuccess.
        /// </summary>
        private void DownloadAndParseTransactionsUsingProducerConsumerDesignPattern(string preDeletedFormsToInclude = null)
        {
            try
            {
                // Set by the consumer when parsing fails and polled by the producer, which then
                // stops requesting more batches.
                var transactionFailed = false;
                // The server is asked for transactions after this ID. It advances to the last ID
                // of each batch received and becomes empty once the server has nothing more to
                // send.
                var lastTransactionID = $"{Config.LastTransactionID}";
                Logger.GetLogger().Debug("LastTransactionID to start download: {LastTransactionID}", Config.LastTransactionID);
                // Starts at "0" and is replaced by the SkipDeleteCommandsUntilTransactionID value
                // from each successful response, then sent back on the next request.
                var skipDeleteCommandsUntilTransactionID = "0";

                // Holds at most 20 decoded batches, so the producer blocks on Add while 20 batches
                // are still waiting to be parsed.
                BlockingCollection<string> queue = new BlockingCollection<string>(20);
                var tokenSource = new CancellationTokenSource();
                var token = tokenSource.Token;

                // Parses batches in arrival order. GetConsumingEnumerable finishes only after
                // CompleteAdding has been called and the queue has drained.
                var consumer = Task.Run(() =>
                {
                    _isSuccess = true;
                    foreach (var item in queue.GetConsumingEnumerable())
                    {
                        // On a parse failure the consumer saves progress, flags the failure and
                        // cancels the token, which stops the producer. Any batches still queued
                        // are left unparsed.
                        if (!ParseTransactions(item))
                        {
                            UpdateLastProcessedTransaction();
                            _isSuccess = false;
                            transactionFailed = true;
                            tokenSource.Cancel();
                            return;
                        }

                        UpdateLastProcessedTransaction();
                    }
                }, token);

                // Each pass of the outer loop retries the inner request loop, giving at most three
                // rounds.
                var producer = Task.Run(async () =>
                {
                    for (int counter = 0; counter < 3; counter++)
                    {
                        int innerCounter = 0;
                        // The loop continues after a success while more transactions remain, and
                        // after a failure for up to three attempts in this round. For example,
                        // three null responses in a row end the round with _isSuccess false and
                        // start the next one, so at most nine failing requests are made in total.
                        // A success that leaves lastTransactionID empty ends both loops.
                        do
                        {
                            if (transactionFailed)
                            {
                                tokenSource.Cancel();
                                return;
                            }

                            _isSuccess = false;
                            var entryTypeValue = (Config.ServerProtocol >= 26) ? (int)EntryType.DownloadFull : (int)EntryType.DownloadTransactions;
                            var lastAckTransactionID = _keyValuePairsRepository.Find(KeyValuePairSpecification.KeyIs(KeyValuePair.Key_LastAckTransactionID)) ?? long.MaxValue.ToString();
                            var res = await _networkConnectionWrapperService.SendMessageToServerAsync((EntryType)entryTypeValue, _locationService.GetLastKnownLocation(), 0,
                                              $"<MaxItems>{Config.TransactionsToDownload}</MaxItems>" +
                                              $"<SearchString></SearchString>" +
                                              $"<LastKnownTransactionID>{lastTransactionID}</LastKnownTransactionID>" +
                                              $"<SearchCategoryGuid></SearchCategoryGuid>" +
                                              $"<SkipDeleteCommandsUntilTransactionID>{skipDeleteCommandsUntilTransactionID}</SkipDeleteCommandsUntilTransactionID>" +
                                              $"<SkipAckCommandsUntilTransactionID>{lastAckTransactionID}</SkipAckCommandsUntilTransactionID>" +
                                              preDeletedFormsToInclude);
                            // A response counts as valid only when it contains a closing Data tag.
                            // Otherwise this attempt is a failure and lastTransactionID is kept,
                            // so the retry asks for the same batch.
                            if (res == null || res.IndexOf("</Data>") == -1)
                            {
                                _isSuccess = false;
                            }
                            else
                            {
                                _isSuccess = true;
                                // The Data content is decoded before any tags are read from it.
                                string dataTag = MyUtils.DecodeData(MyUtils.GetXMLTagValue(res, "Data"));
                                skipDeleteCommandsUntilTransactionID = MyUtils.GetXMLTagValue(dataTag, "SkipDeleteCommandsUntilTransactionID");
                                // Only the final Transaction element is inspected, because its ID
                                // is where the next request must start.
                                var lastIndexOfTransaction = dataTag.LastIndexOf("<Transaction>");
                                if (lastIndexOfTransaction == -1)
                                {
                                    // An empty batch with no acknowledged ID stored saves the ID
                                    // just requested as acknowledged. For example, starting at
                                    // 500, a batch ending at 620 and then an empty reply store
                                    // "620" under Key_LastAckTransactionID.
                                    if (lastAckTransactionID.Equals(long.MaxValue.ToString()))
                                    {
                                        _keyValuePairsRepository.InsertOrReplace(new KeyValuePair
                                        {
                                            Key = KeyValuePair.Key_LastAckTransactionID,
                                            Value = lastTransactionID
                                        });
                                    }
                                    // An empty ID makes the do-while condition false while
                                    // _isSuccess is true, so the download ends.
                                    lastTransactionID = ""; //mark as end
                                }
                                else       //find laste ID
                                {
                                    string lastTransaction = dataTag.Substring(lastIndexOfTransaction);
                                    var transactionTag = Config.ServerProtocol >= 26 ? "TransactionId" : "ID";
                                    // If the last transaction has no ID, the error is logged but
                                    // the batch is still queued, and the empty ID then ends the
                                    // download after this batch.
                                    lastTransactionID = MyUtils.GetXMLTagValue(lastTransaction, transactionTag);
                                    if (string.IsNullOrEmpty(lastTransactionID))
                                    {
                                        Logger.GetLogger().Error("unexpected end of full sync: lastIndexOfTransaction {LastIndexOfTransaction} {Res1}", lastIndexOfTransaction, lastTransaction);
                                    }
                                    try
                                    {
                                        // Passing the token makes a blocked Add throw
                                        // OperationCanceledException once the consumer cancels,
                                        // which lets the producer return instead of waiting on a
                                        // full queue.
                                        queue.Add(dataTag, token);
                                    }
                                    catch (OperationCanceledException)
                                    {
                                        return;
                                    }
                                }
                            }

                            //Set max download after first attempt!!
                            if (Config.TransactionsToDownload != Config.TransactionsToDownloadMax)
                            {
                                // Only the first request of a run uses the smaller
                                // Config.TransactionsToDownload page size. Every later request
                                // asks for Config.TransactionsToDownloadMax items.
                                Config.TransactionsToDownload = Config.TransactionsToDownloadMax;
                            }

                            innerCounter++;
                        } while ((_isSuccess && !string.IsNullOrEmpty(lastTransactionID)) || (!_isSuccess && innerCounter < 3));

                        if (_isSuccess) break;
                    }
                    return;
                }, token);

                // The order of these three steps matters. The producer must finish before
                // CompleteAdding, and without CompleteAdding the consumer would wait for more
                // items forever and consumer.Wait would never return.
                Task.WaitAll(producer);
                queue.CompleteAdding();
                consumer.Wait();
            }
            catch (Exception e)
            {
                Logger.GetLogger().Error(e, "In DownloadAndParseTransactionsUsingProducerConsumerDesignPattern");
            }
        }

        /// <summary>
        /// Builds the tag appended to every download request. For example, GUIDs "a" and "b" give
        /// "&lt;PreDeletedFormsToInclude&gt;a,b&lt;/PreDeletedFormsToInclude&gt;", and no GUIDs
        /// give an empty element.
        /// </summary>
        private string PreDeletedFormsToInclude()
        {
            var stringBuilder = new StringBuilder();
            stringBuilder.Append("<PreDeletedFormsToInclude>");
            var outboxGuids = GetStoredFormsGuid();

            foreach (var guid in outboxGuids)
            {
                stringBuilder.Append(guid).Append(",");
            }

            // Removes the trailing comma, which exists only when at least one GUID was appended.
            if (outboxGuids.Count > 0)
            {
                stringBuilder.Remove(stringBuilder.Length - 1, 1);
            }

            stringBuilder.Append("</PreDeletedFormsToInclude>");

            return stringBuilder.ToString();
        }

        /// <summary>
        /// Returns the form GUIDs that the outbox service reports for items still stored in the
        /// outbox.
        /// </summary>
        private List<string> GetStoredFormsGuid()
        {
            var result = _outboxService.GetOutboxItemFormsGuid();
            return result;
        }

        /// <summary>
        /// True only when Key_InTheMiddleOfDownloadTransactions is stored as "1". A missing key
        /// counts as false.
        /// </summary>
        public bool lastTransactionsDownloadFailed()
        {
            var res = _keyValuePairsRepository.Find(KeyValuePairSpecification.KeyIs(KeyValuePair.Key_InTheMiddleOfDownloadTransactions));
            return (res != null && res.Equals("1"));
        }

        /// <summary>
        /// The server queues transactions for the app while it is connected, so a sync is worth
        /// asking for whenever the app is online.
        /// </summary>
        public bool IsAnyTransactions()
        {
            return !Config.IsOfflineMode;
        }

        /// <summary>
        /// A download is due when the last download left the in-progress flag at "1", or when more
        /// than Config.CatalogUpdateInterval has passed since Config.LastTimeTransactionsUpdated.
        /// The interval is compared directly with a difference in milliseconds. The third check
        /// forces a download after sixty days even if the interval is larger.
        /// </summary>
        public bool ItsAboutTimeToDownloadCatalog()
        {
            return lastTransactionsDownloadFailed() ||
                   MyUtils.CurrentUTCTimeInMillisFromEpoch - Config.LastTimeTransactionsUpdated > Config.CatalogUpdateInterval ||
                   PastTwoMonthsSinceLastTransactionsUpdated();
        }

        private bool PastTwoMonthsSinceLastTransactionsUpdated()
        {
            // 5184000000 ms is 60 days × 86,400,000 ms per day.
            return (MyUtils.CurrentUTCTimeInMillisFromEpoch - Config.LastTimeTransactionsUpdated > 5184000000);
        }

        public void SetAllTaskHiddenToFalse()
        {
            _tasksRepository.UpdateIsHiddenToFalse();
        }

        /// <summary>
        /// Copies IsPrivate from each staged private POI onto the synced POI with the same Guid.
        /// The staged row is deleted whether or not a match exists, and each row adds one to the
        /// TransactionsToDownloadParsed progress count. If an exception stops the loop, rows
        /// already handled stay deleted and the rest remain for a later call.
        /// </summary>
        private void UpdatePrivatePois()
        {
            try
            {
                foreach (var poi in _poisPrivateRepository.FindAll().OrEmptyIfNull())
                {
                    Config.TransactionsToDownloadParsed++;

                    var dbItem = _poisRepository.Find(PoiSpecification.GuidIs(poi.Guid));
                    if (dbItem != null)
                    {
                        dbItem.IsPrivate = poi.IsPrivate;
                        _poisRepository.InsertOrReplace(dbItem);
                    }
                    _poisPrivateRepository.Delete(poi);
                }
            }
            catch (Exception e)
            {
                Logger.GetLogger().Error(e, "In UpdatePrivatePois");
            }
        }

        /// <summary>
        /// Works like UpdatePrivatePois but writes UnitsInStock into UnitsInStockPrivate. It runs
        /// on a worker task, and Wait blocks the caller until that task ends. An exception inside
        /// the task reaches the catch wrapped by Wait.
        /// </summary>
        private void UpdatePrivateCatalogItems()
        {
            try
            {
                Task.Run(() =>
                {
                    foreach (var item in _catalogItemsPrivateRepository.FindAll().OrEmptyIfNull())
                    {
                        Config.TransactionsToDownloadParsed++;

                        var dbItem = _catalogItemsRepository.Find(CatalogItemSpecification.GuidIs(item.Guid));
                        if (dbItem != null)
                        {
                            dbItem.UnitsInStockPrivate = item.UnitsInStock;
                            _catalogItemsRepository.InsertOrReplace(dbItem);
                        }
                        _catalogItemsPrivateRepository.Delete(item);
                    }

                    // Runs once after all staged items are merged, so the category flag reflects
                    // the updated catalog items.
                    _catalogCategoriesRepository.UpdateCatalogCategoryHasPrivateCatalogField();
                }).Wait();
            }
            catch (Exception e)
            {
                Logger.GetLogger().Error(e, "In UpdatePrivateCatalogItems");
            }
        }
    }
}
