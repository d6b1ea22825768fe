using Android.App;
using Android.Content;
using Android.OS;
using Firebase.Messaging;
using System.Collections.Generic;
using System.Linq;
using EldaVio.Globals;
using EldaVio.Shared.Enums;
using Application = Android.App.Application;
using EldaVio.Shared.Globals;

namespace EldaVio.Droid
{
    //https://firebase.google.com/docs/cloud-messaging/android/client
    [Service(Exported = false), IntentFilter(new[] { "com.google.firebase.MESSAGING_EVENT" })]
    public class PushServiceFCM : FirebaseMessagingService
    {
        private static string TAG = "MyFirebaseMsgService";

        //https://firebase.google.com/docs/cloud-messaging/concept-options#notifications_and_data_messages
        //https://firebase.google.com/docs/cloud-messaging/concept-options#setting-the-priority-of-a-message
        public async override void OnMessageReceived(RemoteMessage message)
        {
            // Only data messages that carry a MessageType are handled. Any other message returns
            // here without a notification.
            if (!message.Data.ContainsKey("MessageType") || string.IsNullOrWhiteSpace(message.Data["MessageType"]))
            {
                return;
            }

            // A non-numeric value becomes -1. A number that matches no handled member also falls
            // through the switch, so the message is ignored.
            var messageType = (PushMessageType)(int.TryParse(message.Data["MessageType"], out var value) ? value : -1);

            switch (messageType)
            {
                case PushMessageType.LocationRequest:
                    if (IsAppRunning())
                    {
                        Android.Util.Log.Debug(TAG, "App Running");
                        await App.SendLocationAsync();
                    }
                    else
                    {
                        Android.Util.Log.Debug(TAG, "App NOT Running");
                        // When no task of this package is running, the app is launched with the
                        // MoveTaskToBack extra instead of sending the location directly. NewTask
                        // is needed because this starts an activity from a service context.
                        var mainIntent = new Intent(Application.Context, typeof(MainActivity));
                        mainIntent.SetAction(Intent.ActionMain);
                        mainIntent.AddCategory(Intent.CategoryLauncher);
                        mainIntent.SetFlags(ActivityFlags.NewTask | ActivityFlags.SingleTop);
                        mainIntent.PutExtra("MoveTaskToBack", true);
                        StartActivity(mainIntent);
                    }

                    break;
                case PushMessageType.RefreshTransactionList:
                    string bodyResourceKey = message.Data.ContainsKey("BodyResourceKey") ? message.Data["BodyResourceKey"] : null;
                    string bodyParameter = message.Data.ContainsKey("BodyParameter1") ? message.Data["BodyParameter1"] : null;

                    if (bodyResourceKey != null)
                    {
                        // The parameter fills the count in the "N" texts. For example, key
                        // PushMessage_RefreshTransactionList_NNewTasks with BodyParameter1 "3"
                        // formats that resource with "3", uses notification id 3 and Default
                        // importance.
                        ShowNotification(GetResourceByToken(bodyResourceKey, bodyParameter ?? ""), GetNotificationIdByToken(bodyResourceKey), GetNotificationImportanceByToken(bodyResourceKey));
                    }

                    // The notification is shown whether or not the app is running. The list
                    // refresh only happens when a task of this package exists.
                    if (IsAppRunning())
                    {
                        await App.RefreshTransactionListAsync();
                    }

                    break;
                case PushMessageType.TaskRouteOptimizationComplete:
                    string bodyResourceKeyRouteComplete = message.Data.ContainsKey("BodyResourceKey") ? message.Data["BodyResourceKey"] : null;

                    if (bodyResourceKeyRouteComplete != null)
                    {
                        ShowNotification(GetResourceByToken(bodyResourceKeyRouteComplete), GetNotificationIdByToken(bodyResourceKeyRouteComplete), GetNotificationImportanceByToken(bodyResourceKeyRouteComplete));
                    }

                    // This call is not awaited, so it runs on after the case ends, and it runs
                    // even when no BodyResourceKey was sent.
                    App.ShowTaskRouteCompleteNotificationAndRefreshTransactionsAsync();
                    break;
                case PushMessageType.SM_TextChatRequest:
                case PushMessageType.SM_VideoChatRequest:
                    string bodyResourceKeyChat = message.Data.ContainsKey("BodyResourceKey") ? message.Data["BodyResourceKey"] : null;
                    var dataChat = new Dictionary<string, string>();
                    if (messageType == PushMessageType.SM_TextChatRequest)
                    {
                        // Missing keys become null values in dataChat. ShowNotification copies
                        // them into the intent extras as they are.
                        var userTextChatIdentifier = message.Data.ContainsKey("UserTextChatIdentifier") ? message.Data["UserTextChatIdentifier"] : null;
                        var siteUserName = message.Data.ContainsKey("BodyParameter1") ? message.Data["BodyParameter1"] : null;//current user name
                        dataChat.Add("userTextChatIdentifier", userTextChatIdentifier);
                        dataChat.Add("siteUserName", siteUserName);
                    }
                    else if (messageType == PushMessageType.SM_VideoChatRequest)
                    {
                        // These keys are read with the indexer, so a video call message without
                        // RoomId or BodyParameter1 throws KeyNotFoundException. This method is
                        // async void, so the exception is not caught here.
                        dataChat.Add("roomId", message.Data["RoomId"]);
                        dataChat.Add("name", message.Data["BodyParameter1"]);
                    }

                    // If BodyResourceKey is missing, the key passed is null. The lookups then fall
                    // to their defaults: an empty text, id 10 and Low importance.
                    ShowNotification(GetResourceByToken(bodyResourceKeyChat), GetNotificationIdByToken(bodyResourceKeyChat), GetNotificationImportanceByToken(bodyResourceKeyChat), messageType, dataChat);
                    if (IsAppRunning())
                    {
                        MyUtils.Toast(messageType == PushMessageType.SM_TextChatRequest ? Strings.PushMessage_TextChatRequest : Strings.PushMessage_VideoChatRequest);
                    }
                    break;
            }
        }

