using System;
using Android.Runtime;

namespace DraranorFragmentUi
{
	/// <summary>
	/// <para>Receives the events of the capture screen's UI fragment.</para>
	/// </summary>
	[global::Android.Runtime.Register ("draranorfragmentui/IUICallbacks", "", "")]
	public partial interface IUICallbacks : IJavaObject {
		[global::Android.Runtime.Register ("onAnimationShowing", "(Z)V", "")]
		void OnAnimationShowing (bool isShowing);

		[global::Android.Runtime.Register ("onButtonClicked", "(I)V", "")]
		void OnButtonClicked (int buttonId);

		[global::Android.Runtime.Register ("onFragmentTouchEvent", "(Landroid/view/MotionEvent;)V", "")]
		void OnFragmentTouchEvent (global::Android.Views.MotionEvent? e);

		[global::Android.Runtime.Register ("onUiReady", "()V", "")]
		void OnUiReady ();
	}
}
