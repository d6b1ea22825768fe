/*
 * Gathers the app's shared look into one place: color palettes grouped by purpose, shared image
 * sources that each name a bundled picture file, and font sizes. None of it runs logic when read.
 * Each value is set by a field initializer the first time its nested class is used. The task
 * status and dashboard palettes take their values from BasicTaskStatusColors during that setup.
 * Only the font sizes are readonly, so any caller can replace a color or icon for the rest of the
 * process. Later reads of that same field then see the new value.
 */
using Xamarin.Forms;
using System;

namespace EldaVio.Shared.Globals
{
    /// <summary>
    /// Callers reach every value through a nested group, for example StyleKit.Colors.Red or
    /// StyleKit.Icons.Back. No instance state exists, so one assignment to a field affects the
    /// whole app.
    /// </summary>
    public static class StyleKit
    {
        /// <summary>
        /// General palette. Some entries repeat a value: PrimaryDark, OcBackgroundTheme and
        /// OcSelectedItemColor are all 146,146,247, because #9292F7 has 0x92 = 146 and 0xF7 = 247.
        /// Gray has the same value as BasicTaskStatusColors.Gray. These are still separate fields,
        /// so changing one does not change the others.
        /// </summary>
        public static class Colors
        {
            /// <summary>
            /// Color.FromRgb takes integer channels from 0 to 255 and gives a fully opaque color.
            /// The trailing hex comments repeat the same channels in #RRGGBB form. If a channel
            /// changes, update its comment too, since nothing checks that the two match.
            /// </summary>
            public static Color Blue = Color.FromRgb(14, 47, 186); //color #0E2FBA
            public static Color BlueFont = Color.FromRgb(0, 122, 255); //color #007AFF
            public static Color PrimaryDark = Color.FromRgb(146, 146, 247); //color RGB: (146,146,247)
            public static Color Red = Color.FromRgb(225, 25, 0); //color #E11900
            public static Color Green = Color.FromRgb(7, 151, 15); //color #07970F
            public static Color WhiteGrey = Color.FromRgb(245, 245, 245); //color #F5F5F5
            public static Color White = Color.FromRgb(255, 255, 255); //color #FFFFFF
            public static Color Black = Color.FromRgb(0, 0, 0); //color #000000
            public static Color Silver = Color.FromRgb(192, 192, 192); //color #C0C0C0
            public static Color Gray = Color.FromRgb(127, 127, 127); //color #7F7F7F
            public static Color DimGray = Color.FromRgb(105, 105, 105); //color #696969
            public static Color LightGray = Color.FromRgb(211, 211, 211); //color #D3D3D3
            public static Color LabelDefaultFontColor = Color.FromRgb(79, 80, 111); //color #4F506F
            /// <summary>
            /// This is the only FromRgb entry in the group without a hex comment. Its hex form
            /// would be #5D7FFF.
            /// </summary>
            public static Color HeaderBackgroundColor = Color.FromRgb(93, 127, 255);

            /// <summary>
            /// Reading BasicTaskStatusColors.Lightblue here makes that class initialize first, so
            /// this field gets 91,192,222 rather than a default color. Color is a value type, so
            /// the value is copied once. Reassigning Lightblue later does not recolor this field.
            /// </summary>
            public static Color TasksDashboardNew = BasicTaskStatusColors.Lightblue;
            /// <summary>
            /// InProgress and Done use the same channels as TaskPriorityColors.Lowest (0,112,192)
            /// and TaskPriorityColors.Normal (0,176,80). They are separate fields, though, and stay
            /// independent of each other.
            /// </summary>
            public static Color TasksDashboardInProgress = Color.FromRgb(0, 112, 192); //color #0070C0
            public static Color TasksDashboardDone = Color.FromRgb(0, 176, 80); //color #00B050

            /// <summary>
            /// FromHex parses a "#RRGGBB" string when the class initializes, rather than taking
            /// numeric channels as the FromRgb entries above do.
            /// </summary>
            public static Color PageHeaderText = Color.FromHex("#2C2F5C");

