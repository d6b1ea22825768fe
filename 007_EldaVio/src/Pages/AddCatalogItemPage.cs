/*
 * Shows a modal form for a catalog item or task item. The constructor builds an
 * AddCatalogItemPageModel, makes it the binding context, and only then builds the layout, which
 * reads the model's icons and visible form fields. A header holds a back button, the title and an
 * OK button. OK runs the model's add step and, on success, notifies the caller through
 * MessagingCenter and the popPrevious callback before popping. Detaching the page from its parent
 * forwards a single OnPopped call to the model.
 */
using FFImageLoading.Forms;
using EldaVio.GlobalsX.UserControls;
using EldaVio.Globals;
using EldaVio.Pages.Cells.FormFields;
using EldaVio.Pages.Views;
using EldaVio.Shared.DataModels;
using EldaVio.Shared.DataModels.DatabaseTables;
using EldaVio.Shared.Globals;
using EldaVio.Shared.PageModels;
using System;
using System.Diagnostics;
using Xamarin.Forms;

namespace EldaVio.Pages
{
    class AddCatalogItemPage : ContentPage
    {
        private ListViewWithoutSeparators _list;
        private readonly FormFieldDataTemplateSelector _formFieldDataTemplateSelector;
        private StackLayout _pageContent;
        private StackLayout _header;
        private ButtonWithNoShadow _imgBack;
        private ButtonWithNoShadow _imgOK;
        private Label _lblTitle;

        /// <summary>
        /// When both this and _formFieldToSend are null the page only displays: the OK button shows
        /// a blank image and its command returns at once.
        /// </summary>
        private readonly Task _task;
        private readonly FormFieldToSend _formFieldToSend;
        /// <summary>
        /// Invoked with true after a successful add and with false on the hardware back button; the
        /// header back button does not invoke it.
        /// </summary>
        private readonly Action<bool> popPrevious;

        private AddCatalogItemPageModel PageModel
        {
            get { return BindingContext as AddCatalogItemPageModel; }
            set
            {
                // Returns early for an equal model so no property change is raised for PageModel.
                if (Equals(PageModel, value)) return;
                BindingContext = value;
                OnPropertyChanged(nameof(PageModel));
            }
        }

        /// <summary>
        /// Set by the first OnPopped so the model's OnPopped runs at most once per page, even if
        /// Parent is cleared more than once.
        /// </summary>
        private bool _pagePopped;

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

        protected override void OnParentSet()
        {
            base.OnParentSet();

            // A null Parent means the page has been detached, as happens when it is popped; this
            // is the only place the model is told of the pop.
            if (Parent == null)
                OnPopped();
        }

        public AddCatalogItemPage(CatalogItem catalogItem, TaskItem taskItem = null, Task task = null, FormFieldToSend formFieldToSend = null,
            bool hasTaskItems = false, Action<bool> popPrevious = null, bool editCatalogItem = false)
        {
            // The key must exist in the application resources and hold a Color, otherwise the
            // lookup or the cast throws during construction.
            BackgroundColor = (Color)Application.Current.Resources["OcTitlebarColor"];

            Title = taskItem == null ? Strings.CatalogItem : Strings.TaskItem;
            _formFieldDataTemplateSelector = new FormFieldDataTemplateSelector();
            _task = task;
            _formFieldToSend = formFieldToSend;
            this.popPrevious = popPrevious;
            // The model must exist before CreateLayout, which reads Icon1, Icon2 and
            // FormFieldsList from it; the same template selector instance goes to both the model
            // and the list.
            PageModel = new AddCatalogItemPageModel(Navigation, _formFieldDataTemplateSelector, catalogItem, taskItem, task, formFieldToSend, hasTaskItems, editCatalogItem);



            CreateLayout();
        }

