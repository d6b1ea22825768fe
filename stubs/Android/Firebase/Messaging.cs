// Stands in for Firebase's Firebase.Messaging: the service that receives push messages, and the message with its data.
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;

namespace Firebase.Messaging {

	[Register ("com/google/firebase/messaging/FirebaseMessagingService", DoNotGenerateAcw = true)]
	public class FirebaseMessagingService : Service {
		public virtual void OnMessageReceived (RemoteMessage message)
		{
		}

		public override IBinder OnBind (Intent intent) => null;
	}

	// The device host makes a message with the Builder and hands it to the service.
	[Register ("com/google/firebase/messaging/RemoteMessage", DoNotGenerateAcw = true)]
	public sealed class RemoteMessage : Java.Lang.Object {
		RemoteMessage (IDictionary<string, string> data)
		{
			Data = data;
		}

		public IDictionary<string, string> Data { get; }

		public class Builder {
			readonly Dictionary<string, string> data = new Dictionary<string, string> ();

			public Builder (string to)
			{
			}

			public Builder AddData (string key, string value)
			{
				data [key] = value;
				return this;
			}

			public RemoteMessage Build () => new RemoteMessage (new Dictionary<string, string> (data));
		}
	}
}