            /// <summary>
            /// The Oc entries are built from hex strings. OcBackgroundTheme and OcSelectedItemColor
            /// share the string "#9292F7", which is the same color as PrimaryDark.
            /// </summary>
            public static Color OcBackgroundTheme = Color.FromHex("#9292F7");
            public static Color OcInfoTextPaleBlack = Color.FromHex("#666666");
            public static Color OcSelectedItemColor = Color.FromHex("#9292F7");
            public static Color OcButtonColor = Color.FromHex("#9696DC");
        }

        /// <summary>
        /// Colors for attendance days. Normal uses the same channels as Colors.BlueFont. IsDirty
        /// uses the library's named Purple instead of explicit channels.
        /// </summary>
        public static class AttendanceDayColors
        {
            public static Color Normal = Color.FromRgb(0, 122, 255); //color #007AFF
            public static Color IsDirty = Color.Purple;
        }

        /// <summary>
        /// Each hue is a pair: a saturated Border color and a pale Inner fill. Callers pick both
        /// halves by name, so a new hue needs both fields to stay consistent with the others.
        /// </summary>
        public static class PopupMessageColors
        {
            //Green
            public static Color GreenBorder = Color.FromHex("#0EE000");
            /// <summary>
            /// The Inner value of each pair is much lighter than its Border, so the border stays
            /// visible against the fill.
            /// </summary>
            public static Color GreenInner = Color.FromHex("#B4E2B3");

            //Blue
            public static Color BlueBorder = Color.FromHex("#0026FF");
            public static Color BlueInner = Color.FromHex("#BADEFF");

            //Red
            public static Color RedBorder = Color.FromHex("#EA0100");
            public static Color RedInner = Color.FromHex("#FDD9D9");

            //Yellow
            public static Color YellowBorder = Color.FromHex("#EAAD00");
            public static Color YellowInner = Color.FromHex("#FFF5C7");
        }

        /// <summary>
        /// Colors for task states. Twelve of the fifteen fields copy a BasicTaskStatusColors value:
        /// three Green, three Lightblue, one Orange, four Blue and one Gray. NotDone, Decline and
        /// Closed set their own channels. NotDone and Decline are both 217,83,79.
        /// </summary>
        public static class TaskStatusColors
        {
            /// <summary>
            /// NotDone and Decline are equal, so on a view that shows only color these two states
            /// look the same.
            /// </summary>
            public static Color NotDone = Color.FromRgb(217, 83, 79); //color #D9534F
            public static Color Decline = Color.FromRgb(217, 83, 79); //color #D9534F
            /// <summary>
            /// Closed is 92,184,92. That is lighter than BasicTaskStatusColors.Green (50,130,50),
            /// which the review, approval and in-progress states use.
            /// </summary>
            public static Color Closed = Color.FromRgb(92, 184, 92); //color #5CB85C
            /// <summary>
            /// Like TasksDashboardNew, these fields copy the base color when TaskStatusColors
            /// initializes. To recolor a whole family, change the base value before either class is
            /// first used, or assign each field again.
            /// </summary>
            public static Color ReadyForReview = BasicTaskStatusColors.Green;
            public static Color ReadyForApproval = BasicTaskStatusColors.Green;
            public static Color InProgress = BasicTaskStatusColors.Green;
            public static Color New = BasicTaskStatusColors.Lightblue;
            public static Color Acknowledged = BasicTaskStatusColors.Lightblue;
            public static Color SMSSent = BasicTaskStatusColors.Lightblue;
            public static Color Suspended = BasicTaskStatusColors.Orange;
            /// <summary>
            /// The four transport-stage states EnRoute, Arrived, Loading and Unloading all read
            /// BasicTaskStatusColors.Blue, so color alone cannot tell them apart.
            /// </summary>
            public static Color EnRoute = BasicTaskStatusColors.Blue;
            public static Color Arrived = BasicTaskStatusColors.Blue;
            public static Color Loading = BasicTaskStatusColors.Blue;
            public static Color Unloading = BasicTaskStatusColors.Blue;
            /// <summary>
            /// Custom uses the gray base color, 127,127,127, which also matches Colors.Gray.
            /// </summary>
            public static Color Custom = BasicTaskStatusColors.Gray;
        }

