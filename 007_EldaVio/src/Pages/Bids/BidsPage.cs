/*
 * Shows one list of bids, chosen by BidsListType, which sets the page's title and icon while a
 * page model owns the data. The whole UI is rebuilt in OnAppearing, and OnDisappearing detaches
 * the subscriptions, the tap handler and the refresh bindings. Tapping a bid fetches its work
 * order and opens BidInfoPage modally, with the list disabled during the wait. A connectivity
 * change updates the offline flag and, on reconnect, sends outbox items. A transactions message
 * refreshes the list on the main thread.
 */
namespace EldaVio.Pages.Bids
{
using System;
using EldaVio.Converters;
using EldaVio.Shared.Enums;
using EldaVio.Shared.Globals;
using Plugin.Connectivity;
using Plugin.Connectivity.Abstractions;
using Xamarin.Forms;

using EldaVio.Globals;
using EldaVio.Pages.Cells;
using EldaVio.Pages.Views;
using EldaVio.Shared.DataModels.DatabaseTables;
using EldaVio.Shared.PageModels.Bids;

public class BidsPage : ContentPage
{
   /// <summary>
   /// The page model is the BindingContext, so setting it re-points every binding created in
   /// OnAppearing; `new` hides the base member of the same name.
   /// </summary>
   public new BidsPageModel PageModel
   {
      get
      {
         return this.BindingContext as BidsPageModel;
      }
      set
      {
         if (Equals(this.PageModel, value))
         {
            return;
         }

         this.BindingContext = value;
         this.OnPropertyChanged();
      }
   }

   private ListViewWithoutSeparators _list;
   private Label _noBidsToDisplayLabel;
   private StackLayout _pageContent;

   public BidsPage(BidsListType bidsListType)
   {
      // Set the page Title.
      switch (bidsListType)
      {
      // A value outside these three cases leaves the Title and Icon unset.
      case BidsListType.Open:
         this.Title = Strings.Open;
         this.Icon = StyleKit.Icons.Bid_InProgress;
         break;
      case BidsListType.Won:
         this.Title = Strings.Won;
         this.Icon = StyleKit.Icons.Bid_Won;
         break;
      case BidsListType.NotOpenAndNotWon:
         this.Title = Strings.Others;
         this.Icon = StyleKit.Icons.Menu;
         break;
      }

      // Create the PageModel.
      this.PageModel = new BidsPageModel(this.AfterRefreshList, bidsListType);

      // Create the Toolbar items.
      this.ToolbarItems.Add(new ToolbarItem
      {
         Text = Strings.Refresh,
         Icon = (FileImageSource)Device.OnPlatform(StyleKit.Icons.Refresh, StyleKit.Icons.Refresh, StyleKit.Icons.Refresh),
         Command = new Command(async () => await this.PageModel.DataSync()),
         Order = ToolbarItemOrder.Secondary,
      });
   }

   /// <summary>
   /// The null check is needed because the model may finish a refresh before OnAppearing has
   /// created the list.
   /// </summary>
   private void AfterRefreshList()
   {
      // Set the Bids ItemSource.
      if (this._list != null)
      {
         this._list.ItemsSource = this.PageModel.Bids;
      }
   }

   private async void BidsList_ItemTapped(object sender, ItemTappedEventArgs args)
   {
      // Deselect item.
      this._list.SelectedItem = null;

      // Abort if we're in Offline mode.
      if (Config.IsOfflineMode == true)
      {
         MyUtils.Alert(Strings.ThisOperationRequiresNetworkConnection, Strings.Attention, Strings.OK);
         return;
      }

      // Disable list.
      this._list.IsEnabled = false;

      // Get the bid, and its WorkOrder.
      var bid = args.Item as Bid;
      var bidWorkOrder = await this.PageModel.GetBidWorkOrderAsync(bid);

      // Alert and abort if there's no network connection.
      if (bidWorkOrder == null)
      {
         MyUtils.Alert(Strings.ThisOperationRequiresNetworkConnection, Strings.Attention, Strings.OK);
         this._list.IsEnabled = true;
         return;
      }

      // The list is re-enabled only after the modal push completes.
      await this.Navigation.PushModalAsyncSingle(new BidInfoPage(bidWorkOrder, this.PageModel.IsOtherBidInProgress()), false);
      this._list.IsEnabled = true;
   }

