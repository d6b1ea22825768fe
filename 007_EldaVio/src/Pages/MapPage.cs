/*
 * Shows a map page that works in one of two modes: it displays pins loaded by the page model, or,
 * when drawPinsOnMap is set, it lets the user tap positions onto the map and return them. The
 * constructor turns any previous positions text into pins and builds the page model, map, icon
 * strip and header. In display mode it then starts loading pins in the background; in drawing mode
 * it puts the given location first in the model's Items and Pins. AfterRefreshPins copies the
 * model's Pins onto the map, and the model receives it as a callback. The OK button checks how
 * many positions there are, turns them into text lines, sends that text through MessagingCenter
 * and pops the page, while a nested overlay dialog switches the map type.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using EldaVio.Controls;
using EldaVio.Globals;
using EldaVio.Pages.Cells;
using EldaVio.Pages.Views;
using EldaVio.Shared.Globals;
using EldaVio.Sqlite.Database;
using EldaVio.Sqlite.Models;
using EldaVio.Shared.PageModels;
using Syncfusion.ListView.XForms;
using Syncfusion.XForms.Buttons;
using Xamarin.Forms;
using Xamarin.Forms.Maps;

namespace EldaVio.Pages
{
	class MapPage : ContentPage
	{
		StackLayout _header;
		ButtonWithNoShadow _imgBack, _imgBlank, _imgDelete, _imgOK, _imgPins;
		Label _lblTitle;
		readonly ExtendedMap _map;
		readonly bool _drawPinsOnMap;
		readonly short? _minPositions;
		readonly short? _maxPositions;
		readonly SfListView _listView;

		/// <summary>
		/// Set by the first OnPopped so PageModel.OnPopped runs at most once for this page
		/// instance.
		/// </summary>
		bool _pagePopped;
		MapTypeDialog mapTypeDialog;

		public MapPageModel PageModel
		{
			get { return BindingContext as MapPageModel; }
			set
			{
				// Returning early when the model is unchanged avoids a needless binding reset and
				// change notification.
				if (Equals(PageModel, value))
				{ return; }

				BindingContext = value;
				OnPropertyChanged();
			}
		}

		/// <summary>
		/// Reached through OnParentSet when the page loses its parent; a second call is only
		/// logged.
		/// </summary>
		void OnPopped()
		{
			if (_pagePopped)
			{
				Logger.GetLogger().Error("double click: {PoppedPage} was ignored because it was already popped.", this);
				return;
			}
			_pagePopped = true;

			if (PageModel != null)
			{
				PageModel.OnPopped();
			}
		}

		protected override void OnParentSet()
		{
			base.OnParentSet();
			if (Parent == null)
			{
				OnPopped();
			}
		}

		/// <summary>
		/// prevPositions holds one position per line as "lat,lon" with an optional third field;
		/// each line is parsed separately, and a line that throws is skipped.
		/// </summary>
		public MapPage(bool addActiveDevicesPins, Position location, string label = "", string address = "", bool drawPinsOnMap = false,
			string prevPositions = null, short? minPositions = null, short? maxPositions = null, long iconSetId = -1
		)
		{
			Title = Strings.Map;
			_drawPinsOnMap = drawPinsOnMap;
			_minPositions = minPositions;
			_maxPositions = maxPositions;
			var tasksPins = new List<ExtendedPin>();

			if (prevPositions != null)
			{
				string[] array = prevPositions.Split('\n');

				foreach (string item in array)
				{
					try
					{
						string number = item;

						// When the current culture uses a decimal comma, positions may look like
						// "12,5,45,7". The first comma becomes a dot, the next comma is left as
						// the field separator, and the one after it becomes a dot. Tracing it:
						// "12.5,45,7" has its separator at index 4 and the next comma at index 7,
						// which gives "12.5,45.7".
						if (System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator == ",")
						{
							int commaposition = item.IndexOf(',');
							if (commaposition != -1)
							{
								number = number.Substring(0, commaposition) + "." + number.Substring(commaposition + 1);
								commaposition = number.IndexOf(',', commaposition + 1);
								if (commaposition != -1)
								{
									commaposition = number.IndexOf(',', commaposition + 1);
									if (commaposition != -1)
									{
										number = number.Substring(0, commaposition) + "." + number.Substring(commaposition + 1);
									}
								}
							}
						}

						string label2 = "";
						string[] array2 = number.Split(',');
						double result;
						// A coordinate that does not parse becomes 0.0, while a line with fewer
						// than two fields, such as an empty line, throws here and the catch skips
						// it.
						double latitude = double.TryParse(array2[0], NumberStyles.Any, CultureInfo.InvariantCulture, out result) ? result : 0.0;
						double latitude2;
						double longitude = double.TryParse(array2[1], NumberStyles.Any, CultureInfo.InvariantCulture, out latitude2) ? latitude2 : 0.0;
						if (array2.Length > 2)
						{
							label2 = array2[2];
						}
						// The optional third field is passed as the pin's last constructor
						// argument.
						tasksPins.Add(new ExtendedPin("", "", new Position(latitude, longitude), 0, label2));
					}
					catch (Exception)
					{
					}
				}
			}

			// The model receives AfterRefreshPins so it can redraw the map after it changes Pins.
			PageModel = new MapPageModel(AfterRefreshPins, tasksPins, iconSetId);

			// The map starts centred on the given location with a 1 km radius.
			_map = new ExtendedMap(MapSpan.FromCenterAndRadius(location, Distance.FromKilometers(1)), tasksPins, _drawPinsOnMap)
			{
				IsShowingUser = false,
				HeightRequest = 100,
				WidthRequest = 960,
				VerticalOptions = LayoutOptions.FillAndExpand,
				ShowDetailCommand = PageModel.ShowDetailCommand
			};

			_listView = new SfListView
			{
				BackgroundColor = StyleKit.Colors.White,
				Orientation = Orientation.Horizontal,
				HeightRequest = 70,
				SelectionMode = Syncfusion.ListView.XForms.SelectionMode.Multiple,
				ItemSpacing = 10
			};

			_listView.ItemsSource = PageModel.Icons;
			_listView.ItemTemplate = new DataTemplate(typeof(MapIconViewCell));
			_listView.ItemTapped += ListView_ItemTapped;
			_listView.Loaded += ListView_Loaded;
			// The icon strip is shown only in drawing mode.
			_listView.IsVisible = drawPinsOnMap;

			_header = CreateHeader();

			// Device.OnPlatform takes iOS, Android and Windows values, so only iOS gets the
			// 20-unit top padding.
			Padding = new Thickness(0, Device.OnPlatform(20, 0, 0), 0, 5);
			Content = (View)PageLayout();

			// Draw Pins in this page
			if (!_drawPinsOnMap)
			{
				// Pins load on a background task, so the constructor returns and the page can show
				// before they arrive.
				Task.Factory.StartNew(async () =>
				{
					await PageModel.AddPinsAsync(addActiveDevicesPins, location, label, address);
				});
				return;
			}

			// The given location goes in at index 0, ahead of any parsed positions; the delete and
			// OK handlers treat the first map item as this starting point.
			if (PageModel.Items.Any())
			{
				PageModel.Items.Insert(0, new ExtendedPin(label, address, location, 0));
				PageModel.Pins.Insert(0, new ExtendedPin(label, address, location, 0));
			}
			else
			{
				PageModel.Items.Add(new ExtendedPin(label, address, location, 0));
				PageModel.Pins.Add(new ExtendedPin(label, address, location, 0));
			}
			AfterRefreshPins();
		}

		void ListView_Loaded(object sender, ListViewLoadedEventArgs e)
		{
			// Selecting the first icon once the list loads gives the map an icon to use before the
			// user taps any.
			if (PageModel.Icons?.Count > 0)
			{
				var icon = PageModel.Icons[0];
				_map.SetSelectedIcon(icon);
				icon.IsSelected = true;
			}
		}

		void ListView_ItemTapped(object sender, Syncfusion.ListView.XForms.ItemTappedEventArgs e)
		{
			var icon = e.ItemData as ExtendedPin;
			if (icon == null)
			{
				return;
			}

			_map.SetSelectedIcon(icon);

			// Compares IDs so that only the tapped icon appears selected, although the list allows
			// multiple selection.
			PageModel.Icons.ForEach(p =>
			{
				p.IsSelected = p.ID.Equals(icon.ID);
			});
		}

		/// <summary>
		/// Replaces the map's pins with the model's Pins; both the model callback and OnAppearing
		/// use it.
		/// </summary>
		void AfterRefreshPins()
		{
			_map.UpdatePins(PageModel.Pins);
		}

		/// <summary>
		/// Creates the header layout.
		/// </summary>
		/// <returns>The header.</returns>
		StackLayout CreateHeader()
		{
			_imgBack = new ButtonWithNoShadow
			{
				WidthRequest = 30,
				HorizontalOptions = LayoutOptions.StartAndExpand,
				Image = StyleKit.Icons.ArrowLeft,
				Command = new Command(async () =>
				{
					// Disabling the button first stops repeated taps from popping the page twice.
					_imgBack.IsEnabled = false;
					await PageModel.NavigationPopModalAsync(Navigation);
				})
			};

			_imgPins = new ButtonWithNoShadow
			{
				WidthRequest = 30,
				HorizontalOptions = LayoutOptions.StartAndExpand,
				Image = StyleKit.Icons.PlaceMarker,
				Command = new Command(() =>
				{
				})
			};

			_imgBlank = new ButtonWithNoShadow
			{
				WidthRequest = 30,
				HorizontalOptions = LayoutOptions.StartAndExpand,
				Image = StyleKit.Icons.Blank				
			};

			_lblTitle = new Label
			{
				HorizontalOptions = LayoutOptions.CenterAndExpand,
				VerticalOptions = LayoutOptions.Center,
				FontSize = StyleKit.Font.HeaderFontSize,
				FontAttributes = FontAttributes.Bold,
				Text = Title,
				XAlign = TextAlignment.Center,
				WidthRequest = 300
			};

			_imgDelete = new ButtonWithNoShadow
			{
				WidthRequest = 30,
				HorizontalOptions = LayoutOptions.EndAndExpand,
				Image = StyleKit.Icons.TrashCan,
				Command = new Command(() =>
				{
					// Never removes the last item, so the starting location stays at index 0.
					if (_map.Items.Count > 1)
					{ 
						_map.RemovePosition(_map.Items.Last());
					}
				})
			};

			_imgOK = new ButtonWithNoShadow
			{
				WidthRequest = 30,
				HorizontalOptions = LayoutOptions.EndAndExpand,
				Image = StyleKit.Icons.Checkmark,
				Command = new Command(() =>
				{
					// The button stays disabled until validation fails or the page pops.
					_imgOK.IsEnabled = false;
					Device.BeginInvokeOnMainThread(async () =>
					{
						string message = null;
						// The starting location is not counted. Example: with bounds 2 and 5, four
						// map items give 3 and pass, while two items give 1 and show the "between"
						// message.
						int validPositionsCount = _map.Items.Count - 1;

						// When both bounds are set, one combined message covers both; otherwise
						// only the bound that is set is checked.
						if (_minPositions != null && _maxPositions != null && (validPositionsCount < _minPositions || validPositionsCount > _maxPositions))
						{
							message = string.Format(Strings.LocationsNumBetween, _minPositions, _maxPositions);
						}
						else if (_minPositions != null && validPositionsCount < _minPositions)
						{
							message = string.Format(Strings.LocationsNumMoreThan, _minPositions);
						}
						else if (_maxPositions != null && validPositionsCount > _maxPositions)
						{
							message = string.Format(Strings.LocationsNumLessThan, _maxPositions);
						}

						if (!string.IsNullOrEmpty(message))
						{
							await MyUtils.AlertAsync(message, Strings.Attention, Strings.OK);
							_imgOK.IsEnabled = true;
						}
						else
						{
							// The starting location is removed so that only the user's positions
							// are sent.
							_map.Items.RemoveAt(0);
							var sb = new System.Text.StringBuilder();
							_map.Items.ForEach(p =>
							{
								if (!string.IsNullOrEmpty(p.ID))
								{
									// "N6" follows the current culture, so with a decimal comma
									// 12.5 and 45.7 become "12,500000,45,700000", which the
									// constructor's comma handling reads back.
									sb.AppendLine(p.Position.Latitude.ToString("N6") + "," + p.Position.Longitude.ToString("N6") + "," + p.ID)									;
								}
								else
								{
									sb.AppendLine(p.Position.Latitude.ToString("N6") + "," + p.Position.Longitude.ToString("N6"));
								}
							});

							// Listeners registered for Message_AfterPolyline get the lines as one
							// string, with an empty string as the sender.
							MessagingCenter.Send("", Messages.Message_AfterPolyline, sb.ToString());
							await PageModel.NavigationPopModalAsync(Navigation);
						}
					});
				})
			};


			// MAP MAGAMENT
			var imgMap = new ButtonWithNoShadow
			{
				WidthRequest = 30,
				HorizontalOptions = LayoutOptions.StartAndExpand,
				ImageSource = StyleKit.Icons.Map,
				Command = new Command(() =>
				{
					// Shows the overlay dialog; the field is read at tap time, after PageLayout
					// has created it.
					mapTypeDialog.OpenDialog();
				}),
			};

			// In display mode the delete and OK buttons are swapped for blank images, which keeps
			// the title centred.
			if (!_drawPinsOnMap)
			{
				return new StackLayout
				{
					Orientation = StackOrientation.Horizontal,
					Children = { _imgBack, imgMap, _lblTitle, _imgBlank, _imgBlank },
				};
			}

			return new StackLayout
			{
				Orientation = StackOrientation.Horizontal,
				Children = { _imgBack, imgMap, _lblTitle, _imgDelete, _imgOK },
			};
		}

		/// <summary>
		/// Builds a new handler delegate each time the property is read.
		/// </summary>
		private EventHandler<StateChangedEventArgs> mapTypeChangedEvent =>
				new EventHandler<StateChangedEventArgs>(
					(object sender, StateChangedEventArgs e) =>
					{
						// Unchecking one button and checking another can raise an event for each,
						// so only the button that is now checked changes the map type, matched by
						// its localized text.
						if (e.IsChecked == true)
						{
							string txt = (sender as SfRadioButton).Text;

							if (txt.Equals(Strings.Street))
							{ _map.MapType = MapType.Street; }
							else if (txt.Equals(Strings.Satellite))
							{ _map.MapType = MapType.Satellite; }
							else if (txt.Equals(Strings.Hybrid))
							{ _map.MapType = MapType.Hybrid; }

							mapTypeDialog?.CloseDialog();
						}
					});

		// Map types dialog
		public class MapTypeDialog : ContentView
		{
			#region constructors
			public MapTypeDialog()
			{
				InitMapTypeDialog();
			}
			#endregion

			#region events

			internal event EventHandler<StateChangedEventArgs> MapTypeChanged;

			#endregion

			#region methods
			internal void OpenDialog()
			{
				IsVisible = true;
			}

			internal void CloseDialog()
			{
				IsVisible = false;
			}
            #endregion
            #region private
            private void InitMapTypeDialog()
            {
                BackgroundColor = Color.Transparent;
                Padding = new Thickness(10, 0);
                VerticalOptions = LayoutOptions.Center;
                HorizontalOptions = LayoutOptions.Center;
                WidthRequest = 300;
                Margin = new Thickness(20, 20, 20, 5);
                IsVisible = false;
                // dialogLayout builds a new layout each time it is read; it is read only here.
                Content = dialogLayout;
            }

            private Layout dialogLayout =>
                new StackLayout
                {
                    Orientation = StackOrientation.Vertical,
                    BackgroundColor = Color.White,
                    VerticalOptions = LayoutOptions.Center,
                    Children =
                            {
                            mapTypesRadioGroup,
                            new Button
                            {
                                Text = Strings.Cancel,
                                HorizontalOptions = LayoutOptions.End,
                                Padding = 6,
                                Margin = new Thickness(0, 0, 10, 10),
                                Command = new Command(() => {
                                      CloseDialog();
                                })
                            }
                        }
                };

            private SfRadioGroup mapTypesRadioGroup
            {
                get
                {
                    // Builds a new group each time it is read, with Street checked at the start.
                    var radioGroup = new SfRadioGroup
                    {
                        VerticalOptions = LayoutOptions.Center,
                        HorizontalOptions = LayoutOptions.StartAndExpand,
                        Margin = new Thickness(5, 5, 0, 0)
                    };

                    var buttonMargin = new Thickness(6, 10);
                    var radioButtons = new[]
                        {
                            new SfRadioButton()
                            {
                                Text = Strings.Street,
                                Margin = buttonMargin,
                                IsChecked = true
                            },
                            new SfRadioButton()
                            {
                                Text = Strings.Satellite,
                                Margin = buttonMargin
                            },
                            new SfRadioButton()
                            {
                                Text = Strings.Hybrid,
                                Margin = buttonMargin
                            }
                        };

                    foreach (var rb in radioButtons)
                    {
                        rb.StateChanged += (object sender, StateChangedEventArgs e) =>
                        {
                            // Forwards every radio button's state change to the single
                            // MapTypeChanged event, which the page handles.
                            MapTypeChanged?.Invoke(sender, e);
                        };
                        radioGroup.Children.Add(rb);
                    }

                    return radioGroup;
                }
            }

			#endregion
		}

		protected override void OnAppearing()
		{
			base.OnAppearing();

			// Taps add positions only in drawing mode; the handler is attached here and detached
			// in OnDisappearing, so the page gets taps only while it is showing.
			if (_drawPinsOnMap)
				_map.Tapped += Map_Tapped;

			// Redraws when there is more than one pin.
			if (PageModel.Pins.Count > 1)
			{
				AfterRefreshPins();
			}
		}

		protected override void OnDisappearing()
		{
			if (_drawPinsOnMap)
				_map.Tapped -= Map_Tapped;

			if (mapTypeDialog != null)
			{
				mapTypeDialog.MapTypeChanged -= mapTypeChangedEvent;
			}
			
			base.OnDisappearing();
		}

		void Map_Tapped(object sender, ExtendedMap.MapTapEventArgs e)
		{
			// A tapped point becomes a pin with an empty label and address at the end of the
			// model's Items.
			PageModel.Items.Add(new ExtendedPin ("", "", e.Position, 0));
		}

		/// <summary>
		/// Creates the page layout.
		/// </summary>
		/// <returns>The page layout.</returns>
		Layout PageLayout()
		{
			var stackLayout = new StackLayout 
			{
				Spacing = 0, 
				Children = { _header, _listView, _map }
			};

			// The dialog is created after the header, and its handler is attached once here.
			mapTypeDialog = new MapTypeDialog();
			mapTypeDialog.MapTypeChanged += mapTypeChangedEvent;

			// Both children fill the whole AbsoluteLayout, and the dialog, added second, lies on
			// top of the map content.
			AbsoluteLayout.SetLayoutFlags(stackLayout, AbsoluteLayoutFlags.All);
			AbsoluteLayout.SetLayoutBounds(stackLayout, new Rectangle(0, 0, 1, 1));
			AbsoluteLayout.SetLayoutFlags(mapTypeDialog, AbsoluteLayoutFlags.All);
			AbsoluteLayout.SetLayoutBounds(mapTypeDialog, new Rectangle(0, 0, 1, 1));

			return new AbsoluteLayout 
			{ 
				Children = { stackLayout,mapTypeDialog } 
			};
		}
	}
}
