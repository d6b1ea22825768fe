/*
 * A modal Xamarin.Forms page that lets the user pick one string pair from a searchable list and
 * writes the choice into a form field object. The constructor sets a WebServiceItemsPageModel as
 * the binding context, and every OnAppearing rebuilds the header, the search bar and the list
 * around that model's Items. A tap copies the pair into the stored field, awaits the model's modal
 * pop, then broadcasts the field through MessagingCenter. Removal from the navigation stack is
 * detected through OnParentSet and forwarded once to the page model.
 */
using EldaVio.Shared.Helpers;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using EldaVio.Shared.Models;
using EldaVio.Pages.Views;
using EldaVio.Pages.Cells;
using EldaVio.Behaviors;
using EldaVio.Globals;
using EldaVio.Controls;
using EldaVio.Shared.DataModels;

using EldaVio.Shared.PageModels;
using Xamarin.Forms;
using XLabs.Forms.Pages;

namespace EldaVio.Pages
{
    class WebServiceItemsPage : ContentPage
    {
        public WebServiceItemsPageModel PageModel
        {
            // Yields null whenever the binding context is not a WebServiceItemsPageModel.
            get { return BindingContext as WebServiceItemsPageModel; }
            set
            {
                // Skips reassigning an equal model, so bindings are not reset and no change
                // notification is raised.
                if (Equals(PageModel, value))
                    return;

                BindingContext = value;
                OnPropertyChanged();
            }
        }

        ListViewWithoutSeparators _list;
        ButtonWithNoShadow _imgBack, _imgBlank;
        Label _lblTitle;
        StackLayout _header, _pageContent;
        Image _titleDivider;
        readonly FormFieldToSend _ffts;
        /// <summary>
        /// Set the first time the page loses its parent and never cleared.
        /// </summary>
        bool _pagePopped;

        void OnPopped()
        {
            // A second detach, for example after a double tap on back, is only logged, so
            // PageModel.OnPopped runs at most once.
            if (_pagePopped)
            {
                Logger.GetLogger().Error("double click: {PoppedPage} was ignored because it was already popped.", this);
                return;
            }
            _pagePopped = true;

            if (PageModel != null)
                PageModel.OnPopped();
        }

        protected override void OnParentSet()
        {
            base.OnParentSet();

            // A null parent means the page has been removed from navigation.
            if (Parent == null)
                OnPopped();
        }

        public WebServiceItemsPage(ref FormFieldToSend ffts, List<Tuple<string, string>> items)
        {
            _ffts = ffts;
            BackgroundColor = Shared.Globals.StyleKit.Colors.WhiteGrey;
            Title = ffts.Label;
            // The model must exist before OnAppearing, which reads PageModel.Items.
            PageModel = new WebServiceItemsPageModel(items, Navigation);
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            _pageContent = new StackLayout { };

            // The list is recreated on each appearance, and OnDisappearing detaches the handler
            // from whichever list is current.
            _list = new ListViewWithoutSeparators()
            {
                BackgroundColor = Color.Transparent,
                ItemsSource = PageModel.Items,
                HasUnevenRows = true,
                ItemTemplate = new DataTemplate(typeof(EmployeeViewCell))
            };
            _list.ItemTapped += OnItemTapped;

            _header = CreateHeader();

            _titleDivider = new Image() { HorizontalOptions = LayoutOptions.CenterAndExpand, Source = Shared.Globals.StyleKit.Icons.Divider };

            _pageContent = new StackLayout
            {
                Children = { _header, _titleDivider, _list }
            };

            // Device.OnPlatform(30, 0, 0) gives 30 units of top padding on iOS and 0 on Android
            // and Windows Phone.
            Padding = new Thickness(3, Device.OnPlatform(30, 0, 0), 3, 3);
            Content = _pageContent;
        }



        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            // The list is still null if the page disappears before it has ever appeared.
            if (_list == null)
                return;
            _list.ItemTapped -= OnItemTapped;
        }

