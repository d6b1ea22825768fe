/*
 * Wraps a Java object that holds seven int status fields, each read or written over JNI on every
 * access with no managed copy. RFIDSessionData.SessionDataStatus returns a peer of this type, and
 * the static FromJson overloads build one from JSON text or from a JSONObject. All field ids,
 * constructors and calls resolve through the one static _members table. ToJson asks Java to
 * serialize the current field values.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Lorbevel.Documentreader.Api.Results.Rfid
{
	[global::Android.Runtime.Register ("com/lorbevel/documentreader/api/results/rfid/RFIDSessionDataStatus", DoNotGenerateAcw=true)]
	public partial class RFIDSessionDataStatus : global::Java.Lang.Object {
		
		/// <summary>
		/// Field ids use the Java field name exactly as it stands, here in upper case, with
		/// signature I. Nothing checks the id at compile time, so a mismatch in either part only
		/// fails when the lookup runs.
		/// </summary>
		[Register ("AA")]
		public int Aa {
			get {
				const string __id = "AA.I";
				
				
				int __v = _members.InstanceFields.GetInt32Value (__id, this);
				return __v;
			}
			set {
				const string __id = "AA.I";
				
				
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		
		[Register ("BAC")]
		public int Bac {
			get {
				const string __id = "BAC.I";
				
				
				int __v = _members.InstanceFields.GetInt32Value (__id, this);
				return __v;
			}
			set {
				const string __id = "BAC.I";
				
				
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		
		[Register ("CA")]
		public int Ca {
			get {
				const string __id = "CA.I";
				
				
				int __v = _members.InstanceFields.GetInt32Value (__id, this);
				return __v;
			}
			set {
				const string __id = "CA.I";
				
				
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		
		[Register ("PA")]
		public int Pa {
			get {
				const string __id = "PA.I";
				
				
				int __v = _members.InstanceFields.GetInt32Value (__id, this);
				return __v;
			}
			set {
				const string __id = "PA.I";
				
				
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		
		/// <summary>
		/// Like the other int fields, PACE is read fresh on each access. A value set here is
		/// therefore seen by the Java side and by any other peer of the same object.
		/// </summary>
		[Register ("PACE")]
		public int Pace {
			get {
				const string __id = "PACE.I";
				
				
				int __v = _members.InstanceFields.GetInt32Value (__id, this);
				return __v;
			}
			set {
				const string __id = "PACE.I";
				
				
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		
		[Register ("TA")]
		public int Ta {
			get {
				const string __id = "TA.I";
				
				
				int __v = _members.InstanceFields.GetInt32Value (__id, this);
				return __v;
			}
			set {
				const string __id = "TA.I";
				
				
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		
		/// <summary>
		/// overallStatus is a plain int here, while RFIDSessionData keeps its own status as a long.
		/// </summary>
		[Register ("overallStatus")]
		public int OverallStatus {
			get {
				const string __id = "overallStatus.I";
				
				
				int __v = _members.InstanceFields.GetInt32Value (__id, this);
				return __v;
			}
			set {
				const string __id = "overallStatus.I";
				
				
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}
		/// <summary>
		/// The raw class handle and the member table both come from _members, so this type resolves
		/// ids against its own Java class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1016:MethodOverrideOnlyCallBase", Justification = "Thin managed peer type wrapper.")]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1010:ImplementDefaultCtorInManagedPeerType", Justification = "Thin managed peer type wrapper.")]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1010:ImplementDefaultCtorInManagedPeerType", Justification = "Thin managed peer type wrapper.")]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime calls this to wrap an existing Java object, for instance when
		/// RFIDSessionData.SessionDataStatus calls GetObject.
		/// </summary>
		protected RFIDSessionDataStatus (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}



		/// <summary>
		/// Bound to the Java class name and shared by every accessor in this type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/lorbevel/documentreader/api/results/rfid/RFIDSessionDataStatus", typeof (RFIDSessionDataStatus));

		
		[Register (".ctor", "()V", "")]
		public unsafe RFIDSessionDataStatus () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already present means the Java object exists, so the Java
			// constructor is not run a second time.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
			// The handle is set between Start and Finish so that the Java ()V constructor runs
			// against this peer's object.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		
		[Register ("fromJson", "(Ljava/lang/String;)Lcom/lorbevel/documentreader/api/results/rfid/RFIDSessionDataStatus;", "")]
		public static unsafe global::Com.Lorbevel.Documentreader.Api.Results.Rfid.RFIDSessionDataStatus FromJson (string? json)
		{
			// The Java string lives only for the duration of the call and is freed in finally.
			IntPtr native_json = JNIEnv.NewString (json);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_json);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("fromJson.(Ljava/lang/String;)Lcom/lorbevel/documentreader/api/results/rfid/RFIDSessionDataStatus;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Results.Rfid.RFIDSessionDataStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_json);
			}
		}

		
		[Register ("fromJson", "(Lorg/json/JSONObject;)Lcom/lorbevel/documentreader/api/results/rfid/RFIDSessionDataStatus;", "")]
		public static unsafe global::Com.Lorbevel.Documentreader.Api.Results.Rfid.RFIDSessionDataStatus FromJson (global::Org.Json.JSONObject? @object)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// null becomes a zero handle, so Java sees a null JSONObject.
				__args [0] = new JniArgumentValue (@object == null ? IntPtr.Zero : ((global::Java.Lang.Object) @object).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("fromJson.(Lorg/json/JSONObject;)Lcom/lorbevel/documentreader/api/results/rfid/RFIDSessionDataStatus;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Results.Rfid.RFIDSessionDataStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Holds the JSONObject wrapper alive until Java has finished with its handle.
				GC.KeepAlive (@object);
			}
		}
		static Delegate? cb_toJson;
#pragma warning disable 0169
		static Delegate GetToJsonHandler ()
		{
			// Built once for subclass overrides of ToJson that Java calls back into.
			if (cb_toJson == null)
				cb_toJson = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ToJson);
			return cb_toJson;
		}

		static IntPtr n_ToJson (IntPtr jnienv, IntPtr native__this)
		{
			// Maps the Java caller's object to its peer without taking the reference, then runs
			// the possibly overridden ToJson.
			global::Com.Lorbevel.Documentreader.Api.Results.Rfid.RFIDSessionDataStatus __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Results.Rfid.RFIDSessionDataStatus> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.ToJson ());
		}
#pragma warning restore 0169

		
		[Register ("toJson", "()Ljava/lang/String;", "GetToJsonHandler")]
		public virtual unsafe string ToJson ()
		{
			const string __id = "toJson.()Ljava/lang/String;";
			try {
				// The result string's local reference is released once GetString has copied it.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

	}
}