        /// <summary>
        /// Base colors that the status and dashboard palettes copy. This class references no other
        /// StyleKit class, so its setup has no cycle, and the classes that read it always get these
        /// values.
        /// </summary>
        public static class BasicTaskStatusColors
        {
            public static Color Lightblue = Color.FromRgb(91, 192, 222); //color #5BC0DE
            public static Color Green = Color.FromRgb(50, 130, 50); //color #328232
            public static Color Orange = Color.FromRgb(255, 165, 0); //color #FFA500
            public static Color Blue = Color.FromRgb(51, 122, 183); //color #337AB7
            /// <summary>
            /// Gray here and Colors.Gray have equal channels but are separate fields.
            /// </summary>
            public static Color Gray = Color.FromRgb(127, 127, 127); //color #7F7F7F       
        }

        /// <summary>
        /// Colors for priority levels, from None up to Urgent. Lowest through Normal are blue to
        /// green, High and Highest are yellow to amber, and Urgent is pure red.
        /// </summary>
        public static class TaskPriorityColors
        {            
            /// <summary>
            /// This uses the library's named White, not StyleKit.Colors.White. Reassigning
            /// Colors.White does not change None.
            /// </summary>
            public static Color None = Color.White; //color #FFFFFF
            public static Color Lowest = Color.FromRgb(0, 112, 192); //color #0070C0
            public static Color Low = Color.FromRgb(0, 176, 240); //color #00B0F0
            public static Color Normal = Color.FromRgb(0, 176, 80); //color #00B050
            /// <summary>
            /// High (255,255,0) and Highest (255,192,0) differ only in the green channel.
            /// </summary>
            public static Color High = Color.FromRgb(255, 255, 0); //color #FFFF00
            public static Color Highest = Color.FromRgb(255, 192, 0); //color #FFC000
            public static Color Urgent = Color.FromRgb(255, 0, 0); //color #FF0000
        }

        /// <summary>
        /// Unlike the other groups, this class is not static and has a public constructor. Every
        /// member is static, though, so callers read the icons through the type either way.
        /// </summary>
        public class Icons
        {
            /// <summary>
            /// This constructor sets no state, because the class has no instance fields.
            /// </summary>
            public Icons()
            {
            }

