/*
 * Wraps a Java result class so managed code can read and write its fields, create instances and
 * parse one from JSON text. No field value is kept on the managed side. Every property getter and
 * setter goes through the shared static _members table to the Java object's field, so each access
 * is a JNI call and sees the current Java value. String properties convert between managed and
 * Java strings on every access. Boolean, int and double values pass straight through. Instances
 * come from the no-argument Java constructor or from the static FromJson call, which returns the
 * object the Java side built.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Lorbevel.Documentreader.Api.Results
{
	[Register("com/lorbevel/documentreader/api/results/DocumentReaderScenarioFull", DoNotGenerateAcw = true)]
	public class DocumentReaderScenarioFull : Java.Lang.Object
	{
		private static readonly JniPeerMembers _members = new XAPeerMembers("com/lorbevel/documentreader/api/results/DocumentReaderScenarioFull", typeof(DocumentReaderScenarioFull));

		[Register("caption")]
		public string Caption
		{
			get
			{
				var reference = _members.InstanceFields.GetObjectValue("caption.Ljava/lang/String;", this);
				// GetObjectValue hands back a local reference, and TransferLocalRef lets GetString
				// release it after copying the text, so no separate DeleteLocalRef is needed here.
				return JNIEnv.GetString(reference.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set
			{
				// The new Java string is a local reference. Once SetValue has stored it in the
				// field, the Java object keeps it reachable. The finally block frees the local
				// reference even if the set throws, so repeated sets do not fill the local
				// reference table.
				IntPtr native = JNIEnv.NewString(value);
				try
				{
					_members.InstanceFields.SetValue("caption.Ljava/lang/String;", this, new JniObjectReference(native));
				}
				finally
				{
					JNIEnv.DeleteLocalRef(native);
				}
			}
		}

		[Register("description")]
		public string Description
		{
			get
			{
				var reference = _members.InstanceFields.GetObjectValue("description.Ljava/lang/String;", this);
				return JNIEnv.GetString(reference.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set
			{
				IntPtr native = JNIEnv.NewString(value);
				try
				{
					_members.InstanceFields.SetValue("description.Ljava/lang/String;", this, new JniObjectReference(native));
				}
				finally
				{
					JNIEnv.DeleteLocalRef(native);
				}
			}
		}

		[Register("faceExt")]
		public bool FaceExt
		{
			get { return _members.InstanceFields.GetBooleanValue("faceExt.Z", this); }
			set { _members.InstanceFields.SetValue("faceExt.Z", this, value); }
		}

		[Register("frameKWHDoublePageSpreadLandscape")]
		public double FrameKWHDoublePageSpreadLandscape
		{
			get { return _members.InstanceFields.GetDoubleValue("frameKWHDoublePageSpreadLandscape.D", this); }
			set { _members.InstanceFields.SetValue("frameKWHDoublePageSpreadLandscape.D", this, value); }
		}

		[Register("frameKWHDoublePageSpreadPortrait")]
		public double FrameKWHDoublePageSpreadPortrait
		{
			get { return _members.InstanceFields.GetDoubleValue("frameKWHDoublePageSpreadPortrait.D", this); }
			set { _members.InstanceFields.SetValue("frameKWHDoublePageSpreadPortrait.D", this, value); }
		}

		[Register("frameKWHLandscape")]
		public double FrameKWHLandscape
		{
			get { return _members.InstanceFields.GetDoubleValue("frameKWHLandscape.D", this); }
			set { _members.InstanceFields.SetValue("frameKWHLandscape.D", this, value); }
		}

		[Register("frameKWHPortrait")]
		public double FrameKWHPortrait
		{
			get { return _members.InstanceFields.GetDoubleValue("frameKWHPortrait.D", this); }
			set { _members.InstanceFields.SetValue("frameKWHPortrait.D", this, value); }
		}

		/// <summary>
		/// Stored as a plain int with no enum or range applied here, so any int value is written
		/// through unchanged.
		/// </summary>
		[Register("frameOrientation")]
		public int FrameOrientation
		{
			get { return _members.InstanceFields.GetInt32Value("frameOrientation.I", this); }
			set { _members.InstanceFields.SetValue("frameOrientation.I", this, value); }
		}

		[Register("manualCrop")]
		public bool ManualCrop
		{
			get { return _members.InstanceFields.GetBooleanValue("manualCrop.Z", this); }
			set { _members.InstanceFields.SetValue("manualCrop.Z", this, value); }
		}

		[Register("multiPageOff")]
		public int MultiPageOff
		{
			get { return _members.InstanceFields.GetInt32Value("multiPageOff.I", this); }
			set { _members.InstanceFields.SetValue("multiPageOff.I", this, value); }
		}

		[Register("name")]
		public string Name
		{
			get
			{
				var reference = _members.InstanceFields.GetObjectValue("name.Ljava/lang/String;", this);
				return JNIEnv.GetString(reference.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set
			{
				IntPtr native = JNIEnv.NewString(value);
				try
				{
					_members.InstanceFields.SetValue("name.Ljava/lang/String;", this, new JniObjectReference(native));
				}
				finally
				{
					JNIEnv.DeleteLocalRef(native);
				}
			}
		}

		[Register("seriesProcessMode")]
		public bool SeriesProcessMode
		{
			get { return _members.InstanceFields.GetBooleanValue("seriesProcessMode.Z", this); }
			set { _members.InstanceFields.SetValue("seriesProcessMode.Z", this, value); }
		}

		[Register("uvTorch")]
		public bool UvTorch
		{
			get { return _members.InstanceFields.GetBooleanValue("uvTorch.Z", this); }
			set { _members.InstanceFields.SetValue("uvTorch.Z", this, value); }
		}

		internal static IntPtr class_ref
		{
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public override JniPeerMembers JniPeerMembers
		{
			get { return _members; }
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass
		{
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		protected override Type ThresholdType
		{
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when the runtime wraps an existing Java object; transfer says whether this wrapper
		/// takes over the incoming reference or leaves it with the caller.
		/// </summary>
		protected DocumentReaderScenarioFull(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		[Register(".ctor", "()V", "")]
		public unsafe DocumentReaderScenarioFull() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means a Java object is already bound to this instance, as when a
			// managed subclass is being constructed from the Java side, so a second Java object
			// must not be created.
			if (Handle != IntPtr.Zero)
			{
				return;
			}
			// Passing GetType() lets a managed subclass create an instance of its own registered
			// Java class. The handle is set before FinishCreateInstance runs the ()V constructor,
			// so the managed peer is already bound while that constructor runs.
			JniObjectReference reference = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
			SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance("()V", this, null);
		}

		[Register("fromJson", "(Ljava/lang/String;)Lcom/lorbevel/documentreader/api/results/DocumentReaderScenarioFull;", "")]
		public static unsafe DocumentReaderScenarioFull FromJson(string json)
		{
			IntPtr nativeJson = JNIEnv.NewString(json);
			try
			{
				JniArgumentValue* args = stackalloc JniArgumentValue[1];
				args[0] = new JniArgumentValue(nativeJson);
				JniObjectReference result = _members.StaticMethods.InvokeObjectMethod("fromJson.(Ljava/lang/String;)Lcom/lorbevel/documentreader/api/results/DocumentReaderScenarioFull;", args);
				// GetObject takes ownership of the returned local reference. It returns the
				// managed wrapper already bound to that Java object if one exists, otherwise a new
				// one.
				return Java.Lang.Object.GetObject<DocumentReaderScenarioFull>(result.Handle, JniHandleOwnership.TransferLocalRef);
			}
			finally
			{
				JNIEnv.DeleteLocalRef(nativeJson);
			}
		}
	}
}
