/*
 * Builds a task list row with three text rows, a coloured priority bar and up/down arrow buttons,
 * mirrored for right-to-left layouts. Pressing an arrow broadcasts a move message through
 * MessagingCenter that carries the Guid of the task currently bound to the cell. The cell itself
 * does no reordering. It only records that Guid when a Task becomes its binding context.
 */
using Xamarin.Forms;
using EldaVio.Shared;
using EldaVio.Shared.Globals;
using EldaVio.Shared.DataModels.DatabaseTables;
using EldaVio.Shared.NavigationHelpers;
using System;

namespace EldaVio.Pages.Cells
{
    /// <summary>
    /// Task view cell with reorder buttons.
    /// </summary>
    public class TaskViewCellReorder : ViewCell
    {
        public TaskViewCellReorder()
        {
            _row1 = new Label { FontSize = StyleKit.Font.FontSize, TextColor = StyleKit.Colors.DimGray, FontAttributes = FontAttributes.Bold };
            _row2 = new Label { TextColor = StyleKit.Colors.DimGray, FontSize = StyleKit.Font.FontSize };
            _row3 = new Label { TextColor = StyleKit.Colors.Gray, YAlign = TextAlignment.End, FontSize = StyleKit.Font.FontSmallSize };
            // The command reads the _taskGuid field when tapped, so after the cell is reused for
            // another task it sends that task's Guid.
            _arrowUp = new Button
            {
                Margin = 0,
                Padding = 0,
                Image = StyleKit.Icons.ArrowUp,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                Command = new Command(() =>
                {
                    // The sender is an empty string and the payload is the Guid, so a subscriber
                    // must register for a string sender with Guid arguments to receive it.
                    MessagingCenter.Send("", Messages.Message_OnTaskMoveUp, _taskGuid);
                })
            };
            _arrowDown = new Button
            {
                Margin = 0,
                Padding = 0,
                Image = StyleKit.Icons.ArrowDown,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                Command = new Command(() =>
                {
                    MessagingCenter.Send("", Messages.Message_OnTaskMoveDown, _taskGuid);
                })
            };

            _priority = new BoxView();

            _row1.SetBinding(Label.TextProperty, "DisplayRow1");
            _row2.SetBinding(Label.TextProperty, "DisplayRow2");
            _row3.SetBinding(Label.TextProperty, "DisplayRow3");
            // The bar's colour comes from PriorityColor on the bound item rather than from a fixed
            // style.
            _priority.SetBinding(VisualElement.BackgroundColorProperty, "PriorityColor");

            var grid = new Grid { HorizontalOptions = LayoutOptions.FillAndExpand };
            grid.BackgroundColor = StyleKit.Colors.White;
            grid.Margin = new Thickness(0, 0, 0, 1);
            grid.Padding = 5;

            // Fixed row heights of 20, 20 and 35, plus 5 units of padding on each side, make the
            // grid 85 units tall however long the text is.
            grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(20, GridUnitType.Absolute) });
            grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(20, GridUnitType.Absolute) });
            grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(35, GridUnitType.Absolute) });

            var stackUpDown = new StackLayout {
                Margin = 0,
                Padding = 0,
                HorizontalOptions = LayoutOptions.End,
                WidthRequest = 30,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                Orientation = StackOrientation.Vertical,
                Children = { _arrowUp, _arrowDown },
            };

            var stackLayout = new StackLayout {
                Margin = new Thickness (0, 0, 5, 0),
                Orientation = StackOrientation.Horizontal
			};

			// In right-to-left mode the 4-unit priority column moves to the right edge and the
			// arrows go to the left of the text. Otherwise the bar is on the left and the arrows
			// are on the right.
			if (Config.IsRTL) {
                grid.ColumnDefinitions = new ColumnDefinitionCollection {
                    new ColumnDefinition { Width = new GridLength (1, GridUnitType.Star) },
                    new ColumnDefinition { Width = new GridLength (4, GridUnitType.Absolute) }
                };

                // The span covers column 1 only, because the right bound is exclusive, and rows 0
                // through 2, so the bar runs the full height.
                grid.Children.Add(_priority, 1, 2, 0, 3);

                _row1.HorizontalTextAlignment = TextAlignment.End;
                _row2.HorizontalTextAlignment = TextAlignment.End;
                _row3.HorizontalTextAlignment = TextAlignment.End;

                grid.Children.Add(_row1, 0, 0);
                grid.Children.Add(_row2, 0, 1);
                grid.Children.Add(_row3, 0, 2);

                stackLayout.Children.Add(stackUpDown);
                stackLayout.Children.Add(grid);
			} else {
                grid.ColumnDefinitions = new ColumnDefinitionCollection {  
                    new ColumnDefinition { Width = new GridLength (4, GridUnitType.Absolute) },
                    new ColumnDefinition { Width = new GridLength (1, GridUnitType.Star) }
                };

                grid.Children.Add(_priority, 0, 1, 0, 3);
                grid.Children.Add(_row1, 1, 0);
                grid.Children.Add(_row2, 1, 1);
                grid.Children.Add(_row3, 1, 2);

                stackLayout.Children.Add(grid);
                stackLayout.Children.Add(stackUpDown);
            }

            View = stackLayout;
        }

        protected override void OnBindingContextChanged()
        {
            // A context that is not a Task returns early without calling the base, so _taskGuid
            // keeps the previous task's value.
            var task = BindingContext as Task;

            if (task == null)
            {
                return;
            }

            base.OnBindingContextChanged();

            _taskGuid = task.Guid;
        }

        private Guid _taskGuid;

        private Label _row1;
        private Label _row2;
        private Label _row3;

        private BoxView _priority;
        private Button _arrowUp;
        private Button _arrowDown;
    }
}