            /// <summary>
            /// Each FileImageSource is a single object shared by every view that is given this
            /// field. Setting File on it changes that one object for all of its holders. The names
            /// are plain strings and must match bundled image files; a typo is not caught at
            /// compile time.
            /// </summary>
            public static FileImageSource ArrowDown = new FileImageSource { File = "chevron_down.png" };
            public static FileImageSource ArrowUp = new FileImageSource { File = "chevron_up.png" };
            public static FileImageSource ArrowLeft = new FileImageSource { File = "chevron_left.png" };
            /// <summary>
            /// The transparent arrows load their own files. They do not reuse the chevron files
            /// with a different opacity.
            /// </summary>
            public static FileImageSource ArrowLeftTransparent = new FileImageSource { File = "back_transparent.png" };
            public static FileImageSource ArrowRight = new FileImageSource { File = "chevron_right.png" };
            public static FileImageSource ArrowRightTransparent = new FileImageSource { File = "forward_transparent.png" };
            public static FileImageSource Back = new FileImageSource { File = "back.png" };
            public static FileImageSource Blank = new FileImageSource { File = "blank.png" };
            public static FileImageSource Chat = new FileImageSource { File = "chat.png" };
            public static FileImageSource LineDeepBlueSky = new FileImageSource { File = "line_deepskyblue.png" };
            /// <summary>
            /// TrashCan loads delete2.png and Cross loads delete.png. The names differ by one
            /// character, so check the file before reusing either field.
            /// </summary>
            public static FileImageSource TrashCan = new FileImageSource { File = "delete2.png" };
            public static FileImageSource Camera = new FileImageSource { File = "old_time_camera.png" };
            public static FileImageSource Gallery = new FileImageSource { File = "gallery.png" };
            public static FileImageSource Checkmark = new FileImageSource { File = "checkmark.png" };
            public static FileImageSource Cross = new FileImageSource { File = "delete.png" };
            public static FileImageSource ConditionAccept = new FileImageSource { File = "condition_accept.png" };
            public static FileImageSource Divider = new FileImageSource { File = "divider.png" };
            public static FileImageSource Send = new FileImageSource { File = "sent.png" };
            public static FileImageSource SendWhite = new FileImageSource { File = "sent_white.png" };
            public static FileImageSource Form = new FileImageSource { File = "clipboard.png" };
            public static FileImageSource Task = new FileImageSource { File = "task.png" };
            public static FileImageSource Info = new FileImageSource { File = "info.png" };
            public static FileImageSource Menu = new FileImageSource { File = "menu.png" };
            /// <summary>
            /// EldaVioLogo and EldaVioLogo1 load different files. Callers choose between them by
            /// field name.
            /// </summary>
            public static FileImageSource EldaVioLogo = new FileImageSource() { File = "eldavio_logo.png" };
            /// <summary>
            /// Both logo fields use the constructor-call form of the object initializer, which
            /// builds the same kind of object as the brace-only form used elsewhere.
            /// </summary>
            public static FileImageSource EldaVioLogo1 = new FileImageSource() { File = "eldavio_logo1.png" };
            public static FileImageSource Pencil = new FileImageSource { File = "edit.png" };
            public static FileImageSource Map = new FileImageSource { File = "map_marker.png" };
            public static FileImageSource MapWhite = new FileImageSource { File = "map_marker_white.png" };
            public static FileImageSource Waze = new FileImageSource { File = "waze.png" };
            /// <summary>
            /// The digits in this field's name do not appear in its file name, which is shadow.png.
            /// </summary>
            public static FileImageSource Shadow0240 = new FileImageSource { File = "shadow.png" };

            /// <summary>
            /// Attendance event icons. Start and end events have separate fields, such as
            /// ClockIn/ClockOut and OnCallStart/OnCallEnd, and each has its own file.
            /// </summary>
            public static FileImageSource ClockIn = new FileImageSource { File = "clock_in.png" };
            public static FileImageSource ClockOut = new FileImageSource { File = "clock_out.png" };
            public static FileImageSource Vacation = new FileImageSource { File = "beach.png" };
            public static FileImageSource MilitaryReserve = new FileImageSource { File = "helmet.png" };
            public static FileImageSource Sickness = new FileImageSource { File = "pill.png" };
            /// <summary>
            /// OnCall and the later Phone field both load phone.png, but they are separate objects,
            /// so changing one does not change the other.
            /// </summary>
            public static FileImageSource OnCall = new FileImageSource { File = "phone.png" };
            public static FileImageSource OnCallStart = new FileImageSource { File = "phone_start.png" };
            public static FileImageSource OnCallEnd = new FileImageSource { File = "phone_end.png" };
            public static FileImageSource TripStart = new FileImageSource { File = "trekking.png" };
            public static FileImageSource TripEnd = new FileImageSource { File = "trekking_end.png" };
            public static FileImageSource Training = new FileImageSource { File = "training.png" };
            public static FileImageSource AmountSold = new FileImageSource { File = "money_bag.png" };
            public static FileImageSource ChildSickness = new FileImageSource { File = "crying_baby.png" };
            public static FileImageSource FloatingHoliday = new FileImageSource { File = "parliament.png" };
            public static FileImageSource UnusualEvent = new FileImageSource { File = "lightning_bolt.png" };