        async void OnItemTapped(object sender, ItemTappedEventArgs args)
        {
            if (_list.SelectedItem == null)
                return;
            // Disabling the list blocks further taps until the pop has finished.
            _list.IsEnabled = false;
            // A non-Tuple item yields null, so both fields become null. For the pair ("42",
            // "Alice"), Value becomes "Alice" and ValueBehind becomes "42".
            var selectedItem = _list.SelectedItem as Tuple<string, string>;
            _ffts.Value = selectedItem?.Item2;
            _ffts.ValueBehind = selectedItem?.Item1;

            await PageModel.NavigationPopModalAsync(Navigation);
            // Sent only after the pop completes, so listeners receive the filled field once this
            // page is gone.
            MessagingCenter.Send(_ffts, Shared.Globals.Messages.Message_AfterWebServiceItemSelected);
            _list.IsEnabled = true;
        }

        StackLayout CreateHeader()
        {
            // The back button disables itself before popping so that repeated taps cannot start a
            // second pop.
            _imgBack = new ButtonWithNoShadow()
            {
                WidthRequest = 30,
                HorizontalOptions = LayoutOptions.StartAndExpand,
                Image = Shared.Globals.StyleKit.Icons.ArrowLeft,
                Command = new Command(async () => { _imgBack.IsEnabled = false; await PageModel.NavigationPopModalAsync(Navigation); })
            };

            _lblTitle = new Label()
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.Center,
                FontSize = Shared.Globals.StyleKit.Font.FontSize,
                FontAttributes = FontAttributes.Bold,
                Text = Title,
                XAlign = TextAlignment.Center,
                WidthRequest = 300
            };

            // Has no command; its width matches the back button so the title stays centred between
            // them.
            _imgBlank = new ButtonWithNoShadow()
            {
                WidthRequest = 30,
                HorizontalOptions = LayoutOptions.EndAndExpand,
                Image = Shared.Globals.StyleKit.Icons.Blank,
            };

            var headerMainStackLayout = new StackLayout()
            {
                Padding = new Thickness(5, 0),
                Orientation = StackOrientation.Horizontal,
                Children =
                {
                    _imgBack,
                    _lblTitle,
                    _imgBlank
                }
            };


            var searchEntry = new Entry
            {
                Placeholder = Strings.Search,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };

            // Every text change refreshes the list with the current text, and the search button
            // below repeats the same call.
            searchEntry.Behaviors.Add(new EntryTextChangedBehavior
            {
                Command = new Command(() =>
                {
                    PageModel.RefreshList(searchEntry.Text);
                })
            });
            var _btnSearch = new ButtonWithNoShadow()
            {
                WidthRequest = 30,
                HorizontalOptions = LayoutOptions.End,
                Image = Shared.Globals.StyleKit.Icons.Search,
                Command = new Command(() =>
                {
                    PageModel.RefreshList(searchEntry.Text);
                })
            };


            var _btnscan = new ButtonWithNoShadow()
            {
                WidthRequest = 30,
                Image = Shared.Globals.StyleKit.Icons.CatalogItems,
                Command = new Command(() =>
                {
                    PageModel.OnBarCodeScanRequest();
                })
            };


            var searchBarStackLayout = new StackLayout()
            {
                Padding = new Thickness(3, 0),
                Orientation = StackOrientation.Horizontal,
                BackgroundColor = Shared.Globals.StyleKit.Colors.WhiteGrey,
                Children =
                {
                    _btnscan,
                    searchEntry,
                    _btnSearch
                }
            };

            // Entry.Text binds two-way by default, so StrToSearch on the page model stays in sync
            // with what is typed.
            searchEntry.SetBinding(Entry.TextProperty, nameof(PageModel.StrToSearch));

            // The title row sits above the search row, and OnAppearing places this block above the
            // divider and the list.
            return new StackLayout()
            {
                Padding = new Thickness(3, 0),
                Orientation = StackOrientation.Vertical,
                BackgroundColor = Shared.Globals.StyleKit.Colors.WhiteGrey,
                Children =
                {
                    headerMainStackLayout,
                    searchBarStackLayout
                }
            };
        }
    }
}
