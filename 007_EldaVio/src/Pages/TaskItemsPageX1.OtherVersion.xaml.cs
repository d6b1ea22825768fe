/*
 * Runs the page that lists a task's items for one work operation and drives the hardware barcode
 * scanner around them. The constructor picks the row template, sets the title, wires the scan
 * trigger's press and release handlers and sets the flash and manual buttons. OnAppearing creates
 * the Honeywell scanner object on first use, sets the barcode timer interval and claims the
 * scanner; OnDisappearing marks the page as closing and then releases it. Back navigation is held
 * while the view model is refreshing. The nested builder constructs each row cell in code with a
 * quantity-entry row and a checkmark row, each shown or hidden through the page's IsBinary value.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Acr.UserDialogs;
using EldaVio.Services;
using EldaVio.Services.Models;
using EldaVio.Components;
using static EldaVio.Services.HandHeld.Honeywell;
using EldaVio.Services.BarcodeLibrary.Enums;
using EldaVio.ViewModel;
using EldaVio.Shared.Globals;
using EldaVio.BusinessLayer;
using EldaVio.Converters;

namespace EldaVio.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TaskItemsPageX1 : ContentPage
    {
        /// <summary>
        /// Static, so one value is shared by every instance of this page and outlives any single
        /// page.
        /// </summary>
        private static BarcodeReader.PowerMode _lastPowerMode = BarcodeReader.PowerMode.NORMAL;

        public TaskItemsPageX1()
        {
            InitializeComponent();

            // Only when catalog-number-only mode is on is the list's template swapped for the page
            // resource "SerialOrCatalogNumber"; the cast yields null if that resource is not a
            // DataTemplate.
            if (ViewModel.ShowOnlyCatalogNumber)
                ItemsListView.ItemTemplate = this.Resources["SerialOrCatalogNumber"] as DataTemplate;


            ScanButton.IsVisible = false;

            // Joins task and operation names, e.g. "Count" and "Store" give "Count - Store".
            Title = ViewModel.TaskName + " - " + ViewModel.WorkOperation.Name;

            // Each page instance starts with its own empty list of parse results.
            ParseResultsList = new List<ParseResult>();

            scanTrigger.Pressed += ScanTrigger_Pressed;
            scanTrigger.Released += ScanTrigger_Released;

            InitializeListeners();
            FlashOnOffButton.IsVisible = FileManager.IsUseFlashMobileDevice;
            // Reflects the selection mode only at construction; a later change of mode does not
            // update this.
            ManualButton.IsEnabled = ItemsListView.SelectionMode == Syncfusion.ListView.XForms.SelectionMode.Single;
        }

        protected override void OnAppearing()
        {         

            if (ViewModel.Permission.isBarcodeScannerAvailable == true)
            {
                // The null check means the scanner object is built on the first appearance and
                // reused on later ones.
                if (HonyWellBarcodeObject == null)
                {
                    CreateHoneywellClass();
                }

                // The interval is set before the claim, so the timer runs with the current
                // configuration once the scanner is held.
                barcodeTimer.Interval = ConfigurationsTask.BarcodeTimerInterval;
                AttemptToClaimScanner(true);

                isClosePage = false;
            }

            // Whitespace-only messages are trimmed to length 0 and show no toast.
            if (ConfigurationsTask.MessageOnOpen.Trim().Length > 0)
                Device.BeginInvokeOnMainThread(() => { UserDialogs.Instance.Toast(ConfigurationsTask.MessageOnOpen, TimeSpan.FromSeconds(ConfigurationsTask.MessageOnOpenDuration)); });

            base.OnAppearing();
        }

        protected override void OnDisappearing()
        {
            {
                // Set before the scanner is released, so code checking the flag already sees the
                // page as closing.
                isClosePage = true;
            }

            if (ViewModel.Permission.isBarcodeScannerAvailable == true)
            {
                AttemptToClaimScanner(false);
            }

            base.OnDisappearing();
        }

        protected override bool OnBackButtonPressed()
        {
            if (this.BindingContext is TaskItemsPageViewModel myViewModel)
            {
                // Returning true consumes the back press, keeping the user on the page until the
                // refresh ends; any other binding context falls through to the default behaviour.
                if (myViewModel.IsRefreshing)
                    return true;
            }

            return base.OnBackButtonPressed();
        }

        private sealed partial class ItemRowTemplateBuilder
        {
            /// <summary>
            /// Builds ViewCell, then Frame, then StackLayout holding two grids: the quantity grid's
            /// visibility is IsBinary passed through "Bool2Not", while the checkmark grid binds
            /// IsBinary directly.
            /// </summary>
            internal object LoadDataTemplate()
            {
                // Bindings that name these elements as source reach the page's view model;
                // bindings without a source resolve against the row's item.
                var parentPage = root.FindByName<object>("parentPage");
                var listView = root.FindByName<object>("listView");

                var viewCell = new ViewCell();
                var frame = new Frame
                {
                    BackgroundColor = Color.Transparent,
                    HasShadow = false,
                    Margin = new Thickness(0, 2),
                    Padding = new Thickness(0)
                };
                var content = new StackLayout();

                // Quantity entry row
                var quantityGrid = new Grid { RowSpacing = 0, VerticalOptions = LayoutOptions.Center };
                quantityGrid.SetBinding(VisualElement.IsVisibleProperty, new Binding("BindingContext.IsBinary", converter: (IValueConverter)FindResource("Bool2Not"), source: parentPage));
                quantityGrid.ColumnDefinitions.Add(new ColumnDefinition());
                // With the first column at 1* and this one at 0.20*, the entry gets 0.2 / 1.2,
                // about 17% of the row width.
                quantityGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.20, GridUnitType.Star) });

                var quantityTexts = new StackLayout { VerticalOptions = LayoutOptions.Center };
                Grid.SetColumn(quantityTexts, 0);

                var quantityNameLabel = new Label();
                quantityNameLabel.SetBinding(Label.TextProperty, new Binding("Name"));
                // The path "." with this source binds to the font size object itself rather than
                // to a property of the item.
                quantityNameLabel.SetBinding(Label.FontSizeProperty, new Binding(".", source: StyleKit.Font.FontSize));
                quantityNameLabel.SetBinding(Label.TextColorProperty, new Binding("IsHighlight", converter: (IValueConverter)FindResource("IsHighlightToColor")));
                quantityNameLabel.SetBinding(Label.HorizontalTextAlignmentProperty, new Binding("Name", converter: (IValueConverter)FindResource("StringToTextAlignment")));
                quantityNameLabel.VerticalTextAlignment = TextAlignment.Center;
                // The name label hides in catalog-number-only mode; the number label below has no
                // such binding and stays visible.
                quantityNameLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("BindingContext.ShowOnlyCatalogNumber", converter: (IValueConverter)FindResource("InverseBooleanConverter"), source: parentPage));
                quantityTexts.Children.Add(quantityNameLabel);

                var quantityNumberLabel = new Label();
                // The path "." hands the whole item to the converter, which chooses the text from
                // it.
                quantityNumberLabel.SetBinding(Label.TextProperty, new Binding(".", converter: (IValueConverter)FindResource("SerialOrCatalogNumber")));
                quantityNumberLabel.SetBinding(Label.FontSizeProperty, new Binding(".", source: StyleKit.Font.FontSize));
                quantityNumberLabel.SetBinding(Label.TextColorProperty, new Binding("IsHighlight", converter: (IValueConverter)FindResource("IsHighlightToColor")));
                quantityNumberLabel.SetBinding(Label.HorizontalTextAlignmentProperty, new Binding("Name", converter: (IValueConverter)FindResource("StringToTextAlignment")));
                quantityNumberLabel.VerticalTextAlignment = TextAlignment.Center;
                quantityTexts.Children.Add(quantityNumberLabel);

                quantityGrid.Children.Add(quantityTexts);

                var quantityEntry = new Entry();
                Grid.SetColumn(quantityEntry, 1);
                // Every row's entry shares the page's TextChanged and Unfocused handlers, so those
                // handlers must work out which item they belong to.
                quantityEntry.TextChanged += root.Entry_TextChanged;
                quantityEntry.SetBinding(Entry.TextProperty, new Binding("Quantity"));
                quantityEntry.HorizontalTextAlignment = TextAlignment.Center;
                quantityEntry.SetBinding(Entry.FontSizeProperty, new Binding(".", source: StyleKit.Font.FontSize));
                quantityEntry.Unfocused += root.Entry_Unfocused;
                quantityEntry.VerticalOptions = LayoutOptions.Center;

                // Read-only state is decided by the converter from four inputs: the page's
                // IsQuantityReadOnly, the item's SerialNumber, the item itself and the page's
                // whole view model.
                var readOnlyBinding = new MultiBinding { Converter = new IsReadOnlyTaskItemEntry() };
                readOnlyBinding.Bindings.Add(new Binding("BindingContext.IsQuantityReadOnly", source: parentPage));
                readOnlyBinding.Bindings.Add(new Binding("SerialNumber"));
                readOnlyBinding.Bindings.Add(new Binding("."));
                readOnlyBinding.Bindings.Add(new Binding("BindingContext", source: parentPage));
                quantityEntry.SetBinding(InputView.IsReadOnlyProperty, readOnlyBinding);

                quantityGrid.Children.Add(quantityEntry);
                content.Children.Add(quantityGrid);

                // Checkmark row
                var checkmarkGrid = new Grid { RowSpacing = 0, VerticalOptions = LayoutOptions.Center };
                checkmarkGrid.SetBinding(VisualElement.IsVisibleProperty, new Binding("BindingContext.IsBinary", source: parentPage));
                // Right-to-left configuration flips the grid, putting the checkmark column on the
                // right.
                checkmarkGrid.SetBinding(VisualElement.FlowDirectionProperty, new Binding(".", converter: (IValueConverter)FindResource("IsRtl2FlowDirectionRtl"), source: Config.IsRTL));
                // Mirrors the quantity row's proportions: the checkmark takes 0.20* before the 1*
                // text column.
                checkmarkGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.20, GridUnitType.Star) });
                checkmarkGrid.ColumnDefinitions.Add(new ColumnDefinition());

                var checkmarkImage = new Image();
                Grid.SetColumn(checkmarkImage, 0);
                // The image follows Quantity, so changing the quantity updates the checkmark.
                checkmarkImage.SetBinding(Image.SourceProperty, new Binding("Quantity", converter: (IValueConverter)FindResource("QuantityToCheckmark")));
                checkmarkImage.Margin = new Thickness(15);

                var checkmarkTap = new TapGestureRecognizer();
                // The command comes from the list view's binding context while the parameter is
                // the tapped row's item.
                checkmarkTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.CheckmarkTappedCommand", source: listView));
                checkmarkTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
                checkmarkImage.GestureRecognizers.Add(checkmarkTap);
                checkmarkGrid.Children.Add(checkmarkImage);

                var checkmarkTexts = new StackLayout { VerticalOptions = LayoutOptions.Center };
                Grid.SetColumn(checkmarkTexts, 1);

                var checkmarkNameLabel = new Label();
                checkmarkNameLabel.SetBinding(Label.TextProperty, new Binding("Name"));
                checkmarkNameLabel.SetBinding(Label.FontSizeProperty, new Binding(".", source: StyleKit.Font.FontSize));
                checkmarkNameLabel.SetBinding(Label.TextColorProperty, new Binding("IsHighlight", converter: (IValueConverter)FindResource("IsHighlightToColor")));
                checkmarkNameLabel.VerticalTextAlignment = TextAlignment.Center;
                checkmarkNameLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("BindingContext.ShowOnlyCatalogNumber", converter: (IValueConverter)FindResource("InverseBooleanConverter"), source: parentPage));
                checkmarkTexts.Children.Add(checkmarkNameLabel);

                var checkmarkNumberLabel = new Label();
                checkmarkNumberLabel.SetBinding(Label.TextProperty, new Binding(".", converter: (IValueConverter)FindResource("SerialOrCatalogNumber")));
                checkmarkNumberLabel.SetBinding(Label.FontSizeProperty, new Binding(".", source: StyleKit.Font.FontSize));
                checkmarkNumberLabel.SetBinding(Label.TextColorProperty, new Binding("IsHighlight", converter: (IValueConverter)FindResource("IsHighlightToColor")));
                checkmarkNumberLabel.VerticalTextAlignment = TextAlignment.Center;
                checkmarkTexts.Children.Add(checkmarkNumberLabel);

                checkmarkGrid.Children.Add(checkmarkTexts);
                content.Children.Add(checkmarkGrid);

                frame.Content = content;
                viewCell.View = frame;
                return viewCell;
            }

            /// <summary>
            /// Walks parentValues in order and returns the first visual element resource dictionary
            /// holding the key, skipping non-visual parents; otherwise falls back to application
            /// resources, whose indexer throws if the key is absent.
            /// </summary>
            private object FindResource(string key)
            {
                foreach (var parent in parentValues)
                {
                    if (parent is VisualElement element && element.Resources != null && element.Resources.TryGetValue(key, out var value))
                        return value;
                }

                return Application.Current.Resources[key];
            }
        }
    }
}