            /// <summary>
            /// Icons for task actions. Several have white variants further down, such as
            /// ConfirmWhite, StartWhite and EnRouteWhite, and callers choose between them by field
            /// name.
            /// </summary>
            public static FileImageSource Confirm = new FileImageSource { File = "thumb_up.png" };
            public static FileImageSource TaskLoading = new FileImageSource { File = "task_loading.png" };
            public static FileImageSource TaskUnloading = new FileImageSource { File = "task_unloading.png" };
            public static FileImageSource EnRoute = new FileImageSource { File = "tunnel.png" };
            public static FileImageSource Start = new FileImageSource { File = "play.png" };
            public static FileImageSource Suspend = new FileImageSource { File = "pause.png" };
            public static FileImageSource SuspendAndClose = new FileImageSource { File = "suspend_and_close.png" };
            public static FileImageSource NotDone = new FileImageSource { File = "road_closure.png" };
            public static FileImageSource Reassign = new FileImageSource { File = "reassign.png" };

            public static FileImageSource GPS = new FileImageSource { File = "gps_receiving.png" };
            public static FileImageSource Location = new FileImageSource { File = "location.png" };

            /// <summary>
            /// Icons for date ranges. Today loads planner.png rather than a file named after the
            /// field.
            /// </summary>
            public static FileImageSource Tomorrow = new FileImageSource { File = "tomorrow.png" };
            public static FileImageSource Yesterday = new FileImageSource { File = "yesterday.png" };
            public static FileImageSource Today = new FileImageSource { File = "planner.png" };
            public static FileImageSource Week = new FileImageSource { File = "week.png" };
            public static FileImageSource AllDays = new FileImageSource { File = "all_days.png" };

            public static FileImageSource GroupBy = new FileImageSource { File = "sigma.png" };
            public static FileImageSource UnGroupBy = new FileImageSource { File = "unsigma.png" };
            public static FileImageSource Refresh = new FileImageSource { File = "refresh.png" };

            /// <summary>
            /// Filter and the later Unfilter field both load filled_filter.png. A toggle that
            /// switches between the two shows the same picture in both states.
            /// </summary>
            public static FileImageSource Filter = new FileImageSource { File = "filled_filter.png" };
            public static FileImageSource FilterWhite = new FileImageSource { File = "filled_filter_white.png" };

            public static FileImageSource RouteOptimization = new FileImageSource { File = "waypoint_map.png" };
            public static FileImageSource Offline = new FileImageSource { File = "offline.png" };
            public static FileImageSource SavedForms = new FileImageSource { File = "saved_forms.png" };
            public static FileImageSource SavedForms_Blue = new FileImageSource { File = "saved_forms_blue.png" };

            /// <summary>
            /// Main menu entries share the MainMenu_ prefix. The three task entries load
            /// inspection.png, inspection2.png and inspection3.png.
            /// </summary>
            public static FileImageSource MainMenu_Form = new FileImageSource { File = "form.png" };
            public static FileImageSource MainMenu_Location = new FileImageSource { File = "geo_fence.png" };
            public static FileImageSource MainMenu_Settings = new FileImageSource { File = "settings.png" };
            public static FileImageSource MainMenu_TasksOthers = new FileImageSource { File = "inspection2.png" };
            public static FileImageSource MainMenu_TasksUnassigned = new FileImageSource { File = "inspection3.png" };
            public static FileImageSource MainMenu_Tasks = new FileImageSource { File = "inspection.png" };
            public static FileImageSource MainMenu_Attendance = new FileImageSource { File = "clock.png" };
            public static FileImageSource MainMenu_Bids = new FileImageSource { File = "law.png" };
            public static FileImageSource MainMenu_SentEntries = new FileImageSource { File = "sent_entries.png" };
            public static FileImageSource MainMenu_Emergency = new FileImageSource { File = "emergency.png" };
            public static FileImageSource MainMenu_Catalog = new FileImageSource { File = "catalog.png" };
            public static FileImageSource MainMenu_Logout = new FileImageSource { File = "logout.png" };

