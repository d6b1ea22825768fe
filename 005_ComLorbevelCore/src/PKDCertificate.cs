/*
 * Binds the Java class com/lorbevel/core/PKDCertificate, exposing its two byte-array fields and
 * one int field as managed properties. Each property reads or writes the Java field directly
 * through the shared _members table on every access, so nothing is cached on the managed side.
 * NativeWrapper.AddPKDCertificates takes arrays of these objects.
 */
using Java.Interop;

using Android.Runtime;

using System;
using System.Collections.Generic;

namespace Com.Lorbevel.Core
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.lorbevel.core']/class[@name='PKDCertificate']"
    [global::Android.Runtime.Register ("com/lorbevel/core/PKDCertificate", DoNotGenerateAcw=true)]
	public class PKDCertificate : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbevel.core']/class[@name='PKDCertificate']/field[@name='binaryData']"
		[Register ("binaryData")]
		public System.Collections.Generic.IList<byte> BinaryData {
			// Looks the field up by "binaryData.[B" (name plus byte-array descriptor). It returns
			// a JavaArray<byte> built from the new local reference, which FromJniHandle takes
			// ownership of.
			get {
				global::Java.Interop.JniObjectReference __v = _members.InstanceFields.GetObjectValue ("binaryData.[B", this);
				return global::Android.Runtime.JavaArray<byte>.FromJniHandle (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// Converts value to a Java byte[] local reference and stores it in the field. The
				// local reference is deleted afterward because the Java field now holds the array
				// on its own.
				IntPtr native_value = global::Android.Runtime.JavaArray<byte>.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("binaryData.[B", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbevel.core']/class[@name='PKDCertificate']/field[@name='privateKey']"
		[Register ("privateKey")]
		public System.Collections.Generic.IList<byte> PrivateKey {
			get {
				global::Java.Interop.JniObjectReference __v = _members.InstanceFields.GetObjectValue ("privateKey.[B", this);
				return global::Android.Runtime.JavaArray<byte>.FromJniHandle (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr native_value = global::Android.Runtime.JavaArray<byte>.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("privateKey.[B", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbevel.core']/class[@name='PKDCertificate']/field[@name='resourceType']"
		[Register ("resourceType")]
		public int ResourceType {
			get {
				// "resourceType.I" selects the Java int field. The value is returned as a plain
				// int with no reference handling.
				int __v = _members.InstanceFields.GetInt32Value ("resourceType.I", this);
				return __v;
			}
			set {
				_members.InstanceFields.SetValue ("resourceType.I", this, value);
			}
		}

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1908:AvoidTypesThatRequireJit", Justification = "Registration is required for marshaling.")]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1908:AvoidTypesThatRequireJit", Justification = "Registration is required for marshaling.")]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1908:AvoidTypesThatRequireJit", Justification = "Registration is required for marshaling.")]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected PKDCertificate (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Field and method ids for this class are resolved through this table by "name.descriptor"
		/// strings such as "privateKey.[B".
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/lorbevel/core/PKDCertificate", typeof (PKDCertificate));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.lorbevel.core']/class[@name='PKDCertificate']/constructor[@name='PKDCertificate' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe PKDCertificate () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// As in NativeWrapper, an instance that already has a Java peer skips creating
			// another. Otherwise a Java object is allocated, attached with SetHandle, and then
			// constructed with "()V".
			if (Handle != IntPtr.Zero)
				return;
			global::Java.Interop.JniObjectReference __o = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}
	}
}
