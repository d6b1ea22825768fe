/*
 * Builds, in code, the content of a tasks filter popup: a white frame around a three-row grid with
 * priority and date pickers on top and Apply and Clear buttons below. Every tap and layout event
 * from the ellipses, icons and buttons goes to a handler on root, so this builder only lays things
 * out. Fixed values such as strings and colors are bound with the value itself as the binding
 * source. The two current-selection labels bind by path to the popup's binding context. Resource
 * keys are resolved through FindResource, which throws when a key is missing.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Shapes;

namespace EldaVio.Pages
{
	public partial class TasksPageX1 : global::Xamarin.Forms.ContentPage
	{
		private sealed partial class PopupContentTemplateBuilder
		{
			internal object LoadDataTemplate ()
			{
				var rootFrame = new Frame
				{
					BackgroundColor = Color.White,
					HasShadow = false,
					VerticalOptions = LayoutOptions.FillAndExpand,
					HorizontalOptions = LayoutOptions.FillAndExpand,
					Padding = new Thickness (0)
				};
				// Gives this frame a fresh name scope, so each frame this method returns has its
				// own scope.
				global::Xamarin.Forms.Internals.NameScope.SetNameScope (rootFrame, new global::Xamarin.Forms.Internals.NameScope ());

				var mainGrid = new Grid { RowSpacing = 10 };
				// Star heights 0.5, 0.15 and 0.15 add up to 0.8. The filters row gets 0.5/0.8 =
				// 62.5% of the height and each button row gets 18.75%.
				mainGrid.RowDefinitions.Add (new RowDefinition { Height = new GridLength (0.5, GridUnitType.Star) });
				mainGrid.RowDefinitions.Add (new RowDefinition { Height = new GridLength (0.15, GridUnitType.Star) });
				mainGrid.RowDefinitions.Add (new RowDefinition { Height = new GridLength (0.15, GridUnitType.Star) });

				var filtersGrid = new Grid { Padding = new Thickness (20) };
				Grid.SetRow (filtersGrid, 0);
				// Two equal star rows, so the priority and date sections each take half of the
				// filters area.
				filtersGrid.RowDefinitions.Add (new RowDefinition { Height = new GridLength (0.5, GridUnitType.Star) });
				filtersGrid.RowDefinitions.Add (new RowDefinition { Height = new GridLength (0.5, GridUnitType.Star) });

				// Priority filter
				var priorityStack = new StackLayout ();
				Grid.SetRow (priorityStack, 0);

				var priorityTitle = new StackLayout { Orientation = StackOrientation.Horizontal };
				// The converter is cast from a resource. FindResource throws if the key
				// "IsRtl2FlowDirectionRtl" is missing, and the cast fails if the stored value is
				// not an IValueConverter.
				priorityTitle.SetBinding (VisualElement.FlowDirectionProperty,
					CreateSourceBinding (EldaVio.Shared.Globals.Config.IsRTL, (IValueConverter)FindResource ("IsRtl2FlowDirectionRtl")));
				var priorityLabel = new Label
				{
					HorizontalTextAlignment = TextAlignment.Start,
					VerticalTextAlignment = TextAlignment.Center
				};
				priorityLabel.SetBinding (Label.TextProperty, CreateSourceBinding (EldaVio.Globals.Strings.Priority));
				priorityTitle.Children.Add (priorityLabel);
				priorityTitle.Children.Add (new Label { Text = " - " });
				var currPriorityLabel = new Label ();
				// A path binding with no source, so it reads CurrPriorityStatusLbl from whatever
				// binding context the popup receives.
				currPriorityLabel.SetBinding (Label.TextProperty, new Binding ("CurrPriorityStatusLbl"));
				priorityTitle.Children.Add (currPriorityLabel);
				priorityStack.Children.Add (priorityTitle);

				var priorityEllipses = new StackLayout
				{
					Orientation = StackOrientation.Horizontal,
					HorizontalOptions = LayoutOptions.FillAndExpand
				};
				// LayoutChanged events from this row go to root.PriorityFilterLayoutChanged, with
				// this stack layout as the sender.
				priorityEllipses.LayoutChanged += root.PriorityFilterLayoutChanged;
				// Seven ellipses are added in order from None through Urgent. Each one wires its
				// tap to the same root handler.
				priorityEllipses.Children.Add (CreatePriorityEllipse (EldaVio.Shared.Globals.StyleKit.TaskPriorityColors.None));
				priorityEllipses.Children.Add (CreatePriorityEllipse (EldaVio.Shared.Globals.StyleKit.TaskPriorityColors.Lowest));
				priorityEllipses.Children.Add (CreatePriorityEllipse (EldaVio.Shared.Globals.StyleKit.TaskPriorityColors.Low));
				priorityEllipses.Children.Add (CreatePriorityEllipse (EldaVio.Shared.Globals.StyleKit.TaskPriorityColors.Normal));
				priorityEllipses.Children.Add (CreatePriorityEllipse (EldaVio.Shared.Globals.StyleKit.TaskPriorityColors.High));
				priorityEllipses.Children.Add (CreatePriorityEllipse (EldaVio.Shared.Globals.StyleKit.TaskPriorityColors.Highest));
				priorityEllipses.Children.Add (CreatePriorityEllipse (EldaVio.Shared.Globals.StyleKit.TaskPriorityColors.Urgent));
				priorityStack.Children.Add (priorityEllipses);
				filtersGrid.Children.Add (priorityStack);

				// Date filter
				var dateStack = new StackLayout ();
				Grid.SetRow (dateStack, 1);

				var dateTitle = new StackLayout { Orientation = StackOrientation.Horizontal };
				dateTitle.SetBinding (VisualElement.FlowDirectionProperty,
					CreateSourceBinding (EldaVio.Shared.Globals.Config.IsRTL, (IValueConverter)FindResource ("IsRtl2FlowDirectionRtl")));
				var dateLabel = new Label
				{
					HorizontalTextAlignment = TextAlignment.Start,
					VerticalTextAlignment = TextAlignment.Center
				};
				dateLabel.SetBinding (Label.TextProperty, CreateSourceBinding (EldaVio.Globals.Strings.Date));
				dateTitle.Children.Add (dateLabel);
				dateTitle.Children.Add (new Label { Text = " - " });
				var currDateLabel = new Label ();
				// Like the priority header, this shows CurrDateLbl from the inherited binding
				// context.
				currDateLabel.SetBinding (Label.TextProperty, new Binding ("CurrDateLbl"));
				dateTitle.Children.Add (currDateLabel);
				dateStack.Children.Add (dateTitle);

				var dateIcons = new StackLayout
				{
					Orientation = StackOrientation.Horizontal,
					HorizontalOptions = LayoutOptions.FillAndExpand
				};
				// LayoutChanged events from the date icon row go to root.DateFilterLayoutChanged.
				dateIcons.LayoutChanged += root.DateFilterLayoutChanged;
				// Five icons, all sharing root.DateIconTapped. The image file passed in is the
				// only difference between them.
				dateIcons.Children.Add (CreateDateIcon ("planner.png"));
				dateIcons.Children.Add (CreateDateIcon ("yesterday.png"));
				dateIcons.Children.Add (CreateDateIcon ("tomorrow.png"));
				dateIcons.Children.Add (CreateDateIcon ("week.png"));
				dateIcons.Children.Add (CreateDateIcon ("month.png"));
				dateStack.Children.Add (dateIcons);
				filtersGrid.Children.Add (dateStack);

				mainGrid.Children.Add (filtersGrid);

				// Buttons
				mainGrid.Children.Add (CreateFilterButton (1, new Thickness (45, 0), EldaVio.Globals.Strings.Apply, root.FiltersSaveBtnTapped, true));
				// The Clear button sits in row 2 with the same side padding plus 10 units at the
				// bottom.
				mainGrid.Children.Add (CreateFilterButton (2, new Thickness (45, 0, 45, 10), EldaVio.Globals.Strings.Clear, root.UnfilterBtnTapped, false));

				rootFrame.Content = mainGrid;
				return rootFrame;
			}

			/// <summary>
			/// Builds a 35 by 35 circle with a black outline. Its Fill is bound to the given color,
			/// and a tap goes to root.PriorityEllipseTapped.
			/// </summary>
			private Ellipse CreatePriorityEllipse (Color fill)
			{
				var ellipse = new Ellipse
				{
					HeightRequest = 35,
					WidthRequest = 35,
					Aspect = Stretch.Uniform,
					Stroke = new SolidColorBrush (Color.Black)
				};
				ellipse.SetBinding (Shape.FillProperty, CreateSourceBinding (fill));
				var tap = new TapGestureRecognizer ();
				tap.Tapped += root.PriorityEllipseTapped;
				ellipse.GestureRecognizers.Add (tap);
				return ellipse;
			}

			/// <summary>
			/// Wraps a 45 by 45 image in a frame with 1 unit of padding. The tap recognizer sits on
			/// the frame, not on the image.
			/// </summary>
			private Frame CreateDateIcon (string imageFile)
			{
				var frame = new Frame
				{
					HasShadow = false,
					Padding = new Thickness (1)
				};
				var tap = new TapGestureRecognizer ();
				tap.Tapped += root.DateIconTapped;
				frame.GestureRecognizers.Add (tap);
				frame.Content = new Image
				{
					Source = imageFile,
					BackgroundColor = Color.White,
					HeightRequest = 45,
					WidthRequest = 45
				};
				return frame;
			}

			/// <summary>
			/// Builds the outer padded frame placed in the given grid row. Inside it is a rounded
			/// orange frame, and that inner frame holds the tap recognizer and the uppercase label.
			/// </summary>
			private Frame CreateFilterButton (int row, Thickness padding, string text, EventHandler tapped, bool centerLabel)
			{
				var container = new Frame
				{
					HasShadow = false,
					Padding = padding
				};
				Grid.SetRow (container, row);

				var button = new Frame
				{
					BackgroundColor = (Color)FindResource ("OcOrangeBtn"),
					CornerRadius = 20,
					Padding = new Thickness (0),
					VerticalOptions = LayoutOptions.FillAndExpand,
					HorizontalOptions = LayoutOptions.FillAndExpand,
					HasShadow = false
				};
				var tap = new TapGestureRecognizer ();
				tap.Tapped += tapped;
				button.GestureRecognizers.Add (tap);

				var label = new Label
				{
					FontSize = Device.GetNamedSize (NamedSize.Large, typeof(Label)),
					TextColor = Color.White,
					FontAttributes = FontAttributes.Bold,
					FontFamily = "Poppins-SemiBold",
					VerticalTextAlignment = TextAlignment.Center,
					HorizontalTextAlignment = TextAlignment.Center,
					TextTransform = TextTransform.Uppercase
				};
				if (centerLabel)
					label.VerticalOptions = LayoutOptions.Center;
				// The label text comes from the passed string through a source binding, not from a
				// direct assignment.
				label.SetBinding (Label.TextProperty, CreateSourceBinding (text));

				button.Content = label;
				container.Content = button;
				return container;
			}

			/// <summary>
			/// The path "." binds to the source object itself. The target therefore receives the
			/// passed value, run through the converter when one is given.
			/// </summary>
			private static Binding CreateSourceBinding (object source, IValueConverter converter = null)
			{
				return new Binding (".", converter: converter, source: source);
			}

			/// <summary>
			/// Checks each VisualElement in parentValues in order, and the first one whose
			/// Resources contain the key wins. Next it tries the application resources. If neither
			/// has the key, it throws KeyNotFoundException.
			/// </summary>
			private object FindResource (string key)
			{
				// A null parentValues skips straight to the application-level lookup.
				if (parentValues != null)
				{
					foreach (var parent in parentValues)
					{
						if (parent is VisualElement element && element.Resources != null && element.Resources.TryGetValue (key, out var value))
							return value;
					}
				}
				if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue (key, out var appValue))
					return appValue;
				throw new KeyNotFoundException ($"StaticResource not found for key {key}");
			}
		}
	}
}
