/*
 * Builds the title and body of the meters popup in code rather than XAML. The header is a centered
 * label whose text comes from a localized string. The body is a three-row grid: row 0 holds a
 * scan-and-search line, row 1 holds two buttons that both call MetersPopupToggleShowAll, and row 2
 * holds a list of the filtered meters. Bindings given only a path resolve against whatever
 * BindingContext the grid inherits from its host.
 */
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using EldaVio.Converters;
using EldaVio.Globals;
using EldaVio.GlobalsX.UserControls;

namespace EldaVio.Pages
{
    public partial class TasksPageX1 : ContentPage
    {
        private View CreateMetersPopupHeaderView()
        {
            var label = new Label
            {
                VerticalTextAlignment = TextAlignment.Center,
                HorizontalTextAlignment = TextAlignment.Center
            };
            // The "." path with an explicit source binds the text to the string object itself, so
            // no BindingContext is needed.
            label.SetBinding(Label.TextProperty, new Binding(".", source: Strings.TaskMeters));
            return label;
        }

        private View CreateMetersPopupContentView()
        {
            var grid = new Grid();
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            var metersPopupList = new global::Syncfusion.ListView.XForms.SfListView();
            // Giving the grid its own name scope lets the list be looked up as "metersPopupList"
            // within this popup.
            var nameScope = new NameScope();
            NameScope.SetNameScope(grid, nameScope);
            ((INameScope)nameScope).RegisterName("metersPopupList", metersPopupList);
            // StyleId is set only when it is still null, so a value already assigned is kept.
            if (metersPopupList.StyleId == null)
                metersPopupList.StyleId = "metersPopupList";

            var searchLine = new ucScanAndTextSearchline();
            Grid.SetRow(searchLine, 0);
            searchLine.SetBinding(ucScanAndTextSearchline.BarcodeCommandProperty, "MeterSelectBarcodeCommand");
            // TwoWay makes the text typed in the search line write back to MeterSelectSearchTxt.
            searchLine.SetBinding(ucScanAndTextSearchline.SearchTextProperty, "MeterSelectSearchTxt", BindingMode.TwoWay);
            searchLine.SetBinding(ucScanAndTextSearchline.TextChangedCommandProperty, "MeterSelectTxtChangedCommand");
            searchLine.SetBinding(ucScanAndTextSearchline.ClearButtonCommandProperty, "MeterSelectTxtClearCommand");
            grid.Children.Add(searchLine);

            var showAllButton = new Button
            {
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center
            };
            Grid.SetRow(showAllButton, 1);
            showAllButton.SetBinding(Button.TextProperty, new Binding(".", source: Strings.ShowAll));
            // Both buttons share row 1. This one reads MetersPopupShowAll through Bool2Not, while
            // the hide-sent button below binds the same flag directly.
            showAllButton.SetBinding(VisualElement.IsVisibleProperty, new Binding("MetersPopupShowAll", converter: new Bool2Not()));
            showAllButton.Clicked += MetersPopupToggleShowAll;
            grid.Children.Add(showAllButton);

            var hideSentButton = new Button
            {
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center
            };
            Grid.SetRow(hideSentButton, 1);
            hideSentButton.SetBinding(Button.TextProperty, new Binding(".", source: Strings.HideSentMeters));
            hideSentButton.SetBinding(VisualElement.IsVisibleProperty, "MetersPopupShowAll");
            hideSentButton.Clicked += MetersPopupToggleShowAll;
            grid.Children.Add(hideSentButton);

            Grid.SetRow(metersPopupList, 2);
            metersPopupList.SetBinding(global::Syncfusion.ListView.XForms.SfListView.ItemsSourceProperty, "MeterSelectMetersFiltered");
            metersPopupList.VerticalOptions = LayoutOptions.FillAndExpand;
            metersPopupList.HorizontalOptions = LayoutOptions.FillAndExpand;
            metersPopupList.ItemTapped += MeterSelectItemTapped;
            // CreateMeterItemView is called to build the view for each item in
            // MeterSelectMetersFiltered.
            metersPopupList.ItemTemplate = new DataTemplate(CreateMeterItemView);
            grid.Children.Add(metersPopupList);

            return grid;
        }
    }
}
