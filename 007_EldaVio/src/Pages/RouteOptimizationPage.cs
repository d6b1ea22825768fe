/*
 * Collects a route optimization request (departure point, optional arrival point and start time)
 * and hands it to the page model. The departure and arrival pickers switch their "select POI"
 * buttons on or off, and each button's IsEnabled state is later read as the flag that the point
 * comes from a chosen POI. A POI button opens a search page modally, and the chosen POI comes back
 * through a MessagingCenter message; it goes to departure or arrival according to which button was
 * clicked last. The toolbar send item and the header send button both check that every enabled POI
 * button has a POI, then pass BuildAdditionalInfo's markup to OnSendClick and leave the page. If
 * Config already holds a route job guid, the constructor queries that job's status and leaves the
 * page instead.
 */
using System;
using System.Globalization;
using System.Text;
using Xamarin.Forms;
using EldaVio.Globals;
using EldaVio.Pages.Views;
using EldaVio.Shared.DataModels.DatabaseTables;
using EldaVio.Shared.Globals;
using EldaVio.Shared.PageModels;
using Rg.Plugins.Popup.Extensions;

namespace EldaVio.Pages {
    
    class RouteOptimizationPage : ContentPage {
        /// <summary>
        /// Its IsEnabled state is true only while the departure picker shows the POI item, and the
        /// send checks and BuildAdditionalInfo rely on that.
        /// </summary>
        private readonly Button _btnDeparturePOI;
        private readonly Button _btnArrivalPOI;
        private readonly TimePicker _tpStartTime;

        private Poi _poiDeparture;
        private Poi _poiArrival;
        /// <summary>
        /// Holds the text of the selected arrival picker item; BuildAdditionalInfo compares it with
        /// Strings.None to decide whether to write an Arrival element.
        /// </summary>
        private string _arrivalPoiText;
        /// <summary>
        /// Set by whichever POI button was clicked last; before any click it holds the enum
        /// default, Departure.
        /// </summary>
        private ButtonPressedType _buttonPressedType;
        private enum ButtonPressedType {Departure, Arrival}

        private StackLayout _header;
        private ButtonWithNoShadow _imgBack;
        private ButtonWithNoShadow _imgSend;
        private Label _lblTitle;
        private Image _imgTitleDivider;
        
        /// <summary>
        /// Ensures the page model's OnPopped runs at most once, even if the parent is cleared more
        /// than once.
        /// </summary>
        private bool _pagePopped;
        /// <summary>
        /// Blocks a second toolbar send while the first is still awaiting; it is cleared on both
        /// the alert path and the success path.
        /// </summary>
        private bool IsOnSend;

        public RouteOptimizationPageModel PageModel {
            // Yields null when the binding context is not a RouteOptimizationPageModel, which is
            // why OnPopped checks for null.
            get => BindingContext as RouteOptimizationPageModel;
            set {
                // Skips reassignment and the change notification when the same model is set again.
                if (Equals(PageModel, value)) {
                    return;
                }

                BindingContext = value;
                OnPropertyChanged();
            }
        }

        private void OnPopped() {
            if (_pagePopped) {
                Logger.GetLogger().Error<RouteOptimizationPage>("double click: {PoppedPage} was ignored because it was already popped.", this);
                return;
            }
            _pagePopped = true;
            if(PageModel != null)
                PageModel.OnPopped();
        }

        protected override void OnParentSet() {
            base.OnParentSet();
            // A null parent means the page has been removed from its navigation stack.
            if (Parent == null) {
                OnPopped();
            }
        }

