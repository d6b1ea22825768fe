/*
 * Code-behind for the saved-forms page: it binds a SavedFormsPageModel, reloads its list when the
 * update message arrives, and forwards row taps to the page model. While the page is visible it
 * follows connectivity changes, setting offline mode and sending outbox items on reconnect. A
 * tapped row also arms a sub-menu handler that closes the modal and runs the chosen action behind
 * a loading indicator.
 */
using System;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using EldaVio.Shared.PageModels;
using EldaVio.Shared.DataModels.DatabaseTables;
using EldaVio.Shared.Globals;

using Plugin.Connectivity;
using Plugin.Connectivity.Abstractions;
using Xamarin.Forms.Internals;
using EldaVio.Pages.Views;
using System.Collections.Generic;

namespace EldaVio.Pages
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class SavedFormsPageX1
	{
	    /// <summary>
	    /// Guards OnPopped so the page model's OnPopped runs at most once, even if the parent is
	    /// cleared again.
	    /// </summary>
	    private bool _pagePopped;
	    public SavedFormsPageModel PageModel
	    {
	        get { return this.BindingContext as SavedFormsPageModel; }
	        set
	        {
	            // Skips reassigning an equal context, so no property change is raised for it.
	            if (object.Equals(this.PageModel, value))
	                return;
	            base.BindingContext = value;
	            OnPropertyChanged(nameof(this.PageModel));
	        }
	    }
		public SavedFormsPageX1 ()
		{
			InitializeComponent();
		    MessagingCenter.Subscribe<string>(this, Messages.Message_UpdateSavedFormsListUI, s =>
		        PageModel.UpdateSavedForms());
            this.BackgroundColor = StyleKit.Colors.WhiteGrey;
		    Title = Globals.Strings.SavedForms;
		    PageModel = new SavedFormsPageModel(Navigation);
		}

	    private void OnPopped()
	    {
	        if (_pagePopped)
	        {
	            Globals.Logger.GetLogger().Error<SavedFormsPageX1>("double click: {PoppedPage} was ignored because it was already popped.", this);
	            return;
            }
            _pagePopped = true;
	        PageModel?.OnPopped();
	    }

	    protected override void OnParentSet()
	    {
	        base.OnParentSet();
	        // A null parent is treated as the page having been popped.
	        if (Parent == null)
	        {
                OnPopped();
	        }
	    }

        void List_ItemTapped(object sender, ItemTappedEventArgs args)
        {
            var lvwo = sender as ListViewWithoutSeparators;
            // Clearing the selection lets the same row be tapped again.
            lvwo.SelectedItem = null;
            var outboxItem = args?.Item as OutboxItem;
            if (outboxItem == null) return;
            // The list stays disabled until OnSavedFormClick returns.
            lvwo.IsEnabled = false;
            
            // Removing any earlier handler first keeps a single sub-menu handler per tap.
            MessagingCenter.Unsubscribe<string, Tuple<Action, List<Tuple<Guid, string, bool, string>>>>(PageModel, Messages.Message_OnSubMenuClick);
            MessagingCenter.Subscribe<string, Tuple<Action, List<Tuple<Guid, string, bool, string>>>>(PageModel, Messages.Message_OnSubMenuClick, async (s, tuple) =>
            {
                // The handler removes itself on its first message, so it runs once.
                MessagingCenter.Unsubscribe<string, Tuple<Action, List<Tuple<Guid, string, bool, string>>>>(PageModel, Messages.Message_OnSubMenuClick);
                await MyUtils.NavigationPopModalAsync(Navigation);
                Device.BeginInvokeOnMainThread(async () =>
                {                    
                    MyUtils.ShowLoading(Globals.Strings.Loading);
                    // The action runs off the main thread while the loading indicator shows.
                    await Task.Run(tuple.Item1);
                    MyUtils.HideLoading();

                });
            });
            PageModel.OnSavedFormClick(outboxItem);

            lvwo.IsEnabled = true;
        }


        protected override void OnAppearing()
	    {
	        base.OnAppearing();

	        try
	        {
	            // Added here and removed in OnDisappearing, so only a visible page reacts.
	            CrossConnectivity.Current.ConnectivityChanged += OnConnectivityChanged;
	        }
            catch (Exception) { }

        }

        private void OnConnectivityChanged(object sender, ConnectivityChangedEventArgs args)
        {
            try
            {
                // A disconnect sets offline mode; a reconnect clears it and sends pending outbox
                // items.
                Config.IsOfflineMode = !args.IsConnected;
                if (args.IsConnected)
                {
                    PageModel.SendOutboxItems();
                }
            }
            catch (Exception) { }

        }


        protected override void OnDisappearing()
	    {
	        try
	        {
	            CrossConnectivity.Current.ConnectivityChanged -= OnConnectivityChanged;
            }
	        catch (Exception) { }

	        base.OnDisappearing();
	    }

	    void OnItemSelected(object sender, SelectedItemChangedEventArgs e)
	    {
	        (sender as ListViewWithoutSeparators).SelectedItem = null;
	    }
	}
}
