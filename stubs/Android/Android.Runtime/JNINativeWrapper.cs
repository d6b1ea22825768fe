// Stands in for Mono.Android's Android.Runtime.JNINativeWrapper: the delegate a Java native method is bound to.
using System;

namespace Android.Runtime {

	public static class JNINativeWrapper {
		public static Delegate CreateDelegate (Delegate dlg)
		{
			if (dlg == null)
				throw new ArgumentNullException (nameof (dlg));
			return dlg;
		}
	}
}