        public RouteOptimizationPage() {
            Title = Strings.RouteOptimization;
            _header = CreateHeader();
            _imgTitleDivider = new Image {HorizontalOptions = LayoutOptions.CenterAndExpand, Source = Shared.Globals.StyleKit.Icons.Divider};
            // Must be assigned before the controls below, which bind to this model and call
            // HasLocation while they are built.
            PageModel = new RouteOptimizationPageModel();

            // The handler runs after the constructor has finished, so the POI buttons it reads
            // already exist; the POI's Name replaces the "select POI" caption.
            MessagingCenter.Subscribe<string, Poi>(this, Messages.Message_AfterPoiSelected, (s, poi) => {
                switch (_buttonPressedType) {
                    case ButtonPressedType.Departure:
                        _poiDeparture = poi;
                        _btnDeparturePOI.Text = poi.Name;
                        break;
                    case ButtonPressedType.Arrival:
                        _poiArrival = poi;
                        _btnArrivalPOI.Text = poi.Name;
                        break;
                }
            });

            // Toolbar send path: it validates, sends, then pops with MyUtils.NavigationPopAsync.
            ToolbarItems.Add(new ToolbarItem(Strings.Send, Shared.Globals.StyleKit.Icons.SendWhite, async () => {
               if(IsOnSend)
                   return;
               IsOnSend = true;
               // Because && binds tighter than ||, this fails when either side has its POI button
               // enabled but no POI chosen; for example, departure set to POI with nothing picked
               // shows the SelectPOI alert.
               if (_btnDeparturePOI.IsEnabled == true && _poiDeparture == null ||
                   _btnArrivalPOI.IsEnabled == true && _poiArrival == null) {
                    PageModel.showAlert(Strings.SelectPOI);
                }
                else {
                    await PageModel.OnSendClick(BuildAdditionalInfo());
                    await Shared.Globals.MyUtils.NavigationPopAsync(Navigation);
                }
                IsOnSend = false;
            }, ToolbarItemOrder.Primary));

            var lblMyLocation = new Label {
                BindingContext = PageModel,
                TextColor = Shared.Globals.StyleKit.Colors.Green
            };
            lblMyLocation.SetBinding(Label.TextProperty, nameof(PageModel.LocationTextToDisplay));
            if (Config.IsRTL) {
                lblMyLocation.XAlign = TextAlignment.End;
                lblMyLocation.HorizontalOptions = LayoutOptions.EndAndExpand;
            }

            var lblDeparture = new Label {
                BindingContext = PageModel,
                Text = Strings.Departure,
                TextColor = Shared.Globals.StyleKit.Colors.BlueFont
            };
            if (Config.IsRTL) {
                lblDeparture.XAlign = TextAlignment.End;
                lblDeparture.HorizontalOptions = LayoutOptions.EndAndExpand;
            }

            var pickerDeparture = new Picker {Title = Strings.Departure};
            // Index 0 is Current location only when a location exists; otherwise it is POI, which
            // matches the button's initial IsEnabled of !HasLocation().
            if (PageModel.HasLocation())
                pickerDeparture.Items.Add(Strings.CurrentLocation);
            pickerDeparture.Items.Add(Strings.POI);
            pickerDeparture.SelectedIndex = 0;
            pickerDeparture.SelectedIndexChanged += (sender, args) => {
                // The choice is decided by comparing the item's text, not its index, because the
                // item positions shift when Current location is missing.
                var text = pickerDeparture.Items[pickerDeparture.SelectedIndex];
                _btnDeparturePOI.IsEnabled = text.Equals(Strings.POI);
            };

            _btnDeparturePOI = new Button {Text = Strings.SelectPOI, HorizontalOptions = LayoutOptions.Center, IsEnabled = !PageModel.HasLocation()};
            _btnDeparturePOI.Clicked += (sender, args) => {
                _buttonPressedType = ButtonPressedType.Departure;
                Navigation.PushModalAsyncSingle(new PoiSearchPageX1(true, Config.LastPoiSearchPageSelectedTypes));
            };

            var imgDeparturePoiStrip = new Image {Source = Shared.Globals.StyleKit.Icons.LineDeepBlueSky};
            var imgArrivalPoiStrip = new Image {Source = Shared.Globals.StyleKit.Icons.LineDeepBlueSky};

            var lblArrival = new Label {
                BindingContext = PageModel,
                Text = Strings.Arrival,
                TextColor = Shared.Globals.StyleKit.Colors.BlueFont
            };
            if (Config.IsRTL) {
                lblArrival.XAlign = TextAlignment.End;
                lblArrival.HorizontalOptions = LayoutOptions.EndAndExpand;
            }

            var pickerArrival = new Picker {Title = Strings.Arrival};
            // With a location the items are [CurrentLocation, None, POI]; without one they are
            // [None, POI]. In both cases index 0 is never POI.
            if (PageModel.HasLocation()) {
                pickerArrival.Items.Add(Strings.CurrentLocation);
                // Set by hand because the SelectedIndexChanged handler is attached only after
                // SelectedIndex is set to 0 and so does not record that initial choice.
                _arrivalPoiText = Strings.CurrentLocation;
            }
            else {
                _arrivalPoiText = Strings.None;
            }
            pickerArrival.Items.Add(Strings.None);
            pickerArrival.Items.Add(Strings.POI);
            pickerArrival.SelectedIndex = 0;
            pickerArrival.SelectedIndexChanged += (sender, args) => {
                _arrivalPoiText = pickerArrival.Items[pickerArrival.SelectedIndex];
                _btnArrivalPOI.IsEnabled = _arrivalPoiText.Equals(Strings.POI);
            };

            // Starts disabled because the initially selected arrival item is never POI.
            _btnArrivalPOI = new Button {Text = Strings.SelectPOI, HorizontalOptions = LayoutOptions.Center, IsEnabled = false};
            _btnArrivalPOI.Clicked += (sender, args) => {
                _buttonPressedType = ButtonPressedType.Arrival;
                Navigation.PushModalAsyncSingle(new PoiSearchPageX1(true, Config.LastPoiSearchPageSelectedTypes));
            };

            var lblStartTime = new Label {
                BindingContext = PageModel,
                Text = Strings.StartTime,
                TextColor = Shared.Globals.StyleKit.Colors.BlueFont
            };
            if (Config.IsRTL) {
                lblStartTime.XAlign = TextAlignment.End;
                lblStartTime.HorizontalOptions = LayoutOptions.EndAndExpand;
            }

            // Starts at the current time of day; BuildAdditionalInfo adds this time to today's
            // date.
            var now = MyUtils.GetCurrentDateTime();
            _tpStartTime = new TimePicker {
                Time = new TimeSpan(now.Hour, now.Minute, now.Second)
            };

            Padding = new Thickness(10, 5, 10, 5);
            Content = new ScrollView {
                Content = new StackLayout {
                    Children = {
                        _header,
                        _imgTitleDivider,
                        lblMyLocation,
                        lblDeparture,
                        pickerDeparture,
                        _btnDeparturePOI,
                        imgDeparturePoiStrip,
                        lblArrival,
                        pickerArrival,
                        _btnArrivalPOI,
                        imgArrivalPoiStrip,
                        lblStartTime,
                        _tpStartTime
                    }
                }
            };

            // A stored job guid means a request is already pending, so its status is queried and
            // the page is left without waiting for any input.
            if (!string.IsNullOrEmpty(Config.TaskRouteJobGuid)) {
                Device.BeginInvokeOnMainThread(async () => {
                    await PageModel.QueryRouteOptimizeStatus();
                    await MyUtils.NavigationPopAsync(Navigation);
                });
            }
        }

