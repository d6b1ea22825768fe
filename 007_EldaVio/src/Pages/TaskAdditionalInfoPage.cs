using EldaVio.Globals;
using EldaVio.Pages.Cells;
using EldaVio.Pages.Views;
using EldaVio.Shared.Globals;
using EldaVio.Shared.PageModels;
using System;
using System.Collections.Generic;
using Xamarin.Forms;

namespace EldaVio.Pages
{
    class TaskAdditionalInfoPage : ContentPage
#if DEBUG
		, IDisposableReference
#endif
    {
        ListViewWithoutSeparators _list;
        StackLayout _pageContent;

        StackLayout _header;
        ButtonWithNoShadow _imgBack;
        ButtonWithNoShadow _imgBlank;
        Image _titleDivider;
        Label _lblTitle;

        public TaskAdditionalInfoPageModel PageModel
        {
            get { return BindingContext as TaskAdditionalInfoPageModel; }
            set
            {
                if (Equals(PageModel, value)) return;
                BindingContext = value;
                OnPropertyChanged();
            }
        }
        bool _pagePopped;
        private void OnPopped()
        {
            if (_pagePopped)
            {
                Globals.Logger.GetLogger().Error("double click: {PoppedPage} was ignored because it was already popped.", this);
                return;
            }
            _pagePopped = true;
            PageModel?.OnPopped();
        }
        protected override void OnParentSet()
        {
            base.OnParentSet();
            if (Parent == null)
            {
                OnPopped();
            }
        }
        public TaskAdditionalInfoPage(string title, List<Tuple<string, string, string>> infoItems)
        {
            BackgroundColor = StyleKit.Colors.WhiteGrey;
            this.Title = title;

            PageModel = new TaskAdditionalInfoPageModel(infoItems);

            FlowDirection = Config.IsRTL ? FlowDirection.RightToLeft : FlowDirection.LeftToRight;
        }
        public void _list_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            if (e.ItemIndex != -1)
            {
                PageModel.ItemClicked(e.ItemIndex);
            }
        }
        protected override void OnAppearing()
        {
            base.OnAppearing();

            InfoDataTemplateSelector templateSelector = new InfoDataTemplateSelector();

            _list = new ListViewWithoutSeparators { BackgroundColor = Color.Transparent };
            _list.ItemsSource = PageModel.InfoItems;
            _list.HasUnevenRows = true;
            _list.ItemTemplate = templateSelector;

            _list.ItemTapped += _list_ItemTapped;

            _header = CreateHeader();
            _titleDivider = new Image { HorizontalOptions = LayoutOptions.CenterAndExpand, Source = StyleKit.Icons.Divider };

            _pageContent = new StackLayout
            {
                Children = { _header, _titleDivider, _list }
            };

            // Workaround for iOS7 "feature": ContentPage Title placement
            this.Padding = new Thickness(3, Device.OnPlatform(30, 0, 0), 3, 3);
            Content = _pageContent;
        }

        protected override void OnDisappearing()
        {
            if (_list != null)
            {
                _list.ItemTapped -= _list_ItemTapped;
                _list = null;
            }

            _imgBack = null;
            _imgBlank = null;

            _titleDivider = null;

            _lblTitle = null;
            Content = null;

            base.OnDisappearing();
        }

        StackLayout CreateHeader()
        {
            _imgBack = new ButtonWithNoShadow { WidthRequest = 30, HorizontalOptions = LayoutOptions.StartAndExpand, Image = StyleKit.Icons.ArrowLeft,
                Command = new Command(async () =>
                {
                    _imgBack.IsEnabled = false;
                    await PageModel.NavigationPopModalAsync(Navigation);
                })};
            _lblTitle = new Label()
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.Center,
                FontSize = StyleKit.Font.HeaderFontSize,
                FontAttributes = FontAttributes.Bold,
                Text = this.Title,
                XAlign = TextAlignment.Center,

                WidthRequest = 300
            };
            _imgBlank = new ButtonWithNoShadow { WidthRequest = 30, HorizontalOptions = LayoutOptions.EndAndExpand,
                Image = StyleKit.Icons.Blank };

            if (Config.IsRTL)
            {
                return new StackLayout
                {
                    Padding = new Thickness(5, 0),
                    Orientation = StackOrientation.Horizontal,
                    Children = { _imgBlank, _lblTitle, _imgBack }
                };
            }
            else
            {
                return new StackLayout
                {
                    Padding = new Thickness(5, 0),
                    Orientation = StackOrientation.Horizontal,
                    Children = { _imgBack, _lblTitle, _imgBlank }
                };
            }
        }

#if DEBUG
		string IDisposableReference.ReferenceStackTrace { get; set; }
		string IDisposableReference.CreationStackTrace { get; set; }
		string IDisposableReference.Type => GetType().FullName;
#endif
    }
}