            public static FileImageSource Add = new FileImageSource { File = "plus.png" };
            public static FileImageSource Add_White = new FileImageSource { File = "plus_white.png" };
            public static FileImageSource Search = new FileImageSource { File = "search_filled.png" };

            /// <summary>
            /// Icons for bid states, one for each outcome: in progress, pending, rejected, won and
            /// canceled.
            /// </summary>
            public static FileImageSource Bid_InProgress = new FileImageSource() { File = "bid_in_progress.png" };
            public static FileImageSource Bid_Pending = new FileImageSource() { File = "bid_pending.png" };
            public static FileImageSource Bid_Rejected = new FileImageSource() { File = "bid_rejected.png" };
            public static FileImageSource Bid_Won = new FileImageSource() { File = "bid_won.png" };
            public static FileImageSource Bid_Canceled = new FileImageSource() { File = "bid_canceled.png" };

            /// <summary>
            /// OutboxItem_Pending loads bid_pending.png, the same file as Bid_Pending, but it is a
            /// separate object. The other two outbox states have files of their own.
            /// </summary>
            public static FileImageSource OutboxItem_Pending = new FileImageSource() { File = "bid_pending.png" };
            public static FileImageSource OutboxItem_Sent = new FileImageSource() { File = "outbox_sent.png" };
            public static FileImageSource OutboxItem_Ack = new FileImageSource() { File = "outbox_ack.png" };

            public static FileImageSource Phone = new FileImageSource() { File = "phone.png" };
            public static FileImageSource SMS = new FileImageSource() { File = "sms.png" };

            public static FileImageSource Arrived = new FileImageSource() { File = "finish_flag_filled.png" };

            public static FileImageSource CatalogItems = new FileImageSource() { File = "barcode_scanner.png" };

            /// <summary>
            /// Office-work, break and absence icons come in start/end pairs, like the attendance
            /// icons above.
            /// </summary>
            public static FileImageSource OfficeWorkStart = new FileImageSource() { File = "pc_on_desk.png" };
            public static FileImageSource OfficeWorkEnd = new FileImageSource() { File = "pc_on_desk_end.png" };

            public static FileImageSource BreakStart = new FileImageSource() { File = "start_break.png" };
            public static FileImageSource BreakEnd = new FileImageSource() { File = "end_break.png" };

            public static FileImageSource AbsentStart = new FileImageSource() { File = "exit_start.png" };
            public static FileImageSource AbsentEnd = new FileImageSource() { File = "exit_end.png" };

            /// <summary>
            /// Sort and Unsort have their own files, while Unfilter reuses the Filter file.
            /// </summary>
            public static FileImageSource Sort = new FileImageSource() { File = "sort.png" };
            public static FileImageSource Unsort = new FileImageSource() { File = "unsort.png" };
            public static FileImageSource Unfilter = new FileImageSource() { File = "filled_filter.png" };
            /// <summary>
            /// Icons for availability states: Free, Busy and OutOfOffice.
            /// </summary>
            public static FileImageSource Free = new FileImageSource() { File = "free.png" };
            public static FileImageSource Busy = new FileImageSource() { File = "busy.png" };
            public static FileImageSource OutOfOffice = new FileImageSource() { File = "out_of_office.png" };

            public static FileImageSource ActiveDevices = new FileImageSource { File = "active_devices.png" };
            public static FileImageSource MobileDevice = new FileImageSource { File = "mobile_device.png" };
            public static FileImageSource User = new FileImageSource { File = "user.png" };
            public static FileImageSource Car = new FileImageSource { File = "car.png" };