        private void CreateLayout()
        {

            _pageContent = new StackLayout();
            _header = CreateHeader();

            Grid grdImages = new Grid
            {
                HorizontalOptions = LayoutOptions.Center,
                HeightRequest = 200
            };

            var _iconImage1 = new CachedImage
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            // The tap handler is attached only if Icon1 is set at build time; the lambda reads
            // PageModel.Icon1 again when tapped, and the Source binding follows later changes.
            if (PageModel.Icon1 != null)
            {
                _iconImage1.GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(() => { DisplayImagePopupPage(PageModel.Icon1); }) });
            }
            _iconImage1.SetBinding(CachedImage.SourceProperty, new Binding("Icon1"));

            var _iconImage2 = new CachedImage
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            // With Icon2 set, two equal star columns split the 200-high grid; otherwise a single
            // column holds Icon1, and Icon2 gets neither its binding nor a tap handler.
            if (PageModel.Icon2 != null)
            {
                _iconImage2.GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(() => { DisplayImagePopupPage(PageModel.Icon2); }) });
                _iconImage2.SetBinding(CachedImage.SourceProperty, new Binding("Icon2"));
                grdImages.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
                grdImages.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
                grdImages.Children.Add(_iconImage1, 0, 0);
                grdImages.Children.Add(_iconImage2, 1, 0);
            }
            else
            {
                grdImages.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
                grdImages.Children.Add(_iconImage1, 0, 0);
            }

            // Rows come from FormFieldsVisible, and the selector picks a template per field;
            // uneven rows let each field template size its own height.
            _list = new ListViewWithoutSeparators
            {
                BackgroundColor = Color.Transparent,
                ItemsSource = PageModel.FormFieldsList.FormFieldsVisible,
                HasUnevenRows = true,
                ItemTemplate = _formFieldDataTemplateSelector

            };

            var lineBreak = new ucPopup();
            var contentStack = new StackLayout
            {
                BackgroundColor = StyleKit.Colors.White,
                Padding = new Thickness(20, 5, 20, 5),
                VerticalOptions = LayoutOptions.FillAndExpand,
                Children = { grdImages, new Image { HorizontalOptions = LayoutOptions.CenterAndExpand, Source = StyleKit.Icons.Divider }, _list }
            };


            // With neither icon set, the image grid and divider are left out and the list sits
            // directly under the header.
            if (PageModel.Icon1 != null || PageModel.Icon2 != null)
            {
                _pageContent = new StackLayout
                {
                    BackgroundColor = StyleKit.Colors.White,
                    Orientation = StackOrientation.Vertical,
                    Children = { _header, contentStack, lineBreak }
                };
            }
            else
            {
                _pageContent = new StackLayout
                {
                    BackgroundColor = StyleKit.Colors.White,
                    Orientation = StackOrientation.Vertical,
                    Children = { _header, _list, lineBreak }
                };
            }

            Content = this._pageContent;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Subscribing here and unsubscribing in OnDisappearing keeps exactly one handler
            // attached however often the page reappears.
            _list.ItemTapped += ItemTapped;
        }

        /// <summary>
        /// Shows the icon at 300 by 300 in a modal ImagePopupPage; tapping the enlarged image
        /// disables it first, so a second tap cannot pop another modal.
        /// </summary>
        private void DisplayImagePopupPage(ImageSource imageSource)
        {
            var image = new CachedImage { WidthRequest = 300, HeightRequest = 300, Margin = 10, HorizontalOptions = LayoutOptions.Center, VerticalOptions = LayoutOptions.Center, DownsampleToViewSize = true, Source = imageSource };

            image.GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(async () => {
                image.IsEnabled = false;
                await MyUtils.NavigationPopModalAsync(this.Navigation);
            }) });
            var popupPageImage = new ImagePopupPage { Content = new StackLayout { VerticalOptions = LayoutOptions.Center, HorizontalOptions = LayoutOptions.Center, Children = { image } } };
            // The push is queued on the main thread because it changes the navigation stack.
            Device.BeginInvokeOnMainThread(async () => {
                Logger.GetLogger().Debug("PushModalAsync of popupPageImage");
                await Navigation.PushModalAsync(popupPageImage);
            });
        }

        protected override void OnDisappearing()
        {
            _list.ItemTapped -= ItemTapped;
            base.OnDisappearing();
        }

        /// <summary>
        /// Returning true stops the default back handling. The page instead tells the caller false
        /// and pops itself through the model. Errors are logged because nothing awaits the queued
        /// work.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            Device.BeginInvokeOnMainThread(async () => {
                try
                {
                    popPrevious?.Invoke(false);
                    await PageModel.NavigationPopModalAsync(this.Navigation);
                }
                catch (Exception ex)
                {
                    Logger.GetLogger().Error(ex, "Error in OnBackButtonPressed in AddCatalogItemPage");
                }
            });
            return true;
        }

        private StackLayout CreateHeader()
        {
            _imgBack = new ButtonWithNoShadow
            {
                WidthRequest = 30,
                HorizontalOptions = LayoutOptions.StartAndExpand,
                Image = StyleKit.Icons.Back,
                Margin = new Thickness(10, 0, 10, 0),
                Command = new Command(async () => {
                    // Disabled before the pop so repeated taps cannot start a second pop; it is
                    // not re-enabled.
                    _imgBack.IsEnabled = false;
                    await PageModel.NavigationPopModalAsync(this.Navigation);
                })
            };
            _lblTitle = new Label { HorizontalOptions = LayoutOptions.CenterAndExpand, VerticalOptions = LayoutOptions.Center, FontSize = StyleKit.Font.HeaderFontSize, FontAttributes = FontAttributes.Bold, TextColor = StyleKit.Colors.PageHeaderText, Text = Title, XAlign = TextAlignment.Center, WidthRequest = 300 };
            // The canExecute allows the command when there is no model, or when the model is not
            // in a job and CanPopPage returns true.
            _imgOK = new ButtonWithNoShadow
            {
                WidthRequest = 30,
                HorizontalOptions = LayoutOptions.EndAndExpand,
                Image = (_task != null || _formFieldToSend != null) ? StyleKit.Icons.CheckmarkWhite : StyleKit.Icons.Blank,
                Margin = new Thickness(10, 0, 10, 0),
                Command = new Command(() =>
                {
                    if (_task == null && _formFieldToSend == null)
                    {
                        return;
                    }
                    // The button is disabled and a job started before the add is queued, which
                    // blocks a second tap while the first is pending.
                    _imgOK.IsEnabled = false;
                    PageModel.StartJob();
                    Device.BeginInvokeOnMainThread(async () => {
                        // OnAddClick decides the outcome. On true the selected field is broadcast
                        // under Message_SelectedItem, the caller receives true and the page pops.
                        // On false the button is re-enabled so the user can retry.
                        if (PageModel.OnAddClick())
                        {
                            try
                            {
                                if (_formFieldToSend != null)
                                {
                                    MessagingCenter.Send(_formFieldToSend, Messages.Message_SelectedItem);
                                }
                                popPrevious?.Invoke(true);
                                await PageModel.NavigationPopModalAsync(this.Navigation);
                            }
                            catch (Exception ex)
                            {
                                Logger.GetLogger().Error(ex, "Error in CreateHeader in AddCatalogItemPage");
                            }
                        }
                        else
                        {
                            _imgOK.IsEnabled = true;
                        }
                    });
                    // EndJob runs as soon as the work is queued on the main thread, not after
                    // OnAddClick completes.
                    PageModel.EndJob();
                }, () => PageModel == null || (!PageModel.InJob() && PageModel.CanPopPage()))
            };

            return
                new StackLayout
                {
                    BackgroundColor = (Color)Application.Current.Resources["OcTitlebarColor"],
                    Orientation = StackOrientation.Horizontal,
                    Children =
                    {
                        _imgBack,
                        _lblTitle,
                        _imgOK
                    }
                };
        }

        /// <summary>
        /// Clearing the selection removes the highlight from the tapped row.
        /// </summary>
        private void ItemTapped(object sender, ItemTappedEventArgs e)
        { _list.SelectedItem = null; }
    }
}
