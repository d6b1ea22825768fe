using System.Windows.Input;
using EldaVio.Globals;
using EldaVio.Shared.Globals;
using Xamarin.Forms;

namespace EldaVio.GlobalsX.UserControls
{
    /// <summary>
    /// Search line of the lists: a text box bound two-way to SearchText that runs
    /// TextChangedCommand with the text on every change, a scan button (BarcodeCommand) and a
    /// clear button (ClearButtonCommand).
    /// </summary>
    public class ucScanAndTextSearchline : Grid
    {
        public static readonly BindableProperty SearchTextProperty =
            BindableProperty.Create(nameof(SearchText), typeof(string), typeof(ucScanAndTextSearchline), null, BindingMode.TwoWay);

        public static readonly BindableProperty BarcodeCommandProperty =
            BindableProperty.Create(nameof(BarcodeCommand), typeof(ICommand), typeof(ucScanAndTextSearchline));

        public static readonly BindableProperty ClearButtonCommandProperty =
            BindableProperty.Create(nameof(ClearButtonCommand), typeof(ICommand), typeof(ucScanAndTextSearchline));

        public static readonly BindableProperty TextChangedCommandProperty =
            BindableProperty.Create(nameof(TextChangedCommand), typeof(ICommand), typeof(ucScanAndTextSearchline));

        public ucScanAndTextSearchline()
        {
            ColumnSpacing = 5;
            Padding = new Thickness(5, 2);
            ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

            var scanButton = new ImageButton { Source = StyleKit.Icons.BarcodeScannerLarge, WidthRequest = 35, HeightRequest = 35, BackgroundColor = Color.Transparent };
            scanButton.SetBinding(ImageButton.CommandProperty, new Binding(nameof(BarcodeCommand), source: this));

            var searchEntry = new Entry { Placeholder = Strings.Search, FontSize = StyleKit.Font.FontSize };
            searchEntry.SetBinding(Entry.TextProperty, new Binding(nameof(SearchText), BindingMode.TwoWay, source: this));
            searchEntry.TextChanged += (sender, e) =>
            {
                if (TextChangedCommand != null && TextChangedCommand.CanExecute(e.NewTextValue))
                {
                    TextChangedCommand.Execute(e.NewTextValue);
                }
            };

            var clearButton = new ImageButton { Source = StyleKit.Icons.Cross, WidthRequest = 30, HeightRequest = 30, BackgroundColor = Color.Transparent };
            clearButton.SetBinding(ImageButton.CommandProperty, new Binding(nameof(ClearButtonCommand), source: this));

            Children.Add(scanButton, 0, 0);
            Children.Add(searchEntry, 1, 0);
            Children.Add(clearButton, 2, 0);
        }

        public string SearchText
        {
            get => (string)GetValue(SearchTextProperty);
            set => SetValue(SearchTextProperty, value);
        }

        public ICommand BarcodeCommand
        {
            get => (ICommand)GetValue(BarcodeCommandProperty);
            set => SetValue(BarcodeCommandProperty, value);
        }

        public ICommand ClearButtonCommand
        {
            get => (ICommand)GetValue(ClearButtonCommandProperty);
            set => SetValue(ClearButtonCommandProperty, value);
        }

        public ICommand TextChangedCommand
        {
            get => (ICommand)GetValue(TextChangedCommandProperty);
            set => SetValue(TextChangedCommandProperty, value);
        }
    }
}
