/*
 * Applies an XML server response of transactions to the local database, one Transaction element at
 * a time, inside a single database transaction. ParseTransactions first stores the server's total
 * count and busy status in Config. For each element it then reads a Guid, an id and an operation
 * name, and switches on the operation to build entities with the class's Parse helpers and insert,
 * replace or delete them through the repositories. Progress counters and change flags in Config
 * are updated along the way, and each element's id is finally stored as Config.LastTransactionID.
 * The method returns true when every element was handled and false when any step threw.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml.Linq;
using EldaVio.DataModels.DatabaseTables;
using EldaVio.DataModels.DatabaseTables.Workflows;
using EldaVio.Shared.DataModels.DatabaseTables;
using FormField = EldaVio.Shared.DataModels.DatabaseTables.Forms.FormField;
using EldaVio.DataModels.Specification;
using EldaVio.Globals;
using EldaVio.Server.DataModels.DatabaseTables.Workflows;
using EldaVio.Server.DataModels.Structures;
using EldaVio.Shared;
using EldaVio.Shared.DataModels;
using EldaVio.Shared.DataModels.DatabaseTables.Forms;
using EldaVio.Shared.Enums;
using EldaVio.Shared.Globals;
using EldaVio.Shared.Services;
using EldaVio.Shared.Specifications;
using Task = EldaVio.Shared.DataModels.DatabaseTables.Task;
using TaskStatus = EldaVio.Shared.Enums.TaskStatus;
using TaskType = EldaVio.Shared.DataModels.DatabaseTables.TaskType;
using KeyValuePair = EldaVio.Shared.DataModels.DatabaseTables.KeyValuePair;
namespace EldaVio.Shared.Services
{
	public partial class TransactionsService : ITransactionsService
	{
		/// <summary>
		/// Returns true only when the whole response was read and every element handled without an
		/// exception. On any exception it logs and returns false, and the elements handled before
		/// the exception have already been written.
		/// </summary>
		private bool ParseTransactions(string response)
		{
			bool result;
			try
			{
				// Starts a database transaction on the shared connection, and the finally block
				// commits it, so every repository call below runs inside it.
				DbConnection.GetConnection(false).BeginTransaction();
				XDocument xdocument = XDocument.Parse(response);
				// The lookups below use unqualified element names, which is why namespaces are
				// stripped first.
				xdocument.StripNamespace();
				// The total is taken from the response only while Config still holds the default
				// value. Once it has been set to a different value, later calls skip this block.
				if (Config.TransactionsToDownloadTotal == Config.DEFAULT_TransactionsToDownload)
				{
					int totalTransactionsInDB;
					// If the root is not named Transactions, the first Element returns null and
					// the second call throws, so the method ends in the catch and returns false. A
					// missing or non-numeric TotalTransactionsInDB gives 0.
					if (!int.TryParse(xdocument.Element("Transactions").Element("TotalTransactionsInDB")?.Value, out totalTransactionsInDB))
					{
						totalTransactionsInDB = 0;
					}
					Config.TransactionsToDownloadTotal = totalTransactionsInDB;
					Logger.GetLogger().Debug("Transactions to download: {TransactionsToDownloadTotal}", Config.TransactionsToDownloadTotal);
				}
				BusyStatus busyStatus;
				// A missing or unknown busy status becomes NotBusy, and Config.BusyStatus is
				// written either way.
				if (!Enum.TryParse<BusyStatus>(xdocument.Element("Transactions").Element("BusyStatus")?.Value, out busyStatus))
				{
					busyStatus = BusyStatus.NotBusy;
				}
				Config.BusyStatus = busyStatus;
				// Descendants returns Transaction elements at any depth in document order, so
				// later elements are applied after earlier ones.
				using (IEnumerator<XElement> enumerator = xdocument.Descendants("Transaction").GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						XElement transaction = enumerator.Current;
						// Counts every element seen, whatever its operation. The parsed counter is
						// instead raised per operation in the switches below.
						Config.TransactionsToDownloadParsedForLog++;
						Guid transactionGuid;
						// A missing or malformed Guid becomes Guid.Empty, and the cases below
						// still pass that value to Find, Delete and the Parse helpers.
						if (!Guid.TryParse(transaction.ElementValueOrEmptyString("Guid"), out transactionGuid))
						{
							transactionGuid = Guid.Empty;
						}
						string elementIdName;
						// Example: with ServerProtocol 25 the id comes from <ID> and the operation
						// from <Operation>; with 26 or higher they come from <TransactionId> and
						// <TransactionOperation>. The same id element name is read again at the
						// end of the loop for LastTransactionID.
						if (Config.ServerProtocol < 26)
						{
							elementIdName = "ID";
						}
						else
						{
							elementIdName = "TransactionId";
						}
						long transactionTargetId;
						// The TryParse result is ignored, and on failure long.TryParse leaves 0.
						// The -1 test below therefore matches only an element whose text is
						// exactly -1.
						long.TryParse(transaction.ElementValueOrEmptyString(elementIdName), out transactionTargetId);
						string elementOperationName;
						if (Config.ServerProtocol < 26)
						{
							elementOperationName = "Operation";
						}
						else
						{
							elementOperationName = "TransactionOperation";
						}
						Operation transactionOperation;
						// Unknown or missing operation names become Operation.Undefined, which
						// reaches the default branch and still counts as parsed.
						if (!Enum.TryParse<Operation>(transaction.ElementValueOrEmptyString(elementOperationName), out transactionOperation))
						{
							transactionOperation = Operation.Undefined;
						}
						// This first switch only touches the parsed counter for entries with no
						// usable key: a Guid.Empty Guid for the first group, or an id of -1 for
						// the icon and workflow group. Such entries still go on to the second
						// switch, where most of their cases raise the counter again.
						switch (transactionOperation)
						{
						case Operation.CreateCatalogCategory:
						case Operation.CreateCatalogItem:
						case Operation.CreatePrivateCatalogItem:
						case Operation.UpdateLayer:
						case Operation.UpdatePoi:
						case Operation.UpdatePoiPrivate:
						case Operation.UpdateSerialNumber:
						case Operation.UpdateForm:
						case Operation.UpdateFormField:
						case Operation.UpdateFormLink:
						case Operation.UpdateFormCategory:
						case Operation.UpdateTaskType:
						case Operation.UpdateTask:
						case Operation.UpdateFormDataTableRow:
						case Operation.UpdateTaskItem:
						case Operation.UpdateWorkOrder:
						case Operation.UpdateWorkOrderType:
						case Operation.UpdateBid:
						case Operation.UpdateTaskFile:
						case Operation.UpdatePointOfInterestFile:
						case Operation.AckEntry:
							if (transactionGuid == Guid.Empty)
							{
								Config.TransactionsToDownloadParsed++;
							}
							break;
						case Operation.UpdateIcon:
						case Operation.UpdateIconSet:
						case Operation.UpdateTaskWorkflow:
						case Operation.UpdateTaskWorkflowTaskType:
						case Operation.UpdateTaskWorkflowStep:
							if (transactionTargetId == -1L)
							{
								Config.TransactionsToDownloadParsed++;
							}
							break;
						}
						// Applies the operation. Most cases count the entry as parsed before
						// writing. The private catalog and private POI cases count it only when
						// the matching main row exists.
						switch (transactionOperation)
						{
						case Operation.CreateCatalogCategory:
						{
							Config.TransactionsToDownloadParsed++;
							CatalogCategory catalogCategory = this.ParseCatalogCategory(transaction, transactionGuid);
							this._catalogCategoriesRepository.InsertOrReplace(catalogCategory);
							break;
						}
						case Operation.DeleteCatalogCategory:
						{
							Config.TransactionsToDownloadParsed++;
							this._catalogCategoriesRepository.Delete(transactionGuid);
							break;
						}
						case Operation.CreateCatalogItem:
						{
							Config.TransactionsToDownloadParsed++;
							CatalogItem catalogItem2 = this.ParseCatalogItem(transaction, transactionGuid);
							// The stored item's UnitsInStockPrivate is copied onto the parsed
							// item, so replacing the row keeps the locally held private stock
							// rather than whatever ParseCatalogItem set.
							CatalogItem catalogItem5 = this._catalogItemsRepository.Find(CatalogItemSpecification.GuidIs(transactionGuid));
							if (catalogItem5 != null)
							{
								catalogItem2.UnitsInStockPrivate = catalogItem5.UnitsInStockPrivate;
							}
							this._catalogItemsRepository.InsertOrReplace(catalogItem2);
							break;
						}
						case Operation.DeleteCatalogItem:
						{
							Config.TransactionsToDownloadParsed++;
							this._catalogItemsRepository.Delete(transactionGuid);
							break;
						}
						case Operation.CreatePrivateCatalogItem:
						{
							double unitsInStockPrivate;
							// NumberStyles.Any with the invariant culture reads "2.5" as 2.5
							// whatever the device locale. Missing or unparsable text becomes -1.0,
							// the same value the delete case writes.
							if (!double.TryParse(transaction.ElementValueOrEmptyString("UnitsInPrivateStock"), NumberStyles.Any, CultureInfo.InvariantCulture, out unitsInStockPrivate))
							{
								unitsInStockPrivate = -1.0;
							}
							// If the catalog item is stored, its private stock is updated on that
							// row. Otherwise the value is kept as a CatalogItemPrivate record
							// keyed by the Guid, and the entry is not counted as parsed.
							CatalogItem catalogItem3 = this._catalogItemsRepository.Find(CatalogItemSpecification.GuidIs(transactionGuid));
							if (catalogItem3 != null)
							{
								Config.TransactionsToDownloadParsed++;
								catalogItem3.UnitsInStockPrivate = unitsInStockPrivate;
								this._catalogItemsRepository.InsertOrReplace(catalogItem3);
							}
							else
							{
								CatalogItemPrivate pi = new CatalogItemPrivate(transactionGuid, unitsInStockPrivate);
								this._catalogItemsPrivateRepository.InsertOrReplace(pi);
							}
							break;
						}
						case Operation.DeletePrivateCatalogItem:
						{
							// Clearing private stock writes -1.0, either on the stored item or,
							// when no item is stored, as a private record for the Guid.
							CatalogItem catalogItem4 = this._catalogItemsRepository.Find(CatalogItemSpecification.GuidIs(transactionGuid));
							if (catalogItem4 != null)
							{
								Config.TransactionsToDownloadParsed++;
								catalogItem4.UnitsInStockPrivate = -1.0;
								this._catalogItemsRepository.InsertOrReplace(catalogItem4);
							}
							else
							{
								CatalogItemPrivate catalogItemPrivate = new CatalogItemPrivate(transactionGuid, -1.0);
								this._catalogItemsPrivateRepository.InsertOrReplace(catalogItemPrivate);
							}
							break;
						}
						case Operation.UpdateLayer:
						{
							Config.TransactionsToDownloadParsed++;
							PoiLayer pl = this.ParsePoiLayer(transaction, transactionGuid);
							this._poiLayersRepository.InsertOrReplace(pl);
							break;
						}
						case Operation.DeleteLayer:
						{
							Config.TransactionsToDownloadParsed++;
							this._poiLayersRepository.Delete(transactionGuid);
							break;
						}
						case Operation.UpdatePoi:
						{
							Config.TransactionsToDownloadParsed++;
							Poi poi2 = this.ParsePoi(transaction, transactionGuid);
							// The stored Poi's IsPrivate is carried over, so a server update does
							// not reset the local private marking.
							Poi poi3 = this._poisRepository.Find(PoiSpecification.GuidIs(transactionGuid));
							if (poi3 != null)
							{
								poi2.IsPrivate = poi3.IsPrivate;
							}
							this._poisRepository.InsertOrReplace(poi2);
							break;
						}
						case Operation.DeletePoi:
						{
							Config.TransactionsToDownloadParsed++;
							this._poisRepository.Delete(transactionGuid);
							break;
						}
						case Operation.UpdatePoiPrivate:
						{
							// Sets the private marking on the stored Poi. When none exists yet, it
							// is kept as a PoiPrivate record for the Guid and the entry is not
							// counted as parsed.
							Poi poi4 = this._poisRepository.Find(PoiSpecification.GuidIs(transactionGuid));
							if (poi4 != null)
							{
								Config.TransactionsToDownloadParsed++;
								poi4.IsPrivate = true;
								this._poisRepository.InsertOrReplace(poi4);
							}
							else
							{
								PoiPrivate pm = new PoiPrivate(transactionGuid, true);
								this._poisPrivateRepository.InsertOrReplace(pm);
							}
							break;
						}
						case Operation.DeletePoiPrivate:
						{
							Poi poi5 = this._poisRepository.Find(PoiSpecification.GuidIs(transactionGuid));
							if (poi5 != null)
							{
								Config.TransactionsToDownloadParsed++;
								poi5.IsPrivate = false;
								this._poisRepository.InsertOrReplace(poi5);
							}
							else
							{
								PoiPrivate pp = new PoiPrivate(transactionGuid, false);
								this._poisPrivateRepository.InsertOrReplace(pp);
							}
							break;
						}
						case Operation.UpdateSerialNumber:
						{
							Config.TransactionsToDownloadParsed++;
							SerialNumber serialNumber = this.ParseSerialNumber(transaction, transactionGuid);
							this._serialNumbersRepository.InsertOrReplace(serialNumber);
							break;
						}
						case Operation.DeleteSerialNumber:
						{
							Config.TransactionsToDownloadParsed++;
							this._serialNumbersRepository.Delete(transactionGuid);
							break;
						}
						case Operation.UpdateForm:
						{
							Config.TransactionsToDownloadParsed++;
							Form form = this.ParseForm(transaction, transactionGuid);
							// Any form insert or delete raises this flag. It is only ever set to
							// true here, never cleared.
							Config.IsFormListChangedInTransactions = true;
							this._formsRepository.InsertOrReplace(form);
							break;
						}
						case Operation.DeleteForm:
						{
							Config.TransactionsToDownloadParsed++;
							Config.IsFormListChangedInTransactions = true;
							this._formsRepository.Delete(transactionGuid);
							break;
						}
						case Operation.UpdateFormField:
						{
							Config.TransactionsToDownloadParsed++;
							FormField formField = this.ParseFormField(transaction, transactionGuid);
							this._formFieldsRepository.InsertOrReplace(formField);
							break;
						}
						case Operation.DeleteFormField:
						{
							Config.TransactionsToDownloadParsed++;
							this._formFieldsRepository.Delete(transactionGuid);
							break;
						}
						case Operation.UpdateFormLink:
						{
							Config.TransactionsToDownloadParsed++;
							FormLink formLink = this.ParseFormLink(transaction, transactionGuid);
							this._formLinksRepository.InsertOrReplace(formLink);
							break;
						}
						case Operation.DeleteFormLink:
						{
							Config.TransactionsToDownloadParsed++;
							this._formLinksRepository.Delete(transactionGuid);
							break;
						}
						case Operation.UpdateCatalogItemAction:
						{
							Config.TransactionsToDownloadParsed++;
							CatalogItemAction catalogItemAction = this.ParseCatalogItemAction(transaction, transactionGuid);
							this.catalogItemActionRepository.InsertOrReplace(catalogItemAction);
							break;
						}
						case Operation.DeleteCatalogItemAction:
						{
							Config.TransactionsToDownloadParsed++;
							this.catalogItemActionRepository.Delete(transactionGuid);
							break;
						}
						case Operation.UpdateTaskCatalogItemAction:
						{
							Config.TransactionsToDownloadParsed++;
							TaskCatalogItemAction taskCatalogItemAction = this.ParseTaskCatalogItemAction(transaction, transactionGuid);
							this.taskCatalogItemActionRepository.InsertOrReplace(taskCatalogItemAction);
							break;
						}
						case Operation.DeleteTaskCatalogItemAction:
						{
							Config.TransactionsToDownloadParsed++;
							this.taskCatalogItemActionRepository.Delete(transactionGuid);
							break;
						}
						case Operation.UpdateFormCategory:
						{
							Config.TransactionsToDownloadParsed++;
							FormCategory formCategory = this.ParseFormCategory(transaction, transactionGuid);
							this._formCategoriesRepository.InsertOrReplace(formCategory);
							break;
						}
						case Operation.DeleteFormCategory:
						{
							Config.TransactionsToDownloadParsed++;
							this._formCategoriesRepository.Delete(transactionGuid);
							break;
						}
						case Operation.UpdateTaskType:
						{
							Config.TransactionsToDownloadParsed++;
							TaskType taskType = this.ParseTaskType(transaction, transactionGuid);
							this._taskTypesRepository.InsertOrReplace(taskType);
							break;
						}
						case Operation.DeleteTaskType:
						{
							Config.TransactionsToDownloadParsed++;
							this._taskTypesRepository.Delete(transactionGuid);
							break;
						}
						case Operation.UpdateTask:
						{
							Config.TransactionsToDownloadParsed++;
							Task task = this.ParseTask(transaction, transactionGuid);
							// The stored task is looked up by the parsed task's Guid, not by
							// transactionGuid.
							Task task2 = this._tasksService.GetTask(task.Guid);
							// No stored task means the task is new and is only logged. Otherwise,
							// if the stored task was ReadyForReview or ReadyForApproval and the
							// incoming one has any other status, the stored number is added to
							// TasksRejected when that list exists.
							if (task2 == null)
							{
								Logger.GetLogger().Debug("New task: {TaskNumber}", task.Number);
							}
							else if (((task2.Status == TaskStatus.ReadyForReview && task.Status != TaskStatus.ReadyForReview) || (task2.Status == TaskStatus.ReadyForApproval && task.Status != TaskStatus.ReadyForApproval)) && Config.TasksRejected != null)
							{
								Config.TasksRejected.Add(task2.Number);
							}
							// The flag is OR-ed, so once any new or changed task sets it, later
							// unchanged tasks in the same or later responses do not clear it.
							Config.IsTaskListChangedInTransactions |= (task2 == null || !task2.EqualsToTask(ref task));
							// When IsIec is set, Data38 and Data39 are kept from the stored task,
							// and Data37 is then computed from Data38, Data39 and the incoming
							// Data40. For a new task, the parsed Data38 and Data39 are used.
							if (Config.IsIec)
							{
								if (task2 != null)
								{
									task.Data38 = task2.Data38;
									task.Data39 = task2.Data39;
								}
								task.Data37 = MyUtils.IEC_GetData37(task.Data38, task.Data39, task.Data40);
							}
							this._tasksRepository.InsertOrReplace(task);
							break;
						}
						case Operation.DeleteTask:
						{
							Config.TransactionsToDownloadParsed++;
							// The task is loaded before deletion because its status, number and
							// external files are needed after the row is gone.
							Task task3 = this._tasksService.GetTask(transactionGuid);
							// Deleting a task that is not stored locally changes nothing and
							// leaves the change flag as it was.
							if (task3 == null)
							{
								break;
							}
							// The loop does not stop at the first match, and flag ends true if any
							// hidden task shares the Guid. Deleting a hidden task leaves the
							// task-list change flag unchanged.
							List<Task> hiddenTasks = this._tasksService.GetHiddenTasks();
							bool flag = false;
							using (List<Task>.Enumerator enumerator2 = hiddenTasks.GetEnumerator())
							{
								while (enumerator2.MoveNext())
								{
									if (task3.Guid.Equals(enumerator2.Current.Guid))
									{
										flag = true;
									}
								}
							}
							// A task that is removed while ReadyForReview or ReadyForApproval is
							// recorded in TasksApproved, when that list exists.
							if (task3.Status == TaskStatus.ReadyForReview || task3.Status == TaskStatus.ReadyForApproval)
							{
								if (Config.TasksApproved != null)
								{
									Config.TasksApproved.Add(task3.Number);
								}
							}
							Config.IsTaskListChangedInTransactions |= !flag;
							// Outbox items still in progress for this task number are removed
							// before the task row itself.
							this._outboxService.DeleteAllInProgressOutboxItems(task3.Number);
							this._tasksRepository.Delete(transactionGuid);
							// task3 is the in-memory copy loaded before the delete, so its
							// external file list can still be read. Local copies of each file are
							// removed, and a null list skips this step.
							task3.ParseExternalFilesXml();
							List<ExternalFile> externalFiles = task3.ExternalFiles;
							if (externalFiles == null)
							{
								break;
							}
							externalFiles.ForEach(delegate(ExternalFile ef)
							{
								ExternalFileCleanup.Instance.DeleteLocalCopies(ef);
							});
							break;
						}
						case Operation.UpdateFormDataTableRow:
						{
							Config.TransactionsToDownloadParsed++;
							FormDataTableRow formDataTableRow = this.ParseFormDataTableRow(transaction, transactionGuid);
							this._formDataTableRowsRepository.InsertOrReplace(formDataTableRow);
							break;
						}
						case Operation.DeleteFormDataTableRow:
						{
							Config.TransactionsToDownloadParsed++;
							this._formDataTableRowsRepository.Delete(transactionGuid);
							break;
						}
						case Operation.UpdateTaskItem:
						{
							Config.TransactionsToDownloadParsed++;
							TaskItem taskItem = this.ParseTaskItem(transaction);
							this._taskItemsRepository.InsertOrReplace(taskItem);
							break;
						}
						case Operation.DeleteTaskItem:
						{
							Config.TransactionsToDownloadParsed++;
							this._taskItemsRepository.Delete(transactionGuid);
							break;
						}
						case Operation.UpdateWorkOrder:
						{
							Config.TransactionsToDownloadParsed++;
							WorkOrder workOrder = this.ParseWorkOrder(transaction);
							this._workOrdersRepository.InsertOrReplace(workOrder);
							break;
						}
						case Operation.DeleteWorkOrder:
						{
							Config.TransactionsToDownloadParsed++;
							// Work orders are deleted by their numeric ID, so the row is first
							// found by Guid. An unknown Guid deletes nothing, but the entry still
							// counts as parsed.
							WorkOrder workOrder2 = this._workOrdersRepository.FindWithoutChildren(WorkOrderSpecification.GuidIs(transactionGuid));
							if (workOrder2 == null)
							{
								break;
							}
							this._workOrdersRepository.Delete(workOrder2.ID);
							break;
						}
						case Operation.UpdateWorkOrderType:
						{
							Config.TransactionsToDownloadParsed++;
							WorkOrderType workOrderType = this.ParseWorkOrderType(transaction, transactionGuid);
							this._workOrderTypesRepository.InsertOrReplace(workOrderType);
							break;
						}
						case Operation.DeleteWorkOrderType:
						{
							Config.TransactionsToDownloadParsed++;
							this._workOrderTypesRepository.Delete(transactionGuid);
							break;
						}
						case Operation.UpdateBid:
						{
							Config.TransactionsToDownloadParsed++;
							Config.IsBidListChangedInTransactions = true;
							bool flag2;
							// flag2 comes out of ParseBid and decides whether the app confirms to
							// the server that it received the bid.
							Bid newBid = this.ParseBid(transaction, transactionGuid, out flag2);
							if (flag2)
							{
								// The receipt runs on a background thread and is not awaited. It
								// runs outside the database transaction, and its result does not
								// affect this method's return value.
								System.Threading.Tasks.Task.Run(() => new BidReceipt { bid = newBid, service = this }.SendAsync());
							}
							// If the stored bid is Pending and the server sends InProgress, the
							// Pending status is kept. Every other combination takes the server's
							// status.
							Bid bid = this._bidsRepository.Find(BidSpecification.GuidIs(transactionGuid));
							if (bid != null && bid.Status == BidStatus.Pending && newBid.Status == BidStatus.InProgress)
							{
								newBid.Status = BidStatus.Pending;
							}
							this._bidsRepository.InsertOrReplace(newBid);
							break;
						}
						case Operation.DeleteBid:
						{
							Config.TransactionsToDownloadParsed++;
							Config.IsBidListChangedInTransactions = true;
							this._bidsRepository.Delete(transactionGuid);
							break;
						}
						case Operation.UpdateIcon:
						{
							Config.TransactionsToDownloadParsed++;
							Icon icon = this.ParseIcon(transaction);
							this._iconsRepository.InsertOrReplace(icon);
							break;
						}
						case Operation.DeleteIcon:
						{
							Config.TransactionsToDownloadParsed++;
							long num;
							// Icons are deleted by the numeric Id element, not by the Guid.
							// Missing or non-numeric text becomes -1.
							if (!long.TryParse(transaction.ElementValueOrEmptyString("Id"), out num))
							{
								num = -1L;
							}
							this._iconsRepository.Delete(num);
							break;
						}
						case Operation.UpdateIconSet:
						{
							Config.TransactionsToDownloadParsed++;
							IconSet iconSet = this.ParseIconSet(transaction);
							this._iconSetRepository.InsertOrReplace(iconSet);
							break;
						}
						case Operation.DeleteIconSet:
						{
							Config.TransactionsToDownloadParsed++;
							long num;
							if (!long.TryParse(transaction.ElementValueOrEmptyString("Id"), out num))
							{
								num = -1L;
							}
							this._iconSetRepository.Delete(num);
							break;
						}
						case Operation.UpdateTaskWorkflow:
						{
							Config.TransactionsToDownloadParsed++;
							TaskWorkflow taskWorkflow = this.ParseTaskWorkflow(transaction);
							this._taskWorkflowRepository.InsertOrReplace(taskWorkflow);
							break;
						}
						case Operation.DeleteTaskWorkflow:
						{
							Config.TransactionsToDownloadParsed++;
							long num;
							// Workflow deletes read the TargetId element, while the icon, task
							// file and POI file deletes read Id. A parse failure gives -1 in both
							// cases.
							if (!long.TryParse(transaction.ElementValueOrEmptyString("TargetId"), out num))
							{
								num = -1L;
							}
							this._taskWorkflowRepository.Delete(num);
							break;
						}
						case Operation.UpdateTaskWorkflowTaskType:
						{
							Config.TransactionsToDownloadParsed++;
							TaskWorkflowTaskType taskWorkflowTaskType = this.ParseTaskWorkflowTaskType(transaction);
							this._taskWorkflowTaskTypeRepository.InsertOrReplace(taskWorkflowTaskType);
							break;
						}
						case Operation.DeleteTaskWorkflowTaskType:
						{
							Config.TransactionsToDownloadParsed++;
							long num;
							if (!long.TryParse(transaction.ElementValueOrEmptyString("TargetId"), out num))
							{
								num = -1L;
							}
							this._taskWorkflowTaskTypeRepository.Delete(num);
							break;
						}
						case Operation.UpdateTaskWorkflowStep:
						{
							Config.TransactionsToDownloadParsed++;
							TaskWorkflowStep taskWorkflowStep = this.ParseTaskWorkflowStep(transaction);
							this._taskWorkflowStepRepository.InsertOrReplace(taskWorkflowStep);
							break;
						}
						case Operation.DeleteTaskWorkflowStep:
						{
							Config.TransactionsToDownloadParsed++;
							long num;
							if (!long.TryParse(transaction.ElementValueOrEmptyString("TargetId"), out num))
							{
								num = -1L;
							}
							this._taskWorkflowStepRepository.Delete(num);
							break;
						}
						case Operation.UpdateTaskFile:
						{
							Config.TransactionsToDownloadParsed++;
							TaskFile taskFile = this.ParseTaskFile(transaction);
							this._taskFileRepository.InsertOrReplace(taskFile);
							break;
						}
						case Operation.DeleteTaskFile:
						{
							Config.TransactionsToDownloadParsed++;
							long num;
							if (!long.TryParse(transaction.ElementValueOrEmptyString("Id"), out num))
							{
								num = -1L;
							}
							this._taskFileRepository.Delete(num);
							break;
						}
						case Operation.UpdateTaskTypeCategory:
						{
							Config.TransactionsToDownloadParsed++;
							TaskTypeCategory taskTypeCategory = this.ParseTaskTypeCategory(transaction);
							this.taskTypeCategoriesRepository.InsertOrReplace(taskTypeCategory);
							break;
						}
						case Operation.DeleteTaskTypeCategory:
						{
							Config.TransactionsToDownloadParsed++;
							this.taskTypeCategoriesRepository.Delete(transactionGuid);
							break;
						}
						case Operation.UpdateMessageTemplates:
						{
							Config.TransactionsToDownloadParsed++;
							SmsTemplate smsTemplate = this.ParseSmsTemplate(transaction);
							// A template whose Message is null or empty is not stored, though the
							// entry still counts as parsed.
							if (!string.IsNullOrEmpty(smsTemplate.Message))
							{
								this._smsTemplatesRepository.InsertOrReplace(smsTemplate);
							}
							break;
						}
						case Operation.DeleteMessageTemplates:
						{
							Config.TransactionsToDownloadParsed++;
							// Templates are deleted by passing the parsed entity rather than a
							// key.
							SmsTemplate template = this.ParseSmsTemplate(transaction);
							this._smsTemplatesRepository.Delete(template);
							break;
						}
						case Operation.UpdatePointOfInterestFile:
						{
							Config.TransactionsToDownloadParsed++;
							PoiFile poiFile = this.ParsePoiFile(transaction);
							this._poiFileRepository.InsertOrReplace(poiFile);
							break;
						}
						case Operation.DeletePointOfInterestFile:
						{
							Config.TransactionsToDownloadParsed++;
							long num;
							if (!long.TryParse(transaction.ElementValueOrEmptyString("Id"), out num))
							{
								num = -1L;
							}
							this._poiFileRepository.Delete(num);
							break;
						}
						case Operation.UpdatePointOfInterestContact:
						{
							Config.TransactionsToDownloadParsed++;
							PoiContact poiContact = this.ParsePoiContact(transaction);
							this._poiContactsRepository.InsertOrReplace(poiContact);
							break;
						}
						case Operation.DeletePointOfInterestContact:
						{
							Config.TransactionsToDownloadParsed++;
							// Contacts are deleted by the raw Guid text, so a malformed Guid is
							// passed through as it is instead of becoming Guid.Empty.
							string contactGuid = transaction.ElementValueOrEmptyString("Guid");
							this._poiContactsRepository.Delete(contactGuid);
							break;
						}
						case Operation.UpdateTicket:
						{
							Config.TransactionsToDownloadParsed++;
							Ticket ticket = this.ParseTicket(transaction);
							this._ticketRepository.InsertOrReplace(ticket);
							break;
						}
						case Operation.DeleteTicket:
						{
							Config.TransactionsToDownloadParsed++;
							this._ticketRepository.Delete(transactionGuid);
							break;
						}
						case Operation.UpdateTicketRelation:
						{
							Config.TransactionsToDownloadParsed++;
							TicketRelation ticketRelation = this.ParseTicketRelation(transaction);
							this._ticketRelationRepository.InsertOrReplace(ticketRelation);
							break;
						}
						case Operation.DeleteTicketRelation:
						{
							Config.TransactionsToDownloadParsed++;
							this._ticketRelationRepository.Delete(transactionGuid);
							break;
						}
						case Operation.UpdateTicketAdditionalCustomer:
						{
							Config.TransactionsToDownloadParsed++;
							TicketAdditionalCustomer ticketAdditionalCustomer = this.ParseTicketAdditionalCustomer(transaction);
							this._ticketAdditionalCustomerRepository.InsertOrReplace(ticketAdditionalCustomer);
							break;
						}
						case Operation.DeleteTicketAdditionalCustomer:
						{
							Config.TransactionsToDownloadParsed++;
							this._ticketAdditionalCustomerRepository.Delete(transactionGuid);
							break;
						}
						case Operation.AckEntry:
						{
							Config.TransactionsToDownloadParsed++;
							Config.IsSentEntriesListChangedInTransactions = true;
							// Config.LastTransactionID still holds the previous element's id here,
							// because the current one is stored only after the switch. For
							// example, an element with id 41 followed by an AckEntry with id 42
							// stores "41".
							this._keyValuePairsRepository.InsertOrReplace(new KeyValuePair
							{
								Key = KeyValuePair.Key_LastAckTransactionID,
								Value = Config.LastTransactionID.ToString()
							});
							// The outbox item is matched by the server-side Guid and marked
							// AckFromServer. An ack with no matching item only updates the key and
							// the flag.
							OutboxItem outboxItem = this._outboxRepository.FindWithoutChildren(OutboxSpecification.GuidForServerIs(transactionGuid));
							if (outboxItem != null)
							{
								outboxItem.Status = OutboxItemStatus.AckFromServer;
								this._outboxRepository.Update(outboxItem);
								// File rows for the outbox item's Guid are removed, except for
								// ReadyForReview entries, and for TaskFormFill entries when the
								// OpenSavedFormForTaskEntry permission is granted.
								if (outboxItem.EntryType != EntryType.ReadyForReview && (outboxItem.EntryType != EntryType.TaskFormFill || !Config.CheckPermissions3(Permissions3.OpenSavedFormForTaskEntry)))
								{
									List<EldaVio.Shared.DataModels.DatabaseTables.File> list = this._filesRepository.FindAllWithoutData(outboxItem.Guid, null, -1, false);
									if (list != null)
									{
										foreach (EldaVio.Shared.DataModels.DatabaseTables.File file in list)
										{
											this._filesRepository.Delete(file.ID);
										}
									}
								}
							}
							break;
						}
						default:
							// Undefined and any unhandled operations are counted as parsed without
							// any database change.
							Config.TransactionsToDownloadParsed++;
							break;
						}
						long num2;
						// This is the same element read for transactionTargetId, so after the loop
						// LastTransactionID holds the last element's id, or 0 if that id did not
						// parse.
						if (!long.TryParse(transaction.ElementValueOrEmptyString(elementIdName), out num2))
						{
							num2 = 0L;
						}
						Config.LastTransactionID = num2;
					}
				}
				// Reached only when every element was handled without an exception.
				result = true;
			}
			catch (Exception exception)
			{
				Logger.GetLogger().Error(exception, "Error in function ParseTransactions");
				result = false;
			}
			finally
			{
				// Runs whether the loop finished or threw, so rows written before an exception are
				// committed as well.
				DbConnection.GetConnection(false).Commit();
			}
			return result;
		}
	}
}
