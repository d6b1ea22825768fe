// Stands in for Mono.Android's Java.Lang interfaces ICloneable and IRunnable.
using System;
using Android.Runtime;

namespace Java.Lang {

	[Register ("java/lang/Cloneable")]
	public interface ICloneable : IJavaObject {
	}

	[Register ("java/lang/Runnable")]
	public interface IRunnable : IJavaObject {
		[Register ("run", "()V", "")]
		void Run ();
	}
}
