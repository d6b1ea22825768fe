/*
 * A Xamarin.Forms page that hosts a form-filling page model. The constructor builds
 * FormFieldsPageModelX1, passing it the page's navigation and a scroll callback, and binds the
 * page to it. OnAppearing runs a one-time PreLoad under a progress dialog and subscribes to
 * scanner messages, connectivity changes and, on Unitech devices, a scanner broadcast.
 * OnDisappearing removes those subscriptions. A hardware back press or the page model's
 * BackPressed event runs RespondToBack on a background thread. That method shows a save dialog
 * through page model properties and blocks on _are until the DialogYes, DialogNo or DialogCancel
 * command sets it, then pops the page unless the dialog was cancelled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Object = Java.Lang.Object;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using EldaVio.DataModels.DatabaseTables.Workflows;
using EldaVio.Globals;
using EldaVio.Pages.MasterDetailPages;
using EldaVio.Shared.Enums;
using EldaVio.Shared.DataModels;
using EldaVio.Shared.DataModels.DatabaseTables.Forms;
using EldaVio.Shared.Globals;
using EldaVio.Shared.PageModels;

namespace EldaVio.Pages
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class FormFieldsPageX1 : ContentPage
	{
		/// <summary>
		/// Passed to the page model, and read again in PreLoad to decide whether a barcode field
		/// hands focus to its AutoActivateID field.
		/// </summary>
		private string _barcode;
		private readonly Image _imgSend;
		FormFieldsPageModelX1 _pageModel;
        /// <summary>
        /// The setter ignores assignments of an equal model and raises OnPropertyChanged only on a
        /// real change.
        /// </summary>
        FormFieldsPageModelX1 PageModel
		{ 
			get { return _pageModel; }
			set
			{
				if (object.Equals(_pageModel, value))
				{
					return;
				}
				_pageModel = value;
				OnPropertyChanged(nameof(PageModel));
			}
		}
		private FormFieldsPageX1MasterDetail _page;
		private readonly List<Shared.DataModels.DatabaseTables.Task> _tasks;
		/// <summary>
		/// Handshake between the background RespondToBack thread and the dialog commands on the UI
		/// thread. It starts unsignaled and is reset before each prompt.
		/// </summary>
		private AutoResetEvent _are = new AutoResetEvent(false);
		private bool _dialogAnswerYes;
		/// <summary>
		/// Cleared when the prompt is shown and set only by DialogCancel, so the waiting thread can
		/// tell Cancel apart from Yes or No.
		/// </summary>
		private bool _dialogCancelled;
		private Shared.DataModels.DatabaseTables.Task _task;
		/// <summary>
		/// Makes PreLoad run its body only once, although OnAppearing calls it every time the page
		/// appears.
		/// </summary>
		private bool _preLoaded;
		/// <summary>
		/// Makes OnPopped forward to the page model only once per page.
		/// </summary>
		private bool _pagePopped = false;

		/// <summary>
		/// Receives decode broadcasts from a Unitech scanner. OnAppearing registers it with the
		/// same intent action.
		/// </summary>
		[Android.Content.BroadcastReceiver(Enabled = true, Exported = false)]
		[Android.App.IntentFilter(new[] { unitechScannerIntentAction })]
		class UnitechScannerBroadcastReceiver : Android.Content.BroadcastReceiver
		{
			public FormFieldsPageModelX1 PageModel;

			// The barcode is applied on the main thread. A missing extra becomes an empty string.
			public override async void OnReceive(Android.Content.Context context, Android.Content.Intent intent)
			{
				await MainThread.InvokeOnMainThreadAsync(() =>
				{
					string scanCode = intent?.Extras?.GetString(unitechScannerStringExtra) ?? "";
					PageModel?.SetBarcodeValue(scanCode);
				});
			}
		}

		/// <summary>
		/// Created on the first appearance and reused, but registered again on every appearance and
		/// unregistered in OnDisappearing.
		/// </summary>
		private UnitechScannerBroadcastReceiver unitechScannerBroadcastReceiver;
		private const string unitechScannerIntentAction = "android.intent.ACTION_DECODE_DATA";
		private const string unitechScannerStringExtra = "barcode_string";

		public FormFieldsPageX1(
			EntryType entryType,
			Form selectedForm,
			Shared.DataModels.DatabaseTables.Task task = null,
			Shared.DataModels.DatabaseTables.Poi customerPoi = null, 
			Shared.DataModels.DatabaseTables.OutboxItem outboxItem = null,
			string barcode = null,
			Shared.DataModels.DatabaseTables.Bid bid = null,
			List<Tuple<Guid, string, bool, string>> selectedEmployees = null,
			FormFieldsPageX1MasterDetail page = null,
			List<Shared.DataModels.DatabaseTables.Task> tasks = null,
			Dictionary<string,string> tokensId = null,
			TaskWorkflowStep taskWorkflowStep = null,
			bool fromTasks = false,
			List<string> taskListParams = null
		)
		{
			InitializeComponent();

			_tasks = tasks;
			_task = task;
			_page = page;
			_barcode = barcode;

			// The send icon lives in the first child of templateTitle. PreLoad swaps its image
			// when a review step follows.
			_imgSend = templateTitle.Children[0].FindByName<Image>("imgSend");

			PageModel = new FormFieldsPageModelX1(
				ActivateSendAnimation, 
				ScrollTo, 
				Navigation, 
				entryType, 
				selectedForm, 
				task,
				customerPoi, 
				outboxItem, 
				_barcode, 
				bid, 
				selectedEmployees, 
				_tasks, 
				tokensId,
				taskWorkflowStep,
				fromTasks,
				taskListParams
		    );
			BindingContext = PageModel;
		}

		/// <summary>
		/// Both exits of the body set _preLoaded, so neither the early close nor the normal setup
		/// is repeated on later appearances.
		/// </summary>
		private async Task PreLoad()
		{
			if (!_preLoaded)
			{ 
				await MyUtils.ExecuteActionWithProgressDialogAsync("form PreLoad", async () =>
				{
					await PageModel.PreLoad();

					// A review with several selected tasks needs the permission. Without it the
					// page alerts and closes, and no back handler or dialog commands are wired.
					if (_tasks != null && PageModel.NeedToDisplayFormReview && !Config.CheckPermissions4(Permissions4.SendMultipleEntryForMultipleSelectedTasks))
					{
						// Form review is not supported with multiple selection of tasks
						Device.BeginInvokeOnMainThread(async () =>
						{
							await MyUtils.AlertAsync(Strings.MultiSelectionIsNotSupportedPleaseUseSingleSelection, Strings.Attention, Strings.OK);
							await PageModel.NavigationPopModalAsync(Navigation);
						});
						_preLoaded = true;
						return;
					}
					// This runs once because of _preLoaded. DialogYes and DialogNo detach it
					// again.
					PageModel.BackPressed += PageModel_BackPressed;

					if (PageModel.NeedToDisplayFormReview || PageModel.NeedToDisplayPdfReview)
					{
						Device.BeginInvokeOnMainThread(() => _imgSend.Source = StyleKit.Icons.DocumentWhite);
					}
					PageModel.DialogYesCommand = new Command(async () => await DialogYes());
					PageModel.DialogNoCommand = new Command(() => DialogNo());
					PageModel.DialogCancelCommand = new Command(() => DialogCancel());

					if (PageModel.FormFieldToActivate != null)
					{
						string id = PageModel.FormFieldToActivate.ID;
						// For example, a Barcode field with AutoActivateID set, opened with a
						// barcode, activates the AutoActivateID field instead of the barcode
						// field.
						if (
							PageModel.FormFieldToActivate.Type == FormFieldType.Barcode &&
							!string.IsNullOrEmpty(_barcode) &&
							!string.IsNullOrEmpty(PageModel.FormFieldToActivate.AutoActivateID)
						)
						{
							id = PageModel.FormFieldToActivate.AutoActivateID;
						}
						Logger.GetLogger().Information("before (constructor FormFieldsPageX1) ActivateFormFieldByID - id " + id);
						PageModel.ActivateFormFieldByID(id);
						Logger.GetLogger().Information("After (constructor FormFieldsPageX1) ActivateFormFieldByID - id " + id);
					}
					_preLoaded = true;
				});
			}
		}

		private void OnPopped()
		{
			if (_pagePopped)
			{
				Logger.GetLogger().Error("double click: {PoppedPage} was ignored because it was already popped.", this);
				return;
			}

			_pagePopped = true;
			PageModel?.OnPopped();
		}

		/// <summary>
		/// A null Parent means the page left the navigation stack, which triggers OnPopped.
		/// </summary>
		protected override void OnParentSet()
		{
			base.OnParentSet();
			if (Parent == null)
			{
				OnPopped();
			}
		}

		void PageModel_BackPressed(object sender, EventArgs e)
		{
			// RespondToBack blocks on _are.WaitOne while the dialog commands run on the UI thread,
			// so it must not run on the UI thread.
			Task.Factory.StartNew(RespondToBack);
		}

		protected override bool OnBackButtonPressed()
		{
			// Returning true consumes the hardware back press, so the page closes only through
			// RespondToBack.
			Task.Factory.StartNew(RespondToBack);
			return true;
		}

		private void RespondToBack()
		{
			try
			{
				// A back press while the dialog is already shown acts as Cancel.
				if (!PageModel.IsShowingModalDialog)
				{
					switch (PageModel._entryType)
					{
						case EntryType.StartTask:
						case EntryType.SuspendTask:
						case EntryType.ConfirmTask:
						case EntryType.CloseTask:
						case EntryType.SuspendAndCloseTask:
						case EntryType.TaskNotDone:
						case EntryType.DeclineTask:
						case EntryType.ArrivedToTask:
						case EntryType.EnRouteToTask:
						case EntryType.TaskLoading:
						case EntryType.TaskUnloading:
						case EntryType.RescheduleTaskRequest:
						case EntryType.Custom1:
						case EntryType.Custom2:
						case EntryType.Custom3:
						case EntryType.Custom4:
							PrompForSaveFormConfirmation();
							// Blocks until DialogYes, DialogNo or DialogCancel sets _are. After
							// Cancel the page stays open.
							_are.WaitOne();
							// On Cancel the page stays open and IsShowingModalDialog is not
							// touched here, because DialogCancel has already cleared it.
							if (_dialogCancelled) return;
							break;
						// No prompt here: the outbox item goes back to InProgress and the autosave
						// timer stops.
						case EntryType.ReadyForReview:
							MyUtils.ShowLoading(Strings.Loading);
							PageModel.UpdateOutboxItem(OutboxItemStatus.InProgress, true, false);
							PageModel.CancelTimerSaveForm();
							MyUtils.HideLoading();
							break;
						case EntryType.TaskFormFill:
						case EntryType.FormFilled:
							PrompForSaveFormConfirmation();
							_are.WaitOne();
							if (_dialogCancelled) return;
							Device.BeginInvokeOnMainThread(() =>
							{
								MessagingCenter.Send("", Messages.Message_UpdateSavedFormsListUI);
							});
							break;
						// Other entry types drop their outbox item without asking.
						default:
							PageModel.DeleteOutboxItem();
							break;
					}

					if (PageModel.NeedToSendMessageForTaskListChanged)
					{
						Device.BeginInvokeOnMainThread(() => MessagingCenter.Send("", Messages.Message_TaskListChangedInTransactions));
					}
					PageModel.UnRegisterMessagingCenter();
					if (PageModel.CanPopPage())
					{
						// Waits synchronously because this method already runs off the UI thread.
						PageModel.NavigationPopModalAsync(Navigation).GetAwaiter().GetResult();
					}
				}
				else
				{
					// Hide modal dialog
					DialogCancel();
				}

				if (PageModel != null)
				{
					PageModel.IsShowingModalDialog = false;
				}
			}
			catch (Exception exception)
			{
				Logger.GetLogger().Error(exception, "In RespondBack");
				// Rethrown after logging. It surfaces only on the unobserved task started by the
				// back handlers.
				throw;
			}
		}

		/// <summary>
		/// With no task list or exactly one task, this stops autosave and stores the outbox item as
		/// InProgress. The second flag is true for task entries. With several tasks the OK button
		/// just releases the wait, and the changes are lost.
		/// </summary>
		private async Task DialogYes()
		{
			PageModel.BackPressed -= PageModel_BackPressed;
			if (_tasks == null || _tasks.Count == 1)
			{
				PageModel.CancelTimerSaveForm();
				await MyUtils.ExecuteActionWithProgressDialogAsync("DialogYes", () =>
				{
					if (MyUtils.IsTaskEntry(PageModel._entryType))
					    PageModel.UpdateOutboxItem(OutboxItemStatus.InProgress, true, true);
					else
						PageModel.UpdateOutboxItem(OutboxItemStatus.InProgress, false, true);
				});
			}
			_dialogAnswerYes = true;
			_are.Set();
		}

		private void DialogNo()
		{
			PageModel.BackPressed -= PageModel_BackPressed;
			PageModel.CancelTimerSaveForm();

			// An empty LastOutboxItemData means there is no earlier saved state, so the item is
			// deleted rather than rolled back.
			if (String.IsNullOrEmpty(PageModel.LastOutboxItemData))
			{
				PageModel.DeleteOutboxItem();
			}
			else
			{
				PageModel.RollbackOutboxItem();
			}

			_are.Set();
		}

		/// <summary>
		/// Also called directly from RespondToBack to hide an open dialog. In that case no thread
		/// is waiting and the Set leaves _are signaled until the next prompt resets it.
		/// </summary>
		private void DialogCancel()
		{
			PageModel.IsShowingModalDialog = false;
			_dialogCancelled = true;
			_are.Set();
		}

		private void PrompForSaveFormConfirmation()
		{
			// Clearing the flag and resetting the event prevents a stale signal from releasing the
			// next WaitOne early.
			_dialogCancelled = false;
			_are.Reset();
			if (_tasks == null || _tasks.Count == 1)
			{
				PageModel.ModalDialogTitle = Strings.WouldYouLikeToSaveTheForm;
				PageModel.ModalDialogYes = Strings.Yes;
				PageModel.ModalDialogNo = Strings.No;
				PageModel.ModalDialogCancel = Strings.Cancel;
			}
			else
			{
				// With several tasks there is no No option; an empty label replaces it.
				PageModel.ModalDialogTitle = Strings.IfYouLeaveThisFormYourChangesWillBeLost;
				PageModel.ModalDialogYes = Strings.OK;
				PageModel.ModalDialogNo = string.Empty;
				PageModel.ModalDialogCancel = Strings.Cancel;
			}
			PageModel.IsShowingModalDialog = true;
		}

		private void OnConnectivityChanged(object sender, Plugin.Connectivity.Abstractions.ConnectivityChangedEventArgs args)
		{
			try
			{
				// Mirrors connectivity into Config.IsOfflineMode and sends pending outbox items on
				// reconnect. Failures are swallowed.
				Config.IsOfflineMode = !args.IsConnected;
				if (args.IsConnected)
				{
					PageModel.SendOutboxItems();
				}
			}
			catch (Exception)
			{
				;
			}
		}

		async Task ActivateSendAnimation(SendEntryAnimationState animation)
		{
		}

		void ScrollTo(FormFieldToSend ffts, ScrollToPosition scrollToPosition, bool animated)
		{
			// Runs on the main thread because the page model may call it from other threads.
			// Scroll failures are swallowed.
			Device.BeginInvokeOnMainThread(() =>
			{
				try
				{
					ListViewFFTS.ScrollTo(ffts, scrollToPosition, animated);
				}
				// ReSharper disable once EmptyGeneralCatchClause
				catch (Exception)
				{
					;
				}
			});
		}

		protected override async void OnAppearing()
		{
			base.OnAppearing();
			// Captured before PreLoad sets _preLoaded, so RefreshFields learns whether this is the
			// first appearance.
			bool firstLoad = !_preLoaded;
			await PreLoad();

			MessagingCenter.Subscribe<string, string>(this, Messages.Message_ScannerResult, (s, scannerData) =>
			{
				PageModel.OnScanResult(scannerData);
			});
			try
			{
				Plugin.Connectivity.CrossConnectivity.Current.ConnectivityChanged += OnConnectivityChanged;
			}
			// ReSharper disable once EmptyGeneralCatchClause
			catch (Exception)
			{
			}

			// Fields are not refreshed when returning after selecting one of these field types, or
			// when the page model reports the page as popped.
			if (
				!PageModel.PagePopped &&
				PageModel._lastSelectedItemType != FormFieldType.Pictures &&
				PageModel._lastSelectedItemType != FormFieldType.SinglePicture &&
				PageModel._lastSelectedItemType != FormFieldType.LinkedSelectionBoxes &&
				PageModel._lastSelectedItemType != FormFieldType.Table &&
				PageModel._lastSelectedItemType != FormFieldType.StaticTable &&
				PageModel._lastSelectedItemType != FormFieldType.Signature &&
				PageModel._lastSelectedItemType != FormFieldType.Locations
			)
			{
				await MyUtils.ExecuteActionWithProgressDialogAsync("form on appearing", () =>
				{
					PageModel.RefreshFields(firstLoad);
				});
			}
			// Reset so that the next appearance refreshes again unless another such field is
			// selected.
			PageModel._lastSelectedItemType = FormFieldType.None;

			// Registered on every appearance and unregistered in OnDisappearing under the same
			// manufacturer check.
			if (Config.Manufacturer.Contains("Unitech"))
			{
				if (unitechScannerBroadcastReceiver == null)
				{
					unitechScannerBroadcastReceiver = new UnitechScannerBroadcastReceiver() { PageModel = this.PageModel };
				}
				Android.App.Application.Context.RegisterReceiver(unitechScannerBroadcastReceiver, new Android.Content.IntentFilter(unitechScannerIntentAction));
			}
		}

		protected override void OnDisappearing()
		{
			MessagingCenter.Unsubscribe<string, string>(this, Messages.Message_ScannerResult);

			try
			{
				Plugin.Connectivity.CrossConnectivity.Current.ConnectivityChanged -= OnConnectivityChanged;
			}
			// ReSharper disable once EmptyGeneralCatchClause
			catch (Exception)
			{
			}

			if (Config.Manufacturer.Contains("Unitech"))
			{
				Android.App.Application.Context.UnregisterReceiver(unitechScannerBroadcastReceiver);
			}
			base.OnDisappearing();
		}
		
		/// <summary>
		/// Tapping a checkbox row flips its value. Clearing the selection lets the same row be
		/// tapped again.
		/// </summary>
		void OnItemSelected(object sender, SelectedItemChangedEventArgs e)
		{
			var item = (FormFieldToSend) ListViewFFTS.SelectedItem;

			if (item == null)
				return;

			if (item.Type == FormFieldType.CheckBox)
			{
				item.IsToggled = !item.IsToggled;
			}

			//Deselect Item
			((ListView)ListViewFFTS).SelectedItem = null;
		}

		public List<MyMenuItem> GetMenuItems()
		{
			return PageModel.GetMenuItems();
		}

		void OnTaskGestureRecognizerTapped(object sender, EventArgs e)
		{
			if (_page == null) return;

			// Menu items and the task count are refreshed only when the menu is about to open.
			if (!_page.IsPresented)
			{
				_page.SubMenuPage.ListView.ItemsSource = PageModel.GetMenuItems();
				_page.SubMenuPage.PageModel.Count = string.Format("{0}", PageModel.TasksNum);
			}
			_page.IsPresented = !_page.IsPresented;
		}
    }
}
