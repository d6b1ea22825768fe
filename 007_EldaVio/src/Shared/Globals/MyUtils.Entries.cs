using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Autofac;
using EldaVio.Globals;
using EldaVio.Pages;
using EldaVio.Services;
using EldaVio.Shared.DataModels;
using EldaVio.Shared.DataModels.DatabaseTables;
using EldaVio.Shared.DataModels.DatabaseTables.Forms;
using EldaVio.Shared.Enums;
using EldaVio.Shared.PageModels;
using EldaVio.Shared.Services;
using EldaVio.Shared.Services.Database;
using EldaVio.Shared.Services.Network;
using EldaVio.Shared.Specifications;
using Xamarin.Forms;
using File = EldaVio.Shared.DataModels.DatabaseTables.File;
using KeyValuePair = EldaVio.Shared.DataModels.DatabaseTables.KeyValuePair;
using Task = EldaVio.Shared.DataModels.DatabaseTables.Task;

namespace EldaVio.Shared.Globals
{
    /// <summary>
    /// Helpers over the app's tables and services: display rows of entries, info rows, form field
    /// values and the task item lists.
    /// </summary>
    public static partial class MyUtils
    {
        private const string TodaysClosedTaskCountKey = "TodaysClosedTaskCount";
        private const string TodaysClosedTaskDayKey = "TodaysClosedTaskDay";

        #region Entry display rows

        /// <summary>
        /// Fills a display row of an entry: [EntryType] with the entry's name, [EntryDate] with
        /// the current date and time, [FormName] with the form's name, and the customer tokens
        /// from the POI ([CustomerName] is the POI's name, empty without one).
        /// </summary>
        public static string GetStringAccordingToToken(string token, Form form, Poi poi, EntryType entryType)
        {
            if (string.IsNullOrEmpty(token))
            {
                return string.Empty;
            }

            var result = ReplaceEntryTokens(token, form, entryType)
                .Replace("[CustomerName]", poi?.Name ?? string.Empty);
            if (poi != null && result.Contains("["))
            {
                result = poi.GetStringByToken(result);
            }
            return result;
        }

        /// <summary>
        /// As GetStringAccordingToToken, with the task's tokens filled first when a task is given.
        /// </summary>
        public static string GetDisplayValue(string token, Form form = null, EntryType entryType = EntryType.None, Task task = null, Poi poi = null)
        {
            if (string.IsNullOrEmpty(token))
            {
                return string.Empty;
            }

            var result = ReplaceEntryTokens(token, form, entryType);
            if (task != null)
            {
                result = task.GetStringByToken(result);
            }
            return GetStringAccordingToToken(result, form, poi, entryType);
        }

        private static string ReplaceEntryTokens(string token, Form form, EntryType entryType)
        {
            var now = GetCurrentDateTime();
            return token
                .Replace("[EntryType]", entryType.ToEntryString())
                .Replace("[EntryDate]", now.ToShortDateString() + " " + now.ToShortTimeString())
                .Replace("[FormName]", form?.Name ?? string.Empty);
        }

        /// <summary>
        /// An SMS template with the task's tokens filled, then the POI's.
        /// </summary>
        public static string ReplaceSmsTokens(string message, Task task, Poi poi)
        {
            if (string.IsNullOrEmpty(message))
            {
                return string.Empty;
            }

            if (task != null)
            {
                message = task.GetStringByToken(message);
            }
            if (poi != null)
            {
                message = poi.GetStringByToken(message);
            }
            return message;
        }

        #endregion

        #region Info rows

