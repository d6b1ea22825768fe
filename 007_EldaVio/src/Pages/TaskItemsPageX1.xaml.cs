/*
 * Code-behind for a page that lists a task's catalog items in a Syncfusion list view. The
 * constructor builds a TaskItemsPageModelX1, passing a callback that opens the action menu, and
 * binds the page to it. While the page is visible it listens for scanner messages: it forwards
 * scan results to the page model, regroups the list, and shows a colour-coded popup that closes
 * itself after one second. Swiping a row far enough opens an edit page (right) or asks the page
 * model to delete the item (left). When the page leaves its parent, the page model is notified
 * once.
 */
using FFImageLoading.Forms;
using EldaVio.Globals;
using EldaVio.PageModels;
using EldaVio.Shared.DataModels.DatabaseTables;
using EldaVio.Shared.Enums;
using EldaVio.Shared.Globals;
using EldaVio.Shared.PageModels;
using Syncfusion.DataSource;
using Syncfusion.DataSource.Extensions;
using Syncfusion.XForms.PopupLayout;
using Syncfusion.ListView.XForms;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Task = EldaVio.Shared.DataModels.DatabaseTables.Task;
using Entry = Xamarin.Forms.Entry;

namespace EldaVio.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TaskItemsPageX1 : ContentPage
    {
		private TaskItemsPageModelX1 bop;
		SfPopupLayout popupLayout;
		DataTemplate templateView;
		Label popupContent;
		/// <summary>
		/// Holds the reference the caller's variable had at construction; later reassignments
		/// through the ref parameter do not reach this field. It is passed to AddCatalogItemPage on
		/// a right swipe.
		/// </summary>
		Task _task;
		/// <summary>
		/// Set by OnPopped so the page model is told about the pop at most once.
		/// </summary>
		bool _pagePopped;
		/// <summary>
		/// The setter raises OnPropertyChanged only when the new model differs by Equals from the
		/// current one.
		/// </summary>
		TaskItemsPageModelX1 PageModel
		{
			get
			{
				return bop;
			}
			set
			{
				if (Equals(bop, value))
					return;
				bop = value;
				OnPropertyChanged();
			}
		}
		/// <summary>
		/// Set by ListView_OnSwiping when a swipe passes 250 units; read and then cleared in
		/// ListView_OnSwipeEnded.
		/// </summary>
		bool _isSwipeRight;
		bool _isSwipeLeft;
		void OnPopped()
		{
			// A second call is logged as an error and returns without calling the page model
			// again.
			if (_pagePopped)
			{
				Logger.GetLogger().Error("double click: {PoppedPage} was ignored because it was already popped.", this);
				return;
			}
			_pagePopped = true;
			if (PageModel != null)
			{
				PageModel.OnPopped();
			}
		}


        protected override void OnParentSet()
        {
            base.OnParentSet();

            // A null Parent means the page has been removed from its navigation host, so this
            // counts as a pop.
            if (Parent == null)
            {
                OnPopped();
            }
        }

		public TaskItemsPageX1(FormFieldsPageModelX1 formFieldsPageModelX1, ref Task task, EntryType entryType, List<Task> tasks, ref ReferenceBool isBeaconInRange)
        {
			InitializeComponent();
			LoadTemplates();
			_task = task;
			popupLayout = new SfPopupLayout();
			// The Opened handler closes the popup after a delay, so every message popup disappears
			// without user input.
			popupLayout.Opened += PopupLayout_Opened;
			Title = EldaVio.Globals.Strings.Items;
			// The lambda lets the page model open the menu popup, which lives in this view. The
			// task and isBeaconInRange references are passed on by ref.
			PageModel = new TaskItemsPageModelX1(formFieldsPageModelX1, Navigation, ref task, entryType, () => { 
				ShowMenuPopupLayout();
			}, tasks, ref isBeaconInRange);
			BindingContext = PageModel;
		}

		/// <summary>
		/// Chooses popup colours from the message text: OK is green, Duplicate is yellow,
		/// ItemDoesNotExist is red, and the task-found, delete and OT messages are blue. Any other
		/// non-empty text falls back to green, and empty or null text shows nothing.
		/// </summary>
		void ShowPopup(string popupMessage)
		{
			if (string.IsNullOrEmpty(popupMessage))
				return;
			Color fill = StyleKit.PopupMessageColors.GreenInner;
			Color border = StyleKit.PopupMessageColors.GreenBorder; ;
			if (popupMessage == Strings.OK)
			{
				fill = StyleKit.PopupMessageColors.GreenInner;
				border = StyleKit.PopupMessageColors.GreenBorder;
			}
			else if (popupMessage == Strings.Duplicate)
			{
				fill = StyleKit.PopupMessageColors.YellowInner;
				border = StyleKit.PopupMessageColors.YellowBorder;
			}
			else if (popupMessage == Strings.ItemDoesNotExist)
			{
				fill = StyleKit.PopupMessageColors.RedInner;
				border = StyleKit.PopupMessageColors.RedBorder;
			}
			else if (popupMessage.Contains(Strings.ItemIsFoundInTaskNumberX.Replace(" '{0}'","")))
			{
				fill = StyleKit.PopupMessageColors.BlueInner;
				border = StyleKit.PopupMessageColors.BlueBorder;
			}
			else if (popupMessage == Strings.Deleted || popupMessage == Strings.CannotDelete || popupMessage == Strings.DoesNotExistInOT)
			{
				fill = StyleKit.PopupMessageColors.BlueInner;
				border = StyleKit.PopupMessageColors.BlueBorder;
			}
			ShowPopupLayout(popupMessage, fill, border);
		}

		/// <summary>
		/// Reuses the single popupLayout for every message, with a fixed 200×80 size, a border of 5
		/// and a corner radius of 25.
		/// </summary>
		private void ShowPopupLayout(string message, Color innerColor, Color botderColor)
		{

			popupLayout.PopupView.HeaderTitle = string.Empty;
			popupLayout.PopupView.ShowHeader = false;
			popupLayout.PopupView.ShowFooter = false;
			popupLayout.PopupView.HeightRequest = 80;
			popupLayout.PopupView.WidthRequest = 200;
			popupLayout.PopupView.PopupStyle.BorderColor = botderColor;
			popupLayout.PopupView.PopupStyle.BorderThickness = 5;
			popupLayout.PopupView.PopupStyle.CornerRadius = 25;

			// The template builds a new Label each time it is instantiated and stores it in
			// popupContent, replacing the earlier label.
			templateView = new DataTemplate(() =>
			{
				popupContent = new Label();
				popupContent.Text = message;
				popupContent.BackgroundColor = innerColor;
				popupContent.FontSize = 18;
				popupContent.FontAttributes = FontAttributes.Bold;
				popupContent.HorizontalTextAlignment = TextAlignment.Center;
				popupContent.VerticalTextAlignment = TextAlignment.Center;
				popupContent.HorizontalOptions = LayoutOptions.FillAndExpand;
				return popupContent;

			});
			popupLayout.PopupView.ContentTemplate = templateView;
			popupLayout.Show(false);
		}
		/// <summary>
		/// Rebuilds the menu each time it is called. It has reorder, optional add, summary and sync
		/// icons. Each tap runs its command only if CanExecute allows it, then closes the menu.
		/// </summary>
		void ShowMenuPopupLayout()
		{
			menuPopupLayout.PopupView.ShowHeader = false;
			menuPopupLayout.PopupView.ShowFooter = false;
			menuPopupLayout.ShowAtTouchPoint();
			menuPopupLayout.PopupView.AutoSizeMode = Syncfusion.XForms.PopupLayout.AutoSizeMode.Both;
			menuPopupLayout.PopupView.AnimationMode = AnimationMode.SlideOnTop;
			Image orderImage = new Image
			{
				VerticalOptions = LayoutOptions.Center,
				BackgroundColor = Color.Transparent,
				Source = ImageSource.FromFile("reorder_white.png"),
			};
			TapGestureRecognizer orderTapGestureRecognizer = new TapGestureRecognizer();
			orderTapGestureRecognizer.Tapped += (s, e) => {
				if (PageModel.ReorderCommand.CanExecute(null))
					PageModel.ReorderCommand.Execute(null);
				menuPopupLayout.IsOpen = false;
			};
			orderImage.GestureRecognizers.Add(orderTapGestureRecognizer);
			Image addImage = new Image
			{
				VerticalOptions = LayoutOptions.Center,
				BackgroundColor = Color.Transparent,
				Source = ImageSource.FromFile("plus_white.png"),
			};
			TapGestureRecognizer addTapGestureRecognizer = new TapGestureRecognizer();
			addTapGestureRecognizer.Tapped += (s, e) => {
				if (PageModel.AddCommand.CanExecute(null))
					PageModel.AddCommand.Execute(null);
				menuPopupLayout.IsOpen = false;
			};
			addImage.GestureRecognizers.Add(addTapGestureRecognizer);
			Image summaryImage = new Image
			{
				VerticalOptions = LayoutOptions.Center,
				BackgroundColor = Color.Transparent,
				Source = ImageSource.FromFile("document_white.png"),
			};
			TapGestureRecognizer summaryTapGestureRecognizer = new TapGestureRecognizer();
			summaryTapGestureRecognizer.Tapped += (s, e) => {
				if (PageModel.SummaryCommand.CanExecute(null))
					PageModel.SummaryCommand.Execute(null);
				menuPopupLayout.IsOpen = false;
			};
			summaryImage.GestureRecognizers.Add(summaryTapGestureRecognizer);
			Image syncImage = new Image
			{
				VerticalOptions = LayoutOptions.Center,
				BackgroundColor = Color.Transparent,
				Source = ImageSource.FromFile("sync.png"),
			};
			TapGestureRecognizer syncTapGestureRecognizer = new TapGestureRecognizer();
			syncTapGestureRecognizer.Tapped += (s, e) => {
				if (PageModel.PartialSyncCommand.CanExecute(null))
					PageModel.PartialSyncCommand.Execute(null);
				menuPopupLayout.IsOpen = false;
			};
			syncImage.GestureRecognizers.Add(syncTapGestureRecognizer);
			StackLayout sl = new StackLayout()
			{
				BackgroundColor = StyleKit.Colors.HeaderBackgroundColor,
				Orientation= StackOrientation.Vertical,
				Spacing= 10,
				Padding= new Thickness(5),
			};

			sl.Children.Add(orderImage);
			// Add is offered only when the page model allows adding and IsTelvera is false.
			if(PageModel.CanAdd && !PageModel.IsTelvera)
				sl.Children.Add(addImage);
			sl.Children.Add(summaryImage);
			sl.Children.Add(syncImage);

			// The template returns the same StackLayout instance every time it is asked, rather
			// than building a new one.
			templateView = new DataTemplate(() =>
			{
				return sl;
			});
			menuPopupLayout.PopupView.ContentTemplate = templateView;
			menuPopupLayout.Show(false);
		}

		private void AddTaskItemTapped(object sender, EventArgs e)
        {
			if (PageModel.AddCommand.CanExecute(null))
				PageModel.AddCommand.Execute(null);
        }

		/// <summary>
		/// Does nothing until the list has a DataSource. After the toggle, hidden scanned items
		/// mean grouping by scan status. Shown items are grouped by catalog number when serial
		/// numbers exist, and otherwise are not grouped.
		/// </summary>
		private void ToggleScannedItemsTapped(object sender, EventArgs e) {
			if (listView.DataSource == null)
				return;
			if (PageModel.ToggleScannedItemsCommand.CanExecute(null))
				PageModel.ToggleScannedItemsCommand.Execute(null);
			if (!PageModel.ShowScannedItems)
				ListviewGroupingUpdater();
			else if(PageModel.HasSerialNumbers)
				ListviewGroupBySNUpdater();
			else
				listView.DataSource.GroupDescriptors.Clear();
		}

		/// <summary>
		/// Groups items into ItemsToScan or ItemsScanned. For example, Quantity 2 of MaxQuantity 5
		/// goes to ItemsToScan, and 5 of 5 goes to ItemsScanned. Anything that is not a CatalogItem
		/// goes to ItemsToScan.
		/// </summary>
		void ListviewGroupingUpdater()
		{
			string propName = "";
			listView.DataSource.GroupDescriptors.Clear();
			// PropertyName takes propName while it is still empty, so the KeySelector alone
			// decides the groups. Existing descriptors are cleared first so grouping never stacks.
			listView.DataSource.GroupDescriptors.Add(new GroupDescriptor()
			{
				KeySelector = (ci) =>
				{
					var group = ci as CatalogItem;
					if (group == null)
					{
						return Strings.ItemsToScan;
					}
					propName =  group.Quantity < group.MaxQuantity? Strings.ItemsToScan : Strings.ItemsScanned;
					return propName;
				},
				PropertyName = propName,
				Comparer = new CustomGroupComparer(),
			});
		}

		/// <summary>
		/// Puts items with the same CatalogNumber into one group, one group per catalog number.
		/// </summary>
		void ListviewGroupBySNUpdater()
		{
			string propName = "";
			listView.DataSource.GroupDescriptors.Clear();
			listView.DataSource.GroupDescriptors.Add(new GroupDescriptor()
			{
				KeySelector = (ci) =>
				{
					var group = ci as CatalogItem;
					propName = group.CatalogNumber;
					return propName;
				},
				PropertyName = propName,
				Comparer = new CustomGroupComparer(),
			});
		}

		/// <summary>
		/// Waits 1000 ms after the popup opens, then closes it.
		/// </summary>
		async void PopupLayout_Opened(object sender, EventArgs e)
		{
			await System.Threading.Tasks.Task.Delay(1000);
			popupLayout.IsOpen = false;
		}

		void ListView_OnSwiping(object sender, SwipingEventArgs e)
		{

			switch (e.SwipeDirection)
			{
				case Syncfusion.ListView.XForms.SwipeDirection.Left:
					// Only a swipe past 250 units is marked as a deliberate action and handled.
					// Shorter swipes leave both flags false.
					if (e.SwipeOffSet > 250)
					{
						_isSwipeLeft = true;
						e.Handled = true;
					}

					break;
				case Syncfusion.ListView.XForms.SwipeDirection.Right:
					if (e.SwipeOffSet > 250)
					{
						_isSwipeRight = true;
						e.Handled = true;
					}

					break;
			}
		}

		/// <summary>
		/// Acts on whichever direction ListView_OnSwiping recorded. It then clears both flags and
		/// resets the swipe whether or not anything ran. Rows that are not CatalogItems return
		/// before the reset.
		/// </summary>
		async void ListView_OnSwipeEnded(object sender, Syncfusion.ListView.XForms.SwipeEndedEventArgs e)
		{
			var item = e.ItemData as CatalogItem;
			if (item == null)
			{
				return;
			}
			if (_isSwipeRight)
			{
				// Opens AddCatalogItemPage modally for the swiped item, with this page's task.
				await Navigation.PushModalAsyncSingle(new AddCatalogItemPage(item, null, _task, null, false, null, true), false);
			}
			else if (_isSwipeLeft)
			{
				PageModel.OnDeleteClick(item);
			}
			_isSwipeRight = false;
			_isSwipeLeft = false;
			// To Reset swipe
			listView.ResetSwipe();
		}

		protected override bool OnBackButtonPressed()
		{
			// Back is handled by the page model's OK command. Returning true stops the platform
			// from doing its own back navigation.
			PageModel.OkCommand.Execute(null);
			return true; // so back press doesn't exit app
		}

		/// <summary>
		/// Applies serial-number grouping when needed, refreshes the items and subscribes to
		/// scanner messages. OnDisappearing removes the same subscriptions, so handlers do not pile
		/// up when the page appears again.
		/// </summary>
		protected override void OnAppearing()
		{
			base.OnAppearing();

			if (PageModel.HasSerialNumbers)
				ListviewGroupBySNUpdater();

			PageModel?.RefreshCatalogItems();

			// A scan can change an item's quantity and move it between groups, so grouping is
			// rebuilt after the page model handles the scan while scanned items are hidden.
			MessagingCenter.Subscribe<string, string>(this, Messages.Message_ScannerResult, (s, scannerData) => {
				PageModel.OnScanResult(scannerData);
				if (!PageModel.ShowScannedItems)
					ListviewGroupingUpdater();
			});

			MessagingCenter.Subscribe<string, string>(this, Messages.Message_ShowPopupAfterScanner, (s, popupMessage) => ShowPopup(popupMessage));
		}
		protected override void OnDisappearing()
		{
			MessagingCenter.Unsubscribe<string, string>(this, Messages.Message_ScannerResult);
			MessagingCenter.Unsubscribe<string, string>(this, Messages.Message_ShowPopupAfterScanner);
			base.OnDisappearing();
		}
		/// <summary>
		/// Reverts the text to its old value if it ends in a comma or a minus sign. For example,
		/// "12-" goes back to "12". It also reverts any new value that MyUtils.IsNumber rejects.
		/// Empty text is accepted as it is.
		/// </summary>
		private void Entry_TextChanged(object sender, TextChangedEventArgs e)
		{
			var newValue = e?.NewTextValue ?? "";
			var oldValue = e?.OldTextValue ?? "";
			if(string.IsNullOrEmpty(newValue))
				return;
			if (newValue.EndsWith(",") || newValue.EndsWith("-"))
				(sender as Entry).Text = oldValue;
			if (!MyUtils.IsNumber(newValue) && newValue != oldValue)
				(sender as Entry).Text = oldValue;
		}
		/// <summary>
		/// On leaving a field, the total price is recomputed first, and then the list is regrouped
		/// because the edited quantity may move the item between groups.
		/// </summary>
		private void Entry_Unfocused(object sender, FocusEventArgs e) {
			PageModel.UpdateItemTotalPrice();
			if (!PageModel.ShowScannedItems)
				ListviewGroupingUpdater();
		}
	}

}
