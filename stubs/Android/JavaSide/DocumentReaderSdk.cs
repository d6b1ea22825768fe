// Stands in for the Java side of the document reader SDK (com/lorbevel/documentreader/api/DocumentReader), an engine not rebuilt here: it refuses every licence.
using System;
using System.Collections.Generic;

namespace Java.Interop {

	// The reader is a singleton. InitializeReader answers through the completion it is given,
	// always with a refusal: no licence passes here, whatever its bytes.
	internal static class DocumentReaderSdk {
		const string Reader = "com/lorbevel/documentreader/api/DocumentReader";
		const string Error = "com/lorbevel/documentreader/api/errors/DocumentReaderException";
		const string Params = "com/lorbevel/documentreader/api/params/ProcessParam";
		const string ParamsField = "processParams.Lcom/lorbevel/documentreader/api/params/ProcessParam;";
		internal const string Refusal = "The licence is not valid for this device.";

		static JavaInstance instance;

		internal static void Define (JavaClass c)
		{
			if (c.Name != Reader)
				return;
			c.Methods ["Instance.()L" + Reader + ";"] = (self, args) => Instance ();
			c.Methods ["initializeReader.(Landroid/content/Context;[BLcom/lorbevel/documentreader/api/completions/IDocumentReaderInitCompletion;)V"] = InitializeReader;
			c.Methods ["processParams.()L" + Params + ";"] = (self, args) => {
				lock (self.Fields) {
					if (!self.Fields.TryGetValue (ParamsField, out var p))
						self.Fields [ParamsField] = p = new JavaInstance (JniHeap.Class (Params));
					return p;
				}
			};
			c.Methods ["getAvailableScenarios.()Ljava/util/ArrayList;"] = (self, args) =>
				new JavaInstance (JniHeap.Class ("java/util/ArrayList"), new List<object> ());
		}

		static JavaInstance Instance ()
		{
			lock (typeof (DocumentReaderSdk))
				return instance ?? (instance = new JavaInstance (JniHeap.Class (Reader)));
		}

		static object InitializeReader (JavaInstance self, object [] args)
		{
			var completion = args [2];
			if (completion == null)
				throw new Java.Lang.NullPointerException ("completion");
			var error = new JavaInstance (JniHeap.Class (Error));
			error.Fields [Java.Lang.Throwable.MessageField] = Refusal;
			JniHeap.Call (completion, "onInitCompleted", "(ZL" + Error + ";)V", new object [] { false, error });
			return null;
		}
	}
}
