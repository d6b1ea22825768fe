/*
 * Backs a page that lists saved forms from the outbox. The constructor resolves the outbox, forms
 * and POI services, loads the saved items, and builds the back and refresh commands. Tapping an
 * item opens a submenu: Edit reopens the form with its customer's POI, and Delete removes the item
 * after confirmation and reloads. When nothing is saved on first load, the user is alerted and the
 * page closes itself. Sending hands all outbox items to the service on a background task.
 */
using Autofac;
using EldaVio.Globals;
using EldaVio.Shared.DataModels;
using EldaVio.Shared.DataModels.DatabaseTables;
using EldaVio.Shared.DataModels.DatabaseTables.Forms;
using EldaVio.Shared.Enums;
using EldaVio.Shared.Globals;
using EldaVio.Shared.Objects;
using EldaVio.Shared.Pages.Menus;
using EldaVio.Shared.Services;
using EldaVio.Shared.Services.Database;
using Rg.Plugins.Popup.Extensions;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;
using System.Windows.Input;
using Xamarin.Forms;
using Command = Xamarin.Forms.Command;
using Device = Xamarin.Forms.Device;
using INavigation = Xamarin.Forms.INavigation;

namespace EldaVio.Shared.PageModels
{
    public class SavedFormsPageModel : BasePageModel
    {
        // ==========================================================================================================================================
        // Variables
        private ObservableCollection<OutboxItem> outboxItems;
        /// <summary>
        /// Setters in this class skip equal values; a new collection instance always counts as a
        /// change.
        /// </summary>
        public ObservableCollection<OutboxItem> OutboxItems
        {
            get => outboxItems;
            set
            {
                if (Equals(outboxItems, value))
                    return;
                outboxItems = value;
                OnPropertyChanged();
            }
        }

        private Form selectedOutboxItem;
        public Form SelectedOutboxItem
        {
            get => selectedOutboxItem;
            set
            {
                if (Equals(selectedOutboxItem, value))
                    return;
                selectedOutboxItem = value;
                OnPropertyChanged();
            }
        }

        // All variables related to Services
        private readonly IOutboxService _outboxService;
        private readonly IFormsService _formsService;
        private readonly IPoisService _poisService;
        private readonly INavigation _navigation;

        // Refreshing
        private bool isRefreshing;
        public bool IsRefreshing
        {
            get => isRefreshing;
            set
            {
                if (isRefreshing == value)
                    return;
                isRefreshing = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Compared ordinally, so only an exact text change raises a notification.
        /// </summary>
        private string title = Strings.SavedForms;
        public string Title
        {
            get => title;
            set
            {
                if (string.Equals(title, value, StringComparison.Ordinal))
                    return;
                title = value;
                OnPropertyChanged();
            }
        }

        private ICommand backCommand;
        public ICommand BackCommand
        {
            get => backCommand;
            set
            {
                if (Equals(backCommand, value))
                    return;
                backCommand = value;
                OnPropertyChanged();
            }
        }

        private ICommand refreshCommand;
        public ICommand RefreshCommand
        {
            get => refreshCommand;
            set
            {
                if (Equals(refreshCommand, value))
                    return;
                refreshCommand = value;
                OnPropertyChanged();
            }
        }

        // ==========================================================================================================================================
        // Constructor

        public SavedFormsPageModel(INavigation navigation)
        {
            this._navigation = navigation;

            // Dependency injections
            _outboxService = IOCContainer.Container.Resolve<IOutboxService>();
            _formsService = IOCContainer.Container.Resolve<IFormsService>();
            _poisService = IOCContainer.Container.Resolve<IPoisService>();

            // Init page
            Init();

            // CanPopPage is the can-execute check, so the back action is blocked whenever it
            // returns false.
            BackCommand = new Command(async () => { await NavigationPopModalAsync(_navigation); }, CanPopPage);
            // The reload is synchronous, so IsRefreshing goes true and then false within the same
            // call.
            RefreshCommand = new Command(() =>
            {
                IsRefreshing = true;

                UpdateSavedForms();

                IsRefreshing = false;
            });
        }

        // ==========================================================================================================================================
        // Functions
        private void Init()
        {
            // Get only the saved forms, not all of the outboxes
            var allSavedForms = _outboxService.GetSavedForms();

            // When nothing is saved, OutboxItems stays unset. The alert and close are queued to
            // the main thread, so they run after the constructor has finished.
            if (allSavedForms != null && allSavedForms.Count > 0)
            {
                OutboxItems = new(allSavedForms);
            }
            else
            {
                Device.BeginInvokeOnMainThread(async () =>
                {
                    await MyUtils.AlertAsync(Strings.ThereAreNoSavedForms, Strings.Attention, Strings.OK);
                    await NavigationPopModalAsync(_navigation);
                });
            }
        }

        /// <summary>
        /// Edit and Delete are built as menu actions bound to this item and shown in a SubMenuPage
        /// that is passed the item's name.
        /// </summary>
        public void OnSavedFormClick(OutboxItem outboxItem)
        {
            ObservableCollection<MyMenuItem> menuItems = new ObservableCollection<MyMenuItem>();
            menuItems.Add(new MyMenuItem(Strings.Edit, StyleKit.Icons.Pencil, () => EditForm(outboxItem), false));
            menuItems.Add(new MyMenuItem(Strings.Delete, StyleKit.Icons.TrashCan, async () =>
            {
                if (await MyUtils.ConfirmAsync(Strings.AreYouSureYouWantToDeleteThisRecord, Strings.Attention, Strings.Yes, Strings.No))
                {
                    // The item is removed from storage first and then from the bound collection
                    // for immediate feedback. The queued refresh then replaces the collection with
                    // a fresh read.
                    _outboxService.Delete(outboxItem.Guid);

                    OutboxItems.Remove(outboxItem);
                    Device.BeginInvokeOnMainThread(() => RefreshCommand.Execute(null));
                }
            }, false));

            _navigation.PushModalAsyncSingle(new SubMenuPage(this, outboxItem.Name, false, menuItems));
        }

        private void EditForm(OutboxItem outboxItem)
        {
            // The form's Guid is read from the Guid tag in the item's XML data; new Guid throws if
            // that text is not a valid GUID.
            var form = _formsService.GetForm(new Guid(outboxItem.Data.GetXMLTagValue("Guid")));

            // If no matching form exists, the tap does nothing.
            if (form != null)
            {
                // The POI is looked up by the item's customer name, not by a Guid.
                var poi = _poisService.GetPoi(outboxItem.CustomerName);

                BeginInvokeOnMainThread(async () =>
                {
                    await _navigation.PushModalAsyncSingle(new EldaVio.Pages.FormFieldsPageX1(outboxItem.EntryType, form, null, poi, outboxItem));
                });
            }
        }

        /// <summary>
        /// Unlike Init, an empty result is shown as it is with no alert, and a null result keeps
        /// the current list.
        /// </summary>
        public void UpdateSavedForms()
        {
            var allSavedForms = _outboxService.GetSavedForms();
            if (allSavedForms != null)
            {
                OutboxItems = new(allSavedForms);
            }
        }

        public void SendOutboxItems()
        {
            if (_outboxService != null)
            {
                // The send task is not awaited, so this method returns at once and the caller
                // never sees a failure.
                Task.Run(() =>
                {
                    return _outboxService.SendAllOutboxItemsToServer();
                });
            }
        }
    }
}
