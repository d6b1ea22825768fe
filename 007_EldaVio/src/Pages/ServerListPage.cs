/*
 * Shows a modal list of servers built from provider names as (id, name) tuples, and reports the
 * chosen server over MessagingCenter after the modal closes. The constructor hands the tuples and
 * the page's Navigation to a page model. OnAppearing rebuilds the header, divider and list each
 * time and subscribes to taps, and OnDisappearing unsubscribes. A tapped row sends its tuple,
 * while the header's back arrow sends id 0 with an empty name. When the page is removed from its
 * parent, the page model is told once, guarded by a flag.
 */
using System;
using System.Linq;
using System.Collections.Generic;

using Xamarin.Forms;

using EldaVio.Shared.PageModels;
using EldaVio.Shared.Globals;
using EldaVio.Pages.Views;
using EldaVio.Pages.Cells;
using EldaVio.Globals;
using EldaVio.DataModels;

namespace EldaVio.Pages
{
	/// <summary>
	/// Page that lists the available servers and reports the selected one
	/// </summary>
	class ServerListPage : ContentPage
	{
		#region Fields
		private ListViewWithoutSeparators _list;
		private ButtonWithNoShadow _imgBack;
		private ButtonWithNoShadow _imgBlank;

		private Label _lblTitle;
		private StackLayout _header;

		private StackLayout _pageContent;

		private Image _titleDivider;

		/// <summary>
		/// Set on the first removal from the parent so the page model's OnPopped runs at most once;
		/// it is never reset.
		/// </summary>
		private bool _pagePopped;
		#endregion

		#region Properties
		public ServerListPageModel PageModel
		{
			get
			{
				return BindingContext as ServerListPageModel;
			}
			set
			{
				// Skips reassigning an equal model, so no redundant BindingContext change or
				// PropertyChanged notice is raised.
				if (object.Equals(PageModel, value))
				{
					return;
				}

				BindingContext = value;
				OnPropertyChanged();
			}
		}
		#endregion

		private void OnPopped()
		{
			if (_pagePopped)
			{
				// A second removal is only logged, and the page model is not told again.
				EldaVio.Globals.Logger.GetLogger().Error<ServerListPage>("double click: {PoppedPage} was ignored because it was already popped.", this);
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

			// A null parent means the page has been taken off its parent, which is treated as the
			// page being popped.
			if (Parent == null)
			{
				OnPopped();
			}
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ServerListPage"/> class
		/// </summary>
		/// <param name="providerNames">Servers to list</param>
		public ServerListPage(List<ProviderName> providerNames)
		{
			BackgroundColor = StyleKit.Colors.WhiteGrey;

			Title = Strings.Servers;

			// Each provider becomes an (Id, Name) tuple; OnItemTapped casts the selected item back
			// to this same tuple type, so the two must stay in step.
			var items = providerNames.Select(p => new Tuple<int, string>(p.Id, p.Name)).ToList();

			PageModel = new ServerListPageModel(items, Navigation);
		}

		protected override bool OnBackButtonPressed()
		{
			// back navigation is disabled on this page
			return true;
		}

		protected override void OnAppearing()
		{
			base.OnAppearing();

			_pageContent = new StackLayout();

			// The list is created anew on each appearance, so its tap subscription pairs with the
			// single unsubscribe in OnDisappearing.
			_list = new ListViewWithoutSeparators
			{
				BackgroundColor = Color.Transparent,
				ItemsSource = PageModel.Items,
				HasUnevenRows = true,
				ItemTemplate = new DataTemplate(typeof(EmployeeViewCell))
			};

			_list.ItemTapped += OnItemTapped;

			_header = CreateHeader();

			_titleDivider = new Image
			{
				HorizontalOptions = LayoutOptions.CenterAndExpand,
				Source = StyleKit.Icons.Divider
			};

			_pageContent = new StackLayout
			{
				Children =
				{
					_header,
					_titleDivider,
					_list
				}
			};

			// extra top padding on iOS
			Padding = new Thickness(3, Device.OnPlatform(30, 0, 0), 3, 3);

			Content = _pageContent;
		}

		protected override void OnDisappearing()
		{
			base.OnDisappearing();

			if (_list == null)
			{
				return;
			}
			// Removes the handler added in OnAppearing, so a list replaced on the next appearance
			// keeps no handler pointing at this page.
			_list.ItemTapped -= OnItemTapped;
		}

		/// <summary>
		/// HandleItem tapped
		/// </summary>
		/// <param name="sender">event sender</param>
		/// <param name="args">event args</param>
		private async void OnItemTapped(object sender, ItemTappedEventArgs args)
		{
			// Check to see if an item is selected.
			if (_list.SelectedItem == null)
			{
				return;
			}

			// Blocks further taps while the modal pops; the list is enabled again only after the
			// message has been sent.
			_list.IsEnabled = false;

			// If the selected item is not an (int, string) tuple, item is null and null is what
			// gets sent.
			var item = _list.SelectedItem as Tuple<int, string>;

			// Popping first means listeners receive the selection only after the modal is closed.
			await PageModel.NavigationPopModalAsync(Navigation);

			MessagingCenter.Send<Tuple<int, string>>(item, Messages.Message_AfterServerSelected);

			_list.IsEnabled = true;
		}

		private StackLayout CreateHeader()
		{
			_imgBack = new ButtonWithNoShadow
			{
				WidthRequest = 30,
				HorizontalOptions = LayoutOptions.StartAndExpand,
				Image = StyleKit.Icons.ArrowLeft,
				Command = new Command(async (o) =>
				{
					// The button stays disabled after use, so repeated presses during the pop do
					// nothing.
					_imgBack.IsEnabled = false;

					await PageModel.NavigationPopModalAsync(Navigation);

					// Sends id 0 with an empty name in place of a real selection, so listeners
					// still get a reply when the user backs out.
					MessagingCenter.Send<Tuple<int, string>>(new Tuple<int, string>(0, ""), Messages.Message_AfterServerSelected);
				}, (f) => PageModel.CanPopPage())
			};

			// title
			_lblTitle = new Label
			{
				HorizontalOptions = LayoutOptions.CenterAndExpand,
				VerticalOptions = LayoutOptions.Center,
				FontSize = StyleKit.Font.FontSize,
				FontAttributes = FontAttributes.Bold,
				Text = Title,
				XAlign = TextAlignment.Center,
				WidthRequest = 300
			};

			// placeholder to counter the back button
			_imgBlank = new ButtonWithNoShadow
			{
				WidthRequest = 30,
				HorizontalOptions = LayoutOptions.EndAndExpand,
				Image = StyleKit.Icons.Blank
			};

			// header
			var titleBar = new StackLayout
			{
				Orientation = StackOrientation.Horizontal,
				Padding = new Thickness(5, 0),
				Children =
				{
					_imgBack,
					_lblTitle,
					_imgBlank
				}
			};

			var searchBar = new Entry
			{
				Placeholder = EldaVio.Globals.Strings.Search,
				HorizontalOptions = LayoutOptions.FillAndExpand
			};

			return new StackLayout
			{
				Padding = new Thickness(3, 0),
				Orientation = StackOrientation.Vertical,
				BackgroundColor = StyleKit.Colors.WhiteGrey,
				Children =
				{
					titleBar
				}
			};
		}
	}
}
