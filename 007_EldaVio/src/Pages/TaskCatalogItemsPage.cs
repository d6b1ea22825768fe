/*
 * Lists the catalog items attached to a task in a modal page with a back button, a title and an
 * add button. Tapping a row asks for confirmation and then removes that item from the task's
 * CatalogItems. Each OnAppearing rebuilds the header and list. If the task has no items, the first
 * appearance opens the catalog picker and any later appearance closes this page. The ItemTapped
 * handler is attached in OnAppearing and detached in OnDisappearing.
 */
using EldaVio.Globals;
using EldaVio.Pages.Cells;
using EldaVio.Pages.Views;
using EldaVio.Shared.DataModels.DatabaseTables;
using EldaVio.Shared.Globals;
using EldaVio.Shared.Resources;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Task = System.Threading.Tasks.Task;

namespace EldaVio.Pages
{
	internal class TaskCatalogItemsPage : ContentPage
	{
		/// <summary>
		/// Stays false until the end of the first OnAppearing. For example, a task opened with no
		/// items pushes the picker. If the user comes back still with no items, OnAppearing finds
		/// this flag true and pops the page instead.
		/// </summary>
		private bool _needToPop;
		/// <summary>
		/// Only passed to the picker that opens automatically; the add button uses the picker's
		/// default.
		/// </summary>
		private readonly bool _hasTaskItems;
		private readonly EldaVio.Shared.DataModels.DatabaseTables.Task _task;
		private ListViewWithoutSeparators _list;
		private ButtonWithNoShadow _imgBack;
		private ButtonWithNoShadow _imgAdd;
		private Label _lblTitle;
		private StackLayout _header;
		private StackLayout _pageContent;
		private Image _imgTitleDivider;
		private bool _pagePopped;

		public TaskCatalogItemsPage(ref EldaVio.Shared.DataModels.DatabaseTables.Task task, bool hasTaskItems = false)
		{
			_needToPop = false;
			_task = task;
			Title = Strings.Items;
			_hasTaskItems = hasTaskItems;
		}

		private async void TaskCatalogItemsList_ItemTapped(object sender, ItemTappedEventArgs args)
		{
			BackgroundColor = StyleKit.Colors.WhiteGrey;
			// Taps that leave no selected item are ignored.
			if (_list.SelectedItem == null)
				return;
			var selectedCatalogItem = args.Item as CatalogItem;
			if (await MyUtils.ConfirmAsync(Strings.AreYouSureYouWantToDeleteThisRecord, Strings.Attention, Strings.Yes, Strings.No))
				_task.CatalogItems.Remove(selectedCatalogItem);
			_list.SelectedItem = null;
		}

		protected override void OnParentSet()
		{
			base.OnParentSet();
			if (Parent == null)
				OnPopped();
		}


		protected override void OnAppearing()
		{
			base.OnAppearing();
			_header               = CreateHeader();
			_imgTitleDivider      = new Image {HorizontalOptions = LayoutOptions.CenterAndExpand, Source = StyleKit.Icons.Divider};
			_list                 = new ListViewWithoutSeparators
			                        {
				                        BackgroundColor = Color.Transparent,
				                        ItemsSource     = _task.CatalogItems,
				                        HasUnevenRows   = true,
				                        ItemTemplate = new DataTemplate(typeof(ThreeRowsViewCell))
			                        };
			_list.ItemTapped      += TaskCatalogItemsList_ItemTapped;
			// Device.OnPlatform takes iOS, Android and Windows Phone values in that order: top
			// padding is 30 on iOS and 0 elsewhere, and bottom padding is 3, 3 and 80.
			Padding               = new Thickness(3, Device.OnPlatform(30, 0, 0), 3, Device.OnPlatform(3, 3, 80));
			_pageContent = new StackLayout
			               {
				               Orientation = StackOrientation.Vertical,
				               Children    = {_header, _imgTitleDivider, _list}
			               };
			Content               = _pageContent;
			// OrEmptyIfNull lets a null item collection count as empty.
			if (!_task.CatalogItems.OrEmptyIfNull().Any())
				if (_needToPop)
					_ = MyUtils.NavigationPopModalAsync(Navigation);
				else
					_ = Navigation.PushModalAsyncSingle(new CatalogCategoriesAndItemsPageX1(_task, _hasTaskItems), false);
			// Set after the check so the first appearance opens the picker rather than popping.
			_needToPop = true;
		}

		private void OnPopped()
		{
			if (_pagePopped)
			{
				Logger.GetLogger().Error("double click: {PoppedPage} was ignored because it was already popped.", this);
				return;
			}

			// Only records the detach; unlike OnPopped on the sent-entries page, it notifies
			// nothing else.
			_pagePopped = true;
		}

		protected override void OnDisappearing()
		{
			base.OnDisappearing();
			// Matches the subscription made in OnAppearing so the rebuilt list has only one
			// handler.
			_list.ItemTapped -= TaskCatalogItemsList_ItemTapped;
		}

		/// <summary>
		/// Builds the header row; the title label copies Title once at creation.
		/// </summary>
		private StackLayout CreateHeader()
		{
			_imgBack = new ButtonWithNoShadow
			           {
				           WidthRequest      = 30,
				           HorizontalOptions = LayoutOptions.StartAndExpand,
				           Image             = StyleKit.Icons.ArrowLeft,
				           Command = new Command(async () =>
				                                 {
					                                 // The back button disables itself before popping, so
					                                 // a second tap cannot start another pop.
					                                 _imgBack.IsEnabled = false;
					                                 await MyUtils.NavigationPopModalAsync(Navigation);
				                                 })
			           };
			_imgAdd = new ButtonWithNoShadow
			          {
				          WidthRequest      = 30,
				          HorizontalOptions = LayoutOptions.EndAndExpand,
				          Image             = StyleKit.Icons.Add,
				          Command = new Command(() => Device.BeginInvokeOnMainThread(async () =>
				                                                                     {
					                                                                     // The add command opens the picker on the main
					                                                                     // thread.
					                                                                     await Navigation.PushModalAsyncSingle(
						                                                                     new CatalogCategoriesAndItemsPageX1(_task),
						                                                                     false);
				                                                                     }))
			          };
			_lblTitle = new Label
			            {
				            HorizontalOptions = LayoutOptions.CenterAndExpand,
				            VerticalOptions   = LayoutOptions.Center,
				            FontSize          = StyleKit.Font.FontSize,
				            FontAttributes    = FontAttributes.Bold,
				            Text              = Title,
				            XAlign            = TextAlignment.Center,
				            WidthRequest      = 300
			            };
			return new StackLayout
			       {
				       Orientation = StackOrientation.Horizontal, Children = {_imgBack, _lblTitle, _imgAdd}
			       };
		}
	}
}