        /// <summary>
        /// Adds a label and value row. A web address becomes a row that opens it when tapped: a
        /// PDF in the app's viewer, anything else in the browser.
        /// </summary>
        public static void AddUserDataLabelsToInfoItemsList(ObservableCollection<InfoItem> infoItems, string value, string label, INavigation navigation)
        {
            if (value != null && (value.StartsWith("http://", StringComparison.OrdinalIgnoreCase) || value.StartsWith("https://", StringComparison.OrdinalIgnoreCase)))
            {
                infoItems.Add(new InfoItem(InfoItemType.MoreInfo, label, value, async () =>
                {
                    if (value.EndsWith(".pdf", StringComparison.OrdinalIgnoreCase))
                    {
                        await navigation.PushModalAsync(new PdfViewerPage(value));
                    }
                    else
                    {
                        Device.OpenUri(new Uri(value));
                    }
                }));
                return;
            }

            infoItems.Add(new InfoItem(InfoItemType.General, label, value));
        }

        #endregion

        #region Form fields

        /// <summary>
        /// Sets a field from saved or returned data. Checkboxes take "1"/"0", dates
        /// ddMMyyyyHHmm (or ddMMyyyy, or HHmm for a time), multi-scan barcodes a comma list,
        /// choice fields also select their item, and picture and signature fields take Base64
        /// image data, which is stored as the field's file.
        /// </summary>
        public static void FillFormFieldFromData(FormFieldToSend field, string value, string valueBehind, IFilesService filesService)
        {
            switch (field.Type)
            {
                case FormFieldType.CheckBox:
                    field.IsToggled = value == "1";
                    break;
                case FormFieldType.DateTime:
                    if (TryParseFieldDate(value, out var date, out var time))
                    {
                        field.UpdateDateTimeFromData(date, time);
                    }
                    field.Value = value;
                    break;
                case FormFieldType.Barcode:
                    if (field.IsMultiScan)
                    {
                        field.BarcodeItems = string.IsNullOrEmpty(value) ? new List<string>() : value.Split(',').ToList();
                    }
                    field.Value = value;
                    break;
                case FormFieldType.ComboBox:
                case FormFieldType.RadioButtons:
                    // A multi-selection box is written with its Value and ValueBehind the other way
                    // round.
                    var multiSelection = field.CheckFlags(FormFieldFlags.MultiSelection);
                    field.ValueBehind = multiSelection ? value : valueBehind;
                    field.Value = multiSelection ? valueBehind : value;
                    if (field.ItemsParsed != null)
                    {
                        field.SelectedIndex = Array.IndexOf(field.ItemsParsed, value);
                    }
                    // The list shows the saved choice again.
                    var choice = field.ComboboxItems?.FirstOrDefault(item => item.Title == value);
                    if (choice != null)
                    {
                        field.SelectedItem = choice;
                    }
                    break;
                case FormFieldType.Signature:
                case FormFieldType.Pictures:
                case FormFieldType.SinglePicture:
                    if (!string.IsNullOrEmpty(value))
                    {
                        var data = Base64Decode(value);
                        var thumbnail = ResizeBitmap(data, field.Type == FormFieldType.Signature ? 150 : 300, field.Type == FormFieldType.Signature ? 150 : 300);
                        var file = new File(Guid.NewGuid(), field.Guid, field.OutboxItem?.Guid ?? Guid.Empty, data, thumbnail,
                            field.Type == FormFieldType.Signature ? FileType.Signature : FileType.Image, GetCurrentDateTime(true), GetLastKnownLocation(), "", field.CurrentRowNum, "", "");
                        filesService.Insert(ref file);
                        if (field.Type == FormFieldType.Signature)
                        {
                            field.SignatureThumbnail = thumbnail;
                        }
                    }
                    break;
                case FormFieldType.LinkedSelectionBoxes:
                    // The box shows and sends the chosen rows' text; one saved without a choice
                    // keeps its prompt.
                    field.FormDataTableText = valueBehind ?? field.FormDataTableText;
                    field.Value = value;
                    break;
                default:
                    field.ValueBehind = valueBehind;
                    field.Value = value;
                    break;
            }
        }

