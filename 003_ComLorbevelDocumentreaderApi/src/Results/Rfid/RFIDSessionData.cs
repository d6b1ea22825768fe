/*
 * Exposes a Java session-result object to C# as a managed peer. Every property reads or writes one
 * Java instance field over JNI on each access, so nothing is cached on the managed side. Two reads
 * can differ if Java code changed the field in between. The constructors, field accessors and
 * methods all resolve ids through the single static _members table. Nested values come back as
 * wrappers: the three list fields as untyped IList views, and the card and status fields as peer
 * objects such as RFIDSessionDataStatus. New instances come from the parameterless constructor or
 * from the static FromJson overloads, and ToJson asks Java to serialize the current state.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Lorbevel.Documentreader.Api.Results.Rfid {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.lorbevel.documentreader.api.results.rfid']/class[@name='RFIDSessionData']"
	[global::Android.Runtime.Register ("com/lorbevel/documentreader/api/results/rfid/RFIDSessionData", DoNotGenerateAcw=true)]
	public partial class RFIDSessionData : global::Java.Lang.Object {
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbevel.documentreader.api.results.rfid']/class[@name='RFIDSessionData']/field[@name='accessControls']"
		[Register ("accessControls")]
		public global::System.Collections.IList AccessControls {
			// The id joins the Java field name and its JNI signature, here java.util.List. The
			// field read yields a local reference that FromJniHandle takes over through
			// TransferLocalRef, so the getter does not release it itself. Each call builds a new
			// IList wrapper over whatever list the field holds at that moment.
			get {
				const string __id = "accessControls.Ljava/util/List;";
			
			
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Android.Runtime.JavaList.FromJniHandle (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// The value becomes a local JNI reference only for the field write. Once the Java
			// field stores it, the local reference is deleted in finally, even if SetValue throws,
			// so repeated sets do not fill the JNI local reference table.
			set {
				const string __id = "accessControls.Ljava/util/List;";
			
				IntPtr native_value = global::Android.Runtime.JavaList.ToLocalJniHandle (value);
			try {
				_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
			} finally {
				JNIEnv.DeleteLocalRef (native_value);
			}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbevel.documentreader.api.results.rfid']/class[@name='RFIDSessionData']/field[@name='applications']"
		[Register ("applications")]
		public global::System.Collections.IList Applications {
			get {
				const string __id = "applications.Ljava/util/List;";
			
			
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Android.Runtime.JavaList.FromJniHandle (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "applications.Ljava/util/List;";
			
				IntPtr native_value = global::Android.Runtime.JavaList.ToLocalJniHandle (value);
			try {
				_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
			} finally {
				JNIEnv.DeleteLocalRef (native_value);
			}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbevel.documentreader.api.results.rfid']/class[@name='RFIDSessionData']/field[@name='cardProperties']"
		[Register ("cardProperties")]
		public global::Com.Lorbevel.Documentreader.Api.Results.Rfid.CardProperties CardProperties {
			// Object-typed field: GetObject returns the managed peer for the Java CardProperties
			// held here and takes ownership of the local reference from the read.
			get {
				const string __id = "cardProperties.Lcom/lorbevel/documentreader/api/results/rfid/CardProperties;";
			
			
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Results.Rfid.CardProperties> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// ToLocalJniHandle yields a local reference to the peer's Java object. As in the list
			// setters, it is released right after the write.
			set {
				const string __id = "cardProperties.Lcom/lorbevel/documentreader/api/results/rfid/CardProperties;";
			
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
			try {
				_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
			} finally {
				JNIEnv.DeleteLocalRef (native_value);
			}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbevel.documentreader.api.results.rfid']/class[@name='RFIDSessionData']/field[@name='extLeSupport']"
		[Register ("extLeSupport")]
		public long ExtLeSupport {
			// Signature J marks a Java long, so the value travels as a 64-bit integer with no
			// conversion. Primitive fields need no reference handling.
			get {
				const string __id = "extLeSupport.J";
				
				
				long __v = _members.InstanceFields.GetInt64Value (__id, this);
				return __v;
			}
			set {
				const string __id = "extLeSupport.J";
				
				
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbevel.documentreader.api.results.rfid']/class[@name='RFIDSessionData']/field[@name='processTime']"
		[Register ("processTime")]
		public long ProcessTime {
			get {
				const string __id = "processTime.J";
				
				
				long __v = _members.InstanceFields.GetInt64Value (__id, this);
				return __v;
			}
			set {
				const string __id = "processTime.J";
				
				
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbevel.documentreader.api.results.rfid']/class[@name='RFIDSessionData']/field[@name='securityObjects']"
		[Register ("securityObjects")]
		public global::System.Collections.IList SecurityObjects {
			// The untyped list in securityObjects is wrapped the same way as the other list
			// fields.
			get {
				const string __id = "securityObjects.Ljava/util/List;";
			
			
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Android.Runtime.JavaList.FromJniHandle (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "securityObjects.Ljava/util/List;";
			
				IntPtr native_value = global::Android.Runtime.JavaList.ToLocalJniHandle (value);
			try {
				_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
			} finally {
				JNIEnv.DeleteLocalRef (native_value);
			}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbevel.documentreader.api.results.rfid']/class[@name='RFIDSessionData']/field[@name='sessionDataStatus']"
		[Register ("sessionDataStatus")]
		public global::Com.Lorbevel.Documentreader.Api.Results.Rfid.RFIDSessionDataStatus SessionDataStatus {
			// Returns the peer for the nested status object, whose int fields
			// RFIDSessionDataStatus exposes. The read hands its local reference to GetObject.
			get {
				const string __id = "sessionDataStatus.Lcom/lorbevel/documentreader/api/results/rfid/RFIDSessionDataStatus;";
			
			
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Results.Rfid.RFIDSessionDataStatus> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "sessionDataStatus.Lcom/lorbevel/documentreader/api/results/rfid/RFIDSessionDataStatus;";
			
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
			try {
				_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
			} finally {
				JNIEnv.DeleteLocalRef (native_value);
			}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbevel.documentreader.api.results.rfid']/class[@name='RFIDSessionData']/field[@name='status']"
		[Register ("status")]
		public long Status {
			// Unlike the int fields of RFIDSessionDataStatus, status here is stored as a Java long
			// (J).
			get {
				const string __id = "status.J";
				
				
				long __v = _members.InstanceFields.GetInt64Value (__id, this);
				return __v;
			}
			set {
				const string __id = "status.J";
				
				
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbevel.documentreader.api.results.rfid']/class[@name='RFIDSessionData']/field[@name='totalBytesReceived']"
		[Register ("totalBytesReceived")]
		public int TotalBytesReceived {
			get {
				const string __id = "totalBytesReceived.I";
				
				
				int __v = _members.InstanceFields.GetInt32Value (__id, this);
				return __v;
			}
			set {
				const string __id = "totalBytesReceived.I";
				
				
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbevel.documentreader.api.results.rfid']/class[@name='RFIDSessionData']/field[@name='totalBytesSent']"
		[Register ("totalBytesSent")]
		public int TotalBytesSent {
			get {
				const string __id = "totalBytesSent.I";
				
				
				int __v = _members.InstanceFields.GetInt32Value (__id, this);
				return __v;
			}
			set {
				const string __id = "totalBytesSent.I";
				
				
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}
		/// <summary>
		/// Handle of the Java class that _members resolved, for binding code that needs the raw
		/// class reference.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the runtime this type's own member table, so inherited Java.Lang.Object code
		/// resolves ids against RFIDSessionData and not a base class.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1016:MethodOverrideOnlyCallBase", Justification = "Thin managed peer type wrapper.")]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The threshold class and type tell the base class which Java class and managed type this
		/// binding stops at when it decides how to dispatch calls for subclasses.
		/// </summary>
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
		/// The runtime uses this to wrap an existing Java object. transfer says whether the peer
		/// takes over javaReference or leaves it with the caller.
		/// </summary>
		protected RFIDSessionData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}



		/// <summary>
		/// A single member table, keyed by the Java class name and shared by every accessor,
		/// constructor and method here. It is static, so all instances resolve ids through the same
		/// object.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/lorbevel/documentreader/api/results/rfid/RFIDSessionData", typeof (RFIDSessionData));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.lorbevel.documentreader.api.results.rfid']/class[@name='RFIDSessionData']/constructor[@name='RFIDSessionData' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe RFIDSessionData () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Chaining to base with IntPtr.Zero leaves the peer unbound. A handle already set at
			// this point means a Java object is attached, so no second one is created.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			// Passing GetType() instead of typeof(RFIDSessionData) lets a managed subclass be
			// created with its own Java type rather than the bound class.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
			// The new reference must be bound before FinishCreateInstance, which runs the Java
			// no-argument constructor ()V on this peer's object.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.results.rfid']/class[@name='RFIDSessionData']/method[@name='fromJson' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("fromJson", "(Ljava/lang/String;)Lcom/lorbevel/documentreader/api/results/rfid/RFIDSessionData;", "")]
		public static unsafe global::Com.Lorbevel.Documentreader.Api.Results.Rfid.RFIDSessionData FromJson (string? json)
		{
			// The C# string becomes a Java string local reference that must outlive the call. It
			// is deleted only in finally, after the static method has returned or thrown.
			IntPtr native_json = JNIEnv.NewString (json);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_json);
				// The id carries the full signature, so this call is kept apart from the
				// JSONObject overload of the static Java fromJson.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("fromJson.(Ljava/lang/String;)Lcom/lorbevel/documentreader/api/results/rfid/RFIDSessionData;", __args);
				// GetObject takes ownership of the returned local reference and yields the managed
				// peer for the parsed object.
				return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Results.Rfid.RFIDSessionData> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_json);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.results.rfid']/class[@name='RFIDSessionData']/method[@name='fromJson' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
		[Register ("fromJson", "(Lorg/json/JSONObject;)Lcom/lorbevel/documentreader/api/results/rfid/RFIDSessionData;", "")]
		public static unsafe global::Com.Lorbevel.Documentreader.Api.Results.Rfid.RFIDSessionData FromJson (global::Org.Json.JSONObject? @object)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null JSONObject is sent as a zero handle, so Java receives null. Otherwise the
				// wrapper's existing handle is lent without making a new reference.
				__args [0] = new JniArgumentValue (@object == null ? IntPtr.Zero : ((global::Java.Lang.Object) @object).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("fromJson.(Lorg/json/JSONObject;)Lcom/lorbevel/documentreader/api/results/rfid/RFIDSessionData;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Results.Rfid.RFIDSessionData> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the JSONObject wrapper reachable until the Java call is over. Without
				// this, the garbage collector could finalize it and drop its Java reference while
				// Java is still using the handle.
				GC.KeepAlive (@object);
			}
		}
		/// <summary>
		/// Cached delegate for Java-to-managed calls of toJson. It stays null until
		/// GetToJsonHandler first runs.
		/// </summary>
		static Delegate? cb_toJson;
#pragma warning disable 0169
		static Delegate GetToJsonHandler ()
		{
			// The Register attribute on ToJson names GetToJsonHandler, so the runtime uses it when
			// a managed subclass overrides ToJson. The delegate is built on first use and reused
			// after that.
			if (cb_toJson == null)
				cb_toJson = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ToJson);
			return cb_toJson;
		}

		static IntPtr n_ToJson (IntPtr jnienv, IntPtr native__this)
		{
			// Finds the managed peer behind the Java this. DoNotTransfer is used because that
			// reference belongs to the calling Java frame.
			global::Com.Lorbevel.Documentreader.Api.Results.Rfid.RFIDSessionData __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Results.Rfid.RFIDSessionData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Calls the virtual ToJson so that a managed override runs, then returns its result to
			// Java as a new string reference.
			return JNIEnv.NewString (__this.ToJson ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.results.rfid']/class[@name='RFIDSessionData']/method[@name='toJson' and count(parameter)=0]"
		[Register ("toJson", "()Ljava/lang/String;", "GetToJsonHandler")]
		public virtual unsafe string ToJson ()
		{
			const string __id = "toJson.()Ljava/lang/String;";
			try {
				// Invokes the Java toJson through the member table. For a managed subclass this
				// reaches the Java implementation instead of looping back into the override, so an
				// override can call base.ToJson.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// GetString copies the Java string into a C# string and releases the local
				// reference it was given.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

	}
}