        private bool IsAppRunning()
        {
            // The app counts as running if any of up to 1024 tasks has its base activity in this
            // package. On newer Android versions GetRunningTasks may return only the caller's own
            // tasks, which is enough for this check.
            return ((ActivityManager)GetSystemService(ActivityService)).GetRunningTasks(1024).Any(info => info.BaseActivity.PackageName.Equals(Xamarin.Essentials.AppInfo.PackageName));
        }

        // Returns the localized text for a resource-key name. Unknown or null keys give an empty
        // string, so the notification then shows no text.
        private string GetResourceByToken(string token, string parameter = "")
        {
            switch (token)
            {
                default:
                    return "";
                case nameof(Strings.PushMessage_RefreshTransactionList_OneOther):
                    return Strings.PushMessage_RefreshTransactionList_OneOther;
                case nameof(Strings.PushMessage_RefreshTransactionList_NOther):
                    return string.Format(Strings.PushMessage_RefreshTransactionList_NOther, parameter);
                case nameof(Strings.PushMessage_RefreshTransactionList_OneNewTask):
                    return Strings.PushMessage_RefreshTransactionList_OneNewTask;
                case nameof(Strings.PushMessage_RefreshTransactionList_NNewTasks):
                    return string.Format(Strings.PushMessage_RefreshTransactionList_NNewTasks, parameter);
                case nameof(Strings.PushMessage_RefreshTransactionList_OneUpdateTask):
                    return Strings.PushMessage_RefreshTransactionList_OneUpdateTask;
                case nameof(Strings.PushMessage_RefreshTransactionList_NTaskUpdates):
                    return string.Format(Strings.PushMessage_RefreshTransactionList_NTaskUpdates, parameter);
                case nameof(Strings.PushMessage_RefreshTransactionList_OneNewBid):
                    return Strings.PushMessage_RefreshTransactionList_OneNewBid;
                case nameof(Strings.PushMessage_RefreshTransactionList_NNewBids):
                    return string.Format(Strings.PushMessage_RefreshTransactionList_NNewBids, parameter);
                case nameof(Strings.PushMessage_RefreshTransactionList_OneUpdateBid):
                    return Strings.PushMessage_RefreshTransactionList_OneUpdateBid;
                case nameof(Strings.PushMessage_RefreshTransactionList_NBidUpdates):
                    return string.Format(Strings.PushMessage_RefreshTransactionList_NBidUpdates, parameter);
                case nameof(Strings.PushMessage_RefreshTransactionList_OneBidWon):
                    return Strings.PushMessage_RefreshTransactionList_OneBidWon;
                case nameof(Strings.PushMessage_RefreshTransactionList_NBidsWon):
                    return string.Format(Strings.PushMessage_RefreshTransactionList_NBidsWon, parameter);
                case nameof(Strings.PushMessage_TaskRouteOptimizationComplete):
                    return Strings.PushMessage_TaskRouteOptimizationComplete;
                case nameof(Strings.PushMessage_TextChatRequest):
                    return Strings.PushMessage_TextChatRequest;
                case nameof(Strings.PushMessage_VideoChatRequest):
                    return Strings.PushMessage_VideoChatRequest;
            }
        }

