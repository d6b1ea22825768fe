// Stands in for Mono.Android's Android.Views.ISurfaceHolder and ISurfaceHolderCallback.
using System;
using Android.Runtime;

namespace Android.Views {

	[Register ("android/view/SurfaceHolder")]
	public interface ISurfaceHolder : IJavaObject {
	}

	[Register ("android/view/SurfaceHolder$Callback")]
	public interface ISurfaceHolderCallback : IJavaObject {
		[Register ("surfaceChanged", "(Landroid/view/SurfaceHolder;III)V", "")]
		void SurfaceChanged (ISurfaceHolder holder, [GeneratedEnum] Android.Graphics.Format format, int width, int height);

		[Register ("surfaceCreated", "(Landroid/view/SurfaceHolder;)V", "")]
		void SurfaceCreated (ISurfaceHolder holder);

		[Register ("surfaceDestroyed", "(Landroid/view/SurfaceHolder;)V", "")]
		void SurfaceDestroyed (ISurfaceHolder holder);
	}
}
