using System;
using System.Collections.ObjectModel;
using System.Linq;
using EldaVio.Globals;
using EldaVio.Pages.Cells;
using EldaVio.Pages.Views;
using EldaVio.Shared.DataModels;
using EldaVio.Shared.Globals;
using EldaVio.Shared.PageModels;
using Xamarin.Forms;

namespace EldaVio.Pages
{
    class FormDataTablePage : ContentPage
#if DEBUG
		, IDisposableReference
#endif
    {
        private SearchBar _searchbar;
        private ButtonWithNoShadow _cancelButton;

        public FormDataTablePageModel PageModel
        {
            get { return BindingContext as FormDataTablePageModel; }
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

        readonly ListView list = new ListView();
        public FormDataTablePage(ref FormFieldToSend formFieldToSend)
        {
            SetBinding(TitleProperty, new Binding("LabelToDisplay"));
            PageModel = new FormDataTablePageModel(ref formFieldToSend);

            list = new ListView
            {
                ItemsSource = PageModel.FormDataTables,
                HasUnevenRows = true,
                ItemTemplate = new DataTemplate(typeof(OneRowViewCell))
            };

            FormFieldToSend ffts = formFieldToSend;

            list.ItemTapped += async (sender, args) =>
            {
                if (list.SelectedItem == null)
                {
                    return;
                }

                if (!(args.Item is EldaVio.DataModels.FormDataTable tappedItem))
                {
                    return;
                }

                PageModel.OnItemTapped(tappedItem.Name);
                if (PageModel.FormDataTables.Count > 1)
                {
                    return;
                }

                list.IsEnabled = false;
                if (PageModel.CanPopPage())
                {
                    await PageModel.NavigationPopModalAsync(Navigation);
                    MessagingCenter.Send(ffts, Messages.Message_AfterDataTableSelected);
                }

            };

            _cancelButton = new ButtonWithNoShadow { WidthRequest = 30, HorizontalOptions = LayoutOptions.StartAndExpand,
                Image = StyleKit.Icons.Cross,
                Command = new Command(async () =>
                {
                    _cancelButton.IsEnabled = false;
                    PageModel.OnCancelPressed();
                    await PageModel.NavigationPopModalAsync(Navigation);
                    MessagingCenter.Send(ffts, Messages.Message_AfterDataTableSelected);
                })};
            Label LineProjTitleLbl = new Label
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.Center,
                FontSize = StyleKit.Font.FontSize,
                FontAttributes = FontAttributes.Bold,
                Text = formFieldToSend.Label
            };
            ButtonWithNoShadow imgBlank = new ButtonWithNoShadow { HorizontalOptions = LayoutOptions.EndAndExpand,
                Image = StyleKit.Icons.Blank };
            StackLayout titleLayout = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Children = { _cancelButton, LineProjTitleLbl, imgBlank }
            };
            Image titleDivider = new Image { HorizontalOptions = LayoutOptions.CenterAndExpand, Source = StyleKit.Icons.Divider };
            Label TitleLbl = new Label
            {
                HorizontalOptions = LayoutOptions.Center,
                FontSize = StyleKit.Font.FontSize
            };
            TitleLbl.SetBinding(Label.TextProperty, "LabelToDisplay");
            Image lineDivider = new Image { Source = StyleKit.Icons.LineDeepBlueSky };
            _searchbar = new SearchBar { Placeholder = Strings.Search, IsVisible = true, Text = "" };
            _searchbar.TextChanged += FilterList;
            // Workaround for iOS7 "feature": ContentPage Title placement
            this.Padding = new Thickness(10, Device.OnPlatform(30, 0, 0), 10, 5);
            Content = new StackLayout
            {
                Children = { titleLayout, titleDivider, TitleLbl, lineDivider, _searchbar, list }
            };
        }
        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            _searchbar.TextChanged -= FilterList;
        }
        // TextChanged method
        public void FilterList(object sender, TextChangedEventArgs e)
        {
            list.BeginRefresh();
            if (string.IsNullOrWhiteSpace(e.NewTextValue))
            {
                PageModel.FormDataTables = PageModel.FormDataTablesOrigNotFiltered;
            }
            else
            {
                PageModel.FormDataTables = new ObservableCollection<EldaVio.DataModels.FormDataTable>(PageModel.FormDataTablesOrigNotFiltered.Where(x => x.Name.ToLower().Contains(e.NewTextValue.ToLower())));
            }
            list.ItemsSource = PageModel.FormDataTables;
            list.EndRefresh();
        }
#if DEBUG
		string IDisposableReference.ReferenceStackTrace { get; set; }
		string IDisposableReference.CreationStackTrace { get; set; }
		string IDisposableReference.Type => GetType().FullName;
#endif
    }
}
