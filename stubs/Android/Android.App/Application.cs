// Stands in for Mono.Android's Android.App.Application: the app's one context.
using System;
using Android.Content;
using Android.Runtime;

namespace Android.App {

	[Register ("android/app/Application", DoNotGenerateAcw = true)]
	public class Application : ContextWrapper {
		static Application context;

		public Application ()
		{
		}

		protected Application (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public static Context Context {
			get {
				if (context == null)
					context = new Application ();
				return context;
			}
		}
	}
}