        // Notifications with the same id replace each other, so the one and N variants of a kind
        // share a slot. For example, a later NNewTasks alert replaces an earlier OneNewTask alert
        // under id 3. Chat, call and unknown keys all share id 10.
        private static int GetNotificationIdByToken(string token)
        {
            switch (token)
            {
                default:
                    return 10;
                case nameof(Strings.PushMessage_RefreshTransactionList_OneNewTask):
                case nameof(Strings.PushMessage_RefreshTransactionList_NNewTasks):
                    return 3;
                case nameof(Strings.PushMessage_RefreshTransactionList_OneUpdateTask):
                case nameof(Strings.PushMessage_RefreshTransactionList_NTaskUpdates):
                    return 4;
                case nameof(Strings.PushMessage_RefreshTransactionList_OneNewBid):
                case nameof(Strings.PushMessage_RefreshTransactionList_NNewBids):
                    return 5;
                case nameof(Strings.PushMessage_RefreshTransactionList_OneUpdateBid):
                case nameof(Strings.PushMessage_RefreshTransactionList_NBidUpdates):
                    return 6;
                case nameof(Strings.PushMessage_RefreshTransactionList_OneBidWon):
                case nameof(Strings.PushMessage_RefreshTransactionList_NBidsWon):
                    return 7;
                case nameof(Strings.PushMessage_RefreshTransactionList_OneOther):
                case nameof(Strings.PushMessage_RefreshTransactionList_NOther):
                    return 8;
                case nameof(Strings.PushMessage_TaskRouteOptimizationComplete):
                    return 9;
            }
        }

        // Importance only chooses between the two channels. Anything not listed is Low and goes to
        // the low channel.
        private static NotificationImportance GetNotificationImportanceByToken(string token)
        {
            switch (token)
            {
                default:
                    return NotificationImportance.Low;
                case nameof(Strings.PushMessage_RefreshTransactionList_OneBidWon):
                case nameof(Strings.PushMessage_RefreshTransactionList_NNewTasks):
                case nameof(Strings.PushMessage_RefreshTransactionList_OneNewBid):
                case nameof(Strings.PushMessage_RefreshTransactionList_NBidsWon):
                case nameof(Strings.PushMessage_RefreshTransactionList_NNewBids):
                case nameof(Strings.PushMessage_RefreshTransactionList_OneNewTask):
                case nameof(Strings.PushMessage_RefreshTransactionList_OneUpdateTask):
                case nameof(Strings.PushMessage_RefreshTransactionList_NTaskUpdates):
                case nameof(Strings.PushMessage_TaskRouteOptimizationComplete):
                case nameof(Strings.PushMessage_TextChatRequest):
                case nameof(Strings.PushMessage_VideoChatRequest):
                    return NotificationImportance.Default;
                case nameof(Strings.PushMessage_RefreshTransactionList_OneOther):
                case nameof(Strings.PushMessage_RefreshTransactionList_OneUpdateBid):
                case nameof(Strings.PushMessage_RefreshTransactionList_NOther):
                case nameof(Strings.PushMessage_RefreshTransactionList_NBidUpdates):
                    return NotificationImportance.Low;
            }
        }

        private static NotificationChannel _channel = null;
        private static NotificationChannel _channelLow = null;
        private static string CHANNEL_ID = "MyFirebaseMessagingServiceChannel";
        private static string CHANNEL_ID_LOW = "MyFirebaseMessagingServiceChannelLow";