        protected override void OnAppearing() {
            base.OnAppearing();

            ModifyDeviceSafeAreaInsets();
        }

        void ModifyDeviceSafeAreaInsets() {
        }

        /// <summary>
        /// Builds a markup fragment with no single root: TaskSource, then Departure, then an
        /// optional Arrival. X holds longitude and Y holds latitude, and both use the invariant
        /// culture so the decimal separator is always a dot.
        /// </summary>
        private string BuildAdditionalInfo() {
            var result = new StringBuilder();
            result.Append("<TaskSource>");
            result.Append($"<ResourceGuid>{Config.EmployeeGuid}</ResourceGuid>");
            result.Append("<ResourceType>E</ResourceType>");
            result.Append("</TaskSource>");

            result.Append("<Departure>");
            // A disabled button means the departure picker shows Current location, so the device
            // location is used; the send checks prevent an enabled button without a POI from
            // reaching here.
            if (_btnDeparturePOI.IsEnabled == true && _poiDeparture != null) {
                result.Append("<X>" + _poiDeparture.X.ToString(CultureInfo.InvariantCulture) + "</X>");
                result.Append("<Y>" + _poiDeparture.Y.ToString(CultureInfo.InvariantCulture) + "</Y>");
            }
            else {
                result.Append("<X>" + PageModel.CurrentLocation.Longitude.ToString(CultureInfo.InvariantCulture) + "</X>");
                result.Append("<Y>" + PageModel.CurrentLocation.Latitude.ToString(CultureInfo.InvariantCulture) + "</Y>");
            }

            // Today's date plus the picked time; a time earlier than now still falls on today, not
            // tomorrow.
            var departureTime = MyUtils.GetCurrentDateTime().Date + _tpStartTime.Time;
            // Format "ddMMyyyyHHmm" writes day, month, four-digit year, 24-hour hour and minute
            // with no separators; for example, a start time of 9:05 ends in "0905".
            result.Append("<Date>" + departureTime.ToString("ddMMyyyyHHmm", CultureInfo.InvariantCulture) + "</Date>");
            result.Append("</Departure>");

            // Choosing None leaves out the Arrival element entirely.
            if (_arrivalPoiText == Strings.None)
                return result.ToString();

            result.Append("<Arrival>");
            // If the button is disabled the arrival picker shows Current location, so the device
            // location is written instead.
            if (_btnArrivalPOI.IsEnabled == true && _poiArrival != null) {
                result.Append("<X>" + _poiArrival.X.ToString(CultureInfo.InvariantCulture) + "</X>");
                result.Append("<Y>" + _poiArrival.Y.ToString(CultureInfo.InvariantCulture) + "</Y>");
            }
            else {
                result.Append("<X>" + PageModel.CurrentLocation.Longitude.ToString(CultureInfo.InvariantCulture) + "</X>");
                result.Append("<Y>" + PageModel.CurrentLocation.Latitude.ToString(CultureInfo.InvariantCulture) + "</Y>");
            }
            result.Append("</Arrival>");

            return result.ToString();
            
        }
        
