// Stands in for Mono.Android's Android.Content.IDialogInterface.
using System;
using Android.Runtime;

namespace Android.Content {

	[Register ("android/content/DialogInterface")]
	public interface IDialogInterface : IJavaObject {
	}
}
