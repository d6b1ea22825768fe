/*
 * Shows the outbox entries held by SentEntriesPageModel in a pull-to-refresh list and passes taps,
 * the Delete toolbar action and reconnection events to that model. The list, the message
 * subscription and the connectivity handler are all created in OnAppearing and released in
 * OnDisappearing, so each visible period has its own set. The model calls AfterRefreshList after a
 * refresh so the list picks up the new OutboxItems.
 */
using EldaVio.Globals;
using EldaVio.Pages.Cells;
using EldaVio.Pages.Views;
using EldaVio.Shared.DataModels.DatabaseTables;
using EldaVio.Shared.Globals;
using EldaVio.Shared.PageModels;
using EldaVio.Shared.Resources;
using Plugin.Connectivity;
using Plugin.Connectivity.Abstractions;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace EldaVio.Pages
{
	internal class SentEntriesPage : ContentPage
	{
		private          ListViewWithoutSeparators _list;
		/// <summary>
		/// Set when the page is first detached, so PageModel.OnPopped runs at most once per
		/// instance and any later detach only logs an error.
		/// </summary>
		private          bool _pagePopped;

		public SentEntriesPageModel PageModel
		{
			get { return BindingContext as SentEntriesPageModel; }
			set
			{
				// Reassigning the same model is skipped, so no extra property change is raised.
				if (Equals(PageModel, value))
					return;
				BindingContext = value;
				OnPropertyChanged();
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
			if (PageModel != null)
				PageModel.OnPopped();
		}
		/// <summary>
		/// A null Parent means the page has been removed from its parent, and this is treated as
		/// being popped.
		/// </summary>
		protected override void OnParentSet()
		{
			base.OnParentSet();
			if (Parent == null)
				OnPopped();
		}

		public SentEntriesPage()
		{
			BackgroundColor = StyleKit.Colors.WhiteGrey;
			Title = Strings.SentEntries;
			PageModel = new SentEntriesPageModel(AfterRefreshList);
			ToolbarItems.Add(new ToolbarItem(Strings.Delete, StyleKit.Icons.TrashCan, async () => { await PageModel.DeleteAll(); }, ToolbarItemOrder.Secondary, 0));
		}

		private void AfterRefreshList()
		{
			// _list is null before the first OnAppearing and after OnDisappearing, so a refresh
			// then has nothing to update and the next OnAppearing reads OutboxItems itself.
			if (_list != null)
				_list.ItemsSource = PageModel.OutboxItems;
		}

		protected override void OnAppearing()
		{
			base.OnAppearing();
			try
			{
				MessagingCenter.Subscribe<string>(this, Messages.Message_SentEntriesListChangedInTransactions,
				                                  s =>
				                                  {
													  // The message can arrive off the UI thread, so the
													  // refresh is moved to the main thread.
													  Device.BeginInvokeOnMainThread(() =>
				                                      {
				                                          PageModel.RefreshOutboxItemsList();
				                                      });
				                                  });
				CrossConnectivity.Current.ConnectivityChanged += OnConnectivityChanged;
				_list = new ListViewWithoutSeparators
				        {
					        BackgroundColor = Color.Transparent,
							HasUnevenRows   = true,
					        ItemTemplate = new DataTemplate(typeof(SentItemsViewCell)),
							ItemsSource     = PageModel.OutboxItems,
							IsPullToRefreshEnabled = true
				        };
				_list.ItemTapped += List_ItemTapped;
				// These bindings resolve by name against BindingContext, which is the PageModel,
				// so pull-to-refresh runs the model's RefreshCommand and shows its IsRefreshing
				// state.
				_list.SetBinding(ListView.IsRefreshingProperty, nameof(PageModel.IsRefreshing));
				_list.SetBinding(ListView.RefreshCommandProperty, nameof(PageModel.RefreshCommand));
				Padding = 3;
				Content = new ContentView
							{
								Content = _list
							};
			}
			catch (Exception)
			{
			}

		}

		private void OnConnectivityChanged(object sender, ConnectivityChangedEventArgs args)
		{
			try
			{
				// Offline mode follows the connection state, and a regained connection triggers
				// sending the queued outbox items.
				Config.IsOfflineMode = !args.IsConnected;
				if (args.IsConnected)
					PageModel.SendOutboxItems();
			}
			catch (Exception)
			{
			}
		}

		private async void List_ItemTapped(object sender, ItemTappedEventArgs args)
		{
			// The selection is cleared so the row does not stay highlighted, and only OutboxItem
			// taps reach the model.
			_list.SelectedItem = null;
			if (!(args?.Item is OutboxItem item))
				return;
			await PageModel.OnOutboxItemClick(item);
		}

		protected override void OnDisappearing()
		{
			// OnAppearing subscribes on every appearance, so these removals keep handlers from
			// piling up across repeated showings.
			MessagingCenter.Unsubscribe<string>(this, Messages.Message_SentEntriesListChangedInTransactions);
			try
			{
				CrossConnectivity.Current.ConnectivityChanged -= OnConnectivityChanged;
			}
			catch (Exception)
			{
			}
			_list.ItemTapped -= List_ItemTapped;
			// The list and content are dropped here and rebuilt by the next OnAppearing.
			_list = null;
			Content = null;
			base.OnDisappearing();
		}
	}
}
