/*
 * Builds, in code, a two-column header grid whose binding context supplies Key, Count and Items.
 * Column 0 shows Key, and column 1 holds two stacked labels whose visibility follows the
 * HasSerialNumbers flag read through the parent page's BindingContext. Sizes and colors are bound
 * to values in the shared style kit. The two helpers resolve converters and the parent page by
 * searching parentValues, so that array must be assigned before LoadDataTemplate is called.
 */
using Xamarin.Forms;

namespace EldaVio.Pages
{
    public partial class TaskItemsPageX1 : global::Xamarin.Forms.ContentPage
    {
        private sealed partial class GroupHeaderTemplate
        {
            /// <summary>
            /// Both helpers search this array in order and stop at the first match; if it is null,
            /// their foreach throws NullReferenceException.
            /// </summary>
            internal object[] parentValues;

            internal object LoadDataTemplate()
            {
                var row11 = new Label();
                var column1 = new Label();
                var grid1 = new Grid
                {
                    Padding = new Thickness(5, 5, 5, 5),
                    Margin = new Thickness(0, 1, 0, 1),
                    ColumnDefinitions =
                    {
                        new ColumnDefinition { Width = new GridLength(0, GridUnitType.Auto) },
                        new ColumnDefinition { Width = new GridLength(0, GridUnitType.Auto) },
                    }
                };
                // A "." path with an explicit source binds the property to the source object
                // itself, so the grid takes the style kit value directly instead of reading it
                // from the binding context.
                grid1.SetBinding(VisualElement.BackgroundColorProperty, new Binding(".", source: EldaVio.Shared.Globals.StyleKit.Colors.HeaderBackgroundColor));
                row11.SetValue(Grid.ColumnProperty, 0);
                row11.SetBinding(Label.TextProperty, new Binding("Key"));
                row11.SetValue(View.VerticalOptionsProperty, LayoutOptions.Center);
                row11.SetBinding(Label.FontSizeProperty, new Binding(".", source: EldaVio.Shared.Globals.StyleKit.Font.HeaderFontSize));
                row11.SetBinding(Label.TextColorProperty, new Binding(".", source: EldaVio.Shared.Globals.StyleKit.Colors.WhiteGrey));
                grid1.Children.Add(row11);
                column1.SetValue(Grid.ColumnProperty, 1);
                column1.SetBinding(Label.TextProperty, new Binding("Count"));
                column1.SetValue(View.VerticalOptionsProperty, LayoutOptions.Center);
                column1.SetValue(Label.HorizontalTextAlignmentProperty, TextAlignment.End);
                column1.SetBinding(Label.FontSizeProperty, new Binding(".", source: EldaVio.Shared.Globals.StyleKit.Font.FontSmallSize));
                column1.SetBinding(Label.TextColorProperty, new Binding(".", source: EldaVio.Shared.Globals.StyleKit.Colors.WhiteGrey));
                // column1 and column3 both sit in column 1 and bind to the same HasSerialNumbers
                // value; only this binding passes through the Bool2Not resource.
                column1.SetBinding(IsVisibleProperty, new Binding("BindingContext.HasSerialNumbers", converter: (IValueConverter)FindResource("Bool2Not"), source: FindParentPage()));
                grid1.Children.Add(column1);
                var column3 = new Label();
                column3.SetValue(Grid.ColumnProperty, 1);
                column3.SetValue(View.VerticalOptionsProperty, LayoutOptions.Center);
                column3.SetBinding(IsVisibleProperty, new Binding("BindingContext.HasSerialNumbers", source: FindParentPage()));
                // The Items collection, not Count, feeds this label, and the converter turns it
                // into the displayed text.
                column3.SetBinding(Label.TextProperty, new Binding("Items", converter: (IValueConverter)FindResource("CatItemsToScannedStringConverter")));
                column3.SetBinding(Label.FontSizeProperty, new Binding(".", source: EldaVio.Shared.Globals.StyleKit.Font.HeaderFontSize));
                column3.SetBinding(Label.TextColorProperty, new Binding(".", source: EldaVio.Shared.Globals.StyleKit.Colors.WhiteGrey));
                grid1.Children.Add(column3);
                return grid1;
            }

            /// <summary>
            /// Returns the element named "parentPage" from the first TaskItemsPageX1 in
            /// parentValues, or null when there is none.
            /// </summary>
            object FindParentPage()
            {
                foreach (var parent in parentValues)
                {
                    if (parent is TaskItemsPageX1 page)
                        return page.FindByName<object>("parentPage");
                }
                return null;
            }

            /// <summary>
            /// Element resources are checked first, in array order. When no element has the key,
            /// the application dictionary is used, and its indexer throws if the key is missing
            /// there too.
            /// </summary>
            object FindResource(string key)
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
