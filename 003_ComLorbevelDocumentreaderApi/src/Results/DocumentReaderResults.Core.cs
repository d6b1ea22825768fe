using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Lorbevel.Documentreader.Api.Results {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.lorbevel.documentreader.api.results']/class[@name='DocumentReaderResults']"
	[global::Android.Runtime.Register ("com/lorbevel/documentreader/api/results/DocumentReaderResults", DoNotGenerateAcw=true)]
	public partial class DocumentReaderResults {
		/// <summary>
		/// Every member lookup of the other pieces of this class goes through this table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/lorbevel/documentreader/api/results/DocumentReaderResults", typeof (DocumentReaderResults));

		/// <summary>
		/// The delegates the handlers of all pieces build on first use and keep for the life of
		/// the process.
		/// </summary>
		static Delegate? cb_getGraphicFieldImageByType_I;
		static Delegate? cb_getGraphicFieldImageByType_II;
		static Delegate? cb_getGraphicFieldImageByType_III;
		static Delegate? cb_getGraphicFieldImageByType_IIII;
		static Delegate? cb_getQualityResult_I;
		static Delegate? cb_getQualityResult_II;
		static Delegate? cb_getQualityResult_III;
		static Delegate? cb_getTextFieldByType_I;
		static Delegate? cb_getTextFieldValueByType_III;
		static Delegate? cb_getTextFieldValueByType_IIIZ;
		static Delegate? cb_getTextFieldValueByTypeAndSource_IIZ;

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
		/// The runtime wraps the results the reader hands to IDocumentReaderCompletion.OnCompleted
		/// through this constructor.
		/// </summary>
		protected DocumentReaderResults (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.lorbevel.documentreader.api.results']/class[@name='DocumentReaderResults']/constructor[@name='DocumentReaderResults' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe DocumentReaderResults () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already present when the Java side made the results and only the
			// managed peer is being built.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			var __o = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.results']/class[@name='DocumentReaderResults']/method[@name='getTextFieldByType' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getTextFieldByType", "(I)Lcom/lorbevel/documentreader/api/results/DocumentReaderTextField;", "GetGetTextFieldByType_IHandler")]
		public virtual unsafe global::Com.Lorbevel.Documentreader.Api.Results.DocumentReaderTextField? GetTextFieldByType (int fieldType)
		{
			const string __id = "getTextFieldByType.(I)Lcom/lorbevel/documentreader/api/results/DocumentReaderTextField;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (fieldType);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Results.DocumentReaderTextField> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.results']/class[@name='DocumentReaderResults']/method[@name='getTextFieldValueByType' and count(parameter)=4 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='boolean']]"
		[Register ("getTextFieldValueByType", "(IIIZ)Ljava/lang/String;", "GetGetTextFieldValueByType_IIIZHandler")]
		public virtual unsafe string? GetTextFieldValueByType (int fieldType, int lcid, int source, bool original)
		{
			const string __id = "getTextFieldValueByType.(IIIZ)Ljava/lang/String;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [4];
			__args [0] = new JniArgumentValue (fieldType);
			__args [1] = new JniArgumentValue (lcid);
			__args [2] = new JniArgumentValue (source);
			__args [3] = new JniArgumentValue (original);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.results']/class[@name='DocumentReaderResults']/method[@name='getTextFieldValueByTypeAndSource' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='boolean']]"
		[Register ("getTextFieldValueByTypeAndSource", "(IIZ)Ljava/lang/String;", "GetGetTextFieldValueByTypeAndSource_IIZHandler")]
		public virtual unsafe string? GetTextFieldValueByTypeAndSource (int fieldType, int source, bool original)
		{
			const string __id = "getTextFieldValueByTypeAndSource.(IIZ)Ljava/lang/String;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (fieldType);
			__args [1] = new JniArgumentValue (source);
			__args [2] = new JniArgumentValue (original);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}
}
