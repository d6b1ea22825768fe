// Stands in for Mono.Android's Android.Runtime.IJavaObject: a managed object with a Java handle.
using System;
using Java.Interop;

namespace Android.Runtime {

	public interface IJavaObject : IDisposable, IJavaPeerable {
		IntPtr Handle { get; }
	}
}
