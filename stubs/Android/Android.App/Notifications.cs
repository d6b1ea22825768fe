// Stands in for Mono.Android's Android.App notification types: Notification, NotificationChannel, NotificationManager (the status bar of this device, kept in memory) and PendingIntent.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Runtime;
using Android.Service.Notification;

namespace Android.App {

	[Register ("android/app/Notification", DoNotGenerateAcw = true)]
	public class Notification : Java.Lang.Object {
		internal string ChannelId, Title, Text;
		internal int SmallIcon, Defaults;
		internal bool AutoCancel, Ongoing;
		internal PendingIntent ContentIntent;

		public override string ToString () => Title + ": " + Text;
	}

	[Register ("android/app/NotificationChannel", DoNotGenerateAcw = true)]
	public sealed class NotificationChannel : Java.Lang.Object {
		public NotificationChannel (string id, string name, [GeneratedEnum] NotificationImportance importance)
		{
			Id = id;
			Name = name;
			Importance = importance;
		}

		public string Id { get; }
		public string Name { get; }
		public NotificationImportance Importance { get; set; }
		internal bool Lights, Vibration, ShowBadge = true;
		internal long [] VibrationPattern;

		public void EnableLights (bool lights) => Lights = lights;
		public void EnableVibration (bool vibration) => Vibration = vibration;
		public void SetShowBadge (bool showBadge) => ShowBadge = showBadge;
		public void SetVibrationPattern (long [] pattern) => VibrationPattern = pattern;
	}

	// The status bar: channels the app made and the notifications it shows, by id.
	[Register ("android/app/NotificationManager", DoNotGenerateAcw = true)]
	public class NotificationManager : Java.Lang.Object {
		internal static readonly NotificationManager Instance = new NotificationManager ();
		readonly Dictionary<string, NotificationChannel> channels = new Dictionary<string, NotificationChannel> ();
		readonly SortedDictionary<int, Notification> active = new SortedDictionary<int, Notification> ();

		NotificationManager ()
		{
		}

		public void CreateNotificationChannel (NotificationChannel channel)
		{
			lock (channels) {
				if (!channels.ContainsKey (channel.Id))
					channels [channel.Id] = channel;
			}
		}

		public void Notify (int id, Notification notification)
		{
			lock (active)
				active [id] = notification;
			Android.Util.Log.Info ("Notification", id + " " + notification);
		}

		public void Cancel (int id)
		{
			lock (active)
				active.Remove (id);
		}

		public StatusBarNotification [] GetActiveNotifications ()
		{
			lock (active)
				return active.Select (e => new StatusBarNotification (e.Key, e.Value)).ToArray ();
		}
	}

	public enum NotificationImportance {
		Unspecified = -1000,
		None = 0,
		Min = 1,
		Low = 2,
		Default = 3,
		High = 4,
		Max = 5,
	}

	[Flags]
	public enum NotificationDefaults {
		Sound = 1,
		Vibrate = 2,
		Lights = 4,
		All = -1,
	}

	[Register ("android/app/PendingIntent", DoNotGenerateAcw = true)]
	public sealed class PendingIntent : Java.Lang.Object {
		PendingIntent (Context context, int requestCode, Intent intent, PendingIntentFlags flags)
		{
			Context = context;
			RequestCode = requestCode;
			Intent = intent;
			Flags = flags;
		}

		internal Context Context { get; }
		internal int RequestCode { get; }
		internal Intent Intent { get; }
		internal PendingIntentFlags Flags { get; }

		public static PendingIntent GetActivity (Context context, int requestCode, Intent intent, [GeneratedEnum] PendingIntentFlags flags)
		{
			return new PendingIntent (context, requestCode, intent, flags);
		}
	}

	[Flags]
	public enum PendingIntentFlags {
		Immutable = 0x4000000,
		UpdateCurrent = 0x8000000,
	}
}