            /// <summary>
            /// Small icons whose file names end in _16. There are four battery levels plus a
            /// disconnected state, and three Comm levels. Callers turn a numeric level into one of
            /// these fields.
            /// </summary>
            public static FileImageSource BatteryDisconnected = new FileImageSource { File = "bat_disconnected_16.png" };
            public static FileImageSource BatteryLevel1 = new FileImageSource { File = "bat_level1_16.png" };
            public static FileImageSource BatteryLevel2 = new FileImageSource { File = "bat_level2_16.png" };
            public static FileImageSource BatteryLevel3 = new FileImageSource { File = "bat_level3_16.png" };
            public static FileImageSource BatteryLevel4 = new FileImageSource { File = "bat_level4_16.png" };
            public static FileImageSource Comm1 = new FileImageSource { File = "comm1_16.png" };
            public static FileImageSource Comm2 = new FileImageSource { File = "comm2_16.png" };
            public static FileImageSource Comm3 = new FileImageSource { File = "comm3_16.png" };
            public static FileImageSource Exclamation = new FileImageSource { File = "exclamation_16.png" };
            public static FileImageSource Ignition = new FileImageSource { File = "ignition_16.png" };
            public static FileImageSource Lock = new FileImageSource { File = "lock_16.png" };
            public static FileImageSource SatelliteClose = new FileImageSource { File = "satellite_close_16.png" };

            /// <summary>
            /// White variants of earlier icons. They pair by name with Bid_InProgress, Bid_Won and
            /// Refresh.
            /// </summary>
            public static FileImageSource BidInProgressWhite = new FileImageSource() { File = "bid_in_progress_white.png" };
            public static FileImageSource BidWonWhite = new FileImageSource() { File = "bid_won_white.png" };
            public static FileImageSource RefreshWhite = new FileImageSource { File = "refresh_white.png" };

            public static FileImageSource AttendanceReports = new FileImageSource() { File = "attendance_reports.png" };
            public static FileImageSource Users = new FileImageSource() { File = "users.png" };

