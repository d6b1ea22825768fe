// Stands in for Mono.Android's Android.App.Service: a service of this process, created on its first start and destroyed when stopped.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using Android.Runtime;

namespace Android.App {

	[Register ("android/app/Service", DoNotGenerateAcw = true)]
	public abstract class Service : ContextWrapper {
		static readonly Dictionary<Type, Service> started = new Dictionary<Type, Service> ();
		int startId;

		public Service ()
		{
		}

		protected Service (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public virtual void OnCreate ()
		{
		}

		public virtual StartCommandResult OnStartCommand (Intent intent, [GeneratedEnum] StartCommandFlags flags, int startId)
		{
			return StartCommandResult.Sticky;
		}

		public virtual void OnDestroy ()
		{
		}

		public abstract IBinder OnBind (Intent intent);

		// A foreground service shows its notification for as long as it runs in the foreground.
		public void StartForeground (int id, Notification notification)
		{
			foregroundId = id;
			NotificationManager.Instance.Notify (id, notification);
		}

		public void StopForeground (bool removeNotification)
		{
			if (removeNotification && foregroundId != null)
				NotificationManager.Instance.Cancel (foregroundId.Value);
			foregroundId = null;
		}

		int? foregroundId;

		internal static ComponentName Start (Intent intent)
		{
			var type = intent?.ComponentType;
			if (type == null || !typeof (Service).IsAssignableFrom (type))
				return null;
			Service service;
			bool created = false;
			lock (started) {
				if (!started.TryGetValue (type, out service)) {
					started [type] = service = (Service) Activator.CreateInstance (type);
					created = true;
				}
			}
			if (created)
				service.OnCreate ();
			service.OnStartCommand (intent, 0, ++service.startId);
			return intent.Component;
		}

		internal static bool Stop (Intent intent)
		{
			var type = intent?.ComponentType;
			if (type == null)
				return false;
			Service service;
			lock (started) {
				if (!started.TryGetValue (type, out service))
					return false;
				started.Remove (type);
			}
			service.StopForeground (true);
			service.OnDestroy ();
			return true;
		}
	}

	public enum StartCommandResult {
		NotSticky = 2,
		Sticky = 1,
		RedeliverIntent = 3,
	}

	[Flags]
	public enum StartCommandFlags {
		Redelivery = 1,
		Retry = 2,
	}
}