   private void OnConnectivityChanged(object sender, ConnectivityChangedEventArgs args)
   {
      try
      {
         // The offline flag follows connectivity, and any exception here is swallowed.
         Config.IsOfflineMode = !args.IsConnected;
         if (args.IsConnected)
         { // Send Outbox Items.
            this.PageModel.SendOutboxItems();
         }
      }
      catch (Exception)
      {
      }
   }

   protected override void OnAppearing()
   {
      base.OnAppearing();

      // Refresh the BidsList list.
      this.PageModel.RefreshBidsList();

      // Subscribe to ConnectivityChanged events.
      try
      {
         // This handler is added here and removed in OnDisappearing, so it stays registered only
         // while the page is shown.
         CrossConnectivity.Current.ConnectivityChanged += this.OnConnectivityChanged;
      }
      catch (Exception)
      {
      }

      // Subscribe to MessagingCenter events.
      MessagingCenter.Subscribe<string>(this, Messages.Message_BidListChangedInTransactions, (s) =>
      {
         // The message may arrive on a background thread, so the refresh is moved to the main
         // thread.
         Device.BeginInvokeOnMainThread(() =>
         {
            // Refresh the BidsList list.
            this.PageModel.RefreshBidsList();
         });
      });

      // Create the ListView.
      this._list = new ListViewWithoutSeparators
      {
         ItemsSource = this.PageModel.Bids,
         HasUnevenRows = true,
         ItemTemplate = new DataTemplate(typeof(BidViewCell)),
         IsPullToRefreshEnabled = true,
      };

      // Create the NoBidsToDisplayLabel.
      this._noBidsToDisplayLabel = new Label
      {
         Text = Strings.NoBidsToDisplay,
         FontSize = StyleKit.Font.HeaderFontSize,
         FontAttributes = FontAttributes.Bold,
         HorizontalOptions = LayoutOptions.CenterAndExpand,
         VerticalOptions = LayoutOptions.CenterAndExpand,
         TextColor = StyleKit.Colors.BlueFont,
      };
      // The label and the list bind to ListIsEmpty in opposite senses, so only one of them is
      // visible at a time.
      this._noBidsToDisplayLabel.SetBinding(IsVisibleProperty, "ListIsEmpty");

      // Create the List binding.
      this._list.SetBinding(IsVisibleProperty, "ListIsEmpty", converter: new InverseBooleanConverter());
      // Pull-to-refresh state and its command are both bound to the model.
      this._list.SetBinding(ListView.IsRefreshingProperty, "IsRefreshing");
      this._list.SetBinding(ListView.RefreshCommandProperty, "RefreshCommand");

      // Create the page content.
      this._pageContent = new StackLayout
      {
         Children =
                {
                    this._list,
                    this._noBidsToDisplayLabel,
                },
      };

      // Set page padding.
      Padding = 5;
      this._list.IsPullToRefreshEnabled = true;

      // Add event handlers.
      this._list.ItemTapped += this.BidsList_ItemTapped;

      // Create the page layout.
      this.Content = this._pageContent;
   }

   protected override void OnDisappearing()
   {
      // Unsubscribe from MessagingCenter events.
      MessagingCenter.Unsubscribe<string>(this, Messages.Message_BidListChangedInTransactions);

      // Unsubscribe from ConnectivityChanged events.
      try
      {
         CrossConnectivity.Current.ConnectivityChanged -= this.OnConnectivityChanged;
      }
      catch (Exception)
      {
      }

      // Remove bindings.
      this._list.RemoveBinding(ListView.IsRefreshingProperty);
      // OnAppearing rebuilds the list and adds these bindings and the tap handler again, so they
      // are removed here to keep one set per appearance.
      this._list.RemoveBinding(ListView.RefreshCommandProperty);

      // Remove event handlers.
      this._list.ItemTapped -= this.BidsList_ItemTapped;

      // The base call is made after the cleanup has finished.
      base.OnDisappearing();
   }
}
}