            /// <summary>
            /// ClosedAndNotDone loads delete_red.png, a different file from the delete.png and
            /// delete2.png used by Cross and TrashCan.
            /// </summary>
            public static FileImageSource ClosedAndNotDone = new FileImageSource() { File = "delete_red.png" };
            public static FileImageSource Month = new FileImageSource() { File = "month.png" };
            public static FileImageSource TrashCanWhite = new FileImageSource() { File = "delete2_white.png" };
            public static FileImageSource TaskClock = new FileImageSource() { File = "task_clock.png" };
            public static FileImageSource OK = new FileImageSource() { File = "ok.png" };
            public static FileImageSource PauseCircle = new FileImageSource() { File = "pause_circle.png" };
            public static FileImageSource Close = new FileImageSource() { File = "close.png" };
            public static FileImageSource GoBack = new FileImageSource() { File = "go_back.png" };
            /// <summary>
            /// MainMenu_Distribution belongs to the MainMenu_ group but is declared here, away from
            /// the others.
            /// </summary>
            public static FileImageSource MainMenu_Distribution = new FileImageSource { File = "distribution.png" };
            public static FileImageSource Visible = new FileImageSource { File = "eye.png" };
            public static FileImageSource Invisible = new FileImageSource { File = "hide.png" };
            public static FileImageSource Break = new FileImageSource { File = "hot_chocolate.png" };
            public static FileImageSource UsersWhite = new FileImageSource { File = "users_white.png" };
            /// <summary>
            /// Check and UnCheck are separate files for the two states of a check mark.
            /// </summary>
            public static FileImageSource Check = new FileImageSource { File = "check.png" };
            public static FileImageSource UnCheck = new FileImageSource { File = "uncheck.png" };
            public static FileImageSource Document = new FileImageSource() { File = "document.png" };
            public static FileImageSource DocumentWhite = new FileImageSource() { File = "document_white.png" };
            public static FileImageSource ConfirmCircle = new FileImageSource { File = "thumb_up_circle.png" };
            public static FileImageSource EnRouteCircle = new FileImageSource { File = "tunnel_circle.png" };
            public static FileImageSource Pois = new FileImageSource { File = "pois.png" };
            /// <summary>
            /// The sort-mode icons come in plain and white variants, so four fields cover two
            /// modes.
            /// </summary>
            public static FileImageSource SortAZ = new FileImageSource { File = "sortaz.png" };
            public static FileImageSource SortKM = new FileImageSource { File = "sortkm.png" };
            public static FileImageSource SortAZWhite = new FileImageSource { File = "sortaz_white.png" };
            public static FileImageSource SortKMWhite = new FileImageSource { File = "sortkm_white.png" };
            public static FileImageSource BarcodeScannerLarge = new FileImageSource { File = "barcode_scanner_large.png" };
            public static FileImageSource NoImage = new FileImageSource { File = "no_image.png" };
            public static FileImageSource EmptyBox = new FileImageSource { File = "empty_box.png" };
            public static FileImageSource Reorder = new FileImageSource { File = "reorder.png" };
            /// <summary>
            /// This run gives white variants of the task action icons. Each one's file name adds
            /// _white to the file of its plain counterpart.
            /// </summary>
            public static FileImageSource ConfirmWhite = new FileImageSource { File = "thumb_up_white.png" };
            public static FileImageSource TaskLoadingWhite = new FileImageSource { File = "task_loading_white.png" };
            public static FileImageSource EnRouteWhite = new FileImageSource { File = "tunnel_white.png" };
            public static FileImageSource ArrivedWhite = new FileImageSource { File = "finish_flag_filled_white.png" };
            public static FileImageSource StartWhite = new FileImageSource { File = "play_white.png" };
            public static FileImageSource TaskUnloadingWhite = new FileImageSource { File = "task_unloading_white.png" };
            public static FileImageSource CheckmarkWhite = new FileImageSource { File = "checkmark_white.png" };
            public static FileImageSource SearchWhite = new FileImageSource { File = "search_filled_white.png" };
            /// <summary>
            /// PlaceMarker loads place_marker.png, which is different from the map_marker files
            /// used by Map and MapWhite.
            /// </summary>
            public static FileImageSource PlaceMarker = new FileImageSource { File = "place_marker.png" };
            public static FileImageSource Reopen = new FileImageSource { File = "reopen.png" };
            public static FileImageSource Whatsapp = new FileImageSource { File = "whatsapp.png" };
            /// <summary>
            /// Infinity is the last icon field, and adding an icon only means adding another static
            /// field in the same form.
            /// </summary>
            public static FileImageSource Infinity = new FileImageSource { File = "infinity.png" };
        }

        /// <summary>
        /// Font sizes are the only readonly values in StyleKit. Each one is computed once, when
        /// Font is first used, by MyUtils.OnPlatform. The call receives three integers: the first
        /// two are always equal, and the third is always 0.
        /// </summary>
        public static class Font
        {
            /// <summary>
            /// Across the six fields, the first two arguments rise in steps of 2: VerySmall 10,
            /// SmallSmall 12, Small 14, FontSize 16, Header 18 and VeryBig 20.
            /// </summary>
            public static readonly int FontVeryBigFontSize = MyUtils.OnPlatform<Int32>(20, 20, 0);
            /// <summary>
            /// FontSize (16) falls between FontSmallSize (14) and HeaderFontSize (18). A new size
            /// should follow the same three-argument pattern to stay in that scale.
            /// </summary>
            public static readonly int FontSize = MyUtils.OnPlatform<Int32>(16, 16, 0);
            public static readonly int HeaderFontSize = MyUtils.OnPlatform<Int32>(18, 18, 0);
            public static readonly int FontSmallSize = MyUtils.OnPlatform<Int32>(14, 14, 0);
            public static readonly int FontSmallSmallSize = MyUtils.OnPlatform<Int32>(12, 12, 0);
            public static readonly int FontVerySmallSize = MyUtils.OnPlatform<Int32>(10, 10, 0);
        }
    }
}
