// Stands in for Mono.Android's Android.Service.Notification.StatusBarNotification: a notification shown in the status bar.
using System;
using Android.Runtime;

namespace Android.Service.Notification {

	[Register ("android/service/notification/StatusBarNotification", DoNotGenerateAcw = true)]
	public class StatusBarNotification : Java.Lang.Object {
		internal StatusBarNotification (int id, Android.App.Notification notification)
		{
			Id = id;
			Notification = notification;
		}

		public int Id { get; }

		public Android.App.Notification Notification { get; }
	}
}
