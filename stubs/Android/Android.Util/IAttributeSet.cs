// Stands in for Mono.Android's Android.Util.IAttributeSet.
using System;
using Android.Runtime;

namespace Android.Util {

	[Register ("android/util/AttributeSet")]
	public interface IAttributeSet : IJavaObject {
	}
}
