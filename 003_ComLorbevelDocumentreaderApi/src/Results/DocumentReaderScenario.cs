using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Lorbevel.Documentreader.Api.Results
{
	/// <summary>
	/// One scenario the reader offers, as DocumentReader.AvailableScenarios lists them.
	/// </summary>
	[Register("com/lorbevel/documentreader/api/results/DocumentReaderScenario", DoNotGenerateAcw = true)]
	public class DocumentReaderScenario : Java.Lang.Object
	{
		private static readonly JniPeerMembers _members = new XAPeerMembers("com/lorbevel/documentreader/api/results/DocumentReaderScenario", typeof(DocumentReaderScenario));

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

		public override JniPeerMembers JniPeerMembers => _members;

		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		protected override Type ThresholdType => _members.ManagedPeerType;

		/// <summary>
		/// The runtime wraps the scenarios of the reader's list through this constructor.
		/// </summary>
		protected DocumentReaderScenario(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}
	}
}