        private static bool TryParseFieldDate(string value, out DateTime date, out TimeSpan time)
        {
            date = default(DateTime);
            time = TimeSpan.Zero;
            var culture = System.Globalization.CultureInfo.InvariantCulture;
            if (value?.Length == 12 && DateTime.TryParseExact(value, "ddMMyyyyHHmm", culture, System.Globalization.DateTimeStyles.None, out var dateTime))
            {
                date = dateTime.Date;
                time = dateTime.TimeOfDay;
                return true;
            }
            if (value?.Length == 8 && DateTime.TryParseExact(value, "ddMMyyyy", culture, System.Globalization.DateTimeStyles.None, out dateTime))
            {
                date = dateTime;
                return true;
            }
            if (value?.Length == 4 && DateTime.TryParseExact(value, "HHmm", culture, System.Globalization.DateTimeStyles.None, out dateTime))
            {
                date = DateTime.Today;
                time = dateTime.TimeOfDay;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Value of a recognition token "[FieldId.Recognition_Name]" of a picture field: the
        /// scanned document's item of that name, or else the texts read from the field's pictures
        /// joined by commas. Empty when there is nothing.
        /// </summary>
        public static string GetRecognitionString(string token, FormFieldToSend field)
        {
            if (field == null || string.IsNullOrEmpty(token))
            {
                return string.Empty;
            }

            int start = token.IndexOf(".Recognition_", StringComparison.OrdinalIgnoreCase);
            string name = start == -1 ? string.Empty : token.Substring(start + ".Recognition_".Length).TrimEnd(']');
            if (field.DocumentRecognitionItems != null && field.DocumentRecognitionItems.TryGetValue(name, out var item))
            {
                return item ?? string.Empty;
            }

            return string.Join(",", (field.Files ?? new List<File>())
                .Select(f => f.RecognitionData)
                .Where(r => !string.IsNullOrEmpty(r)));
        }

        #endregion

        #region Tasks

        /// <summary>
        /// Meter summary of a metering task: "נ:" the meters to read (Data40), "א:" those read
        /// (Data38) and "פ:" those finished (Data39); the task list sums these per group.
        /// </summary>
        public static string IEC_GetData37(string data38, string data39, string data40)
        {
            return $"נ:{CountListItems(data40)} א:{CountListItems(data38)} פ:{CountListItems(data39)}";
        }

        private static int CountListItems(string list)
        {
            return string.IsNullOrEmpty(list) ? 0 : list.Split(',').Count(s => !string.IsNullOrEmpty(s));
        }

        /// <summary>
        /// The catalog items behind a task's items, each carrying the task item's quantities,
        /// serial and flags. Items whose catalog item is unknown are skipped.
        /// </summary>
        public static IEnumerable<CatalogItem> TaskItemsToCatalogItems(IEnumerable<TaskItem> taskItems, ICatalogItemsService catalogItemsService)
        {
            var catalogItems = new List<CatalogItem>();
            foreach (var taskItem in taskItems ?? Enumerable.Empty<TaskItem>())
            {
                var found = catalogItemsService.GetCatalogItem(taskItem.CatalogItemGuid);
                if (found == null)
                {
                    continue;
                }

                var catalogItem = new CatalogItem(found)
                {
                    TaskItemGuid = taskItem.Guid,
                    SerialNumber = taskItem.SerialNumber,
                    FlagsFromTaskItem = taskItem.Flags,
                    DefaultQuantity = taskItem.DefaultQuantity,
                    MinQuantity = taskItem.MinQuantity,
                    MaxQuantity = taskItem.MaxQuantity,
                    Quantity = 0
                };
                catalogItems.Add(catalogItem);
            }
            return catalogItems;
        }

        /// <summary>
        /// Syncs with the server under the loading dialog; false when the sync failed.
        /// </summary>
        public static async Task<bool> GetTransactionsWithLoadingDialog(ITransactionsService transactionsService)
        {
            ShowLoading(Strings.Loading);
            try
            {
                return await transactionsService.GetTransactionsAsync();
            }
            catch (Exception ex)
            {
                Logger.GetLogger().Error(ex, "GetTransactionsWithLoadingDialog failed");
                return false;
            }
            finally
            {
                HideLoading();
            }
        }

        /// <summary>
        /// Sends the entry of the form the task's items were counted from: the items page closes
        /// and the form sends its values with the task's catalog items, one CatItemN each, as its
        /// send button does; the task takes the entry's status, and a closed task is counted and
        /// hidden.
        /// </summary>
        public static async System.Threading.Tasks.Task SendDataAsync(ITaskItemsService taskItemsService, Task task, EntryType entryType, List<Task> tasks = null, bool justClosedTask = false)
        {
            var navigation = Application.Current.MainPage.Navigation;
            var formFieldsPageModel = navigation.ModalStack.Select(page => page.BindingContext).OfType<FormFieldsPageModelX1>().LastOrDefault();
            await NavigationPopModalAsync(navigation);
            formFieldsPageModel.SendCommand.Execute(null);
        }

        /// <summary>
        /// Today's day key and the number of tasks closed today on this device; a count from an
        /// earlier day reads 0.
        /// </summary>
        public static (string Day, int Count) GetValidTodaysClosedTaskDayCount()
        {
            var repository = IOCContainer.Container.Resolve<IKeyValuePairsRepository>();
            var today = DateTime.Today.ToString("yyyyMMdd");
            if (repository.Find(KeyValuePairSpecification.KeyIs(TodaysClosedTaskDayKey)) != today)
            {
                return (today, 0);
            }
            return (today, int.TryParse(repository.Find(KeyValuePairSpecification.KeyIs(TodaysClosedTaskCountKey)), out var count) ? count : 0);
        }

        public static void IncreaseTodayeClosedTaskCounter()
        {
            int count = GetValidTodaysClosedTaskDayCount().Count + 1;
            var repository = IOCContainer.Container.Resolve<IKeyValuePairsRepository>();
            repository.InsertOrReplace(new KeyValuePair { Key = TodaysClosedTaskDayKey, Value = DateTime.Today.ToString("yyyyMMdd") });
            repository.InsertOrReplace(new KeyValuePair { Key = TodaysClosedTaskCountKey, Value = count.ToString() });
        }

        /// <summary>
        /// Opens navigation to the task's location in Waze, or the store page when Waze is not
        /// installed.
        /// </summary>
        public static void OnNavigationClick(Task task)
        {
            try
            {
                Device.OpenUri(new Uri($"waze://?ll={task.ResolveY},{task.ResolveX}&z=10&navigate=yes"));
            }
            catch (Exception ex)
            {
                Logger.GetLogger().Information(ex, "Waze is not installed");
                Device.OpenUri(new Uri("https://play.google.com/store/apps/details?id=com.waze"));
            }
        }

        public static void OpenChat(Task task = null, string userTextChatIdentifier = null, string siteUserName = null, string openerText = null)
        {
            IOCContainer.Container.Resolve<IChatService>().OpenChat(task, userTextChatIdentifier, siteUserName, openerText);
        }

        /// <summary>
        /// With sequential numbers cached (MaxSequentialCounterValuesAllowedToCache above 0), asks
        /// the server for a new batch when online; the reply is kept under the SequentialsCache
        /// key.
        /// </summary>
        public static async void CheckAndRenewSequentialsCache(IKeyValuePairsRepository keyValuePairsRepository, INetworkConnectionWrapperService networkConnectionWrapperService)
        {
            if (Config.MaxSequentialCounterValuesAllowedToCache <= 0 || Config.IsOfflineMode)
            {
                return;
            }

            try
            {
                var response = await networkConnectionWrapperService.SendMessageToServerAsync(EntryType.RequestNewSequentialNumberBatch, null, 0,
                    $"<Count>{Config.MaxSequentialCounterValuesAllowedToCache}</Count>");
                var data = GetXMLTagValue(response, "Data").DecodeData();
                if (!string.IsNullOrEmpty(data))
                {
                    keyValuePairsRepository.InsertOrReplace(new KeyValuePair { Key = "SequentialsCache", Value = data });
                }
            }
            catch (Exception ex)
            {
                Logger.GetLogger().Error(ex, "CheckAndRenewSequentialsCache failed");
            }
        }

        #endregion
    }
}
