/*
 * Drives a modal catalog browser that lists catalog categories, items and item actions, lets the
 * user drill into categories, and adds chosen items to a task or opens an entry page for them.
 * Refresh is the central loader. The constructor, the back command, category selection and the
 * search buttons all call it with a parent guid. It keeps the full result in
 * _allCatalogCategoriesAndItems and publishes it through CatalogCategoriesAndItems, which
 * SearchCommand then narrows in memory. _parentGuid records the level being shown so Back can
 * climb toward the root. Barcode scans either add a matching item to the task or fall back to
 * putting the scanned text into the search box.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Autofac;
using EldaVio.DataModels.DatabaseTables;
using EldaVio.Extensions;
using EldaVio.Globals;
using EldaVio.Pages;
using EldaVio.Shared.DataModels;
using EldaVio.Shared.DataModels.DatabaseTables;
using EldaVio.Shared.Enums;
using EldaVio.Shared.Globals;
using EldaVio.Shared.Pages;
using EldaVio.Shared.Services;
using Xamarin.Forms;
using ZXing;
using ZXing.Net.Mobile.Forms;

namespace EldaVio.Shared.PageModels
{
    public class CatalogCategoriesAndItemsPageModelX1 : BasePageModel
    {
        /// <summary>
        /// List bound to the view; after SearchCommand runs it can be a filtered subset of
        /// _allCatalogCategoriesAndItems.
        /// </summary>
        private List<ICatalogCategoryAndItem> catalogCategoriesAndItems;
        /// <summary>
        /// Full list from the last Refresh, including any prepended actions; SearchCommand filters
        /// from it and GetCatalogItemByCatalogNum walks it.
        /// </summary>
        private List<ICatalogCategoryAndItem> _allCatalogCategoriesAndItems;
        private bool showOnlyPrivateCatalogItems;
        private bool canSearch;
        private readonly ICatalogItemsService _catalogItemsService;
        private readonly FormFieldToSend _ffts;
        private readonly Task _task;
        private ICommand backCommand;
        private readonly INavigation _navigation;
        /// <summary>
        /// Guid of the category or action currently opened by the user; Guid.Empty means the root
        /// level, where Back closes the page.
        /// </summary>
        private Guid _parentGuid;
        private bool _hasTaskItems;
        /// <summary>
        /// Set when Refresh auto-descends into a lone category; nothing here resets it, so the
        /// auto-descent happens at most once per page model.
        /// </summary>
        private bool skipedOneLevel;
        private string textToSearch;
        private ICommand barcodeScanCommand;
        private ICommand _searchCommand;
        private ICommand _buttonClearSearchCommand;
        private readonly Action<bool> popPrevious;
        /// <summary>
        /// True while a scanner-cancel pop is in progress, so a second cancel tap is ignored until
        /// the pop finishes.
        /// </summary>
        private bool _isOnBarcodeCancelClick;

        public List<ICatalogCategoryAndItem> CatalogCategoriesAndItems
        {
            get => catalogCategoriesAndItems;
            set
            {
                if (Equals(catalogCategoriesAndItems, value)) return;
                catalogCategoriesAndItems = value;
                OnPropertyChanged(nameof(CatalogCategoriesAndItems));
            }
        }

        public bool ShowOnlyPrivateCatalogItems
        {
            get => showOnlyPrivateCatalogItems;
            set
            {
                if (showOnlyPrivateCatalogItems == value) return;
                showOnlyPrivateCatalogItems = value;
                OnPropertyChanged(nameof(ShowOnlyPrivateCatalogItems));
            }
        }

        public bool CanSearch
        {
            get => canSearch;
            set
            {
                if (canSearch == value) return;
                canSearch = value;
                OnPropertyChanged(nameof(CanSearch));
            }
        }

        public bool CanSearchInGlobalCatalog => Config.CheckPermissions(Permissions.SearchInGlobalCatalog);

        public bool HideDescription => _task?.CheckFlags(TaskFlags.UseQuantityOnlyCatalogItemEntryForm) == true;

        public string LimitCatalogCategories { get; }

        public ICommand BackCommand
        {
            get => backCommand;
            private set
            {
                if (Equals(backCommand, value)) return;
                backCommand = value;
                OnPropertyChanged(nameof(BackCommand));
            }
        }

        public string Title => Strings.Catalog;
        public string ClearStr => EldaVio.Globals.Strings.Clear;
        public string GlobalSearchStr => EldaVio.Globals.Strings.Global;
        public string PrivateSearchStr => EldaVio.Globals.Strings.Private;
        
        public string TextToSearch
        {
            get => textToSearch;
            set
            {
                if (string.Equals(textToSearch, value, StringComparison.Ordinal))
                {
                    return;
                }
                textToSearch = value;
                // Notifies bindings of ButtonClearSearchCommand as well as TextToSearch on every
                // text change.
                OnPropertyChanged(nameof(ButtonClearSearchCommand));
                OnPropertyChanged(nameof(TextToSearch));
            }
        }

        public ICommand BarcodeScanCommand
        {
            get => barcodeScanCommand;
            set
            {
                if (Equals(barcodeScanCommand, value)) return;
                barcodeScanCommand = value;
                OnPropertyChanged(nameof(BarcodeScanCommand));
            }
        }

        /// <summary>
        /// Filters in memory, case-insensitively via ToLower, without calling the service.
        /// Categories match on Name; items match on Name or CatalogNumber, so text "ab" matches an
        /// item numbered "XAB1". Actions never match non-empty text. Empty or whitespace text
        /// restores the full list.
        /// </summary>
        public ICommand SearchCommand => _searchCommand ??= new Command<string>(text => 
        {
            CatalogCategoriesAndItems = string.IsNullOrWhiteSpace(text) ? 
                _allCatalogCategoriesAndItems : 
                _allCatalogCategoriesAndItems.Where(x => 
                    (x is CatalogCategory category && category.Name.ToLower().Contains(text.ToLower())) ||
                    (x is CatalogItem item && (item.Name.ToLower().Contains(text.ToLower()) || item.CatalogNumber.ToLower().Contains(text.ToLower())))
                ).ToList();
        });

        /// <summary>
        /// Only empties TextToSearch; the shown list is left as it is until a search or refresh
        /// runs.
        /// </summary>
        public ICommand ButtonClearSearchCommand => _buttonClearSearchCommand ??= new Command(() =>
        {
            if (!string.IsNullOrEmpty(TextToSearch))
            {
                TextToSearch = string.Empty;
            }
        });

        /// <summary>
        /// The service is resolved before InitCommands and the category-limit lookup, both of which
        /// use it. Refresh runs last because it reads LimitCatalogCategories and
        /// ShowOnlyPrivateCatalogItems.
        /// </summary>
        public CatalogCategoriesAndItemsPageModelX1(INavigation navigation, ref FormFieldToSend ffts, Task task, string catalogCategoryCode, Guid catalogCategoryGuid, bool hasTaskItems = false, Action<bool> popPrevious = null)
        {
            _ffts = ffts;
            _task = task;
            _navigation = navigation;
            _hasTaskItems = hasTaskItems;
            this.popPrevious = popPrevious;
            _catalogItemsService = IOCContainer.Container.Resolve<ICatalogItemsService>();
            InitCommands();

            TextToSearch = "";
            // An explicit category code takes precedence over every other limit source.
            if (!string.IsNullOrEmpty(catalogCategoryCode))
            {
                LimitCatalogCategories = catalogCategoryCode;
            }
            else
            {
                // Here catalogCategoryCode is null or empty. The limit comes from the task's
                // category-code setting, with the code the service returns for catalogCategoryGuid
                // passed as the fallback through the GetValueOrDefault extension.
                LimitCatalogCategories = task != null
                    ? task.LimitCatalogCategoriesSelectionToCodes.GetValueOrDefault(catalogCategoryCode).GetValueOrDefault(_catalogItemsService.GetCatalogCategoryCode(catalogCategoryGuid))
                    : catalogCategoryCode.GetValueOrDefault(_catalogItemsService.GetCatalogCategoryCode(catalogCategoryGuid));
            }

            // Private mode starts on whenever private items exist; search is offered if either
            // private items exist or the user holds the global-catalog permission.
            ShowOnlyPrivateCatalogItems = _catalogItemsService.HasPrivateCatalogItems();
            CanSearch = ShowOnlyPrivateCatalogItems || CanSearchInGlobalCatalog;

            Refresh(Guid.Empty);
        }

        private void InitCommands()
        {
            // Back handles one case per tap. If there is search text, it clears it and reloads the
            // root. At the root, it closes the modal. Otherwise it moves _parentGuid to the parent
            // of the current level and reloads that level.
            BackCommand = new Command(
                execute: async () =>
                {
                    StartJob();
                    if (!string.IsNullOrEmpty(TextToSearch))
                    {
                        TextToSearch = "";
                        Refresh(Guid.Empty);
                    }
                    else if (_parentGuid == Guid.Empty)
                    {
                        await NavigationPopModalAsync(_navigation);
                    }
                    else
                    {
                        _parentGuid = _catalogItemsService.GetCatalogCategoryParentGuidCode(_parentGuid);
                        Refresh(_parentGuid);
                    }
                    EndJob();
                },
                canExecute: () => CanPopPage());

            BarcodeScanCommand = new Command(OnBarCodeScanRequest);
        }
        
        /// <summary>
        /// Refresh the catalog Categories And Items
        /// </summary>
        private void Refresh(Guid parentGuid)
        {
            // The service receives the current search text, the private/global mode, and all three
            // limit sources: the form field's category code, the task's catalog numbers and
            // LimitCatalogCategories.
            var items = _catalogItemsService.GetCatalogCategoriesAndItems(parentGuid, TextToSearch, ShowOnlyPrivateCatalogItems, _ffts?.LimitToCatalogCategoryCode, 
                _task?.LimitCatalogItemsSelectionToCatalogNumbers, LimitCatalogCategories)?.ToList();

            // Clearing HasDescription makes the [Description] placeholder render as empty in
            // SetCatalogItemsLabels.
            if (HideDescription)
            {
                items?.ForEach(item =>
                {
                    if (item is CatalogItem catalogItem)
                    {
                        catalogItem.HasDescription = false;
                    }
                });
            }
            
            if (string.IsNullOrEmpty(_task?.LimitCatalogItemsSelectionToCatalogNumbers))
            {
                _allCatalogCategoriesAndItems = items;
            }
            else
            {
                // The limit is split on commas without trimming and compared exactly and
                // case-sensitively. With "A1,B2", items A1 and B2 stay, while a listed " B2" would
                // not match B2. Categories and other non-item entries are never removed.
                string[] limitCatalogItems = _task.LimitCatalogItemsSelectionToCatalogNumbers.Split(',');
                items?.RemoveAll(item => item is CatalogItem catalogItem && !Array.Exists(limitCatalogItems, itemNum => itemNum.Equals(catalogItem.CatalogNumber)));
                _allCatalogCategoriesAndItems = items;
            }

            // Only the root level gets the action entries. They are inserted at index 0, ahead of
            // categories, and an action is kept only if it has at least one action item under the
            // same visibility rule used by showCatalogItemActionItems.
            if (parentGuid == Guid.Empty)
            {
                var catalogActionItems = _catalogItemsService.GetCatalogItemActions(_task).Cast<CatalogItemAction>().Where((CatalogItemAction catalogItemAction) =>
                    catalogItemAction is not null
                    && _catalogItemsService.GetCatalogItemActionItems(catalogItemAction.Guid, ShowOnlyPrivateCatalogItems && !CanSearchInGlobalCatalog, _task).Count() > 0);
                _allCatalogCategoriesAndItems.InsertRange(index: 0, collection: catalogActionItems);
            }

            // The alert is checked after actions are prepended, so a root that has only actions
            // does not trigger it.
            if (_allCatalogCategoriesAndItems == null || !_allCatalogCategoriesAndItems.Any())
            {
                MyUtils.Alert(Strings.ItemsNotFound, Strings.Attention, Strings.OK);
            }

            // When search is unavailable and the level holds exactly one entry that is a category,
            // Refresh opens it automatically, once. _parentGuid is left unchanged, so Back from
            // the descended level behaves as it would from the level above.
            if (_allCatalogCategoriesAndItems?.Count == 1 && _allCatalogCategoriesAndItems[0] is CatalogCategory && !skipedOneLevel && !CanSearch)
            {
                var category = (CatalogCategory) _allCatalogCategoriesAndItems[0];
                TextToSearch = "";
                skipedOneLevel = true;
                // After the inner call returns, this call continues with the inner call's list, so
                // the label and binding steps below run on it a second time.
                Refresh(category.Guid);
            }

            // Labels are built only when the first entry is an item, so lists headed by a category
            // or action are left as they are.
            if (_allCatalogCategoriesAndItems != null && _allCatalogCategoriesAndItems.Count > 0 && _allCatalogCategoriesAndItems[0] is CatalogItem)
            {
                SetCatalogItemsLabels(_allCatalogCategoriesAndItems);
            }

            CatalogCategoriesAndItems = _allCatalogCategoriesAndItems;
        }

        /// <summary>
        /// Fills DisplayRow1 to DisplayRow3 from the configured row templates. Bracketed tokens are
        /// replaced with item fields. For example, "[Number] - [Price]" for item A1 priced 5
        /// becomes "A1 - 5", with the price text following the current culture. Templates beyond
        /// the third are processed but not stored.
        /// </summary>
        private void SetCatalogItemsLabels(List<ICatalogCategoryAndItem> items)
        {
            foreach (var item in items)
            {
                var catItem = item as CatalogItem;
                for (var i = 0; i < Config.CatalogItemDisplayRows.Count; i++)
                {

                    var row = Config.CatalogItemDisplayRows[i];
                    // Each pass takes the first bracketed token and replaces every occurrence of
                    // it. Unknown tokens are rewritten as {token}, which removes their brackets,
                    // so the loop moves on to the next token.
                    while (row.Contains('[') && row.Contains(']') && row.IndexOf('[') < row.IndexOf(']'))
                    {
                        var replace = row.Substring(row.IndexOf('[') + 1, row.IndexOf(']') - row.IndexOf('[') - 1);

                        switch (replace)
                        {
                            case "Name":
                                row = row.Replace("[Name]", catItem.Name);
                                break;
                            case "Price":
                                row = row.Replace("[Price]", catItem.Price.ToString());
                                break;
                            case "Number":
                                row = row.Replace("[Number]", catItem.CatalogNumber);
                                break;
                            case "Category":
                                row = row.Replace("[Category]", catItem.HasCatalogCategory ? catItem.CatalogCategory.Name : string.Empty);
                                break;
                            case "Description":
                                row = row.Replace("[Description]", catItem.HasDescription ? catItem.Description : string.Empty);
                                break;
                            case "UnitsInStock":
                                row = row.Replace("[UnitsInStock]", catItem.UnitsInStock.ToString());
                                break;
                            case "UnitsInPrivateStock":
                                row = row.Replace("[UnitsInPrivateStock]", catItem.UnitsInStockPrivate.ToString());
                                break;
                            default:
                                row = row.Replace("[" + replace + "]", "{" + replace + "}");
                                break;
                        }
                    }

                    // Template position decides the target: index 0 fills row 1, index 1 fills row
                    // 2 and index 2 fills row 3.
                    switch (i)
                    {
                        case 0:
                            catItem.DisplayRow1 = row;
                            break;
                        case 1:
                            catItem.DisplayRow2 = row;
                            break;
                        case 2:
                            catItem.DisplayRow3 = row;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Replaces the visible list directly and leaves _allCatalogCategoriesAndItems as it was,
        /// so SearchCommand keeps filtering the previous level's list. Items are limited to private
        /// ones only in private mode without the global permission.
        /// </summary>
        private void showCatalogItemActionItems(Guid parentGuid)
        {
            CatalogCategoriesAndItems = _catalogItemsService.GetCatalogItemActionItems(parentGuid, (ShowOnlyPrivateCatalogItems && !CanSearchInGlobalCatalog), _task).ToList();
        }

        /// <summary>
        /// Multi-select path; it needs a task and a poppable page. Each new item is set to quantity
        /// 1 with TotalPrice equal to Price on the passed-in object. A copy is then added to the
        /// task on the main thread, and the page closes once all items are processed.
        /// </summary>
        public async void OnItemsSelected(List<CatalogItem> catalogItems)
        {
            if (_task == null || !CanPopPage())
            {
                return;
            }

            StartJob();
            catalogItems.ForEach(item =>
            {
                if (_task.CatalogItems.ToList().Exists(c => c.CatalogNumber.Equals(item.CatalogNumber)))
                {
                    MyUtils.Alert(Strings.SelectedItemAlreadyInTheList, Strings.Attention, Strings.OK);
                    // Returning from the lambda skips only this duplicate; the remaining items are
                    // still processed.
                    return;
                }
                item.Quantity = 1;
                item.TotalPrice = item.Price;
                Device.BeginInvokeOnMainThread(async () => _task.CatalogItems.Add(new CatalogItem(item)));
            });

            await NavigationPopModalAsync(_navigation);
            EndJob();
        }
        
        public void OnItemSelected(ICatalogCategoryAndItem catalogCategoryOrItem)
        {
            if (!CanPopPage())
            {
                return;
            }

            // Opening a category clears the search text and makes the category the current level
            // for Back.
            if (catalogCategoryOrItem is CatalogCategory catalogCategory)
            {
                TextToSearch = "";
                _parentGuid = catalogCategory.Guid;
                Refresh(catalogCategory.Guid);
            }
            else if (catalogCategoryOrItem is CatalogItem catalogItem)
            {
                // Item handling runs on the main thread and takes one of three paths: direct add
                // in quantity-only mode, a PDF viewer, or the entry page.
                Device.BeginInvokeOnMainThread(async () =>
                {
                    // With the quantity-only entry form the item is added directly; the user shouldn't select multiple parts in this scenario.
                    if (_task != null && _task.CheckFlags(TaskFlags.UseQuantityOnlyCatalogItemEntryForm))
                    {
                        var catalogItems = _task.CatalogItems.ToList();
                        if (catalogItems.Exists(c => c.CatalogNumber.Equals(catalogItem.CatalogNumber)))
                        {
                            MyUtils.Alert(Strings.SelectedItemAlreadyInTheList, Strings.Attention, Strings.OK);
                        }
                        else
                        {
                            StartJob();
                            // TotalPrice is set on the selected item; the task receives a copy
                            // with quantity 1, bounded 0 to 9999, and the catalog page then
                            // closes.
                            catalogItem.TotalPrice = catalogItem.Price;
                            // To Add minimum Number of parts by Default.
                            _task.CatalogItems.Add(new CatalogItem(catalogItem){
                                Quantity = 1,
                                MaxQuantity = 9999,
                                MinQuantity = 0
                            });
                            await NavigationPopModalAsync(_navigation);
                            EndJob();
                        }
                    }
                    else if (!string.IsNullOrEmpty(catalogItem.PictureUrl) && catalogItem.PictureUrl.ToLower().StartsWith("http") && catalogItem.PictureUrl.ToLower().EndsWith(".pdf"))
                    {
                        StartJob();
                        MyUtils.ShowLoading(Strings.Loading);
                        Logger.GetLogger().Debug("PushModalAsync of PdfViewerPage");
                        await _navigation.PushModalAsync(new PdfViewerPage(catalogItem.PictureUrl));
                        MyUtils.HideLoading();
                        EndJob();
                    }
                    else
                    {
                        StartJob();
                        // A copy of the item is passed along with the task, form field, task-items
                        // flag and popPrevious callback, and the new page takes over quantity
                        // entry.
                        await _navigation.PushModalAsyncSingle(new AddCatalogItemPage(new CatalogItem(catalogItem), task: _task, formFieldToSend: _ffts, hasTaskItems: _hasTaskItems, popPrevious: popPrevious));
                        EndJob();
                    }
                });
            }
            else if (catalogCategoryOrItem is CatalogItemAction catalogItemAction)
            {
                // Actions behave like a level: _parentGuid is set to the action's guid and its
                // items replace the visible list.
                StartJob();
                
                _parentGuid = catalogItemAction.Guid;
                showCatalogItemActionItems(catalogItemAction.Guid);
                
                EndJob();
            }
        }

        public void OnBarCodeScanRequest()
        {
            // Nothing happens on devices with an integrated barcode scanner.
            if (MyUtils.IsIntegratedBarcodeScanner)
            {
                return;
            }

            Device.BeginInvokeOnMainThread(async () =>
            {
                var page = await ScannerUtils.GetScannerPage(async (sender, args) =>
                {
                    // To prevent the user click two times the Cancel button before the code scan pages is closed
                    if (_isOnBarcodeCancelClick) return;
                    // The flag is set before the awaited pop and cleared after it, so only one pop
                    // runs at a time.
                    _isOnBarcodeCancelClick = true;
                    await MyUtils.NavigationPopModalAsync(_navigation);
                    _isOnBarcodeCancelClick = false;
                });
                // Results come back through OnScanResult, which is subscribed before the scanner
                // page is pushed.
                if (page != null)
                {
                    page.OnScanResult += OnScanResult;
                    await _navigation.PushModalAsyncSingle(page, animated: false);
                }
            });
        }

        /// <summary>
        /// A null result clears the search text. Otherwise the text is parsed as JSON, and its "id"
        /// is looked up as a catalog number and added to the task. Any failure falls back to
        /// copying the raw scan into TextToSearch. This includes non-JSON text, a missing "id"
        /// (GetValue returns null), an unfound item (null foundItem) or no task.
        /// </summary>
        public void OnScanResult(Result result)
        {
            if (result == null)
            {
                TextToSearch = string.Empty;
            }
            else
            {
                try
                {
                    var resultObject = Newtonsoft.Json.Linq.JObject.Parse(result.Text);
                    CatalogItem foundItem = GetCatalogItemByCatalogNum(resultObject.GetValue("id").ToString());
                    PopulateTaskCatalogItemData(ref foundItem);
                    _task.CatalogItems.Add(foundItem);
                }
                catch (Exception)
                {
                    // Setting the text only updates the search box; it does not refresh or filter
                    // the list.
                    TextToSearch = result.Text;
                }
            }
            // The scanner page is popped in every case, without awaiting the pop.
            MyUtils.NavigationPopModalAsync(_navigation);
        }

        /// <summary>
        /// Switches between private and global mode, optionally clears the search, and reloads from
        /// the root. _parentGuid is not reset here.
        /// </summary>
        public void OnButtonSearchClick(bool onlyPrivate, bool isClear = false)
        {
            ShowOnlyPrivateCatalogItems = onlyPrivate;
            if (isClear)
            {
                TextToSearch = "";
            }
            Refresh(Guid.Empty);
        }

        private CatalogItem GetCatalogItemByCatalogNum(string catNum)
        {
            // Items of the current list are matched directly and other non-category entries are
            // skipped; each category's children are fetched again without search text.
            foreach (var catCat in _allCatalogCategoriesAndItems)
            {
                if (catCat is CatalogItem directItem && directItem.CatalogNumber.Equals(catNum)) return new CatalogItem(directItem);
                if (catCat is not CatalogCategory category) continue;
                // Only one level below each category is searched, so items nested deeper are not
                // found.
                var catItems = _catalogItemsService.GetCatalogCategoriesAndItems(category.Guid, string.Empty, ShowOnlyPrivateCatalogItems, _ffts?.LimitToCatalogCategoryCode, 
                    _task?.LimitCatalogItemsSelectionToCatalogNumbers, LimitCatalogCategories)?.ToList();
                foreach (var item in catItems)
                {
                    if (item is CatalogItem && ((CatalogItem) item).CatalogNumber.Equals(catNum))
                    {
                        // A nested match returns the service's object, whereas a direct match
                        // returns a copy.
                        return (CatalogItem) item;
                    }
                }
            }
            
            return null;
        }

        /// <summary>
        /// Prepares a scanned item for the task list by marking it billable and building its three
        /// display rows: catalog number, name, and quantity with price.
        /// </summary>
        private void PopulateTaskCatalogItemData(ref CatalogItem foundItem)
        {
            foundItem.Billable = true;
            foundItem.DisplayRow1 = !string.IsNullOrEmpty(foundItem.CatalogNumber) ? foundItem.CatalogNumber : string.Empty;
            foundItem.DisplayRow2 = !string.IsNullOrEmpty(foundItem.Name) ? foundItem.Name : string.Empty;

            // Without a serial number the price is formatted by DoubleToStringFormat. With one,
            // the raw Price is used, so quantity 2, price 3.5 and serial X give "2 - 3.5 - X".
            foundItem.DisplayRow3 = foundItem.SelectedSerialNumber == null
                ? $"{foundItem.Quantity} - {MyUtils.DoubleToStringFormat(foundItem.Price)}"
                : $"{foundItem.Quantity} - {foundItem.Price} - {foundItem.SelectedSerialNumber.SN}";
        }
    }
}
