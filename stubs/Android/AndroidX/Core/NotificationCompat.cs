// Stands in for AndroidX's AndroidX.Core.App.NotificationCompat.Builder: builds the notification the app shows.
using System;
using Android.App;
using Android.Content;
using Android.Runtime;

namespace AndroidX.Core.App {

	[Register ("androidx/core/app/NotificationCompat", DoNotGenerateAcw = true)]
	public class NotificationCompat : Java.Lang.Object {
		[Register ("androidx/core/app/NotificationCompat$Builder", DoNotGenerateAcw = true)]
		public class Builder : Java.Lang.Object {
			readonly Notification notification = new Notification ();

			public Builder (Context context, string channelId)
			{
				notification.ChannelId = channelId;
			}

			public Builder SetAutoCancel (bool autoCancel) { notification.AutoCancel = autoCancel; return this; }
			public Builder SetContentIntent (PendingIntent intent) { notification.ContentIntent = intent; return this; }
			public Builder SetContentTitle (string title) { notification.Title = title; return this; }
			public Builder SetContentText (string text) { notification.Text = text; return this; }
			public Builder SetSmallIcon (int icon) { notification.SmallIcon = icon; return this; }
			public Builder SetDefaults (int defaults) { notification.Defaults = defaults; return this; }
			public Builder SetOngoing (bool ongoing) { notification.Ongoing = ongoing; return this; }
			public Builder SetChannelId (string channelId) { notification.ChannelId = channelId; return this; }

			public Notification Build () => notification;
		}
	}
}
