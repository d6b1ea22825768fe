/*
 * Binds the Java class EIDDataGroups as a managed class deriving from DataGroups. It exposes seven
 * boolean settings, DG15 through DG21, plus the same constructor, default-instance and FromJson
 * entry points as EDLDataGroups. Managed code reaches Java through the static peer-member table:
 * each property getter calls the Java isDGnn method and each setter calls setDGnn. The reverse
 * path serves managed subclasses that override a property. The Register attributes name a handler
 * factory that builds a cached delegate, and when Java calls the overridden method, that delegate
 * finds the managed wrapper for the Java this and reads or writes the property, which runs the
 * override.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.Runtime.CompilerServices;

namespace Com.Lorbevel.Documentreader.Api.Params.Rfid.DG {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.lorbevel.documentreader.api.params.rfid.dg']/class[@name='EIDDataGroups']"
	[global::Android.Runtime.Register ("com/lorbevel/documentreader/api/params/rfid/dg/EIDDataGroups", DoNotGenerateAcw=true)]
	public class EIDDataGroups : global::Com.Lorbevel.Documentreader.Api.Params.Rfid.DG.DataGroups {
		/// <summary>
		/// JNI handle of the Java class EIDDataGroups from the peer table; new hides the class_ref
		/// inherited from DataGroups.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// One peer table for the whole type; the constructor, all seven properties and the three
		/// static methods find their Java members through it by name and JNI signature.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/lorbevel/documentreader/api/params/rfid/dg/EIDDataGroups", typeof (EIDDataGroups));
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference rather than creating a new Java object; transfer
		/// decides whether the local reference passes to this wrapper.
		/// </summary>
		protected EIDDataGroups (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.lorbevel.documentreader.api.params.rfid.dg']/class[@name='EIDDataGroups']/constructor[@name='EIDDataGroups' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe EIDDataGroups () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Stops when a Java peer is already attached, so a second Java object is not created
			// for this wrapper.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Allocates the Java object for the runtime type, so a managed subclass gets its
				// own Java type. It is attached before the Java constructor runs, so callbacks
				// made during that constructor can find this wrapper.
				var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

#pragma warning disable 0169

		/// <summary>
		/// Holds the getter callback delegate after its first creation; a static field lets the
		/// same delegate be returned each time and keeps it reachable while Java may call it.
		/// </summary>
		static Delegate? cb_isDG15;
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params.rfid.dg']/class[@name='EIDDataGroups']/method[@name='isDG15' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params.rfid.dg']/class[@name='EIDDataGroups']/method[@name='setDG15' and count(parameter)=1 and parameter[1][@type='boolean']]"
		public virtual unsafe bool DG15 {
			// Ties the getter to Java isDG15 with signature ()Z, a boolean return. It also names
			// GetIsDG15Handler as the factory for the callback used when a managed subclass
			// overrides DG15.
			[Register ("isDG15", "()Z", "GetIsDG15Handler")]
			get {
				// The id is the Java method name and JNI signature joined by a dot; it must match
				// the Java declaration exactly or the method lookup fails at runtime.
				const string __id = "isDG15.()Z";
				// Invokes the Java getter on this object's peer. For an instance of a managed
				// subclass the runtime makes a non-virtual call, so Java's own implementation runs
				// instead of calling back into the managed override and looping.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
			// Ties the setter to Java setDG15 with signature (Z)V, one boolean in and nothing
			// returned, and names GetSetDG15_ZHandler for the override callback.
			[Register ("setDG15", "(Z)V", "GetSetDG15_ZHandler")]
			set {
				const string __id = "setDG15.(Z)V";
				// One argument slot on the stack holds the boolean; it lives only for this call,
				// which is as long as the Java invocation needs it.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Builds the isDG15 callback delegate on the first request and returns the cached one
		/// afterwards.
		/// </summary>
		static Delegate GetIsDG15Handler ()
		{
			// CreateDelegate wraps n_IsDG15, typed by the (env, this) to bool marshal signature,
			// so it can be registered as the Java native method.
			if (cb_isDG15 == null)
				cb_isDG15 = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsDG15);
			return cb_isDG15;
		}

		/// <summary>
		/// Runs when Java calls isDG15 on an object whose managed class overrides DG15. It maps
		/// native__this to its existing managed wrapper and reads the property, so the virtual
		/// getter reaches the override.
		/// </summary>
		static bool n_IsDG15 (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the reference arrives from Java for this call only, and the
			// lookup must not take ownership of it.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Rfid.DG.EIDDataGroups> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.DG15;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Setter counterpart of cb_isDG15, filled on first use by GetSetDG15_ZHandler.
		/// </summary>
		static Delegate? cb_setDG15_Z;
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetSetDG15_ZHandler ()
		{
			// Same lazy caching as the getter handler, with an (env, this, bool) to void marshal
			// signature.
			if (cb_setDG15_Z == null)
				cb_setDG15_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetDG15_Z);
			return cb_setDG15_Z;
		}

		/// <summary>
		/// Java-to-managed path for setDG15: it finds the wrapper for native__this and assigns
		/// dG15, which runs any managed override of the setter.
		/// </summary>
		static void n_SetDG15_Z (IntPtr jnienv, IntPtr native__this, bool dG15)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Rfid.DG.EIDDataGroups> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.DG15 = dG15;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate? cb_isDG16;
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params.rfid.dg']/class[@name='EIDDataGroups']/method[@name='isDG16' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params.rfid.dg']/class[@name='EIDDataGroups']/method[@name='setDG16' and count(parameter)=1 and parameter[1][@type='boolean']]"
		public virtual unsafe bool DG16 {
			[Register ("isDG16", "()Z", "GetIsDG16Handler")]
			get {
				const string __id = "isDG16.()Z";
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
			[Register ("setDG16", "(Z)V", "GetSetDG16_ZHandler")]
			set {
				// Example: setting DG16 = false puts false into the single argument slot and
				// invokes setDG16.(Z)V on this object's Java peer.
				const string __id = "setDG16.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

#pragma warning disable 0169
		static Delegate GetIsDG16Handler ()
		{
			if (cb_isDG16 == null)
				cb_isDG16 = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsDG16);
			return cb_isDG16;
		}

		/// <summary>
		/// Same callback path as n_IsDG15, here answering a Java call to isDG16 with the managed
		/// DG16 value.
		/// </summary>
		static bool n_IsDG16 (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Rfid.DG.EIDDataGroups> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.DG16;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate? cb_setDG16_Z;
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetSetDG16_ZHandler ()
		{
			if (cb_setDG16_Z == null)
				cb_setDG16_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetDG16_Z);
			return cb_setDG16_Z;
		}

		static void n_SetDG16_Z (IntPtr jnienv, IntPtr native__this, bool dG16)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Rfid.DG.EIDDataGroups> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.DG16 = dG16;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate? cb_isDG17;
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params.rfid.dg']/class[@name='EIDDataGroups']/method[@name='isDG17' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params.rfid.dg']/class[@name='EIDDataGroups']/method[@name='setDG17' and count(parameter)=1 and parameter[1][@type='boolean']]"
		public virtual unsafe bool DG17 {
			[Register ("isDG17", "()Z", "GetIsDG17Handler")]
			get {
				// Reading DG17 calls isDG17.()Z on the peer and returns the Java boolean
				// unchanged.
				const string __id = "isDG17.()Z";
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
			[Register ("setDG17", "(Z)V", "GetSetDG17_ZHandler")]
			set {
				const string __id = "setDG17.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

#pragma warning disable 0169
		static Delegate GetIsDG17Handler ()
		{
			if (cb_isDG17 == null)
				cb_isDG17 = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsDG17);
			return cb_isDG17;
		}

		static bool n_IsDG17 (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Rfid.DG.EIDDataGroups> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.DG17;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate? cb_setDG17_Z;
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetSetDG17_ZHandler ()
		{
			if (cb_setDG17_Z == null)
				cb_setDG17_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetDG17_Z);
			return cb_setDG17_Z;
		}

		/// <summary>
		/// Called from Java with the new value already converted to bool; the assignment goes
		/// through the virtual setter, so an override sees it.
		/// </summary>
		static void n_SetDG17_Z (IntPtr jnienv, IntPtr native__this, bool dG17)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Rfid.DG.EIDDataGroups> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.DG17 = dG17;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate? cb_isDG18;
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params.rfid.dg']/class[@name='EIDDataGroups']/method[@name='isDG18' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params.rfid.dg']/class[@name='EIDDataGroups']/method[@name='setDG18' and count(parameter)=1 and parameter[1][@type='boolean']]"
		public virtual unsafe bool DG18 {
			[Register ("isDG18", "()Z", "GetIsDG18Handler")]
			get {
				const string __id = "isDG18.()Z";
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
			[Register ("setDG18", "(Z)V", "GetSetDG18_ZHandler")]
			set {
				const string __id = "setDG18.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler factory for isDG18; the first call creates and stores the delegate, and later
		/// calls return that same stored delegate.
		/// </summary>
		static Delegate GetIsDG18Handler ()
		{
			if (cb_isDG18 == null)
				cb_isDG18 = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsDG18);
			return cb_isDG18;
		}

		static bool n_IsDG18 (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Rfid.DG.EIDDataGroups> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.DG18;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate? cb_setDG18_Z;
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetSetDG18_ZHandler ()
		{
			if (cb_setDG18_Z == null)
				cb_setDG18_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetDG18_Z);
			return cb_setDG18_Z;
		}

		/// <summary>
		/// Resolves the managed peer without taking ownership of native__this, then writes DG18.
		/// </summary>
		static void n_SetDG18_Z (IntPtr jnienv, IntPtr native__this, bool dG18)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Rfid.DG.EIDDataGroups> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.DG18 = dG18;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate? cb_isDG19;
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params.rfid.dg']/class[@name='EIDDataGroups']/method[@name='isDG19' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params.rfid.dg']/class[@name='EIDDataGroups']/method[@name='setDG19' and count(parameter)=1 and parameter[1][@type='boolean']]"
		public virtual unsafe bool DG19 {
			[Register ("isDG19", "()Z", "GetIsDG19Handler")]
			get {
				// Example: if the Java isDG19 returns true, this getter returns true with no
				// further conversion.
				const string __id = "isDG19.()Z";
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
			[Register ("setDG19", "(Z)V", "GetSetDG19_ZHandler")]
			set {
				const string __id = "setDG19.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

#pragma warning disable 0169
		static Delegate GetIsDG19Handler ()
		{
			if (cb_isDG19 == null)
				cb_isDG19 = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsDG19);
			return cb_isDG19;
		}

		/// <summary>
		/// Callback target for isDG19; the ! asserts that a managed wrapper exists for the Java
		/// object.
		/// </summary>
		static bool n_IsDG19 (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Rfid.DG.EIDDataGroups> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.DG19;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate? cb_setDG19_Z;
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetSetDG19_ZHandler ()
		{
			if (cb_setDG19_Z == null)
				cb_setDG19_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetDG19_Z);
			return cb_setDG19_Z;
		}

		static void n_SetDG19_Z (IntPtr jnienv, IntPtr native__this, bool dG19)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Rfid.DG.EIDDataGroups> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.DG19 = dG19;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate? cb_isDG20;
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params.rfid.dg']/class[@name='EIDDataGroups']/method[@name='isDG20' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params.rfid.dg']/class[@name='EIDDataGroups']/method[@name='setDG20' and count(parameter)=1 and parameter[1][@type='boolean']]"
		public virtual unsafe bool DG20 {
			[Register ("isDG20", "()Z", "GetIsDG20Handler")]
			get {
				const string __id = "isDG20.()Z";
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
			[Register ("setDG20", "(Z)V", "GetSetDG20_ZHandler")]
			set {
				const string __id = "setDG20.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// The delegate is created only while cb_isDG20 is still null, so repeated registrations
		/// share one instance.
		/// </summary>
		static Delegate GetIsDG20Handler ()
		{
			if (cb_isDG20 == null)
				cb_isDG20 = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsDG20);
			return cb_isDG20;
		}

		static bool n_IsDG20 (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Rfid.DG.EIDDataGroups> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.DG20;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate? cb_setDG20_Z;
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetSetDG20_ZHandler ()
		{
			if (cb_setDG20_Z == null)
				cb_setDG20_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetDG20_Z);
			return cb_setDG20_Z;
		}

		/// <summary>
		/// Java-to-managed setter path for DG20, resolving the wrapper exactly as the DG15 handler
		/// does.
		/// </summary>
		static void n_SetDG20_Z (IntPtr jnienv, IntPtr native__this, bool dG20)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Rfid.DG.EIDDataGroups> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.DG20 = dG20;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate? cb_isDG21;
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params.rfid.dg']/class[@name='EIDDataGroups']/method[@name='isDG21' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params.rfid.dg']/class[@name='EIDDataGroups']/method[@name='setDG21' and count(parameter)=1 and parameter[1][@type='boolean']]"
		public virtual unsafe bool DG21 {
			// Last of the seven getters; it follows the same isDGnn.()Z lookup as the others.
			[Register ("isDG21", "()Z", "GetIsDG21Handler")]
			get {
				const string __id = "isDG21.()Z";
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
			[Register ("setDG21", "(Z)V", "GetSetDG21_ZHandler")]
			set {
				const string __id = "setDG21.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

#pragma warning disable 0169
		static Delegate GetIsDG21Handler ()
		{
			if (cb_isDG21 == null)
				cb_isDG21 = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsDG21);
			return cb_isDG21;
		}

		static bool n_IsDG21 (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Rfid.DG.EIDDataGroups> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.DG21;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate? cb_setDG21_Z;
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetSetDG21_ZHandler ()
		{
			if (cb_setDG21_Z == null)
				cb_setDG21_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetDG21_Z);
			return cb_setDG21_Z;
		}

		/// <summary>
		/// Last of the seven setter callbacks: it resolves the managed peer without taking
		/// ownership and writes DG21.
		/// </summary>
		static void n_SetDG21_Z (IntPtr jnienv, IntPtr native__this, bool dG21)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Rfid.DG.EIDDataGroups> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.DG21 = dG21;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params.rfid.dg']/class[@name='EIDDataGroups']/method[@name='defaultSettingsInstance' and count(parameter)=0]"
		[Register ("defaultSettingsInstance", "()Lcom/lorbevel/documentreader/api/params/rfid/dg/EIDDataGroups;", "")]
		public new static unsafe global::Com.Lorbevel.Documentreader.Api.Params.Rfid.DG.EIDDataGroups DefaultSettingsInstance ()
		{
			// Calls the static Java defaultSettingsInstance and adopts the returned local
			// reference as an EIDDataGroups; new hides the DataGroups method of the same name.
			return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Rfid.DG.EIDDataGroups> (_members.StaticMethods.InvokeObjectMethod ("defaultSettingsInstance.()Lcom/lorbevel/documentreader/api/params/rfid/dg/EIDDataGroups;", null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params.rfid.dg']/class[@name='EIDDataGroups']/method[@name='fromJson' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("fromJson", "(Ljava/lang/String;)Lcom/lorbevel/documentreader/api/params/rfid/dg/EIDDataGroups;", "")]
		public new static unsafe global::Com.Lorbevel.Documentreader.Api.Params.Rfid.DG.EIDDataGroups FromJson (string? json)
		{
			// Makes a Java string from json; the finally block deletes that local reference even
			// if fromJson throws.
			IntPtr native_json = JNIEnv.NewString (json);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_json);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("fromJson.(Ljava/lang/String;)Lcom/lorbevel/documentreader/api/params/rfid/dg/EIDDataGroups;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Rfid.DG.EIDDataGroups> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_json);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params.rfid.dg']/class[@name='EIDDataGroups']/method[@name='fromJson' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
		[Register ("fromJson", "(Lorg/json/JSONObject;)Lcom/lorbevel/documentreader/api/params/rfid/dg/EIDDataGroups;", "")]
		public new static unsafe global::Com.Lorbevel.Documentreader.Api.Params.Rfid.DG.EIDDataGroups FromJson (global::Org.Json.JSONObject? @object)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null JSONObject goes to Java as a zero handle, which JNI treats as null.
				__args [0] = new JniArgumentValue ((@object == null) ? IntPtr.Zero : ((global::Java.Lang.Object) @object).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("fromJson.(Lorg/json/JSONObject;)Lcom/lorbevel/documentreader/api/params/rfid/dg/EIDDataGroups;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Rfid.DG.EIDDataGroups> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the managed JSONObject alive until Java returns, so its handle is not
				// released in the middle of the call.
				GC.KeepAlive (@object);
			}
		}

	}
}
