// Stands in for Mono.Android's Android.Hardware sensor types: Sensor, SensorEvent, SensorStatus and ISensorEventListener.
using System;
using Android.Runtime;

namespace Android.Hardware {

	[Register ("android/hardware/Sensor", DoNotGenerateAcw = true)]
	public sealed class Sensor : Java.Lang.Object {
		internal Sensor (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}

	[Register ("android/hardware/SensorEvent", DoNotGenerateAcw = true)]
	public class SensorEvent : Java.Lang.Object {
		protected SensorEvent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}

	public enum SensorStatus {
		NoContact = -1,
		Unreliable = 0,
		AccuracyLow = 1,
		AccuracyMedium = 2,
		AccuracyHigh = 3,
	}

	[Register ("android/hardware/SensorEventListener")]
	public interface ISensorEventListener : IJavaObject {
		[Register ("onAccuracyChanged", "(Landroid/hardware/Sensor;I)V", "")]
		void OnAccuracyChanged (Sensor sensor, [GeneratedEnum] SensorStatus accuracy);

		[Register ("onSensorChanged", "(Landroid/hardware/SensorEvent;)V", "")]
		void OnSensorChanged (SensorEvent e);
	}
}
