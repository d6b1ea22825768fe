using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace EldaVio.Pages {
    public partial class TasksPageX1 {
        private sealed partial class GroupHeaderTemplateBuilder {
            internal object LoadDataTemplate() {
                var groupFrame = new Frame();
                var headerGrid = new Grid();
                var keyLabel = new Label();
                var buttonsLayout = new StackLayout();
                var reportAllFrame = new Frame();
                var reportAllLabel = new Label();
                var reportAllTap = new TapGestureRecognizer();
                var reverseFrame = new Frame();
                var reverseButton = new Image();
                var reverseTap = new TapGestureRecognizer();
                var countLabel = new Label();
                var selectImage = new Image();
                var selectTap = new TapGestureRecognizer();

                var nameScope = new NameScope();
                NameScope.SetNameScope(groupFrame, nameScope);
                ((INameScope)nameScope).RegisterName("ReverseBtn", reverseButton);
                if (reverseButton.StyleId == null) {
                    reverseButton.StyleId = "ReverseBtn";
                }

                object page = FindReference("Page");

                groupFrame.HasShadow = false;
                groupFrame.Padding = new Thickness(0);
                groupFrame.CornerRadius = 10;
                groupFrame.Margin = new Thickness(0, 1);
                groupFrame.SetBinding(VisualElement.BackgroundColorProperty,
                    new Binding("Level", converter: (IValueConverter)FindResource("TemplateConverter")));

                headerGrid.SetBinding(Xamarin.Forms.Layout.PaddingProperty,
                    new Binding("Level", converter: (IValueConverter)FindResource("TemplateConverter")));
                headerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
                headerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
                headerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(25) });
                headerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

                Grid.SetColumn(keyLabel, 0);
                keyLabel.SetBinding(Label.TextProperty,
                    new Binding("Key", converter: (IValueConverter)FindResource("SyteriaKeySubstringConverter")));
                keyLabel.VerticalOptions = LayoutOptions.Center;
                keyLabel.SetBinding(Label.FontSizeProperty,
                    new Binding(".", source: global::EldaVio.Shared.Globals.StyleKit.Font.HeaderFontSize));
                keyLabel.SetBinding(Label.TextColorProperty,
                    new Binding(".", source: global::EldaVio.Shared.Globals.StyleKit.Colors.WhiteGrey));
                headerGrid.Children.Add(keyLabel);

                Grid.SetColumn(buttonsLayout, 1);
                buttonsLayout.Orientation = StackOrientation.Horizontal;

                reportAllFrame.CornerRadius = 5;
                reportAllFrame.Padding = new Thickness(3);
                reportAllFrame.BackgroundColor = (Color)FindResource("OcGroupHeaderButtonColor");
                reportAllFrame.HasShadow = true;
                reportAllFrame.SetBinding(VisualElement.IsVisibleProperty,
                    new Binding("BindingContext.ReportAll_IsVisible", source: page));
                reportAllFrame.BorderColor = (Color)FindResource("OcGroupHeaderButtonBorderColor");
                reportAllFrame.VerticalOptions = LayoutOptions.Center;

                reportAllLabel.SetBinding(Label.TextProperty,
                    new Binding(".", source: global::EldaVio.Globals.Strings.ReportAll));
                reportAllLabel.SetBinding(Label.TextColorProperty,
                    new Binding(".", source: global::EldaVio.Shared.Globals.StyleKit.Colors.WhiteGrey));
                reportAllLabel.VerticalOptions = LayoutOptions.Center;
                reportAllLabel.HorizontalOptions = LayoutOptions.Center;
                reportAllTap.SetBinding(TapGestureRecognizer.CommandProperty,
                    new Binding("GroupSendEntryCommand", source: page));
                reportAllTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("Items"));
                reportAllLabel.GestureRecognizers.Add(reportAllTap);
                reportAllFrame.Content = reportAllLabel;
                buttonsLayout.Children.Add(reportAllFrame);

                reverseFrame.CornerRadius = 5;
                reverseFrame.Padding = new Thickness(3);
                reverseFrame.BackgroundColor = (Color)FindResource("OcGroupHeaderButtonColor");
                reverseFrame.HasShadow = true;
                reverseFrame.SetBinding(VisualElement.IsVisibleProperty,
                    new Binding(".", source: global::EldaVio.Shared.Globals.Config.IsSyteria));
                reverseFrame.BorderColor = (Color)FindResource("OcGroupHeaderButtonBorderColor");
                reverseFrame.VerticalOptions = LayoutOptions.Center;

                reverseButton.WidthRequest = 30;
                reverseButton.HeightRequest = 30;
                reverseButton.SetBinding(Image.SourceProperty,
                    new Binding("Items",
                        converter: (IValueConverter)FindResource("IsReversedToImageConverter"),
                        converterParameter: new Binding("ReversedSubGroups", source: page)));
                reverseTap.SetBinding(TapGestureRecognizer.CommandProperty,
                    new Binding("GroupItemsReverse", source: page));
                reverseTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("Items"));
                reverseButton.GestureRecognizers.Add(reverseTap);
                reverseFrame.Content = reverseButton;
                buttonsLayout.Children.Add(reverseFrame);
                headerGrid.Children.Add(buttonsLayout);

                Grid.SetColumn(countLabel, 2);
                countLabel.SetBinding(Label.TextProperty, new Binding("Count"));
                countLabel.VerticalOptions = LayoutOptions.Center;
                countLabel.HorizontalTextAlignment = TextAlignment.End;
                countLabel.SetBinding(Label.FontSizeProperty,
                    new Binding(".", source: global::EldaVio.Shared.Globals.StyleKit.Font.FontSmallSize));
                countLabel.SetBinding(Label.TextColorProperty,
                    new Binding(".", source: global::EldaVio.Shared.Globals.StyleKit.Colors.WhiteGrey));
                headerGrid.Children.Add(countLabel);

                selectImage.SetBinding(VisualElement.IsVisibleProperty,
                    new Binding("BindingContext.IsMultiSelectionMode", source: page));
                Grid.SetColumn(selectImage, 3);
                selectImage.Source = "check_uncheck_white.png";
                selectImage.VerticalOptions = LayoutOptions.Center;
                selectImage.HorizontalOptions = LayoutOptions.Center;
                selectTap.SetBinding(TapGestureRecognizer.CommandProperty,
                    new Binding("BindingContext.OnGroupSelectedCommand", source: page));
                selectTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("Items"));
                selectImage.GestureRecognizers.Add(selectTap);
                headerGrid.Children.Add(selectImage);

                groupFrame.Content = headerGrid;
                return groupFrame;
            }

            private object FindResource(string key) {
                foreach (var parent in parentValues) {
                    if (parent is VisualElement element && element.Resources != null
                        && element.Resources.TryGetValue(key, out var value)) {
                        return value;
                    }
                }
                if (Application.Current?.Resources != null
                    && Application.Current.Resources.TryGetValue(key, out var appValue)) {
                    return appValue;
                }
                throw new KeyNotFoundException($"StaticResource not found for key {key}");
            }

            private object FindReference(string name) {
                foreach (var parent in parentValues) {
                    if (parent is BindableObject bindable) {
                        var scope = NameScope.GetNameScope(bindable);
                        var found = scope?.FindByName(name);
                        if (found != null) {
                            return found;
                        }
                    }
                }
                throw new KeyNotFoundException($"Can not find the object referenced by {name}");
            }
        }
    }
}
