/*
 * Wraps a Java object of the class registered below so managed code can read and change its
 * settings through JNI, with each managed property or method calling the Java getter, setter or
 * method of the same name and JNI signature. Every call resolves its Java class, method IDs and
 * field IDs through the single static _members cache, so each lookup happens once per type. Each
 * Java-visible member also has a lazily built static delegate and a static n_ callback, which the
 * runtime uses only when a managed subclass overrides the virtual member, so that Java calls on
 * that object reach the override. Three obsolete properties read and write Java fields directly
 * instead of calling methods. The rest return data-group objects or convert the object to and from
 * JSON.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Lorbevel.Documentreader.Api.Params {
	
	
	// Metadata.xml XPath class reference: path="/api/package[@name='com.regula.documentreader.api.params']/class[@name='RfidScenario']"
	[global::Android.Runtime.Register ("com/regula/documentreader/api/params/RfidScenario", DoNotGenerateAcw=true)]
	public class RfidScenario : global::Java.Lang.Object {
		
		/// <summary>
		/// One cache for this managed type, keyed by the JNI class name and the managed type; the
		/// constructor, every getter and setter and the field accessors below all resolve their
		/// Java class, method IDs and field IDs through it, so the JNI lookup for a given name and
		/// signature is done once and then reused. The JNI name here must match the class's
		/// Register attribute, or the first lookup fails.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/regula/documentreader/api/params/RfidScenario", typeof (RfidScenario));
		
		/// <summary>
		/// Raw JNI handle of the Java class, taken from the shared members cache; it is internal so
		/// other wrappers in this assembly can pass the class reference to JNI calls without
		/// resolving it again.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}
		
		/// <summary>
		/// Hands the base Java.Lang.Object the same members cache, so calls made through the base
		/// type resolve against this Java class and not against java.lang.Object.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
		
		/// <summary>
		/// Together with ThresholdType, lets the base runtime tell whether an instance is exactly
		/// this wrapper or a managed subclass of it; the handle returned is the same one class_ref
		/// exposes.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}
		
		/// <summary>
		/// Managed type that marks the boundary between this wrapper and user subclasses; when an
		/// instance's runtime type differs from it, the InvokeVirtual calls below target this
		/// class's Java method directly, so an overriding property that calls base does not loop
		/// back into its own override.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
		
		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists, such as one returned from
		/// a Java method; transfer says whether this wrapper takes over a local reference, a global
		/// one or none, and no Java constructor runs.
		/// </summary>
		protected RfidScenario (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.regula.documentreader.api.params']/class[@name='RfidScenario']/field[@name='dataGroups']"
		[Register ("dataGroups")]
		[global::System.Obsolete ("deprecated")]
		public global::Com.Lorbevel.Documentreader.Api.Params.Rfid.DG.DataGroups DataGroups {
			// Reads the Java instance field through JNI rather than through a method call, so no
			// Java code runs during the read and any logic a Java accessor might add is not
			// applied.
			get {
				// Field ID key: the Java field name, a dot, then the field's JNI type descriptor;
				// it must match the Java declaration exactly or the field lookup fails on first
				// use.
				const string __id = "dataGroups.Lcom/regula/documentreader/api/params/rfid/dg/DataGroups;";
		
				// GetObjectValue returns a new local reference to the object currently stored in
				// the field.
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				// TransferLocalRef lets the wrapper lookup take over and release that local
				// reference; if a wrapper for the same Java object is already registered it is
				// returned, otherwise a new DataGroups wrapper is made.
				return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Rfid.DG.DataGroups> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Stores into the Java field directly, so afterwards the Java object refers to the
			// Java peer behind value.
			set {
				const string __id = "dataGroups.Lcom/regula/documentreader/api/params/rfid/dg/DataGroups;";
				// ToLocalJniHandle makes a new local reference to value's Java peer; this setter
				// owns that reference and must release it once the store is done.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					// Deleting in finally keeps the JNI local reference table from filling when
					// the setter runs in a loop or when SetValue throws; the Java field keeps its
					// own reference to the object, so the store survives the delete.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.regula.documentreader.api.params']/class[@name='RfidScenario']/field[@name='eSignPINDefault']"
		[Register ("eSignPINDefault")]
		[global::System.Obsolete ("deprecated")]
		public string ESignPINDefault {
			// Like DataGroups, reads the Java field directly; GeteSignPINDefault further down
			// calls the Java getter method instead, so the two can return different strings if
			// that getter does more than return the field.
			get {
				const string __id = "eSignPINDefault.Ljava/lang/String;";
		
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				// GetString builds a managed string from the Java string and, with
				// TransferLocalRef, frees the local reference the field read returned.
				return JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
			set {
				const string __id = "eSignPINDefault.Ljava/lang/String;";
				// NewString creates a new Java string from value, held by a local reference that
				// the finally block below releases after SetValue has stored it.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					// Releasing the local reference leaves the field untouched, because the field
					// holds its own reference to the new Java string.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.regula.documentreader.api.params']/class[@name='RfidScenario']/field[@name='eSignPINNewValue']"
		[Register ("eSignPINNewValue")]
		[global::System.Obsolete ("deprecated")]
		public string ESignPINNewValue {
			// Direct field access again; the method pair GeteSignPINNewValue and
			// SeteSignPINNewValue below reaches the same Java name through methods, and this
			// property bypasses both.
			get {
				const string __id = "eSignPINNewValue.Ljava/lang/String;";
		
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				// Same conversion as ESignPINDefault: GetString consumes the local reference
				// returned by the field read.
				return JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
			set {
				const string __id = "eSignPINNewValue.Ljava/lang/String;";
				// The local reference lives only until the finally block; storing it in the field
				// is what keeps the Java string reachable afterwards.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.regula.documentreader.api.params']/class[@name='RfidScenario']/constructor[@name='RfidScenario' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe RfidScenario () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java object already exists for this wrapper, as when Java
			// constructs the peer of a managed subclass and the runtime then runs this managed
			// constructor; returning here keeps a second Java object from being created.
			if (Handle != IntPtr.Zero)
				return;
		
			// JNI signature of the Java constructor that takes no arguments and returns void.
			const string __id = "()V";
			// Passing GetType() instead of this class's type lets the runtime create the Java peer
			// of a managed subclass when one is being constructed, so Java calls on it can reach
			// the subclass's overrides.
			var __o = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
			// Adopts the new reference as this wrapper's handle; TransferLocalRef makes the
			// wrapper responsible for it, so the wrapper keeps its own longer-lived reference and
			// the Java object outlives this constructor.
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			// Pairs with StartCreateInstance and must come after SetHandle, because it is given
			// this wrapper rather than a raw reference and works on the handle just installed.
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed isApplyAmendments callback; null until the
		/// runtime first asks for it through the handler below.
		/// </summary>
		static Delegate? cb_isApplyAmendments;
#pragma warning disable 0169
		/// <summary>
		/// Named as a string in the getter's Register attribute; the runtime calls it by that name
		/// when it registers native methods for a managed subclass, so renaming it silently stops
		/// Java from reaching an overriding getter. Nothing in C# calls it directly.
		/// </summary>
		static Delegate GetIsApplyAmendmentsHandler ()
		{
			// CreateDelegate wraps n_IsApplyAmendments so that a managed exception thrown inside
			// it is caught at the JNI boundary and handed to the runtime instead of unwinding
			// through Java frames.
			if (cb_isApplyAmendments == null)
				cb_isApplyAmendments = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsApplyAmendments);
			return cb_isApplyAmendments;
		}
		
		/// <summary>
		/// Entry point used when Java calls isApplyAmendments on an object whose class has a
		/// managed override; it finds the managed wrapper and reads the virtual property, which
		/// dispatches to that override.
		/// </summary>
		static bool n_IsApplyAmendments (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because native__this belongs to the JVM for the length of the call;
			// the wrapper must not delete it.
			global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ApplyAmendments;
		}
#pragma warning restore 0169
		
		/// <summary>
		/// Setter-side counterpart of cb_isApplyAmendments, built the same lazy way by the handler
		/// below.
		/// </summary>
		static Delegate? cb_setApplyAmendments_Z;
#pragma warning disable 0169
		static Delegate GetSetApplyAmendments_ZHandler ()
		{
			if (cb_setApplyAmendments_Z == null)
				cb_setApplyAmendments_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetApplyAmendments_Z);
			return cb_setApplyAmendments_Z;
		}
		
		/// <summary>
		/// Receives the Java boolean already turned into a bool and assigns it through the virtual
		/// setter, so an overriding setter sees the value Java passed.
		/// </summary>
		static void n_SetApplyAmendments_Z (IntPtr jnienv, IntPtr native__this, bool value)
		{
			global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ApplyAmendments = value;
		}
#pragma warning restore 0169
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.regula.documentreader.api.params']/class[@name='RfidScenario']/method[@name='isApplyAmendments' and count(parameter)=0]"
		public virtual unsafe bool ApplyAmendments {
			// The third Register argument names the handler method above; the Java name and
			// signature must match the Java method exactly, or override wiring and the call below
			// both fail.
			[Register ("isApplyAmendments", "()Z", "GetIsApplyAmendmentsHandler")]
			get {
				const string __id = "isApplyAmendments.()Z";
				// Calls isApplyAmendments on the Java object; for an instance whose runtime type
				// is this wrapper the call dispatches virtually in Java, while for a managed
				// subclass it targets this class's Java method, so an override that reads
				// base.ApplyAmendments gets the Java value instead of recursing.
				bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.regula.documentreader.api.params']/class[@name='RfidScenario']/method[@name='setApplyAmendments' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setApplyAmendments", "(Z)V", "GetSetApplyAmendments_ZHandler")]
			set {
				// JNI key for the setter: the Java method name, then (Z)V, meaning one boolean
				// argument and a void result.
				const string __id = "setApplyAmendments.(Z)V";
				// One JNI argument slot on the stack, which is why the property is unsafe; it
				// needs no freeing since it lives only for this call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				// The value is kept only on the Java side; no managed copy is cached, so a later
				// get always asks Java again.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}
		
		/// <summary>
		/// Cached delegate for Java calls into an overriding AuthProcType getter; stays null until
		/// the runtime first requests it.
		/// </summary>
		static Delegate? cb_getAuthProcType;
#pragma warning disable 0169
		static Delegate GetGetAuthProcTypeHandler ()
		{
			if (cb_getAuthProcType == null)
				cb_getAuthProcType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetAuthProcType);
			return cb_getAuthProcType;
		}
		
		/// <summary>
		/// Returns the int straight from the managed property; no range check happens here, so
		/// whatever an override returns is what Java receives.
		/// </summary>
		static int n_GetAuthProcType (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.AuthProcType;
		}
#pragma warning restore 0169
		
		static Delegate? cb_setAuthProcType_I;
#pragma warning disable 0169
		static Delegate GetSetAuthProcType_IHandler ()
		{
			if (cb_setAuthProcType_I == null)
				cb_setAuthProcType_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetAuthProcType_I);
			return cb_setAuthProcType_I;
		}
		
		/// <summary>
		/// Any int, including zero or a negative value, is passed through to the managed setter
		/// unchanged.
		/// </summary>
		static void n_SetAuthProcType_I (IntPtr jnienv, IntPtr native__this, int authProcType)
		{
			global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.AuthProcType = authProcType;
		}
#pragma warning restore 0169
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.regula.documentreader.api.params']/class[@name='RfidScenario']/method[@name='getAuthProcType' and count(parameter)=0]"
		public virtual unsafe int AuthProcType {
			[Register ("getAuthProcType", "()I", "GetGetAuthProcTypeHandler")]
			get {
				const string __id = "getAuthProcType.()I";
				int __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.regula.documentreader.api.params']/class[@name='RfidScenario']/method[@name='setAuthProcType' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setAuthProcType", "(I)V", "GetSetAuthProcType_IHandler")]
			set {
				const string __id = "setAuthProcType.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Example: setting AuthProcType = 2 puts 2 in the single slot and calls
				// setAuthProcType(I)V; reading the property then returns whatever getAuthProcType
				// yields, which need not be 2 if the Java setter changes or rejects it.
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}
		
		/// <summary>
		/// Lazily built delegate for isAuthorizedCANAllowed, used only when a managed subclass
		/// overrides the getter.
		/// </summary>
		static Delegate? cb_isAuthorizedCANAllowed;
#pragma warning disable 0169
		/// <summary>
		/// After the first call, returns the same delegate every time, so every registration that
		/// asks for this handler shares one wrapper.
		/// </summary>
		static Delegate GetIsAuthorizedCANAllowedHandler ()
		{
			if (cb_isAuthorizedCANAllowed == null)
				cb_isAuthorizedCANAllowed = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsAuthorizedCANAllowed);
			return cb_isAuthorizedCANAllowed;
		}
		
		/// <summary>
		/// Java reaches this only through the registered delegate; it reads the property on the
		/// managed wrapper found for native__this.
		/// </summary>
		static bool n_IsAuthorizedCANAllowed (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.AuthorizedCANAllowed;
		}
#pragma warning restore 0169
		
		static Delegate? cb_setAuthorizedCANAllowed_Z;
#pragma warning disable 0169
		static Delegate GetSetAuthorizedCANAllowed_ZHandler ()
		{
			if (cb_setAuthorizedCANAllowed_Z == null)
				cb_setAuthorizedCANAllowed_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetAuthorizedCANAllowed_Z);
			return cb_setAuthorizedCANAllowed_Z;
		}
		
		/// <summary>
		/// The incoming bool is assigned through the virtual property, so an override of
		/// AuthorizedCANAllowed runs for calls that start in Java.
		/// </summary>
		static void n_SetAuthorizedCANAllowed_Z (IntPtr jnienv, IntPtr native__this, bool authorizedCANAllowed)
		{
			global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.AuthorizedCANAllowed = authorizedCANAllowed;
		}
#pragma warning restore 0169
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.regula.documentreader.api.params']/class[@name='RfidScenario']/method[@name='isAuthorizedCANAllowed' and count(parameter)=0]"
		public virtual unsafe bool AuthorizedCANAllowed {
			[Register ("isAuthorizedCANAllowed", "()Z", "GetIsAuthorizedCANAllowedHandler")]
			get {
				const string __id = "isAuthorizedCANAllowed.()Z";
				// The Java getter name starts with "is", as the ()Z signature shows a boolean
				// result; the managed property drops that prefix, so search for the Java name when
				// tracing calls.
				bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.regula.documentreader.api.params']/class[@name='RfidScenario']/method[@name='setAuthorizedCANAllowed' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setAuthorizedCANAllowed", "(Z)V", "GetSetAuthorizedCANAllowed_ZHandler")]
			set {
				const string __id = "setAuthorizedCANAllowed.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Example: assigning true fills the slot with a JNI true and calls
				// setAuthorizedCANAllowed(Z)V once; assigning the same value twice calls Java
				// twice, since nothing here compares old and new values.
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}
		
		/// <summary>
		/// Delegate cache for isAuthorizedInstallCert; one static field serves every instance of
		/// the class.
		/// </summary>
		static Delegate? cb_isAuthorizedInstallCert;
#pragma warning disable 0169
		static Delegate GetIsAuthorizedInstallCertHandler ()
		{
			if (cb_isAuthorizedInstallCert == null)
				cb_isAuthorizedInstallCert = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsAuthorizedInstallCert);
			return cb_isAuthorizedInstallCert;
		}
		
		/// <summary>
		/// Looks up the managed wrapper for the Java object and returns its AuthorizedInstallCert,
		/// going through any override.
		/// </summary>
		static bool n_IsAuthorizedInstallCert (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.AuthorizedInstallCert;
		}
#pragma warning restore 0169
		
		static Delegate? cb_setAuthorizedInstallCert_Z;
#pragma warning disable 0169
		static Delegate GetSetAuthorizedInstallCert_ZHandler ()
		{
			if (cb_setAuthorizedInstallCert_Z == null)
				cb_setAuthorizedInstallCert_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetAuthorizedInstallCert_Z);
			return cb_setAuthorizedInstallCert_Z;
		}
		
		/// <summary>
		/// Parameter named after the Java argument; its value goes straight to the managed setter.
		/// </summary>
		static void n_SetAuthorizedInstallCert_Z (IntPtr jnienv, IntPtr native__this, bool authorizedInstallCert)
		{
			global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.AuthorizedInstallCert = authorizedInstallCert;
		}
#pragma warning restore 0169
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.regula.documentreader.api.params']/class[@name='RfidScenario']/method[@name='isAuthorizedInstallCert' and count(parameter)=0]"
		public virtual unsafe bool AuthorizedInstallCert {
			[Register ("isAuthorizedInstallCert", "()Z", "GetIsAuthorizedInstallCertHandler")]
			get {
				const string __id = "isAuthorizedInstallCert.()Z";
				// Each read is a full JNI round trip to isAuthorizedInstallCert; callers that read
				// the flag often may want to keep the result.
				bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.regula.documentreader.api.params']/class[@name='RfidScenario']/method[@name='setAuthorizedInstallCert' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setAuthorizedInstallCert", "(Z)V", "GetSetAuthorizedInstallCert_ZHandler")]
			set {
				const string __id = "setAuthorizedInstallCert.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				// Calls the Java setter with the single boolean argument; nothing is returned and
				// no reference is created, so no cleanup follows.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}
		
		/// <summary>
		/// Delegate cache for isAuthorizedInstallQCert, distinct from the one for
		/// isAuthorizedInstallCert although the names differ by one letter.
		/// </summary>
		static Delegate? cb_isAuthorizedInstallQCert;
#pragma warning disable 0169
		static Delegate GetIsAuthorizedInstallQCertHandler ()
		{
			if (cb_isAuthorizedInstallQCert == null)
				cb_isAuthorizedInstallQCert = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsAuthorizedInstallQCert);
			return cb_isAuthorizedInstallQCert;
		}
		
		/// <summary>
		/// Reads AuthorizedInstallQCert, not AuthorizedInstallCert; keep the two pairs apart when
		/// editing, since the code is otherwise identical.
		/// </summary>
		static bool n_IsAuthorizedInstallQCert (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.AuthorizedInstallQCert;
		}
#pragma warning restore 0169
		
		static Delegate? cb_setAuthorizedInstallQCert_Z;
#pragma warning disable 0169
		static Delegate GetSetAuthorizedInstallQCert_ZHandler ()
		{
			if (cb_setAuthorizedInstallQCert_Z == null)
				cb_setAuthorizedInstallQCert_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetAuthorizedInstallQCert_Z);
			return cb_setAuthorizedInstallQCert_Z;
		}
		
		/// <summary>
		/// Assigns through the virtual AuthorizedInstallQCert setter so a subclass override sees
		/// calls that start in Java.
		/// </summary>
		static void n_SetAuthorizedInstallQCert_Z (IntPtr jnienv, IntPtr native__this, bool authorizedInstallQCert)
		{
			global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.AuthorizedInstallQCert = authorizedInstallQCert;
		}
#pragma warning restore 0169
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.regula.documentreader.api.params']/class[@name='RfidScenario']/method[@name='isAuthorizedInstallQCert' and count(parameter)=0]"
		public virtual unsafe bool AuthorizedInstallQCert {
			[Register ("isAuthorizedInstallQCert", "()Z", "GetIsAuthorizedInstallQCertHandler")]
			get {
				const string __id = "isAuthorizedInstallQCert.()Z";
				// Boolean call to isAuthorizedInstallQCert with signature ()Z on this Java object.
				bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.regula.documentreader.api.params']/class[@name='RfidScenario']/method[@name='setAuthorizedInstallQCert' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setAuthorizedInstallQCert", "(Z)V", "GetSetAuthorizedInstallQCert_ZHandler")]
			set {
				// Setter key for setAuthorizedInstallQCert taking one boolean.
				const string __id = "setAuthorizedInstallQCert.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}
		
		/// <summary>
		/// Delegate cache for isAuthorizedPINManagment; the spelling follows the Java method name
		/// and must stay as written for the lookup to succeed.
		/// </summary>
		static Delegate? cb_isAuthorizedPINManagment;
#pragma warning disable 0169
		static Delegate GetIsAuthorizedPINManagmentHandler ()
		{
			if (cb_isAuthorizedPINManagment == null)
				cb_isAuthorizedPINManagment = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsAuthorizedPINManagment);
			return cb_isAuthorizedPINManagment;
		}
		
		/// <summary>
		/// Reads AuthorizedPINManagment from the wrapper found for native__this.
		/// </summary>
		static bool n_IsAuthorizedPINManagment (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.AuthorizedPINManagment;
		}
#pragma warning restore 0169
		
		static Delegate? cb_setAuthorizedPINManagment_Z;
#pragma warning disable 0169
		static Delegate GetSetAuthorizedPINManagment_ZHandler ()
		{
			if (cb_setAuthorizedPINManagment_Z == null)
				cb_setAuthorizedPINManagment_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetAuthorizedPINManagment_Z);
			return cb_setAuthorizedPINManagment_Z;
		}
		
		/// <summary>
		/// Passes the boolean from Java into the managed setter.
		/// </summary>
		static void n_SetAuthorizedPINManagment_Z (IntPtr jnienv, IntPtr native__this, bool authorizedPINManagment)
		{
			global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.AuthorizedPINManagment = authorizedPINManagment;
		}
#pragma warning restore 0169
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.regula.documentreader.api.params']/class[@name='RfidScenario']/method[@name='isAuthorizedPINManagment' and count(parameter)=0]"
		public virtual unsafe bool AuthorizedPINManagment {
			// The Java name in Register must keep this exact spelling; correcting it here alone
			// would make the method lookup fail at runtime.
			[Register ("isAuthorizedPINManagment", "()Z", "GetIsAuthorizedPINManagmentHandler")]
			get {
				const string __id = "isAuthorizedPINManagment.()Z";
				bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.regula.documentreader.api.params']/class[@name='RfidScenario']/method[@name='setAuthorizedPINManagment' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setAuthorizedPINManagment", "(Z)V", "GetSetAuthorizedPINManagment_ZHandler")]
			set {
				// Same spelling rule applies to the setter key.
				const string __id = "setAuthorizedPINManagment.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}
		
		/// <summary>
		/// Delegate cache for isAuthorizedPrivilegedTerminal.
		/// </summary>
		static Delegate? cb_isAuthorizedPrivilegedTerminal;
#pragma warning disable 0169
		static Delegate GetIsAuthorizedPrivilegedTerminalHandler ()
		{
			if (cb_isAuthorizedPrivilegedTerminal == null)
				cb_isAuthorizedPrivilegedTerminal = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsAuthorizedPrivilegedTerminal);
			return cb_isAuthorizedPrivilegedTerminal;
		}
		
		/// <summary>
		/// Called by Java only for an overriding subclass; returns the managed property value.
		/// </summary>
		static bool n_IsAuthorizedPrivilegedTerminal (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.AuthorizedPrivilegedTerminal;
		}
#pragma warning restore 0169
		
		static Delegate? cb_setAuthorizedPrivilegedTerminal_Z;
#pragma warning disable 0169
		static Delegate GetSetAuthorizedPrivilegedTerminal_ZHandler ()
		{
			if (cb_setAuthorizedPrivilegedTerminal_Z == null)
				cb_setAuthorizedPrivilegedTerminal_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetAuthorizedPrivilegedTerminal_Z);
			return cb_setAuthorizedPrivilegedTerminal_Z;
		}
		
		/// <summary>
		/// Forwards the boolean to the AuthorizedPrivilegedTerminal setter.
		/// </summary>
		static void n_SetAuthorizedPrivilegedTerminal_Z (IntPtr jnienv, IntPtr native__this, bool authorizedPrivilegedTerminal)
		{
			global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.AuthorizedPrivilegedTerminal = authorizedPrivilegedTerminal;
		}
#pragma warning restore 0169
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.regula.documentreader.api.params']/class[@name='RfidScenario']/method[@name='isAuthorizedPrivilegedTerminal' and count(parameter)=0]"
		public virtual unsafe bool AuthorizedPrivilegedTerminal {
			[Register ("isAuthorizedPrivilegedTerminal", "()Z", "GetIsAuthorizedPrivilegedTerminalHandler")]
			get {
				const string __id = "isAuthorizedPrivilegedTerminal.()Z";
				// Asks Java for the current flag on every read.
				bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.regula.documentreader.api.params']/class[@name='RfidScenario']/method[@name='setAuthorizedPrivilegedTerminal' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setAuthorizedPrivilegedTerminal", "(Z)V", "GetSetAuthorizedPrivilegedTerminal_ZHandler")]
			set {
				const string __id = "setAuthorizedPrivilegedTerminal.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				// Writes the flag on the Java object with one boolean argument.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}
		
		/// <summary>
		/// Delegate cache for isAuthorizedRestrictedIdentification.
		/// </summary>
		static Delegate? cb_isAuthorizedRestrictedIdentification;
#pragma warning disable 0169
		static Delegate GetIsAuthorizedRestrictedIdentificationHandler ()
		{
			if (cb_isAuthorizedRestrictedIdentification == null)
				cb_isAuthorizedRestrictedIdentification = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsAuthorizedRestrictedIdentification);
			return cb_isAuthorizedRestrictedIdentification;
		}
		
		/// <summary>
		/// Resolves the wrapper with DoNotTransfer and returns its
		/// AuthorizedRestrictedIdentification value.
		/// </summary>
		static bool n_IsAuthorizedRestrictedIdentification (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.AuthorizedRestrictedIdentification;
		}
#pragma warning restore 0169
		
		static Delegate? cb_setAuthorizedRestrictedIdentification_Z;
#pragma warning disable 0169
		static Delegate GetSetAuthorizedRestrictedIdentification_ZHandler ()
		{
			if (cb_setAuthorizedRestrictedIdentification_Z == null)
				cb_setAuthorizedRestrictedIdentification_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetAuthorizedRestrictedIdentification_Z);
			return cb_setAuthorizedRestrictedIdentification_Z;
		}
		
		/// <summary>
		/// Assigns the Java-supplied boolean through the virtual setter.
		/// </summary>
		static void n_SetAuthorizedRestrictedIdentification_Z (IntPtr jnienv, IntPtr native__this, bool authorizedRestrictedIdentification)
		{
			global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.AuthorizedRestrictedIdentification = authorizedRestrictedIdentification;
		}
#pragma warning restore 0169
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.regula.documentreader.api.params']/class[@name='RfidScenario']/method[@name='isAuthorizedRestrictedIdentification' and count(parameter)=0]"
		public virtual unsafe bool AuthorizedRestrictedIdentification {
			[Register ("isAuthorizedRestrictedIdentification", "()Z", "GetIsAuthorizedRestrictedIdentificationHandler")]
			get {
				const string __id = "isAuthorizedRestrictedIdentification.()Z";
				// Boolean call to isAuthorizedRestrictedIdentification with signature ()Z.
				bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.regula.documentreader.api.params']/class[@name='RfidScenario']/method[@name='setAuthorizedRestrictedIdentification' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setAuthorizedRestrictedIdentification", "(Z)V", "GetSetAuthorizedRestrictedIdentification_ZHandler")]
			set {
				// Setter key: setAuthorizedRestrictedIdentification with one boolean parameter and
				// void result.
				const string __id = "setAuthorizedRestrictedIdentification.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}
		
		/// <summary>
		/// Delegate cache for isAuthorizedSTQSignature, separate from the isAuthorizedSTSignature
		/// pair that follows.
		/// </summary>
		static Delegate? cb_isAuthorizedSTQSignature;
#pragma warning disable 0169
		static Delegate GetIsAuthorizedSTQSignatureHandler ()
		{
			if (cb_isAuthorizedSTQSignature == null)
				cb_isAuthorizedSTQSignature = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsAuthorizedSTQSignature);
			return cb_isAuthorizedSTQSignature;
		}
		
		/// <summary>
		/// Returns AuthorizedSTQSignature; the nearly identical AuthorizedSTSignature pair below
		/// must not be swapped with it.
		/// </summary>
		static bool n_IsAuthorizedSTQSignature (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.AuthorizedSTQSignature;
		}
#pragma warning restore 0169
		
		static Delegate? cb_setAuthorizedSTQSignature_Z;
#pragma warning disable 0169
		static Delegate GetSetAuthorizedSTQSignature_ZHandler ()
		{
			if (cb_setAuthorizedSTQSignature_Z == null)
				cb_setAuthorizedSTQSignature_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetAuthorizedSTQSignature_Z);
			return cb_setAuthorizedSTQSignature_Z;
		}
		
		/// <summary>
		/// Forwards to the AuthorizedSTQSignature setter.
		/// </summary>
		static void n_SetAuthorizedSTQSignature_Z (IntPtr jnienv, IntPtr native__this, bool authorizedSTQSignature)
		{
			global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.AuthorizedSTQSignature = authorizedSTQSignature;
		}
#pragma warning restore 0169
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.regula.documentreader.api.params']/class[@name='RfidScenario']/method[@name='isAuthorizedSTQSignature' and count(parameter)=0]"
		public virtual unsafe bool AuthorizedSTQSignature {
			[Register ("isAuthorizedSTQSignature", "()Z", "GetIsAuthorizedSTQSignatureHandler")]
			get {
				const string __id = "isAuthorizedSTQSignature.()Z";
				// JNI boolean call for the STQ flag.
				bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.regula.documentreader.api.params']/class[@name='RfidScenario']/method[@name='setAuthorizedSTQSignature' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setAuthorizedSTQSignature", "(Z)V", "GetSetAuthorizedSTQSignature_ZHandler")]
			set {
				const string __id = "setAuthorizedSTQSignature.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				// Sets the STQ flag on the Java side only.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}
		
		/// <summary>
		/// Delegate cache for isAuthorizedSTSignature.
		/// </summary>
		static Delegate? cb_isAuthorizedSTSignature;
#pragma warning disable 0169
		static Delegate GetIsAuthorizedSTSignatureHandler ()
		{
			if (cb_isAuthorizedSTSignature == null)
				cb_isAuthorizedSTSignature = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsAuthorizedSTSignature);
			return cb_isAuthorizedSTSignature;
		}
		
		/// <summary>
		/// Returns AuthorizedSTSignature from the managed wrapper.
		/// </summary>
		static bool n_IsAuthorizedSTSignature (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.AuthorizedSTSignature;
		}
#pragma warning restore 0169
		
		static Delegate? cb_setAuthorizedSTSignature_Z;
#pragma warning disable 0169
		static Delegate GetSetAuthorizedSTSignature_ZHandler ()
		{
			if (cb_setAuthorizedSTSignature_Z == null)
				cb_setAuthorizedSTSignature_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetAuthorizedSTSignature_Z);
			return cb_setAuthorizedSTSignature_Z;
		}
		
		/// <summary>
		/// Passes the Java boolean to the AuthorizedSTSignature setter.
		/// </summary>
		static void n_SetAuthorizedSTSignature_Z (IntPtr jnienv, IntPtr native__this, bool authorizedSTSignature)
		{
			global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.AuthorizedSTSignature = authorizedSTSignature;
		}
#pragma warning restore 0169
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.regula.documentreader.api.params']/class[@name='RfidScenario']/method[@name='isAuthorizedSTSignature' and count(parameter)=0]"
		public virtual unsafe bool AuthorizedSTSignature {
			[Register ("isAuthorizedSTSignature", "()Z", "GetIsAuthorizedSTSignatureHandler")]
			get {
				const string __id = "isAuthorizedSTSignature.()Z";
				// Reads isAuthorizedSTSignature from the Java object.
				bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.regula.documentreader.api.params']/class[@name='RfidScenario']/method[@name='setAuthorizedSTSignature' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setAuthorizedSTSignature", "(Z)V", "GetSetAuthorizedSTSignature_ZHandler")]
			set {
				const string __id = "setAuthorizedSTSignature.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				// Writes the flag through setAuthorizedSTSignature(Z)V.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}
		
		/// <summary>
		/// Delegate cache for isAuthorizedVerifyAge.
		/// </summary>
		static Delegate? cb_isAuthorizedVerifyAge;
#pragma warning disable 0169
		static Delegate GetIsAuthorizedVerifyAgeHandler ()
		{
			if (cb_isAuthorizedVerifyAge == null)
				cb_isAuthorizedVerifyAge = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsAuthorizedVerifyAge);
			return cb_isAuthorizedVerifyAge;
		}
		
		/// <summary>
		/// Reads the AuthorizedVerifyAge property on the wrapper for native__this.
		/// </summary>
		static bool n_IsAuthorizedVerifyAge (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.AuthorizedVerifyAge;
		}
#pragma warning restore 0169
		
		static Delegate? cb_setAuthorizedVerifyAge_Z;
#pragma warning disable 0169
		static Delegate GetSetAuthorizedVerifyAge_ZHandler ()
		{
			if (cb_setAuthorizedVerifyAge_Z == null)
				cb_setAuthorizedVerifyAge_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetAuthorizedVerifyAge_Z);
			return cb_setAuthorizedVerifyAge_Z;
		}
		
		/// <summary>
		/// Assigns the flag through the virtual setter.
		/// </summary>
		static void n_SetAuthorizedVerifyAge_Z (IntPtr jnienv, IntPtr native__this, bool authorizedVerifyAge)
		{
			global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.AuthorizedVerifyAge = authorizedVerifyAge;
		}
#pragma warning restore 0169
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.regula.documentreader.api.params']/class[@name='RfidScenario']/method[@name='isAuthorizedVerifyAge' and count(parameter)=0]"
		public virtual unsafe bool AuthorizedVerifyAge {
			[Register ("isAuthorizedVerifyAge", "()Z", "GetIsAuthorizedVerifyAgeHandler")]
			get {
				const string __id = "isAuthorizedVerifyAge.()Z";
				// Boolean JNI call; the result is not cached on the managed side.
				bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.regula.documentreader.api.params']/class[@name='RfidScenario']/method[@name='setAuthorizedVerifyAge' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setAuthorizedVerifyAge", "(Z)V", "GetSetAuthorizedVerifyAge_ZHandler")]
			set {
				const string __id = "setAuthorizedVerifyAge.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				// Calls setAuthorizedVerifyAge with the one boolean argument.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}
		
		/// <summary>
		/// Delegate cache for isAuthorizedVerifyCommunityID.
		/// </summary>
		static Delegate? cb_isAuthorizedVerifyCommunityID;
#pragma warning disable 0169
		static Delegate GetIsAuthorizedVerifyCommunityIDHandler ()
		{
			if (cb_isAuthorizedVerifyCommunityID == null)
				cb_isAuthorizedVerifyCommunityID = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsAuthorizedVerifyCommunityID);
			return cb_isAuthorizedVerifyCommunityID;
		}
		
		/// <summary>
		/// Returns AuthorizedVerifyCommunityID, reached only through the registered delegate.
		/// </summary>
		static bool n_IsAuthorizedVerifyCommunityID (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.AuthorizedVerifyCommunityID;
		}
#pragma warning restore 0169
		
		static Delegate? cb_setAuthorizedVerifyCommunityID_Z;
#pragma warning disable 0169
		static Delegate GetSetAuthorizedVerifyCommunityID_ZHandler ()
		{
			if (cb_setAuthorizedVerifyCommunityID_Z == null)
				cb_setAuthorizedVerifyCommunityID_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetAuthorizedVerifyCommunityID_Z);
			return cb_setAuthorizedVerifyCommunityID_Z;
		}
		
		/// <summary>
		/// Forwards the Java boolean to the managed setter.
		/// </summary>
		static void n_SetAuthorizedVerifyCommunityID_Z (IntPtr jnienv, IntPtr native__this, bool authorizedVerifyCommunityID)
		{
			global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.AuthorizedVerifyCommunityID = authorizedVerifyCommunityID;
		}
#pragma warning restore 0169
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.regula.documentreader.api.params']/class[@name='RfidScenario']/method[@name='isAuthorizedVerifyCommunityID' and count(parameter)=0]"
		public virtual unsafe bool AuthorizedVerifyCommunityID {
			[Register ("isAuthorizedVerifyCommunityID", "()Z", "GetIsAuthorizedVerifyCommunityIDHandler")]
			get {
				const string __id = "isAuthorizedVerifyCommunityID.()Z";
				// Reads isAuthorizedVerifyCommunityID from Java.
				bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.regula.documentreader.api.params']/class[@name='RfidScenario']/method[@name='setAuthorizedVerifyCommunityID' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setAuthorizedVerifyCommunityID", "(Z)V", "GetSetAuthorizedVerifyCommunityID_ZHandler")]
			set {
				const string __id = "setAuthorizedVerifyCommunityID.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				// Writes the flag to Java through the setter method.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}
		
		/// <summary>
		/// First of four matching flag pairs, for DG17 through DG21 with DG20 included; each pair
		/// has its own delegate caches and handler names.
		/// </summary>
		static Delegate? cb_isAuthorizedWriteDG17;
#pragma warning disable 0169
		static Delegate GetIsAuthorizedWriteDG17Handler ()
		{
			if (cb_isAuthorizedWriteDG17 == null)
				cb_isAuthorizedWriteDG17 = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsAuthorizedWriteDG17);
			return cb_isAuthorizedWriteDG17;
		}
		
		/// <summary>
		/// Returns AuthorizedWriteDG17; the DG numbers in the handler, property and Java names must
		/// agree within each pair.
		/// </summary>
		static bool n_IsAuthorizedWriteDG17 (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.AuthorizedWriteDG17;
		}
#pragma warning restore 0169
		
		static Delegate? cb_setAuthorizedWriteDG17_Z;
#pragma warning disable 0169
		static Delegate GetSetAuthorizedWriteDG17_ZHandler ()
		{
			if (cb_setAuthorizedWriteDG17_Z == null)
				cb_setAuthorizedWriteDG17_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetAuthorizedWriteDG17_Z);
			return cb_setAuthorizedWriteDG17_Z;
		}
		
		/// <summary>
		/// Assigns the DG17 flag through the virtual setter.
		/// </summary>
		static void n_SetAuthorizedWriteDG17_Z (IntPtr jnienv, IntPtr native__this, bool authorizedWriteDG17)
		{
			global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.AuthorizedWriteDG17 = authorizedWriteDG17;
		}
#pragma warning restore 0169
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.regula.documentreader.api.params']/class[@name='RfidScenario']/method[@name='isAuthorizedWriteDG17' and count(parameter)=0]"
		public virtual unsafe bool AuthorizedWriteDG17 {
			[Register ("isAuthorizedWriteDG17", "()Z", "GetIsAuthorizedWriteDG17Handler")]
			get {
				const string __id = "isAuthorizedWriteDG17.()Z";
				// Boolean call to isAuthorizedWriteDG17.
				bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.regula.documentreader.api.params']/class[@name='RfidScenario']/method[@name='setAuthorizedWriteDG17' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setAuthorizedWriteDG17", "(Z)V", "GetSetAuthorizedWriteDG17_ZHandler")]
			set {
				// Setter key for setAuthorizedWriteDG17; a wrong number here would silently set a
				// different flag if that Java method exists.
				const string __id = "setAuthorizedWriteDG17.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}
		
		/// <summary>
		/// Delegate cache for the DG18 getter.
		/// </summary>
		static Delegate? cb_isAuthorizedWriteDG18;
#pragma warning disable 0169
		static Delegate GetIsAuthorizedWriteDG18Handler ()
		{
			if (cb_isAuthorizedWriteDG18 == null)
				cb_isAuthorizedWriteDG18 = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsAuthorizedWriteDG18);
			return cb_isAuthorizedWriteDG18;
		}
		
		/// <summary>
		/// Returns AuthorizedWriteDG18 from the managed wrapper.
		/// </summary>
		static bool n_IsAuthorizedWriteDG18 (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.AuthorizedWriteDG18;
		}
#pragma warning restore 0169
		
		static Delegate? cb_setAuthorizedWriteDG18_Z;
#pragma warning disable 0169
		static Delegate GetSetAuthorizedWriteDG18_ZHandler ()
		{
			if (cb_setAuthorizedWriteDG18_Z == null)
				cb_setAuthorizedWriteDG18_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetAuthorizedWriteDG18_Z);
			return cb_setAuthorizedWriteDG18_Z;
		}
		
		/// <summary>
		/// Forwards the DG18 flag to the managed setter.
		/// </summary>
		static void n_SetAuthorizedWriteDG18_Z (IntPtr jnienv, IntPtr native__this, bool authorizedWriteDG18)
		{
			global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.AuthorizedWriteDG18 = authorizedWriteDG18;
		}
#pragma warning restore 0169
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.regula.documentreader.api.params']/class[@name='RfidScenario']/method[@name='isAuthorizedWriteDG18' and count(parameter)=0]"
		public virtual unsafe bool AuthorizedWriteDG18 {
			[Register ("isAuthorizedWriteDG18", "()Z", "GetIsAuthorizedWriteDG18Handler")]
			get {
				const string __id = "isAuthorizedWriteDG18.()Z";
				// Reads isAuthorizedWriteDG18 from Java.
				bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.regula.documentreader.api.params']/class[@name='RfidScenario']/method[@name='setAuthorizedWriteDG18' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setAuthorizedWriteDG18", "(Z)V", "GetSetAuthorizedWriteDG18_ZHandler")]
			set {
				// Setter key for the DG18 flag.
				const string __id = "setAuthorizedWriteDG18.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}
		
		/// <summary>
		/// Delegate cache for the DG19 getter.
		/// </summary>
		static Delegate? cb_isAuthorizedWriteDG19;
#pragma warning disable 0169
		static Delegate GetIsAuthorizedWriteDG19Handler ()
		{
			if (cb_isAuthorizedWriteDG19 == null)
				cb_isAuthorizedWriteDG19 = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsAuthorizedWriteDG19);
			return cb_isAuthorizedWriteDG19;
		}
		
		/// <summary>
		/// Returns AuthorizedWriteDG19.
		/// </summary>
		static bool n_IsAuthorizedWriteDG19 (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.AuthorizedWriteDG19;
		}
#pragma warning restore 0169
		
		static Delegate? cb_setAuthorizedWriteDG19_Z;
#pragma warning disable 0169
		static Delegate GetSetAuthorizedWriteDG19_ZHandler ()
		{
			if (cb_setAuthorizedWriteDG19_Z == null)
				cb_setAuthorizedWriteDG19_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetAuthorizedWriteDG19_Z);
			return cb_setAuthorizedWriteDG19_Z;
		}
		
		/// <summary>
		/// Assigns the DG19 flag through the virtual setter.
		/// </summary>
		static void n_SetAuthorizedWriteDG19_Z (IntPtr jnienv, IntPtr native__this, bool authorizedWriteDG19)
		{
			global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.AuthorizedWriteDG19 = authorizedWriteDG19;
		}
#pragma warning restore 0169
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.regula.documentreader.api.params']/class[@name='RfidScenario']/method[@name='isAuthorizedWriteDG19' and count(parameter)=0]"
		public virtual unsafe bool AuthorizedWriteDG19 {
			[Register ("isAuthorizedWriteDG19", "()Z", "GetIsAuthorizedWriteDG19Handler")]
			get {
				const string __id = "isAuthorizedWriteDG19.()Z";
				// Boolean call to isAuthorizedWriteDG19.
				bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.regula.documentreader.api.params']/class[@name='RfidScenario']/method[@name='setAuthorizedWriteDG19' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setAuthorizedWriteDG19", "(Z)V", "GetSetAuthorizedWriteDG19_ZHandler")]
			set {
				// Setter key for the DG19 flag.
				const string __id = "setAuthorizedWriteDG19.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}
		
		/// <summary>
		/// Delegate cache for the DG20 getter.
		/// </summary>
		static Delegate? cb_isAuthorizedWriteDG20;
#pragma warning disable 0169
		static Delegate GetIsAuthorizedWriteDG20Handler ()
		{
			if (cb_isAuthorizedWriteDG20 == null)
				cb_isAuthorizedWriteDG20 = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsAuthorizedWriteDG20);
			return cb_isAuthorizedWriteDG20;
		}
		
		/// <summary>
		/// Returns AuthorizedWriteDG20.
		/// </summary>
		static bool n_IsAuthorizedWriteDG20 (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.AuthorizedWriteDG20;
		}
#pragma warning restore 0169
		
		static Delegate? cb_setAuthorizedWriteDG20_Z;
#pragma warning disable 0169
		static Delegate GetSetAuthorizedWriteDG20_ZHandler ()
		{
			if (cb_setAuthorizedWriteDG20_Z == null)
				cb_setAuthorizedWriteDG20_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetAuthorizedWriteDG20_Z);
			return cb_setAuthorizedWriteDG20_Z;
		}
		
		/// <summary>
		/// Forwards the DG20 flag to the managed setter.
		/// </summary>
		static void n_SetAuthorizedWriteDG20_Z (IntPtr jnienv, IntPtr native__this, bool authorizedWriteDG20)
		{
			global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.AuthorizedWriteDG20 = authorizedWriteDG20;
		}
#pragma warning restore 0169
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.regula.documentreader.api.params']/class[@name='RfidScenario']/method[@name='isAuthorizedWriteDG20' and count(parameter)=0]"
		public virtual unsafe bool AuthorizedWriteDG20 {
			[Register ("isAuthorizedWriteDG20", "()Z", "GetIsAuthorizedWriteDG20Handler")]
			get {
				const string __id = "isAuthorizedWriteDG20.()Z";
				// Reads isAuthorizedWriteDG20 from Java.
				bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.regula.documentreader.api.params']/class[@name='RfidScenario']/method[@name='setAuthorizedWriteDG20' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setAuthorizedWriteDG20", "(Z)V", "GetSetAuthorizedWriteDG20_ZHandler")]
			set {
				// Setter key for the DG20 flag.
				const string __id = "setAuthorizedWriteDG20.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}
		
		/// <summary>
		/// Delegate cache for the DG21 getter, the last of the numbered flags.
		/// </summary>
		static Delegate? cb_isAuthorizedWriteDG21;
#pragma warning disable 0169
		static Delegate GetIsAuthorizedWriteDG21Handler ()
		{
			if (cb_isAuthorizedWriteDG21 == null)
				cb_isAuthorizedWriteDG21 = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsAuthorizedWriteDG21);
			return cb_isAuthorizedWriteDG21;
		}
		
		/// <summary>
		/// Returns AuthorizedWriteDG21.
		/// </summary>
		static bool n_IsAuthorizedWriteDG21 (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.AuthorizedWriteDG21;
		}
#pragma warning restore 0169
		
		static Delegate? cb_setAuthorizedWriteDG21_Z;
#pragma warning disable 0169
		static Delegate GetSetAuthorizedWriteDG21_ZHandler ()
		{
			if (cb_setAuthorizedWriteDG21_Z == null)
				cb_setAuthorizedWriteDG21_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetAuthorizedWriteDG21_Z);
			return cb_setAuthorizedWriteDG21_Z;
		}
		
		/// <summary>
		/// Assigns the DG21 flag through the virtual setter.
		/// </summary>
		static void n_SetAuthorizedWriteDG21_Z (IntPtr jnienv, IntPtr native__this, bool authorizedWriteDG21)
		{
			global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.AuthorizedWriteDG21 = authorizedWriteDG21;
		}
#pragma warning restore 0169
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.regula.documentreader.api.params']/class[@name='RfidScenario']/method[@name='isAuthorizedWriteDG21' and count(parameter)=0]"
		public virtual unsafe bool AuthorizedWriteDG21 {
			[Register ("isAuthorizedWriteDG21", "()Z", "GetIsAuthorizedWriteDG21Handler")]
			get {
				const string __id = "isAuthorizedWriteDG21.()Z";
				// Boolean call to isAuthorizedWriteDG21.
				bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.regula.documentreader.api.params']/class[@name='RfidScenario']/method[@name='setAuthorizedWriteDG21' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setAuthorizedWriteDG21", "(Z)V", "GetSetAuthorizedWriteDG21_ZHandler")]
			set {
				// Setter key for the DG21 flag.
				const string __id = "setAuthorizedWriteDG21.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}
		
		/// <summary>
		/// Delegate cache for isAutoSettings.
		/// </summary>
		static Delegate? cb_isAutoSettings;
#pragma warning disable 0169
		static Delegate GetIsAutoSettingsHandler ()
		{
			if (cb_isAutoSettings == null)
				cb_isAutoSettings = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsAutoSettings);
			return cb_isAutoSettings;
		}
		
		/// <summary>
		/// Returns AutoSettings from the wrapper found for native__this.
		/// </summary>
		static bool n_IsAutoSettings (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.AutoSettings;
		}
#pragma warning restore 0169
		
		static Delegate? cb_setAutoSettings_Z;
#pragma warning disable 0169
		static Delegate GetSetAutoSettings_ZHandler ()
		{
			if (cb_setAutoSettings_Z == null)
				cb_setAutoSettings_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetAutoSettings_Z);
			return cb_setAutoSettings_Z;
		}
		
		/// <summary>
		/// Forwards the Java boolean to the AutoSettings setter.
		/// </summary>
		static void n_SetAutoSettings_Z (IntPtr jnienv, IntPtr native__this, bool autoSettings)
		{
			global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.AutoSettings = autoSettings;
		}
#pragma warning restore 0169
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.regula.documentreader.api.params']/class[@name='RfidScenario']/method[@name='isAutoSettings' and count(parameter)=0]"
		public virtual unsafe bool AutoSettings {
			[Register ("isAutoSettings", "()Z", "GetIsAutoSettingsHandler")]
			get {
				const string __id = "isAutoSettings.()Z";
				// Reads the flag from Java on every access; this code does not change any other
				// setting when it changes.
				bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.regula.documentreader.api.params']/class[@name='RfidScenario']/method[@name='setAutoSettings' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setAutoSettings", "(Z)V", "GetSetAutoSettings_ZHandler")]
			set {
				const string __id = "setAutoSettings.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				// Writes only this flag; whatever the Java setter does beyond storing it happens
				// on the Java side.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}
		
		/// <summary>
		/// Delegate cache for isAuxVerificationCommunityID.
		/// </summary>
		static Delegate? cb_isAuxVerificationCommunityID;
#pragma warning disable 0169
		static Delegate GetIsAuxVerificationCommunityIDHandler ()
		{
			if (cb_isAuxVerificationCommunityID == null)
				cb_isAuxVerificationCommunityID = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsAuxVerificationCommunityID);
			return cb_isAuxVerificationCommunityID;
		}
		
		/// <summary>
		/// Returns AuxVerificationCommunityID; it is a separate pair from
		/// AuthorizedVerifyCommunityID above despite the similar name.
		/// </summary>
		static bool n_IsAuxVerificationCommunityID (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.AuxVerificationCommunityID;
		}
#pragma warning restore 0169
		
		static Delegate? cb_setAuxVerificationCommunityID_Z;
#pragma warning disable 0169
		static Delegate GetSetAuxVerificationCommunityID_ZHandler ()
		{
			if (cb_setAuxVerificationCommunityID_Z == null)
				cb_setAuxVerificationCommunityID_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetAuxVerificationCommunityID_Z);
			return cb_setAuxVerificationCommunityID_Z;
		}
		
		/// <summary>
		/// Assigns through the AuxVerificationCommunityID setter.
		/// </summary>
		static void n_SetAuxVerificationCommunityID_Z (IntPtr jnienv, IntPtr native__this, bool auxVerificationCommunityID)
		{
			global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.AuxVerificationCommunityID = auxVerificationCommunityID;
		}
#pragma warning restore 0169
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.regula.documentreader.api.params']/class[@name='RfidScenario']/method[@name='isAuxVerificationCommunityID' and count(parameter)=0]"
		public virtual unsafe bool AuxVerificationCommunityID {
			[Register ("isAuxVerificationCommunityID", "()Z", "GetIsAuxVerificationCommunityIDHandler")]
			get {
				const string __id = "isAuxVerificationCommunityID.()Z";
				// Boolean call to isAuxVerificationCommunityID.
				bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.regula.documentreader.api.params']/class[@name='RfidScenario']/method[@name='setAuxVerificationCommunityID' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setAuxVerificationCommunityID", "(Z)V", "GetSetAuxVerificationCommunityID_ZHandler")]
			set {
				const string __id = "setAuxVerificationCommunityID.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				// Writes the flag through setAuxVerificationCommunityID(Z)V.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}
		
		/// <summary>
		/// Delegate cache for isAuxVerificationDateOfBirth.
		/// </summary>
		static Delegate? cb_isAuxVerificationDateOfBirth;
#pragma warning disable 0169
		static Delegate GetIsAuxVerificationDateOfBirthHandler ()
		{
			if (cb_isAuxVerificationDateOfBirth == null)
				cb_isAuxVerificationDateOfBirth = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsAuxVerificationDateOfBirth);
			return cb_isAuxVerificationDateOfBirth;
		}
		
		/// <summary>
		/// Returns AuxVerificationDateOfBirth from the managed wrapper.
		/// </summary>
		static bool n_IsAuxVerificationDateOfBirth (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.AuxVerificationDateOfBirth;
		}
#pragma warning restore 0169
		
		static Delegate? cb_setAuxVerificationDateOfBirth_Z;
#pragma warning disable 0169
		static Delegate GetSetAuxVerificationDateOfBirth_ZHandler ()
		{
			if (cb_setAuxVerificationDateOfBirth_Z == null)
				cb_setAuxVerificationDateOfBirth_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetAuxVerificationDateOfBirth_Z);
			return cb_setAuxVerificationDateOfBirth_Z;
		}
		
		/// <summary>
		/// Forwards the Java boolean to the managed setter.
		/// </summary>
		static void n_SetAuxVerificationDateOfBirth_Z (IntPtr jnienv, IntPtr native__this, bool auxVerificationDateOfBirth)
		{
			global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.AuxVerificationDateOfBirth = auxVerificationDateOfBirth;
		}
#pragma warning restore 0169
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.regula.documentreader.api.params']/class[@name='RfidScenario']/method[@name='isAuxVerificationDateOfBirth' and count(parameter)=0]"
		public virtual unsafe bool AuxVerificationDateOfBirth {
			[Register ("isAuxVerificationDateOfBirth", "()Z", "GetIsAuxVerificationDateOfBirthHandler")]
			get {
				const string __id = "isAuxVerificationDateOfBirth.()Z";
				// Reads the flag from the Java object.
				bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.regula.documentreader.api.params']/class[@name='RfidScenario']/method[@name='setAuxVerificationDateOfBirth' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setAuxVerificationDateOfBirth", "(Z)V", "GetSetAuxVerificationDateOfBirth_ZHandler")]
			set {
				const string __id = "setAuxVerificationDateOfBirth.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				// Writes the flag on the Java side.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}
		
		/// <summary>
		/// Delegate cache for the int-returning getBaseSMProcedure callback.
		/// </summary>
		static Delegate? cb_getBaseSMProcedure;
#pragma warning disable 0169
		static Delegate GetGetBaseSMProcedureHandler ()
		{
			if (cb_getBaseSMProcedure == null)
				cb_getBaseSMProcedure = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetBaseSMProcedure);
			return cb_getBaseSMProcedure;
		}
		
		/// <summary>
		/// Returns the managed int unchanged; Java gets whatever an override produces.
		/// </summary>
		static int n_GetBaseSMProcedure (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.BaseSMProcedure;
		}
#pragma warning restore 0169
		
		static Delegate? cb_setBaseSMProcedure_I;
#pragma warning disable 0169
		static Delegate GetSetBaseSMProcedure_IHandler ()
		{
			if (cb_setBaseSMProcedure_I == null)
				cb_setBaseSMProcedure_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetBaseSMProcedure_I);
			return cb_setBaseSMProcedure_I;
		}
		
		/// <summary>
		/// Any int from Java goes to the setter with no validation here.
		/// </summary>
		static void n_SetBaseSMProcedure_I (IntPtr jnienv, IntPtr native__this, int baseSMProcedure)
		{
			global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.BaseSMProcedure = baseSMProcedure;
		}
#pragma warning restore 0169
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.regula.documentreader.api.params']/class[@name='RfidScenario']/method[@name='getBaseSMProcedure' and count(parameter)=0]"
		public virtual unsafe int BaseSMProcedure {
			[Register ("getBaseSMProcedure", "()I", "GetGetBaseSMProcedureHandler")]
			get {
				const string __id = "getBaseSMProcedure.()I";
				// Int call to getBaseSMProcedure with signature ()I.
				int __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.regula.documentreader.api.params']/class[@name='RfidScenario']/method[@name='setBaseSMProcedure' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setBaseSMProcedure", "(I)V", "GetSetBaseSMProcedure_IHandler")]
			set {
				const string __id = "setBaseSMProcedure.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Example: BaseSMProcedure = 0 sends a JNI int 0; this code attaches no meaning to
				// any value and leaves checking, if any, to Java.
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}
		
		/// <summary>
		/// Delegate cache for getMrz, whose callback returns an object reference rather than a
		/// primitive.
		/// </summary>
		static Delegate? cb_getMrz;
#pragma warning disable 0169
		static Delegate GetGetMrzHandler ()
		{
			if (cb_getMrz == null)
				cb_getMrz = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMrz);
			return cb_getMrz;
		}
		
		/// <summary>
		/// Returns a JNI handle, not a bool or int, so the managed string must be turned into a
		/// Java string first.
		/// </summary>
		static IntPtr n_GetMrz (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// NewString creates a local reference that becomes the native method's return value;
			// Java takes it over, so it is not deleted here.
			return JNIEnv.NewString (__this.Mrz);
		}
#pragma warning restore 0169
		
		static Delegate? cb_setMrz_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetMrz_Ljava_lang_String_Handler ()
		{
			if (cb_setMrz_Ljava_lang_String_ == null)
				cb_setMrz_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetMrz_Ljava_lang_String_);
			return cb_setMrz_Ljava_lang_String_;
		}
		
		static void n_SetMrz_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_mrz)
		{
			global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// DoNotTransfer because the JVM owns native_mrz for the call; the managed string is a
			// converted copy of its text.
			string? mrz = JNIEnv.GetString (native_mrz, JniHandleOwnership.DoNotTransfer);
			__this.Mrz = mrz;
		}
#pragma warning restore 0169
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.regula.documentreader.api.params']/class[@name='RfidScenario']/method[@name='getMrz' and count(parameter)=0]"
		public virtual unsafe string Mrz {
			[Register ("getMrz", "()Ljava/lang/String;", "GetGetMrzHandler")]
			get {
				const string __id = "getMrz.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The returned local reference is consumed by GetString through TransferLocalRef,
				// leaving nothing to delete.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.regula.documentreader.api.params']/class[@name='RfidScenario']/method[@name='setMrz' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setMrz", "(Ljava/lang/String;)V", "GetSetMrz_Ljava_lang_String_Handler")]
			set {
				const string __id = "setMrz.(Ljava/lang/String;)V";
				// A new Java string is created for every assignment, even when the text is
				// unchanged.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// The finally block frees the argument reference after the Java call, whether
					// or not the call throws.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		
		/// <summary>
		/// Delegate cache for isOnlineTA.
		/// </summary>
		static Delegate? cb_isOnlineTA;
#pragma warning disable 0169
		static Delegate GetIsOnlineTAHandler ()
		{
			if (cb_isOnlineTA == null)
				cb_isOnlineTA = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsOnlineTA);
			return cb_isOnlineTA;
		}
		
		/// <summary>
		/// Returns OnlineTA from the wrapper found for native__this.
		/// </summary>
		static bool n_IsOnlineTA (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.OnlineTA;
		}
#pragma warning restore 0169
		
		static Delegate? cb_setOnlineTA_Z;
#pragma warning disable 0169
		static Delegate GetSetOnlineTA_ZHandler ()
		{
			if (cb_setOnlineTA_Z == null)
				cb_setOnlineTA_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetOnlineTA_Z);
			return cb_setOnlineTA_Z;
		}
		
		/// <summary>
		/// Forwards the Java boolean to the OnlineTA setter.
		/// </summary>
		static void n_SetOnlineTA_Z (IntPtr jnienv, IntPtr native__this, bool onlineTA)
		{
			global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnlineTA = onlineTA;
		}
#pragma warning restore 0169
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.regula.documentreader.api.params']/class[@name='RfidScenario']/method[@name='isOnlineTA' and count(parameter)=0]"
		public virtual unsafe bool OnlineTA {
			[Register ("isOnlineTA", "()Z", "GetIsOnlineTAHandler")]
			get {
				const string __id = "isOnlineTA.()Z";
				// Boolean call to isOnlineTA.
				bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.regula.documentreader.api.params']/class[@name='RfidScenario']/method[@name='setOnlineTA' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setOnlineTA", "(Z)V", "GetSetOnlineTA_ZHandler")]
			set {
				const string __id = "setOnlineTA.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				// Writes the flag through setOnlineTA(Z)V.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}
		
		/// <summary>
		/// Delegate cache for getOnlineTAToSignDataType.
		/// </summary>
		static Delegate? cb_getOnlineTAToSignDataType;
#pragma warning disable 0169
		static Delegate GetGetOnlineTAToSignDataTypeHandler ()
		{
			if (cb_getOnlineTAToSignDataType == null)
				cb_getOnlineTAToSignDataType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetOnlineTAToSignDataType);
			return cb_getOnlineTAToSignDataType;
		}
		
		/// <summary>
		/// Returns the managed int unchanged to Java.
		/// </summary>
		static int n_GetOnlineTAToSignDataType (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.OnlineTAToSignDataType;
		}
#pragma warning restore 0169
		
		static Delegate? cb_setOnlineTAToSignDataType_I;
#pragma warning disable 0169
		static Delegate GetSetOnlineTAToSignDataType_IHandler ()
		{
			if (cb_setOnlineTAToSignDataType_I == null)
				cb_setOnlineTAToSignDataType_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetOnlineTAToSignDataType_I);
			return cb_setOnlineTAToSignDataType_I;
		}
		
		/// <summary>
		/// Passes the Java int straight to the managed setter.
		/// </summary>
		static void n_SetOnlineTAToSignDataType_I (IntPtr jnienv, IntPtr native__this, int onlineTAToSignDataType)
		{
			global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnlineTAToSignDataType = onlineTAToSignDataType;
		}
#pragma warning restore 0169
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.regula.documentreader.api.params']/class[@name='RfidScenario']/method[@name='getOnlineTAToSignDataType' and count(parameter)=0]"
		public virtual unsafe int OnlineTAToSignDataType {
			[Register ("getOnlineTAToSignDataType", "()I", "GetGetOnlineTAToSignDataTypeHandler")]
			get {
				const string __id = "getOnlineTAToSignDataType.()I";
				// Int call to getOnlineTAToSignDataType with signature ()I.
				int __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.regula.documentreader.api.params']/class[@name='RfidScenario']/method[@name='setOnlineTAToSignDataType' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setOnlineTAToSignDataType", "(I)V", "GetSetOnlineTAToSignDataType_IHandler")]
			set {
				const string __id = "setOnlineTAToSignDataType.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The int goes into the single argument slot with no mapping.
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}
		
		/// <summary>
		/// Delegate cache for getPacePasswordType.
		/// </summary>
		static Delegate? cb_getPacePasswordType;
#pragma warning disable 0169
		static Delegate GetGetPacePasswordTypeHandler ()
		{
			if (cb_getPacePasswordType == null)
				cb_getPacePasswordType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetPacePasswordType);
			return cb_getPacePasswordType;
		}
		
		/// <summary>
		/// Returns PacePasswordType from the managed wrapper.
		/// </summary>
		static int n_GetPacePasswordType (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.PacePasswordType;
		}
#pragma warning restore 0169
		
		static Delegate? cb_setPacePasswordType_I;
#pragma warning disable 0169
		static Delegate GetSetPacePasswordType_IHandler ()
		{
			if (cb_setPacePasswordType_I == null)
				cb_setPacePasswordType_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetPacePasswordType_I);
			return cb_setPacePasswordType_I;
		}
		
		/// <summary>
		/// Forwards the int to the PacePasswordType setter.
		/// </summary>
		static void n_SetPacePasswordType_I (IntPtr jnienv, IntPtr native__this, int pacePasswordType)
		{
			global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.PacePasswordType = pacePasswordType;
		}
#pragma warning restore 0169
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.regula.documentreader.api.params']/class[@name='RfidScenario']/method[@name='getPacePasswordType' and count(parameter)=0]"
		public virtual unsafe int PacePasswordType {
			[Register ("getPacePasswordType", "()I", "GetGetPacePasswordTypeHandler")]
			get {
				const string __id = "getPacePasswordType.()I";
				// Int call to getPacePasswordType.
				int __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.regula.documentreader.api.params']/class[@name='RfidScenario']/method[@name='setPacePasswordType' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setPacePasswordType", "(I)V", "GetSetPacePasswordType_IHandler")]
			set {
				const string __id = "setPacePasswordType.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Example: PacePasswordType = 1 calls setPacePasswordType(I)V with 1; how that
				// value relates to Password is decided by Java, not by this code.
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}
		
		/// <summary>
		/// Delegate cache for isPaceStaticBinding.
		/// </summary>
		static Delegate? cb_isPaceStaticBinding;
#pragma warning disable 0169
		static Delegate GetIsPaceStaticBindingHandler ()
		{
			if (cb_isPaceStaticBinding == null)
				cb_isPaceStaticBinding = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsPaceStaticBinding);
			return cb_isPaceStaticBinding;
		}
		
		/// <summary>
		/// Returns PaceStaticBinding through any override.
		/// </summary>
		static bool n_IsPaceStaticBinding (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.PaceStaticBinding;
		}
#pragma warning restore 0169
		
		static Delegate? cb_setPaceStaticBinding_Z;
#pragma warning disable 0169
		static Delegate GetSetPaceStaticBinding_ZHandler ()
		{
			if (cb_setPaceStaticBinding_Z == null)
				cb_setPaceStaticBinding_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetPaceStaticBinding_Z);
			return cb_setPaceStaticBinding_Z;
		}
		
		/// <summary>
		/// Forwards the boolean to the managed setter.
		/// </summary>
		static void n_SetPaceStaticBinding_Z (IntPtr jnienv, IntPtr native__this, bool paceStaticBinding)
		{
			global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.PaceStaticBinding = paceStaticBinding;
		}
#pragma warning restore 0169
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.regula.documentreader.api.params']/class[@name='RfidScenario']/method[@name='isPaceStaticBinding' and count(parameter)=0]"
		public virtual unsafe bool PaceStaticBinding {
			[Register ("isPaceStaticBinding", "()Z", "GetIsPaceStaticBindingHandler")]
			get {
				const string __id = "isPaceStaticBinding.()Z";
				// Boolean call to isPaceStaticBinding.
				bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.regula.documentreader.api.params']/class[@name='RfidScenario']/method[@name='setPaceStaticBinding' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setPaceStaticBinding", "(Z)V", "GetSetPaceStaticBinding_ZHandler")]
			set {
				const string __id = "setPaceStaticBinding.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				// Writes the flag on the Java object.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}
		
		/// <summary>
		/// Delegate cache for isPassiveAuth.
		/// </summary>
		static Delegate? cb_isPassiveAuth;
#pragma warning disable 0169
		static Delegate GetIsPassiveAuthHandler ()
		{
			if (cb_isPassiveAuth == null)
				cb_isPassiveAuth = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsPassiveAuth);
			return cb_isPassiveAuth;
		}
		
		/// <summary>
		/// Returns PassiveAuth from the wrapper found for native__this.
		/// </summary>
		static bool n_IsPassiveAuth (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.PassiveAuth;
		}
#pragma warning restore 0169
		
		static Delegate? cb_setPassiveAuth_Z;
#pragma warning disable 0169
		static Delegate GetSetPassiveAuth_ZHandler ()
		{
			if (cb_setPassiveAuth_Z == null)
				cb_setPassiveAuth_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetPassiveAuth_Z);
			return cb_setPassiveAuth_Z;
		}
		
		/// <summary>
		/// Assigns through the virtual PassiveAuth setter.
		/// </summary>
		static void n_SetPassiveAuth_Z (IntPtr jnienv, IntPtr native__this, bool passiveAuth)
		{
			global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.PassiveAuth = passiveAuth;
		}
#pragma warning restore 0169
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.regula.documentreader.api.params']/class[@name='RfidScenario']/method[@name='isPassiveAuth' and count(parameter)=0]"
		public virtual unsafe bool PassiveAuth {
			[Register ("isPassiveAuth", "()Z", "GetIsPassiveAuthHandler")]
			get {
				const string __id = "isPassiveAuth.()Z";
				// Boolean call to isPassiveAuth.
				bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.regula.documentreader.api.params']/class[@name='RfidScenario']/method[@name='setPassiveAuth' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setPassiveAuth", "(Z)V", "GetSetPassiveAuth_ZHandler")]
			set {
				const string __id = "setPassiveAuth.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				// Writes the flag through setPassiveAuth(Z)V.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}
		
		/// <summary>
		/// Delegate cache for getPassword, an object-returning callback like getMrz.
		/// </summary>
		static Delegate? cb_getPassword;
#pragma warning disable 0169
		static Delegate GetGetPasswordHandler ()
		{
			if (cb_getPassword == null)
				cb_getPassword = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPassword);
			return cb_getPassword;
		}
		
		static IntPtr n_GetPassword (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The Java string made here is returned to Java, which owns that reference from then
			// on.
			return JNIEnv.NewString (__this.Password);
		}
#pragma warning restore 0169
		
		static Delegate? cb_setPassword_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetPassword_Ljava_lang_String_Handler ()
		{
			if (cb_setPassword_Ljava_lang_String_ == null)
				cb_setPassword_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetPassword_Ljava_lang_String_);
			return cb_setPassword_Ljava_lang_String_;
		}
		
		static void n_SetPassword_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_password)
		{
			global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converts the JVM-owned argument without deleting it.
			string? password = JNIEnv.GetString (native_password, JniHandleOwnership.DoNotTransfer);
			__this.Password = password;
		}
#pragma warning restore 0169
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.regula.documentreader.api.params']/class[@name='RfidScenario']/method[@name='getPassword' and count(parameter)=0]"
		public virtual unsafe string Password {
			[Register ("getPassword", "()Ljava/lang/String;", "GetGetPasswordHandler")]
			get {
				const string __id = "getPassword.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// GetString releases the returned local reference, so reading Password leaves no
				// JNI references behind.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.regula.documentreader.api.params']/class[@name='RfidScenario']/method[@name='setPassword' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setPassword", "(Ljava/lang/String;)V", "GetSetPassword_Ljava_lang_String_Handler")]
			set {
				const string __id = "setPassword.(Ljava/lang/String;)V";
				// Each assignment makes a new Java string for the text, released after the call by
				// the finally block below.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Frees the argument reference; the Java object keeps its own reference if it
					// stores the string.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		
		/// <summary>
		/// Delegate cache for isPkdDSCertPriority.
		/// </summary>
		static Delegate? cb_isPkdDSCertPriority;
#pragma warning disable 0169
		static Delegate GetIsPkdDSCertPriorityHandler ()
		{
			if (cb_isPkdDSCertPriority == null)
				cb_isPkdDSCertPriority = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsPkdDSCertPriority);
			return cb_isPkdDSCertPriority;
		}
		
		/// <summary>
		/// Returns PkdDSCertPriority from the managed wrapper.
		/// </summary>
		static bool n_IsPkdDSCertPriority (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.PkdDSCertPriority;
		}
#pragma warning restore 0169
		
		static Delegate? cb_setPkdDSCertPriority_Z;
#pragma warning disable 0169
		static Delegate GetSetPkdDSCertPriority_ZHandler ()
		{
			if (cb_setPkdDSCertPriority_Z == null)
				cb_setPkdDSCertPriority_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetPkdDSCertPriority_Z);
			return cb_setPkdDSCertPriority_Z;
		}
		
		/// <summary>
		/// Forwards the Java boolean to the managed setter.
		/// </summary>
		static void n_SetPkdDSCertPriority_Z (IntPtr jnienv, IntPtr native__this, bool pkdDSCertPriority)
		{
			global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.PkdDSCertPriority = pkdDSCertPriority;
		}
#pragma warning restore 0169
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.regula.documentreader.api.params']/class[@name='RfidScenario']/method[@name='isPkdDSCertPriority' and count(parameter)=0]"
		public virtual unsafe bool PkdDSCertPriority {
			[Register ("isPkdDSCertPriority", "()Z", "GetIsPkdDSCertPriorityHandler")]
			get {
				const string __id = "isPkdDSCertPriority.()Z";
				// Boolean call to isPkdDSCertPriority.
				bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.regula.documentreader.api.params']/class[@name='RfidScenario']/method[@name='setPkdDSCertPriority' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setPkdDSCertPriority", "(Z)V", "GetSetPkdDSCertPriority_ZHandler")]
			set {
				const string __id = "setPkdDSCertPriority.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				// Writes the flag on the Java side.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}
		
		/// <summary>
		/// Delegate cache for getPkdEAC, another string-returning callback.
		/// </summary>
		static Delegate? cb_getPkdEAC;
#pragma warning disable 0169
		static Delegate GetGetPkdEACHandler ()
		{
			if (cb_getPkdEAC == null)
				cb_getPkdEAC = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPkdEAC);
			return cb_getPkdEAC;
		}
		
		static IntPtr n_GetPkdEAC (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Hands Java a new local reference to a Java copy of the managed string as the return
			// value.
			return JNIEnv.NewString (__this.PkdEAC);
		}
#pragma warning restore 0169
		
		static Delegate? cb_setPkdEAC_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetPkdEAC_Ljava_lang_String_Handler ()
		{
			if (cb_setPkdEAC_Ljava_lang_String_ == null)
				cb_setPkdEAC_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetPkdEAC_Ljava_lang_String_);
			return cb_setPkdEAC_Ljava_lang_String_;
		}
		
		static void n_SetPkdEAC_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_pkdEAC)
		{
			global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The argument stays owned by the JVM; only its text is read.
			string? pkdEAC = JNIEnv.GetString (native_pkdEAC, JniHandleOwnership.DoNotTransfer);
			__this.PkdEAC = pkdEAC;
		}
#pragma warning restore 0169
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.regula.documentreader.api.params']/class[@name='RfidScenario']/method[@name='getPkdEAC' and count(parameter)=0]"
		public virtual unsafe string PkdEAC {
			[Register ("getPkdEAC", "()Ljava/lang/String;", "GetGetPkdEACHandler")]
			get {
				const string __id = "getPkdEAC.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Converts and releases the returned local reference in one step.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.regula.documentreader.api.params']/class[@name='RfidScenario']/method[@name='setPkdEAC' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setPkdEAC", "(Ljava/lang/String;)V", "GetSetPkdEAC_Ljava_lang_String_Handler")]
			set {
				const string __id = "setPkdEAC.(Ljava/lang/String;)V";
				// New Java string for the argument, paired with the delete in finally.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Runs even if the Java setter throws, so no local reference stays behind.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		
		/// <summary>
		/// Delegate cache for getPkdPA.
		/// </summary>
		static Delegate? cb_getPkdPA;
#pragma warning disable 0169
		static Delegate GetGetPkdPAHandler ()
		{
			if (cb_getPkdPA == null)
				cb_getPkdPA = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPkdPA);
			return cb_getPkdPA;
		}
		
		static IntPtr n_GetPkdPA (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns a new Java string built from the managed PkdPA value.
			return JNIEnv.NewString (__this.PkdPA);
		}
#pragma warning restore 0169
		
		static Delegate? cb_setPkdPA_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetPkdPA_Ljava_lang_String_Handler ()
		{
			if (cb_setPkdPA_Ljava_lang_String_ == null)
				cb_setPkdPA_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetPkdPA_Ljava_lang_String_);
			return cb_setPkdPA_Ljava_lang_String_;
		}
		
		static void n_SetPkdPA_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_pkdPA)
		{
			global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Reads the JVM-owned string argument without taking ownership.
			string? pkdPA = JNIEnv.GetString (native_pkdPA, JniHandleOwnership.DoNotTransfer);
			__this.PkdPA = pkdPA;
		}
#pragma warning restore 0169
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.regula.documentreader.api.params']/class[@name='RfidScenario']/method[@name='getPkdPA' and count(parameter)=0]"
		public virtual unsafe string PkdPA {
			[Register ("getPkdPA", "()Ljava/lang/String;", "GetGetPkdPAHandler")]
			get {
				const string __id = "getPkdPA.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// String result converted with TransferLocalRef, which frees its reference.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.regula.documentreader.api.params']/class[@name='RfidScenario']/method[@name='setPkdPA' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setPkdPA", "(Ljava/lang/String;)V", "GetSetPkdPA_Ljava_lang_String_Handler")]
			set {
				const string __id = "setPkdPA.(Ljava/lang/String;)V";
				// Argument string created for this call only.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Releases the argument reference after setPkdPA returns or throws.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		
		/// <summary>
		/// Delegate cache for isPkdUseExternalCSCA.
		/// </summary>
		static Delegate? cb_isPkdUseExternalCSCA;
#pragma warning disable 0169
		static Delegate GetIsPkdUseExternalCSCAHandler ()
		{
			if (cb_isPkdUseExternalCSCA == null)
				cb_isPkdUseExternalCSCA = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsPkdUseExternalCSCA);
			return cb_isPkdUseExternalCSCA;
		}
		
		/// <summary>
		/// Returns PkdUseExternalCSCA from the wrapper found for native__this.
		/// </summary>
		static bool n_IsPkdUseExternalCSCA (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.PkdUseExternalCSCA;
		}
#pragma warning restore 0169
		
		static Delegate? cb_setPkdUseExternalCSCA_Z;
#pragma warning disable 0169
		static Delegate GetSetPkdUseExternalCSCA_ZHandler ()
		{
			if (cb_setPkdUseExternalCSCA_Z == null)
				cb_setPkdUseExternalCSCA_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetPkdUseExternalCSCA_Z);
			return cb_setPkdUseExternalCSCA_Z;
		}
		
		/// <summary>
		/// Forwards the Java boolean to the managed setter.
		/// </summary>
		static void n_SetPkdUseExternalCSCA_Z (IntPtr jnienv, IntPtr native__this, bool pkdUseExternalCSCA)
		{
			global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.PkdUseExternalCSCA = pkdUseExternalCSCA;
		}
#pragma warning restore 0169
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.regula.documentreader.api.params']/class[@name='RfidScenario']/method[@name='isPkdUseExternalCSCA' and count(parameter)=0]"
		public virtual unsafe bool PkdUseExternalCSCA {
			[Register ("isPkdUseExternalCSCA", "()Z", "GetIsPkdUseExternalCSCAHandler")]
			get {
				const string __id = "isPkdUseExternalCSCA.()Z";
				// Boolean call to isPkdUseExternalCSCA.
				bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.regula.documentreader.api.params']/class[@name='RfidScenario']/method[@name='setPkdUseExternalCSCA' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setPkdUseExternalCSCA", "(Z)V", "GetSetPkdUseExternalCSCA_ZHandler")]
			set {
				const string __id = "setPkdUseExternalCSCA.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				// Writes the flag through setPkdUseExternalCSCA(Z)V.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}
		
		/// <summary>
		/// Delegate cache for getProfilerType.
		/// </summary>
		static Delegate? cb_getProfilerType;
#pragma warning disable 0169
		static Delegate GetGetProfilerTypeHandler ()
		{
			if (cb_getProfilerType == null)
				cb_getProfilerType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetProfilerType);
			return cb_getProfilerType;
		}
		
		/// <summary>
		/// Returns the managed int unchanged.
		/// </summary>
		static int n_GetProfilerType (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ProfilerType;
		}
#pragma warning restore 0169
		
		static Delegate? cb_setProfilerType_I;
#pragma warning disable 0169
		static Delegate GetSetProfilerType_IHandler ()
		{
			if (cb_setProfilerType_I == null)
				cb_setProfilerType_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetProfilerType_I);
			return cb_setProfilerType_I;
		}
		
		/// <summary>
		/// Passes the Java int to the ProfilerType setter.
		/// </summary>
		static void n_SetProfilerType_I (IntPtr jnienv, IntPtr native__this, int profilerType)
		{
			global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ProfilerType = profilerType;
		}
#pragma warning restore 0169
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.regula.documentreader.api.params']/class[@name='RfidScenario']/method[@name='getProfilerType' and count(parameter)=0]"
		public virtual unsafe int ProfilerType {
			[Register ("getProfilerType", "()I", "GetGetProfilerTypeHandler")]
			get {
				const string __id = "getProfilerType.()I";
				// Int call to getProfilerType with signature ()I.
				int __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.regula.documentreader.api.params']/class[@name='RfidScenario']/method[@name='setProfilerType' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setProfilerType", "(I)V", "GetSetProfilerType_IHandler")]
			set {
				const string __id = "setProfilerType.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The int is sent as is; no enum or range is enforced here.
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}
		
		/// <summary>
		/// Delegate cache for isReadEDL.
		/// </summary>
		static Delegate? cb_isReadEDL;
#pragma warning disable 0169
		static Delegate GetIsReadEDLHandler ()
		{
			if (cb_isReadEDL == null)
				cb_isReadEDL = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsReadEDL);
			return cb_isReadEDL;
		}
		
		/// <summary>
		/// Returns ReadEDL through any override.
		/// </summary>
		static bool n_IsReadEDL (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ReadEDL;
		}
#pragma warning restore 0169
		
		static Delegate? cb_setReadEDL_Z;
#pragma warning disable 0169
		static Delegate GetSetReadEDL_ZHandler ()
		{
			if (cb_setReadEDL_Z == null)
				cb_setReadEDL_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetReadEDL_Z);
			return cb_setReadEDL_Z;
		}
		
		/// <summary>
		/// Assigns the Java boolean through the virtual setter.
		/// </summary>
		static void n_SetReadEDL_Z (IntPtr jnienv, IntPtr native__this, bool readEDL)
		{
			global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ReadEDL = readEDL;
		}
#pragma warning restore 0169
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.regula.documentreader.api.params']/class[@name='RfidScenario']/method[@name='isReadEDL' and count(parameter)=0]"
		public virtual unsafe bool ReadEDL {
			[Register ("isReadEDL", "()Z", "GetIsReadEDLHandler")]
			get {
				const string __id = "isReadEDL.()Z";
				// Boolean call to isReadEDL; separate from EDLDataGroups below, which returns an
				// object.
				bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.regula.documentreader.api.params']/class[@name='RfidScenario']/method[@name='setReadEDL' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setReadEDL", "(Z)V", "GetSetReadEDL_ZHandler")]
			set {
				const string __id = "setReadEDL.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				// Writes the flag on the Java object.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}
		
		/// <summary>
		/// Delegate cache for isReadEID.
		/// </summary>
		static Delegate? cb_isReadEID;
#pragma warning disable 0169
		static Delegate GetIsReadEIDHandler ()
		{
			if (cb_isReadEID == null)
				cb_isReadEID = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsReadEID);
			return cb_isReadEID;
		}
		
		/// <summary>
		/// Returns ReadEID from the managed wrapper.
		/// </summary>
		static bool n_IsReadEID (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ReadEID;
		}
#pragma warning restore 0169
		
		static Delegate? cb_setReadEID_Z;
#pragma warning disable 0169
		static Delegate GetSetReadEID_ZHandler ()
		{
			if (cb_setReadEID_Z == null)
				cb_setReadEID_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetReadEID_Z);
			return cb_setReadEID_Z;
		}
		
		/// <summary>
		/// Forwards the boolean to the ReadEID setter.
		/// </summary>
		static void n_SetReadEID_Z (IntPtr jnienv, IntPtr native__this, bool readEID)
		{
			global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ReadEID = readEID;
		}
#pragma warning restore 0169
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.regula.documentreader.api.params']/class[@name='RfidScenario']/method[@name='isReadEID' and count(parameter)=0]"
		public virtual unsafe bool ReadEID {
			[Register ("isReadEID", "()Z", "GetIsReadEIDHandler")]
			get {
				const string __id = "isReadEID.()Z";
				// Boolean call to isReadEID.
				bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.regula.documentreader.api.params']/class[@name='RfidScenario']/method[@name='setReadEID' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setReadEID", "(Z)V", "GetSetReadEID_ZHandler")]
			set {
				const string __id = "setReadEID.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				// Writes the flag through setReadEID(Z)V.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}
		
		/// <summary>
		/// Delegate cache for isReadEPassport.
		/// </summary>
		static Delegate? cb_isReadEPassport;
#pragma warning disable 0169
		static Delegate GetIsReadEPassportHandler ()
		{
			if (cb_isReadEPassport == null)
				cb_isReadEPassport = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsReadEPassport);
			return cb_isReadEPassport;
		}
		
		/// <summary>
		/// Returns ReadEPassport for the wrapper found for native__this.
		/// </summary>
		static bool n_IsReadEPassport (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ReadEPassport;
		}
#pragma warning restore 0169
		
		static Delegate? cb_setReadEPassport_Z;
#pragma warning disable 0169
		static Delegate GetSetReadEPassport_ZHandler ()
		{
			if (cb_setReadEPassport_Z == null)
				cb_setReadEPassport_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetReadEPassport_Z);
			return cb_setReadEPassport_Z;
		}
		
		/// <summary>
		/// Assigns through the virtual ReadEPassport setter.
		/// </summary>
		static void n_SetReadEPassport_Z (IntPtr jnienv, IntPtr native__this, bool readEPassport)
		{
			global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ReadEPassport = readEPassport;
		}
#pragma warning restore 0169
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.regula.documentreader.api.params']/class[@name='RfidScenario']/method[@name='isReadEPassport' and count(parameter)=0]"
		public virtual unsafe bool ReadEPassport {
			[Register ("isReadEPassport", "()Z", "GetIsReadEPassportHandler")]
			get {
				const string __id = "isReadEPassport.()Z";
				// Boolean call to isReadEPassport.
				bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.regula.documentreader.api.params']/class[@name='RfidScenario']/method[@name='setReadEPassport' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setReadEPassport", "(Z)V", "GetSetReadEPassport_ZHandler")]
			set {
				const string __id = "setReadEPassport.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				// Writes the flag on the Java side.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}
		
		/// <summary>
		/// Delegate cache for getReadingBuffer.
		/// </summary>
		static Delegate? cb_getReadingBuffer;
#pragma warning disable 0169
		static Delegate GetGetReadingBufferHandler ()
		{
			if (cb_getReadingBuffer == null)
				cb_getReadingBuffer = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetReadingBuffer);
			return cb_getReadingBuffer;
		}
		
		/// <summary>
		/// Returns the managed int unchanged to Java.
		/// </summary>
		static int n_GetReadingBuffer (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ReadingBuffer;
		}
#pragma warning restore 0169
		
		static Delegate? cb_setReadingBuffer_I;
#pragma warning disable 0169
		static Delegate GetSetReadingBuffer_IHandler ()
		{
			if (cb_setReadingBuffer_I == null)
				cb_setReadingBuffer_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetReadingBuffer_I);
			return cb_setReadingBuffer_I;
		}
		
		/// <summary>
		/// Forwards the Java int to the ReadingBuffer setter.
		/// </summary>
		static void n_SetReadingBuffer_I (IntPtr jnienv, IntPtr native__this, int readingBuffer)
		{
			global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ReadingBuffer = readingBuffer;
		}
#pragma warning restore 0169
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.regula.documentreader.api.params']/class[@name='RfidScenario']/method[@name='getReadingBuffer' and count(parameter)=0]"
		public virtual unsafe int ReadingBuffer {
			[Register ("getReadingBuffer", "()I", "GetGetReadingBufferHandler")]
			get {
				const string __id = "getReadingBuffer.()I";
				// Int call to getReadingBuffer with signature ()I.
				int __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.regula.documentreader.api.params']/class[@name='RfidScenario']/method[@name='setReadingBuffer' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setReadingBuffer", "(I)V", "GetSetReadingBuffer_IHandler")]
			set {
				const string __id = "setReadingBuffer.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Example: ReadingBuffer = 0 or a negative number is passed unchanged; any limit
				// is applied, if at all, by Java.
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}
		
		/// <summary>
		/// Delegate cache for getSignManagementAction.
		/// </summary>
		static Delegate? cb_getSignManagementAction;
#pragma warning disable 0169
		static Delegate GetGetSignManagementActionHandler ()
		{
			if (cb_getSignManagementAction == null)
				cb_getSignManagementAction = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetSignManagementAction);
			return cb_getSignManagementAction;
		}
		
		/// <summary>
		/// Returns SignManagementAction from the managed wrapper.
		/// </summary>
		static int n_GetSignManagementAction (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.SignManagementAction;
		}
#pragma warning restore 0169
		
		static Delegate? cb_setSignManagementAction_I;
#pragma warning disable 0169
		static Delegate GetSetSignManagementAction_IHandler ()
		{
			if (cb_setSignManagementAction_I == null)
				cb_setSignManagementAction_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetSignManagementAction_I);
			return cb_setSignManagementAction_I;
		}
		
		/// <summary>
		/// Passes the Java int to the managed setter.
		/// </summary>
		static void n_SetSignManagementAction_I (IntPtr jnienv, IntPtr native__this, int signManagementAction)
		{
			global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SignManagementAction = signManagementAction;
		}
#pragma warning restore 0169
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.regula.documentreader.api.params']/class[@name='RfidScenario']/method[@name='getSignManagementAction' and count(parameter)=0]"
		public virtual unsafe int SignManagementAction {
			[Register ("getSignManagementAction", "()I", "GetGetSignManagementActionHandler")]
			get {
				const string __id = "getSignManagementAction.()I";
				// Int call to getSignManagementAction.
				int __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.regula.documentreader.api.params']/class[@name='RfidScenario']/method[@name='setSignManagementAction' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setSignManagementAction", "(I)V", "GetSetSignManagementAction_IHandler")]
			set {
				const string __id = "setSignManagementAction.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The int goes into the single argument slot without mapping.
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}
		
		/// <summary>
		/// Delegate cache for isSkipAA.
		/// </summary>
		static Delegate? cb_isSkipAA;
#pragma warning disable 0169
		static Delegate GetIsSkipAAHandler ()
		{
			if (cb_isSkipAA == null)
				cb_isSkipAA = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsSkipAA);
			return cb_isSkipAA;
		}
		
		/// <summary>
		/// Returns SkipAA through any override.
		/// </summary>
		static bool n_IsSkipAA (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.SkipAA;
		}
#pragma warning restore 0169
		
		static Delegate? cb_setSkipAA_Z;
#pragma warning disable 0169
		static Delegate GetSetSkipAA_ZHandler ()
		{
			if (cb_setSkipAA_Z == null)
				cb_setSkipAA_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetSkipAA_Z);
			return cb_setSkipAA_Z;
		}
		
		/// <summary>
		/// Forwards the boolean to the SkipAA setter.
		/// </summary>
		static void n_SetSkipAA_Z (IntPtr jnienv, IntPtr native__this, bool skipAA)
		{
			global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SkipAA = skipAA;
		}
#pragma warning restore 0169
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.regula.documentreader.api.params']/class[@name='RfidScenario']/method[@name='isSkipAA' and count(parameter)=0]"
		public virtual unsafe bool SkipAA {
			[Register ("isSkipAA", "()Z", "GetIsSkipAAHandler")]
			get {
				const string __id = "isSkipAA.()Z";
				// Boolean call to isSkipAA.
				bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.regula.documentreader.api.params']/class[@name='RfidScenario']/method[@name='setSkipAA' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setSkipAA", "(Z)V", "GetSetSkipAA_ZHandler")]
			set {
				const string __id = "setSkipAA.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				// Writes the flag through setSkipAA(Z)V.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}
		
		/// <summary>
		/// Delegate cache for isStrictProcessing.
		/// </summary>
		static Delegate? cb_isStrictProcessing;
#pragma warning disable 0169
		static Delegate GetIsStrictProcessingHandler ()
		{
			if (cb_isStrictProcessing == null)
				cb_isStrictProcessing = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsStrictProcessing);
			return cb_isStrictProcessing;
		}
		
		/// <summary>
		/// Returns StrictProcessing from the wrapper found for native__this.
		/// </summary>
		static bool n_IsStrictProcessing (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.StrictProcessing;
		}
#pragma warning restore 0169
		
		static Delegate? cb_setStrictProcessing_Z;
#pragma warning disable 0169
		static Delegate GetSetStrictProcessing_ZHandler ()
		{
			if (cb_setStrictProcessing_Z == null)
				cb_setStrictProcessing_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetStrictProcessing_Z);
			return cb_setStrictProcessing_Z;
		}
		
		/// <summary>
		/// Assigns the Java boolean through the virtual setter.
		/// </summary>
		static void n_SetStrictProcessing_Z (IntPtr jnienv, IntPtr native__this, bool strictProcessing)
		{
			global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.StrictProcessing = strictProcessing;
		}
#pragma warning restore 0169
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.regula.documentreader.api.params']/class[@name='RfidScenario']/method[@name='isStrictProcessing' and count(parameter)=0]"
		public virtual unsafe bool StrictProcessing {
			[Register ("isStrictProcessing", "()Z", "GetIsStrictProcessingHandler")]
			get {
				const string __id = "isStrictProcessing.()Z";
				// Boolean call to isStrictProcessing.
				bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.regula.documentreader.api.params']/class[@name='RfidScenario']/method[@name='setStrictProcessing' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setStrictProcessing", "(Z)V", "GetSetStrictProcessing_ZHandler")]
			set {
				const string __id = "setStrictProcessing.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				// Writes the flag on the Java object.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}
		
		/// <summary>
		/// Delegate cache for getTerminalType.
		/// </summary>
		static Delegate? cb_getTerminalType;
#pragma warning disable 0169
		static Delegate GetGetTerminalTypeHandler ()
		{
			if (cb_getTerminalType == null)
				cb_getTerminalType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetTerminalType);
			return cb_getTerminalType;
		}
		
		/// <summary>
		/// Returns the managed int unchanged.
		/// </summary>
		static int n_GetTerminalType (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.TerminalType;
		}
#pragma warning restore 0169
		
		static Delegate? cb_setTerminalType_I;
#pragma warning disable 0169
		static Delegate GetSetTerminalType_IHandler ()
		{
			if (cb_setTerminalType_I == null)
				cb_setTerminalType_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetTerminalType_I);
			return cb_setTerminalType_I;
		}
		
		/// <summary>
		/// Forwards the Java int to the TerminalType setter.
		/// </summary>
		static void n_SetTerminalType_I (IntPtr jnienv, IntPtr native__this, int terminalType)
		{
			global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.TerminalType = terminalType;
		}
#pragma warning restore 0169
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.regula.documentreader.api.params']/class[@name='RfidScenario']/method[@name='getTerminalType' and count(parameter)=0]"
		public virtual unsafe int TerminalType {
			[Register ("getTerminalType", "()I", "GetGetTerminalTypeHandler")]
			get {
				const string __id = "getTerminalType.()I";
				// Int call to getTerminalType with signature ()I.
				int __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.regula.documentreader.api.params']/class[@name='RfidScenario']/method[@name='setTerminalType' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setTerminalType", "(I)V", "GetSetTerminalType_IHandler")]
			set {
				const string __id = "setTerminalType.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The int value is sent to Java as is.
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}
		
		/// <summary>
		/// Delegate cache for isTrustedPKD.
		/// </summary>
		static Delegate? cb_isTrustedPKD;
#pragma warning disable 0169
		static Delegate GetIsTrustedPKDHandler ()
		{
			if (cb_isTrustedPKD == null)
				cb_isTrustedPKD = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsTrustedPKD);
			return cb_isTrustedPKD;
		}
		
		/// <summary>
		/// Returns TrustedPKD from the managed wrapper.
		/// </summary>
		static bool n_IsTrustedPKD (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.TrustedPKD;
		}
#pragma warning restore 0169
		
		static Delegate? cb_setTrustedPKD_Z;
#pragma warning disable 0169
		static Delegate GetSetTrustedPKD_ZHandler ()
		{
			if (cb_setTrustedPKD_Z == null)
				cb_setTrustedPKD_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetTrustedPKD_Z);
			return cb_setTrustedPKD_Z;
		}
		
		/// <summary>
		/// Passes the boolean to the TrustedPKD setter.
		/// </summary>
		static void n_SetTrustedPKD_Z (IntPtr jnienv, IntPtr native__this, bool trustedPKD)
		{
			global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.TrustedPKD = trustedPKD;
		}
#pragma warning restore 0169
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.regula.documentreader.api.params']/class[@name='RfidScenario']/method[@name='isTrustedPKD' and count(parameter)=0]"
		public virtual unsafe bool TrustedPKD {
			[Register ("isTrustedPKD", "()Z", "GetIsTrustedPKDHandler")]
			get {
				const string __id = "isTrustedPKD.()Z";
				// Boolean call to isTrustedPKD.
				bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.regula.documentreader.api.params']/class[@name='RfidScenario']/method[@name='setTrustedPKD' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setTrustedPKD", "(Z)V", "GetSetTrustedPKD_ZHandler")]
			set {
				const string __id = "setTrustedPKD.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				// Writes the flag through setTrustedPKD(Z)V.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}
		
		/// <summary>
		/// Delegate cache for isUniversalAccessRights.
		/// </summary>
		static Delegate? cb_isUniversalAccessRights;
#pragma warning disable 0169
		static Delegate GetIsUniversalAccessRightsHandler ()
		{
			if (cb_isUniversalAccessRights == null)
				cb_isUniversalAccessRights = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsUniversalAccessRights);
			return cb_isUniversalAccessRights;
		}
		
		/// <summary>
		/// Returns UniversalAccessRights through any override.
		/// </summary>
		static bool n_IsUniversalAccessRights (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.UniversalAccessRights;
		}
#pragma warning restore 0169
		
		static Delegate? cb_setUniversalAccessRights_Z;
#pragma warning disable 0169
		static Delegate GetSetUniversalAccessRights_ZHandler ()
		{
			if (cb_setUniversalAccessRights_Z == null)
				cb_setUniversalAccessRights_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetUniversalAccessRights_Z);
			return cb_setUniversalAccessRights_Z;
		}
		
		/// <summary>
		/// Assigns through the virtual UniversalAccessRights setter.
		/// </summary>
		static void n_SetUniversalAccessRights_Z (IntPtr jnienv, IntPtr native__this, bool universalAccessRights)
		{
			global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.UniversalAccessRights = universalAccessRights;
		}
#pragma warning restore 0169
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.regula.documentreader.api.params']/class[@name='RfidScenario']/method[@name='isUniversalAccessRights' and count(parameter)=0]"
		public virtual unsafe bool UniversalAccessRights {
			[Register ("isUniversalAccessRights", "()Z", "GetIsUniversalAccessRightsHandler")]
			get {
				const string __id = "isUniversalAccessRights.()Z";
				// Boolean call to isUniversalAccessRights.
				bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.regula.documentreader.api.params']/class[@name='RfidScenario']/method[@name='setUniversalAccessRights' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setUniversalAccessRights", "(Z)V", "GetSetUniversalAccessRights_ZHandler")]
			set {
				const string __id = "setUniversalAccessRights.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				// Writes the flag on the Java side.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}
		
		/// <summary>
		/// Delegate cache for isUseSFI.
		/// </summary>
		static Delegate? cb_isUseSFI;
#pragma warning disable 0169
		static Delegate GetIsUseSFIHandler ()
		{
			if (cb_isUseSFI == null)
				cb_isUseSFI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsUseSFI);
			return cb_isUseSFI;
		}
		
		/// <summary>
		/// Returns UseSFI from the wrapper found for native__this.
		/// </summary>
		static bool n_IsUseSFI (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.UseSFI;
		}
#pragma warning restore 0169
		
		static Delegate? cb_setUseSFI_Z;
#pragma warning disable 0169
		static Delegate GetSetUseSFI_ZHandler ()
		{
			if (cb_setUseSFI_Z == null)
				cb_setUseSFI_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetUseSFI_Z);
			return cb_setUseSFI_Z;
		}
		
		/// <summary>
		/// Forwards the Java boolean to the UseSFI setter.
		/// </summary>
		static void n_SetUseSFI_Z (IntPtr jnienv, IntPtr native__this, bool useSFI)
		{
			global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.UseSFI = useSFI;
		}
#pragma warning restore 0169
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.regula.documentreader.api.params']/class[@name='RfidScenario']/method[@name='isUseSFI' and count(parameter)=0]"
		public virtual unsafe bool UseSFI {
			[Register ("isUseSFI", "()Z", "GetIsUseSFIHandler")]
			get {
				const string __id = "isUseSFI.()Z";
				// Boolean call to isUseSFI.
				bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.regula.documentreader.api.params']/class[@name='RfidScenario']/method[@name='setUseSFI' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setUseSFI", "(Z)V", "GetSetUseSFI_ZHandler")]
			set {
				const string __id = "setUseSFI.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				// Writes the flag through setUseSFI(Z)V.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}
		
		/// <summary>
		/// Delegate cache for isWriteEid, the last boolean pair.
		/// </summary>
		static Delegate? cb_isWriteEid;
#pragma warning disable 0169
		static Delegate GetIsWriteEidHandler ()
		{
			if (cb_isWriteEid == null)
				cb_isWriteEid = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsWriteEid);
			return cb_isWriteEid;
		}
		
		/// <summary>
		/// Returns WriteEid from the managed wrapper.
		/// </summary>
		static bool n_IsWriteEid (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.WriteEid;
		}
#pragma warning restore 0169
		
		static Delegate? cb_setWriteEid_Z;
#pragma warning disable 0169
		static Delegate GetSetWriteEid_ZHandler ()
		{
			if (cb_setWriteEid_Z == null)
				cb_setWriteEid_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetWriteEid_Z);
			return cb_setWriteEid_Z;
		}
		
		/// <summary>
		/// Assigns the flag through the virtual setter.
		/// </summary>
		static void n_SetWriteEid_Z (IntPtr jnienv, IntPtr native__this, bool writeEid)
		{
			global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.WriteEid = writeEid;
		}
#pragma warning restore 0169
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.regula.documentreader.api.params']/class[@name='RfidScenario']/method[@name='isWriteEid' and count(parameter)=0]"
		public virtual unsafe bool WriteEid {
			[Register ("isWriteEid", "()Z", "GetIsWriteEidHandler")]
			get {
				const string __id = "isWriteEid.()Z";
				// Boolean call to isWriteEid.
				bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.regula.documentreader.api.params']/class[@name='RfidScenario']/method[@name='setWriteEid' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setWriteEid", "(Z)V", "GetSetWriteEid_ZHandler")]
			set {
				const string __id = "setWriteEid.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				// Writes the flag on the Java object.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}
		
		/// <summary>
		/// Delegate cache for eDLDataGroups, a getter-only member exposed as a method rather than a
		/// property.
		/// </summary>
		static Delegate? cb_eDLDataGroups;
#pragma warning disable 0169
		static Delegate GetEDLDataGroupsHandler ()
		{
			if (cb_eDLDataGroups == null)
				cb_eDLDataGroups = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_EDLDataGroups);
			return cb_eDLDataGroups;
		}
		
		/// <summary>
		/// Returns the override's data-group object to Java as a JNI handle.
		/// </summary>
		static IntPtr n_EDLDataGroups (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// ToLocalJniHandle gives Java a new local reference to the returned object's Java peer
			// as the method's result.
			return JNIEnv.ToLocalJniHandle (__this.EDLDataGroups ());
		}
#pragma warning restore 0169
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.regula.documentreader.api.params']/class[@name='RfidScenario']/method[@name='eDLDataGroups' and count(parameter)=0]"
		[Register ("eDLDataGroups", "()Lcom/regula/documentreader/api/params/rfid/dg/EDLDataGroups;", "GetEDLDataGroupsHandler")]
		public virtual unsafe global::Com.Lorbevel.Documentreader.Api.Params.Rfid.DG.EDLDataGroups EDLDataGroups ()
		{
			// JNI key whose descriptor names the return class; the class must match the Java
			// method's declared return type exactly.
			const string __id = "eDLDataGroups.()Lcom/regula/documentreader/api/params/rfid/dg/EDLDataGroups;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// Wraps the returned object, reusing a registered wrapper when one exists, and frees
			// the local reference.
			return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Rfid.DG.EDLDataGroups> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}
		
		/// <summary>
		/// Delegate cache for eIDDataGroups.
		/// </summary>
		static Delegate? cb_eIDDataGroups;
#pragma warning disable 0169
		static Delegate GetEIDDataGroupsHandler ()
		{
			if (cb_eIDDataGroups == null)
				cb_eIDDataGroups = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_EIDDataGroups);
			return cb_eIDDataGroups;
		}
		
		static IntPtr n_EIDDataGroups (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Hands Java a local reference to the object returned by the managed EIDDataGroups.
			return JNIEnv.ToLocalJniHandle (__this.EIDDataGroups ());
		}
#pragma warning restore 0169
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.regula.documentreader.api.params']/class[@name='RfidScenario']/method[@name='eIDDataGroups' and count(parameter)=0]"
		[Register ("eIDDataGroups", "()Lcom/regula/documentreader/api/params/rfid/dg/EIDDataGroups;", "GetEIDDataGroupsHandler")]
		public virtual unsafe global::Com.Lorbevel.Documentreader.Api.Params.Rfid.DG.EIDDataGroups EIDDataGroups ()
		{
			const string __id = "eIDDataGroups.()Lcom/regula/documentreader/api/params/rfid/dg/EIDDataGroups;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// Each call asks Java again; whether repeated calls return the same Java object
			// depends on Java, but the same Java object always maps to the same registered
			// wrapper.
			return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Rfid.DG.EIDDataGroups> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}
		
		/// <summary>
		/// Delegate cache for ePassportDataGroups.
		/// </summary>
		static Delegate? cb_ePassportDataGroups;
#pragma warning disable 0169
		static Delegate GetEPassportDataGroupsHandler ()
		{
			if (cb_ePassportDataGroups == null)
				cb_ePassportDataGroups = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_EPassportDataGroups);
			return cb_ePassportDataGroups;
		}
		
		static IntPtr n_EPassportDataGroups (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns the managed result to Java as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.EPassportDataGroups ());
		}
#pragma warning restore 0169
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.regula.documentreader.api.params']/class[@name='RfidScenario']/method[@name='ePassportDataGroups' and count(parameter)=0]"
		[Register ("ePassportDataGroups", "()Lcom/regula/documentreader/api/params/rfid/dg/EPassportDataGroups;", "GetEPassportDataGroupsHandler")]
		public virtual unsafe global::Com.Lorbevel.Documentreader.Api.Params.Rfid.DG.EPassportDataGroups EPassportDataGroups ()
		{
			const string __id = "ePassportDataGroups.()Lcom/regula/documentreader/api/params/rfid/dg/EPassportDataGroups;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// Wraps the Java result with TransferLocalRef, freeing the returned reference.
			return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Rfid.DG.EPassportDataGroups> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}
		
		/// <summary>
		/// Delegate cache for fromJson, whose callback takes a string and returns an object.
		/// </summary>
		static Delegate? cb_fromJson_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetFromJson_Ljava_lang_String_Handler ()
		{
			if (cb_fromJson_Ljava_lang_String_ == null)
				cb_fromJson_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_FromJson_Ljava_lang_String_);
			return cb_fromJson_Ljava_lang_String_;
		}
		
		static IntPtr n_FromJson_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_json)
		{
			global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The JSON text arrives as a JVM-owned reference, so converting it does not delete it.
			string? json = JNIEnv.GetString (native_json, JniHandleOwnership.DoNotTransfer)!;
			// The object FromJson returns, which may be this instance or another, goes back to
			// Java as a new local reference.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.FromJson (json));
			return __ret;
		}
#pragma warning restore 0169
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.regula.documentreader.api.params']/class[@name='RfidScenario']/method[@name='fromJson' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("fromJson", "(Ljava/lang/String;)Lcom/regula/documentreader/api/params/RfidScenario;", "GetFromJson_Ljava_lang_String_Handler")]
		public virtual unsafe global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario FromJson (string? json)
		{
			const string __id = "fromJson.(Ljava/lang/String;)Lcom/regula/documentreader/api/params/RfidScenario;";
			// The JSON text becomes a new Java string, released in the finally block after the
			// call.
			IntPtr native_json = JNIEnv.NewString (json);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_json);
				// Calls fromJson on this Java object with the one string argument.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Wraps whatever object Java returns; if it is this same Java object, the
				// registered wrapper is reused instead of a new one being made.
				return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Frees the argument string even when the Java call throws, such as when the JSON
				// cannot be parsed.
				JNIEnv.DeleteLocalRef (native_json);
			}
		}
		
		/// <summary>
		/// Delegate cache for the geteSignPINDefault method, separate from the ESignPINDefault
		/// field property above.
		/// </summary>
		static Delegate? cb_geteSignPINDefault;
#pragma warning disable 0169
		static Delegate GetGeteSignPINDefaultHandler ()
		{
			if (cb_geteSignPINDefault == null)
				cb_geteSignPINDefault = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GeteSignPINDefault);
			return cb_geteSignPINDefault;
		}
		
		static IntPtr n_GeteSignPINDefault (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converts the managed method result into a Java string for Java to own as the return
			// value.
			return JNIEnv.NewString (__this.GeteSignPINDefault ());
		}
#pragma warning restore 0169
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.regula.documentreader.api.params']/class[@name='RfidScenario']/method[@name='geteSignPINDefault' and count(parameter)=0]"
		[Register ("geteSignPINDefault", "()Ljava/lang/String;", "GetGeteSignPINDefaultHandler")]
		public virtual unsafe string GeteSignPINDefault ()
		{
			// Calls the Java getter method, unlike the ESignPINDefault property, which reads the
			// field.
			const string __id = "geteSignPINDefault.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// Converts the result and frees its local reference.
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}
		
		/// <summary>
		/// Delegate cache for geteSignPINNewValue.
		/// </summary>
		static Delegate? cb_geteSignPINNewValue;
#pragma warning disable 0169
		static Delegate GetGeteSignPINNewValueHandler ()
		{
			if (cb_geteSignPINNewValue == null)
				cb_geteSignPINNewValue = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GeteSignPINNewValue);
			return cb_geteSignPINNewValue;
		}
		
		static IntPtr n_GeteSignPINNewValue (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns a new Java string built from the managed method result.
			return JNIEnv.NewString (__this.GeteSignPINNewValue ());
		}
#pragma warning restore 0169
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.regula.documentreader.api.params']/class[@name='RfidScenario']/method[@name='geteSignPINNewValue' and count(parameter)=0]"
		[Register ("geteSignPINNewValue", "()Ljava/lang/String;", "GetGeteSignPINNewValueHandler")]
		public virtual unsafe string GeteSignPINNewValue ()
		{
			const string __id = "geteSignPINNewValue.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// Calls the Java getter and converts the string it returns.
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}
		
		/// <summary>
		/// Delegate cache for seteSignPINDefault.
		/// </summary>
		static Delegate? cb_seteSignPINDefault_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSeteSignPINDefault_Ljava_lang_String_Handler ()
		{
			if (cb_seteSignPINDefault_Ljava_lang_String_ == null)
				cb_seteSignPINDefault_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SeteSignPINDefault_Ljava_lang_String_);
			return cb_seteSignPINDefault_Ljava_lang_String_;
		}
		
		static void n_SeteSignPINDefault_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_eSignPINDefault)
		{
			global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Reads the JVM-owned argument's text without taking ownership of it.
			string? eSignPINDefault = JNIEnv.GetString (native_eSignPINDefault, JniHandleOwnership.DoNotTransfer)!;
			// Calls the virtual method so an override sees the value passed from Java.
			__this.SeteSignPINDefault (eSignPINDefault);
		}
#pragma warning restore 0169
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.regula.documentreader.api.params']/class[@name='RfidScenario']/method[@name='seteSignPINDefault' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("seteSignPINDefault", "(Ljava/lang/String;)V", "GetSeteSignPINDefault_Ljava_lang_String_Handler")]
		public virtual unsafe void SeteSignPINDefault (string? eSignPINDefault)
		{
			const string __id = "seteSignPINDefault.(Ljava/lang/String;)V";
			// Creates a Java string for the argument, released in finally.
			IntPtr native_eSignPINDefault = JNIEnv.NewString (eSignPINDefault);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_eSignPINDefault);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Frees the argument reference after the Java setter method returns or throws.
				JNIEnv.DeleteLocalRef (native_eSignPINDefault);
			}
		}
		
		/// <summary>
		/// Delegate cache for seteSignPINNewValue.
		/// </summary>
		static Delegate? cb_seteSignPINNewValue_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSeteSignPINNewValue_Ljava_lang_String_Handler ()
		{
			if (cb_seteSignPINNewValue_Ljava_lang_String_ == null)
				cb_seteSignPINNewValue_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SeteSignPINNewValue_Ljava_lang_String_);
			return cb_seteSignPINNewValue_Ljava_lang_String_;
		}
		
		static void n_SeteSignPINNewValue_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_eSignPINNewValue)
		{
			global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converts the JVM-owned argument to a managed string.
			string? eSignPINNewValue = JNIEnv.GetString (native_eSignPINNewValue, JniHandleOwnership.DoNotTransfer)!;
			__this.SeteSignPINNewValue (eSignPINNewValue);
		}
#pragma warning restore 0169
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.regula.documentreader.api.params']/class[@name='RfidScenario']/method[@name='seteSignPINNewValue' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("seteSignPINNewValue", "(Ljava/lang/String;)V", "GetSeteSignPINNewValue_Ljava_lang_String_Handler")]
		public virtual unsafe void SeteSignPINNewValue (string? eSignPINNewValue)
		{
			const string __id = "seteSignPINNewValue.(Ljava/lang/String;)V";
			// New Java string for the argument, paired with the delete below.
			IntPtr native_eSignPINNewValue = JNIEnv.NewString (eSignPINNewValue);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_eSignPINNewValue);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Releases the argument reference once the call finishes.
				JNIEnv.DeleteLocalRef (native_eSignPINNewValue);
			}
		}
		
		/// <summary>
		/// Delegate cache for toCoreJson, which takes a results object and returns a string.
		/// </summary>
		static Delegate? cb_toCoreJson_Lcom_regula_documentreader_api_results_DocumentReaderResults_;
#pragma warning disable 0169
		static Delegate GetToCoreJson_Lcom_regula_documentreader_api_results_DocumentReaderResults_Handler ()
		{
			if (cb_toCoreJson_Lcom_regula_documentreader_api_results_DocumentReaderResults_ == null)
				cb_toCoreJson_Lcom_regula_documentreader_api_results_DocumentReaderResults_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_ToCoreJson_Lcom_regula_documentreader_api_results_DocumentReaderResults_);
			return cb_toCoreJson_Lcom_regula_documentreader_api_results_DocumentReaderResults_;
		}
		
		static IntPtr n_ToCoreJson_Lcom_regula_documentreader_api_results_DocumentReaderResults_ (IntPtr jnienv, IntPtr native__this, IntPtr native_results)
		{
			global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Looks up or creates a wrapper for the results argument without taking ownership of
			// the JVM's reference; a null argument gives a null results value.
			global::Com.Lorbevel.Documentreader.Api.Results.DocumentReaderResults? results = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Results.DocumentReaderResults> (native_results, JniHandleOwnership.DoNotTransfer);
			// The managed string result becomes a new Java string that Java owns as the return
			// value.
			IntPtr __ret = JNIEnv.NewString (__this.ToCoreJson (results));
			return __ret;
		}
#pragma warning restore 0169
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.regula.documentreader.api.params']/class[@name='RfidScenario']/method[@name='toCoreJson' and count(parameter)=1 and parameter[1][@type='com.regula.documentreader.api.results.DocumentReaderResults']]"
		[Register ("toCoreJson", "(Lcom/regula/documentreader/api/results/DocumentReaderResults;)Ljava/lang/String;", "GetToCoreJson_Lcom_regula_documentreader_api_results_DocumentReaderResults_Handler")]
		public virtual unsafe string ToCoreJson (global::Com.Lorbevel.Documentreader.Api.Results.DocumentReaderResults? results)
		{
			const string __id = "toCoreJson.(Lcom/regula/documentreader/api/results/DocumentReaderResults;)Ljava/lang/String;";
			// The try block exists only to run KeepAlive; the argument uses the wrapper's existing
			// handle, so no reference is created and none is freed.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null results is passed as a zero handle, which Java sees as null; otherwise
				// the wrapper's own handle is passed.
				__args [0] = new JniArgumentValue (results == null ? IntPtr.Zero : ((global::Java.Lang.Object) results).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Converts the returned Java string and frees its local reference.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Keeps results reachable until the Java call returns; without it the collector
				// could finalize the wrapper and release its handle while Java is still using it.
				GC.KeepAlive (results);
			}
		}
		
		/// <summary>
		/// Delegate cache for toJson.
		/// </summary>
		static Delegate? cb_toJson;
#pragma warning disable 0169
		static Delegate GetToJsonHandler ()
		{
			if (cb_toJson == null)
				cb_toJson = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ToJson);
			return cb_toJson;
		}
		
		static IntPtr n_ToJson (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns the managed JSON string to Java as a new Java string.
			return JNIEnv.NewString (__this.ToJson ());
		}
#pragma warning restore 0169
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.regula.documentreader.api.params']/class[@name='RfidScenario']/method[@name='toJson' and count(parameter)=0]"
		[Register ("toJson", "()Ljava/lang/String;", "GetToJsonHandler")]
		public virtual unsafe string ToJson ()
		{
			const string __id = "toJson.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// Calls toJson on the Java object and converts the string it returns, freeing the
			// reference.
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}
		
		/// <summary>
		/// Delegate cache for toJsonObject.
		/// </summary>
		static Delegate? cb_toJsonObject;
#pragma warning disable 0169
		static Delegate GetToJsonObjectHandler ()
		{
			if (cb_toJsonObject == null)
				cb_toJsonObject = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ToJsonObject);
			return cb_toJsonObject;
		}
		
		static IntPtr n_ToJsonObject (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.RfidScenario> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns the override's JSONObject to Java as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.ToJsonObject ());
		}
#pragma warning restore 0169
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.regula.documentreader.api.params']/class[@name='RfidScenario']/method[@name='toJsonObject' and count(parameter)=0]"
		[Register ("toJsonObject", "()Lorg/json/JSONObject;", "GetToJsonObjectHandler")]
		public virtual unsafe global::Org.Json.JSONObject? ToJsonObject ()
		{
			const string __id = "toJsonObject.()Lorg/json/JSONObject;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// Unlike the other object getters, the result is declared nullable and carries no
			// null-forgiving operator, so callers must handle a null JSONObject.
			return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}
}
