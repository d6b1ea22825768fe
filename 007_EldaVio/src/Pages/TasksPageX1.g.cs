using EldaVio.Shared.Globals;
using Syncfusion.ListView.XForms;
using Syncfusion.XForms.Border;
using Syncfusion.XForms.Buttons;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace EldaVio.Pages {
    public partial class TasksPageX1 : ContentPage {
        private sealed partial class TaskItemTemplateBuilder {
            internal object LoadDataTemplate() {
                var viewCell = new ViewCell();
                INameScope nameScope = new NameScope();
                NameScope.SetNameScope(viewCell, nameScope);

                object page = LookupReference("Page");

                var outerStack = new StackLayout {
                    BackgroundColor = Color.Transparent,
                    Margin = new Thickness(0),
                    Padding = new Thickness(0)
                };
                outerStack.SetBinding(VisualElement.IsVisibleProperty,
                    new Binding("Status", converter: (IValueConverter)LookupResource("TaskStatusToVisibilityConverter"), converterParameter: page));

                var frame = new Frame {
                    BackgroundColor = Color.Transparent,
                    HasShadow = false,
                    Margin = new Thickness(0, 2),
                    Padding = new Thickness(0)
                };
                frame.SetBinding(VisualElement.IsVisibleProperty,
                    new Binding("Status", converter: (IValueConverter)LookupResource("TaskStatusToVisibilityConverter"), converterParameter: page));

                var gridListItem = new Grid {
                    Padding = new Thickness(5, 0),
                    RowSpacing = 0
                };
                gridListItem.SetBinding(VisualElement.BackgroundColorProperty, new Binding(Binding.SelfPath, source: StyleKit.Colors.White));
                gridListItem.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                gridListItem.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                gridListItem.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                gridListItem.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(4) });
                gridListItem.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
                gridListItem.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(80) });
                gridListItem.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

                var row1Label = new Label();
                Grid.SetColumn(row1Label, 1);
                Grid.SetRow(row1Label, 0);
                row1Label.SetBinding(Label.TextProperty, "DisplayRow1");
                row1Label.SetBinding(Label.FontSizeProperty, new Binding(Binding.SelfPath, source: StyleKit.Font.FontSize));
                row1Label.SetBinding(Label.TextColorProperty, new Binding(Binding.SelfPath, source: StyleKit.Colors.DimGray));
                row1Label.SetBinding(VisualElement.IsVisibleProperty,
                    new Binding("DisplayRow1", converter: (IValueConverter)LookupResource("StringToVisibilityConverter")));
                row1Label.SetBinding(Label.HorizontalTextAlignmentProperty, "TextAlignmentRow1");
                gridListItem.Children.Add(row1Label);

                var row2Label = new Label();
                Grid.SetColumn(row2Label, 1);
                Grid.SetRow(row2Label, 1);
                row2Label.SetBinding(VisualElement.IsVisibleProperty,
                    new Binding("DisplayRow2", converter: (IValueConverter)LookupResource("StringToVisibilityConverter")));
                row2Label.SetBinding(Label.TextProperty, "DisplayRow2");
                row2Label.SetBinding(Label.FontSizeProperty, new Binding(Binding.SelfPath, source: StyleKit.Font.FontSize));
                row2Label.SetBinding(Label.TextColorProperty, new Binding(Binding.SelfPath, source: StyleKit.Colors.DimGray));
                row2Label.SetBinding(Label.HorizontalTextAlignmentProperty, "TextAlignmentRow2");
                gridListItem.Children.Add(row2Label);

                var row3Label = new Label();
                Grid.SetColumn(row3Label, 1);
                Grid.SetRow(row3Label, 2);
                row3Label.SetBinding(Label.TextProperty, "DisplayRow3");
                row3Label.SetBinding(VisualElement.IsVisibleProperty,
                    new Binding("DisplayRow3", converter: (IValueConverter)LookupResource("StringToVisibilityConverter")));
                row3Label.SetBinding(Label.FontSizeProperty, new Binding(Binding.SelfPath, source: StyleKit.Font.FontSize));
                row3Label.SetBinding(Label.TextColorProperty, new Binding(Binding.SelfPath, source: StyleKit.Colors.Gray));
                row3Label.SetBinding(Label.HorizontalTextAlignmentProperty, "TextAlignmentRow3");
                gridListItem.Children.Add(row3Label);

                var buttonStatus = new SfButton();
                nameScope.RegisterName("buttonStatus", buttonStatus);
                if (buttonStatus.StyleId == null)
                    buttonStatus.StyleId = "buttonStatus";
                buttonStatus.SetValue(SfBorder.CornerRadiusProperty, new Thickness(5));
                buttonStatus.SetBinding(VisualElement.IsVisibleProperty,
                    new Binding("BindingContext.IsEditable", converter: (IValueConverter)LookupResource("InverseBooleanConverter"), source: page));
                Grid.SetColumn(buttonStatus, 2);
                Grid.SetRow(buttonStatus, 0);
                Grid.SetRowSpan(buttonStatus, 2);
                buttonStatus.SetBinding(SfButton.BackgroundColorProperty,
                    new Binding("Status", converter: (IValueConverter)LookupResource("TaskStatusToColorConverter")));
                buttonStatus.SetValue(SfButton.FontAttributesProperty, FontAttributes.Bold);
                buttonStatus.SetValue(SfButton.VerticalTextAlignmentProperty, TextAlignment.Center);
                buttonStatus.SetValue(SfButton.HorizontalTextAlignmentProperty, TextAlignment.Center);
                buttonStatus.VerticalOptions = LayoutOptions.Center;
                buttonStatus.SetValue(SfButton.PaddingProperty, new Thickness(5));
                buttonStatus.IsEnabled = false;

                var statusStack = new StackLayout {
                    Orientation = StackOrientation.Horizontal,
                    Padding = new Thickness(2)
                };
                var statusLabel = new Label {
                    LineBreakMode = LineBreakMode.WordWrap,
                    TextColor = Color.White,
                    HorizontalOptions = LayoutOptions.CenterAndExpand,
                    VerticalOptions = LayoutOptions.Center,
                    VerticalTextAlignment = TextAlignment.Center,
                    HorizontalTextAlignment = TextAlignment.Center
                };
                statusLabel.SetBinding(Label.TextProperty, "StatusName");
                statusLabel.SetBinding(Label.FontSizeProperty, new Binding(Binding.SelfPath, source: StyleKit.Font.FontSmallSmallSize));
                statusStack.Children.Add(statusLabel);
                buttonStatus.SetValue(SfButton.ContentProperty, statusStack);
                gridListItem.Children.Add(buttonStatus);

                var imgMore = new Image();
                imgMore.SetBinding(VisualElement.IsVisibleProperty,
                    new Binding("BindingContext.IsEditable", converter: (IValueConverter)LookupResource("InverseBooleanConverter"), source: page));
                Grid.SetColumn(imgMore, 2);
                Grid.SetRow(imgMore, 2);
                imgMore.SetBinding(Image.SourceProperty, "MoreImageSource");
                imgMore.VerticalOptions = LayoutOptions.Center;
                imgMore.HorizontalOptions = LayoutOptions.End;
                gridListItem.Children.Add(imgMore);

                var imgSelected = new Image();
                imgSelected.SetBinding(VisualElement.IsVisibleProperty,
                    new Binding("BindingContext.IsMultiSelectionMode", source: page));
                Grid.SetColumn(imgSelected, 3);
                Grid.SetRow(imgSelected, 0);
                Grid.SetRowSpan(imgSelected, 3);
                imgSelected.SetBinding(Image.SourceProperty,
                    new Binding("IsSelected", converter: (IValueConverter)LookupResource("IsSelectedToImageSourceConverter")));
                imgSelected.VerticalOptions = LayoutOptions.Center;
                imgSelected.HorizontalOptions = LayoutOptions.Center;
                gridListItem.Children.Add(imgSelected);

                var boxIcon = new BoxView();
                Grid.SetColumn(boxIcon, 0);
                Grid.SetRow(boxIcon, 0);
                Grid.SetRowSpan(boxIcon, 3);
                boxIcon.SetBinding(VisualElement.BackgroundColorProperty, "PriorityColor");
                gridListItem.Children.Add(boxIcon);

                var dragIndicator = new DragIndicatorView();
                dragIndicator.SetBinding(VisualElement.IsVisibleProperty,
                    new Binding("BindingContext.IsEditable", source: page));
                Grid.SetColumn(dragIndicator, 2);
                Grid.SetRow(dragIndicator, 0);
                Grid.SetRowSpan(dragIndicator, 3);
                dragIndicator.ListView = (SfListView)LookupReference("listView");
                dragIndicator.HorizontalOptions = LayoutOptions.End;
                dragIndicator.VerticalOptions = LayoutOptions.Center;
                var dragGrid = new Grid { Padding = new Thickness(10) };
                var imgDragDrop = new Image { Source = ImageSource.FromFile("reorder.png") };
                dragGrid.Children.Add(imgDragDrop);
                dragIndicator.Content = dragGrid;
                gridListItem.Children.Add(dragIndicator);

                frame.Content = gridListItem;
                outerStack.Children.Add(frame);

                var separator = new BoxView {
                    Color = new Color(0.8666666746139526, 0.8666666746139526, 0.8666666746139526, 1),
                    WidthRequest = 350,
                    HeightRequest = 1,
                    HorizontalOptions = LayoutOptions.Center,
                    VerticalOptions = LayoutOptions.Center,
                    Margin = new Thickness(0)
                };
                outerStack.Children.Add(separator);

                viewCell.View = outerStack;
                return viewCell;
            }

            private object LookupResource(string key) {
                foreach (object parent in parentValues) {
                    if (parent is VisualElement element && element.Resources != null && element.Resources.TryGetValue(key, out object value))
                        return value;
                }
                if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out object appValue))
                    return appValue;
                throw new System.Collections.Generic.KeyNotFoundException(key);
            }

            private object LookupReference(string name) {
                foreach (object parent in parentValues) {
                    if (parent is BindableObject bindable) {
                        object found = NameScope.GetNameScope(bindable)?.FindByName(name);
                        if (found != null)
                            return found;
                    }
                }
                throw new System.Collections.Generic.KeyNotFoundException(name);
            }
        }
    }
}
