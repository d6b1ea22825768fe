// Stands in for Mono.Android's Java.Lang.Number and its boxes Integer, Long, Float, Double and Boolean: the number is the Java object's value.
using System;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang {

	[Register ("java/lang/Number", DoNotGenerateAcw = true)]
	public abstract class Number : Object {
		protected Number (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

		internal static IntPtr Box (string javaClass, object value) =>
			JniHeap.NewRef (new JavaInstance (JniHeap.Class (javaClass), value));

		object Value => JniHeap.Instance (this).Payload;

		public int IntValue () => Convert.ToInt32 (Value);
		public long LongValue () => Convert.ToInt64 (Value);
		public float FloatValue () => Convert.ToSingle (Value);
		public double DoubleValue () => Convert.ToDouble (Value);

		public override string ToString () => Convert.ToString (Value, System.Globalization.CultureInfo.InvariantCulture);
	}

	[Register ("java/lang/Integer", DoNotGenerateAcw = true)]
	public sealed class Integer : Number {
		public Integer (int value) : base (Box ("java/lang/Integer", value), JniHandleOwnership.TransferLocalRef) { }
		internal Integer (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		public static explicit operator int (Integer value) => value.IntValue ();
	}

	[Register ("java/lang/Long", DoNotGenerateAcw = true)]
	public sealed class Long : Number {
		public Long (long value) : base (Box ("java/lang/Long", value), JniHandleOwnership.TransferLocalRef) { }
		internal Long (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		public static explicit operator long (Long value) => value.LongValue ();
	}

	[Register ("java/lang/Float", DoNotGenerateAcw = true)]
	public sealed class Float : Number {
		public Float (float value) : base (Box ("java/lang/Float", value), JniHandleOwnership.TransferLocalRef) { }
		internal Float (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		public static explicit operator float (Float value) => value.FloatValue ();
	}

	[Register ("java/lang/Double", DoNotGenerateAcw = true)]
	public sealed class Double : Number {
		public Double (double value) : base (Box ("java/lang/Double", value), JniHandleOwnership.TransferLocalRef) { }
		internal Double (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		public static explicit operator double (Double value) => value.DoubleValue ();
	}

	[Register ("java/lang/Boolean", DoNotGenerateAcw = true)]
	public sealed class Boolean : Object {
		public Boolean (bool value) : base (Number.Box ("java/lang/Boolean", value), JniHandleOwnership.TransferLocalRef) { }
		internal Boolean (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		public bool BooleanValue () => (bool) JniHeap.Instance (this).Payload;
		public static explicit operator bool (Boolean value) => value.BooleanValue ();
		public override string ToString () => BooleanValue () ? "true" : "false";
	}
}