        private void ShowNotification(string message, int notificationId, NotificationImportance notificationImportance, PushMessageType messageType = PushMessageType.None, IDictionary<string, string> data = null)
        {
            var notificationManager = (NotificationManager)GetSystemService(NotificationService);

            const int pendingIntentId = 0;

            var mainIntent = new Intent(this, typeof(MainActivity));
            mainIntent.SetAction(Intent.ActionMain);
            mainIntent.AddCategory(Intent.CategoryLauncher);
            mainIntent.SetFlags(ActivityFlags.SingleTop);
            // DoSync is always set. Chat or call extras are added only when the matching type and
            // data are passed.
            mainIntent.PutExtra("DoSync", true);
            if (messageType == PushMessageType.SM_TextChatRequest && data != null)
            {
                mainIntent.PutExtra("chat", true);
                mainIntent.PutExtra("userTextChatIdentifier", data["userTextChatIdentifier"]);
                mainIntent.PutExtra("siteUserName", data["siteUserName"]);
            }
            if (messageType == PushMessageType.SM_VideoChatRequest && data != null)
            {
                mainIntent.PutExtra("videochat", true);
                mainIntent.PutExtra("roomId", data["roomId"]);
                mainIntent.PutExtra("name", data["name"]);
            }

            // Request code 0 with UpdateCurrent makes every notification share one PendingIntent,
            // so the extras of the latest notification replace those of earlier ones, including on
            // older, still visible notifications.
            var pendingIntent = PendingIntent.GetActivity(this, pendingIntentId, mainIntent, PendingIntentFlags.UpdateCurrent | PendingIntentFlags.Immutable);

            if (Build.VERSION.SdkInt >= BuildVersionCodes.O)
            {
                // The channel fields are static, so each channel is created at most once per
                // process. The system keeps a channel's importance once it exists, so changing the
                // values passed here does not change a channel already on the device.
                if (_channel == null)
                {
                    _channel = new NotificationChannel(CHANNEL_ID, CHANNEL_ID, NotificationImportance.Default);
                    notificationManager.CreateNotificationChannel(_channel);
                }
                if (_channelLow == null)
                {
                    _channelLow = new NotificationChannel(CHANNEL_ID_LOW, CHANNEL_ID_LOW, NotificationImportance.Low);
                    notificationManager.CreateNotificationChannel(_channelLow);
                }
            }
            // The channel is picked by importance alone: Low goes to the low channel, every other
            // value to the default one. The builder gets the id even on versions before 8, where
            // it has no effect.
            var notificationBuilder = new AndroidX.Core.App.NotificationCompat.Builder(Application.Context, notificationImportance == NotificationImportance.Low ? CHANNEL_ID_LOW : CHANNEL_ID)
                .SetAutoCancel(true)
                .SetContentIntent(pendingIntent)
                .SetContentTitle("EldaVio")
                .SetSmallIcon(Resource.Drawable.icon);
            // On Android 8 and later sound and vibration come from the channel, so only the text
            // is set; before 8, only non-low alerts get the default sound.
            if (Build.VERSION.SdkInt >= BuildVersionCodes.O || notificationImportance == NotificationImportance.Low)
            {
                //don't set vibration and sound, since thats not possible once the channel is created
                notificationBuilder.SetContentText(message);
            }
            else
            {
                notificationBuilder.SetDefaults((int)NotificationDefaults.Sound)
                .SetContentText(message);
            }

            notificationManager.Notify(notificationId, notificationBuilder.Build());
        }
    }

    [Service(Exported = false), IntentFilter(new[] { "com.google.firebase.INSTANCE_ID_EVENT" })]
    public class PushServiceFCM_FirebaseIIDService : Firebase.Iid.FirebaseInstanceIdService
    {
        //https://github.com/firebase/quickstart-android/blob/master/messaging/app/src/main/java/com/google/firebase/quickstart/fcm/MyFirebaseInstanceIDService.java
        const string TAG = "PushServiceFCM_FirebaseIIDService";

        public override void OnTokenRefresh()
        {
            string refreshedToken = Firebase.Iid.FirebaseInstanceId.Instance.Token;
            Android.Util.Log.Debug(TAG, "Refreshed token: " + refreshedToken);

            // If you want to send messages to this application instance or
            // manage this apps subscriptions on the server side, send the
            // Instance ID token to your app server.
            SendRegistrationToServer(refreshedToken);
        }
        void SendRegistrationToServer(string token)
        {
            Android.Util.Log.Verbose(TAG, "GCM Registered: " + token);
            // The token is only stored here. Nothing in this method sends it to a server.
            Config.MyCMID = token;
        }
    }
}
