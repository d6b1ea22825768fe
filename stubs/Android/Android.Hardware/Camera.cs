// Stands in for Mono.Android's Android.Hardware.Camera with its Parameters and callback interfaces.
using System;
using Android.Runtime;

namespace Android.Hardware {

	[Register ("android/hardware/Camera", DoNotGenerateAcw = true)]
	public class Camera : Java.Lang.Object {
		protected Camera (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register ("android/hardware/Camera$Parameters", DoNotGenerateAcw = true)]
		public class Parameters : Java.Lang.Object {
			protected Parameters (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
		}

		[Register ("android/hardware/Camera$AutoFocusMoveCallback")]
		public interface IAutoFocusMoveCallback : IJavaObject {
			[Register ("onAutoFocusMoving", "(ZLandroid/hardware/Camera;)V", "")]
			void OnAutoFocusMoving (bool start, Camera camera);
		}

		[Register ("android/hardware/Camera$PreviewCallback")]
		public interface IPreviewCallback : IJavaObject {
			[Register ("onPreviewFrame", "([BLandroid/hardware/Camera;)V", "")]
			void OnPreviewFrame (byte [] data, Camera camera);
		}
	}
}
