// Stands in for Firebase's Firebase.Iid: this device's push token, made once and kept in DeviceData.Folder/firebase-token.
using System;
using System.IO;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;

namespace Firebase.Iid {

	[Register ("com/google/firebase/iid/FirebaseInstanceIdService", DoNotGenerateAcw = true)]
	public class FirebaseInstanceIdService : Service {
		public virtual void OnTokenRefresh ()
		{
		}

		public override IBinder OnBind (Intent intent) => null;
	}

	[Register ("com/google/firebase/iid/FirebaseInstanceId", DoNotGenerateAcw = true)]
	public sealed class FirebaseInstanceId : Java.Lang.Object {
		public static FirebaseInstanceId Instance { get; } = new FirebaseInstanceId ();

		FirebaseInstanceId ()
		{
		}

		public string Token {
			get {
				var path = Path.Combine (DeviceData.Directory (), "firebase-token");
				lock (Instance) {
					if (!File.Exists (path))
						File.WriteAllText (path, Guid.NewGuid ().ToString ("N"));
					return File.ReadAllText (path).Trim ();
				}
			}
		}
	}
}
