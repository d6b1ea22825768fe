// Stands in for the Java classes of libraries that are not rebuilt here: the behaviour each class has on the Java side.
using System;

namespace Java.Interop {

	internal static class JavaSide {
		// Called once for each Java class the heap meets.
		internal static void Define (JavaClass c)
		{
			DocumentReaderSdk.Define (c);
		}
	}
}