        private StackLayout CreateHeader() {
            _imgBack = new ButtonWithNoShadow {
                WidthRequest = 30,
                HorizontalOptions = LayoutOptions.StartAndExpand,
                Image = Shared.Globals.StyleKit.Icons.ArrowLeft,
                Command = new Command(async () => {
                    _imgBack.IsEnabled = false;
                    await PageModel.NavigationPopModalAsync(Navigation);
                })
            };

            // Title is assigned in the constructor before CreateHeader runs, so the header shows
            // it.
            _lblTitle = new Label {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.Center,
                FontSize = Shared.Globals.StyleKit.Font.HeaderFontSize,
                FontAttributes = FontAttributes.Bold,
                Text = Title,
                XAlign = TextAlignment.Center,
                WidthRequest = 300
            };

            _imgSend = new ButtonWithNoShadow {
                WidthRequest = 30,
                HorizontalOptions = LayoutOptions.EndAndExpand,
                Image = Shared.Globals.StyleKit.Icons.Send,
                Command = new Command(async () => {
                    // Disabled during sending; it is re-enabled only when the check fails, because
                    // on success the page is popped.
                    _imgSend.IsEnabled = false;
                    if (_btnDeparturePOI.IsEnabled == true && _poiDeparture == null ||
                        _btnArrivalPOI.IsEnabled == true && _poiArrival == null) {
                        PageModel.showAlert(Strings.SelectPOI);
                        _imgSend.IsEnabled = true;
                    }
                    else {
                        await PageModel.OnSendClick(BuildAdditionalInfo());
                        // This path leaves with the page model's NavigationPopModalAsync, while
                        // the toolbar path uses MyUtils.NavigationPopAsync.
                        await PageModel.NavigationPopModalAsync(Navigation);
                    }
                })
            };

            return new StackLayout {
                Padding = new Thickness(5, 0),
                Orientation = StackOrientation.Horizontal,
                Children = {
                    _imgBack,
                    _lblTitle,
                    _imgSend
                }
            };
        }


    }
}
