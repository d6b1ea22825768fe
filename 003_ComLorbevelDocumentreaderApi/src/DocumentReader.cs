using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Lorbevel.Documentreader.Api {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.lorbevel.documentreader.api']/class[@name='DocumentReader']"
	[global::Android.Runtime.Register ("com/lorbevel/documentreader/api/DocumentReader", DoNotGenerateAcw=true)]
	public sealed class DocumentReader : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/lorbevel/documentreader/api/DocumentReader", typeof (DocumentReader));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The reader is a Java singleton; the runtime wraps the instance Instance() returns
		/// through this constructor.
		/// </summary>
		internal DocumentReader (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api']/class[@name='DocumentReader']/method[@name='Instance' and count(parameter)=0]"
		[Register ("Instance", "()Lcom/lorbevel/documentreader/api/DocumentReader;", "")]
		public static unsafe global::Com.Lorbevel.Documentreader.Api.DocumentReader Instance ()
		{
			const string __id = "Instance.()Lcom/lorbevel/documentreader/api/DocumentReader;";
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.DocumentReader> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api']/class[@name='DocumentReader']/method[@name='getAvailableScenarios' and count(parameter)=0]"
		public unsafe global::System.Collections.Generic.IList<global::Com.Lorbevel.Documentreader.Api.Results.DocumentReaderScenario> AvailableScenarios {
			[Register ("getAvailableScenarios", "()Ljava/util/ArrayList;", "")]
			get {
				const string __id = "getAvailableScenarios.()Ljava/util/ArrayList;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JavaList<global::Com.Lorbevel.Documentreader.Api.Results.DocumentReaderScenario>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api']/class[@name='DocumentReader']/method[@name='isRFIDAvailableForUse' and count(parameter)=0]"
		public unsafe bool IsRFIDAvailableForUse {
			[Register ("isRFIDAvailableForUse", "()Z", "")]
			get {
				const string __id = "isRFIDAvailableForUse.()Z";
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api']/class[@name='DocumentReader']/method[@name='initializeReader' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='byte[]'] and parameter[3][@type='com.lorbevel.documentreader.api.completions.IDocumentReaderInitCompletion']]"
		[Register ("initializeReader", "(Landroid/content/Context;[BLcom/lorbevel/documentreader/api/completions/IDocumentReaderInitCompletion;)V", "")]
		public unsafe void InitializeReader (global::Android.Content.Context? context, byte[]? license, global::Com.Lorbevel.Documentreader.Api.Completions.IDocumentReaderInitCompletion? completion)
		{
			const string __id = "initializeReader.(Landroid/content/Context;[BLcom/lorbevel/documentreader/api/completions/IDocumentReaderInitCompletion;)V";
			// The licence goes to Java as a copy; the completion is called back from Java once the
			// reader has checked it.
			IntPtr native_license = JNIEnv.NewArray (license);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (native_license);
				__args [2] = new JniArgumentValue ((completion == null) ? IntPtr.Zero : ((global::Java.Lang.Object) completion).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_license);
				GC.KeepAlive (context);
				GC.KeepAlive (completion);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api']/class[@name='DocumentReader']/method[@name='processParams' and count(parameter)=0]"
		[Register ("processParams", "()Lcom/lorbevel/documentreader/api/params/ProcessParam;", "")]
		public unsafe global::Com.Lorbevel.Documentreader.Api.Params.ProcessParam ProcessParams ()
		{
			const string __id = "processParams.()Lcom/lorbevel/documentreader/api/params/ProcessParam;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ProcessParam> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api']/class[@name='DocumentReader']/method[@name='showScanner' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.lorbevel.documentreader.api.completions.IDocumentReaderCompletion']]"
		[Register ("showScanner", "(Landroid/content/Context;Lcom/lorbevel/documentreader/api/completions/IDocumentReaderCompletion;)V", "")]
		public unsafe void ShowScanner (global::Android.Content.Context? context, global::Com.Lorbevel.Documentreader.Api.Completions.IDocumentReaderCompletion? completion)
		{
			const string __id = "showScanner.(Landroid/content/Context;Lcom/lorbevel/documentreader/api/completions/IDocumentReaderCompletion;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue ((completion == null) ? IntPtr.Zero : ((global::Java.Lang.Object) completion).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (context);
				GC.KeepAlive (completion);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api']/class[@name='DocumentReader']/method[@name='recognizeImage' and count(parameter)=2 and parameter[1][@type='android.graphics.Bitmap'] and parameter[2][@type='com.lorbevel.documentreader.api.completions.IDocumentReaderCompletion']]"
		[Register ("recognizeImage", "(Landroid/graphics/Bitmap;Lcom/lorbevel/documentreader/api/completions/IDocumentReaderCompletion;)V", "")]
		public unsafe void RecognizeImage (global::Android.Graphics.Bitmap? bitmap, global::Com.Lorbevel.Documentreader.Api.Completions.IDocumentReaderCompletion? completion)
		{
			const string __id = "recognizeImage.(Landroid/graphics/Bitmap;Lcom/lorbevel/documentreader/api/completions/IDocumentReaderCompletion;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((bitmap == null) ? IntPtr.Zero : ((global::Java.Lang.Object) bitmap).Handle);
				__args [1] = new JniArgumentValue ((completion == null) ? IntPtr.Zero : ((global::Java.Lang.Object) completion).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (bitmap);
				GC.KeepAlive (completion);
			}
		}
	}
}
