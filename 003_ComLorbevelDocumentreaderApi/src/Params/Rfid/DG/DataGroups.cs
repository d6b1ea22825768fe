/*
 * Exposes a Java object's fourteen boolean flags, DG1 through DG14, and its JSON conversion
 * methods to C#. Every property access and method call goes through JNI to the Java class named in
 * the Register attribute. Each flag can be reached three ways: the public DG property, which calls
 * the Java isDGn and setDGn methods; the protected MDG property, which reads or writes the Java
 * field directly; and a static n_ callback that Java uses to reach a managed override of the
 * property. All of these share the single static _members table, which resolves the Java class,
 * method IDs and field IDs from "name.signature" strings. Callback delegates are built the first
 * time they are requested and then cached in static fields.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Lorbevel.Documentreader.Api.Params.Rfid.DG
{
    /// <summary>
    /// Abstract, and bound by the attribute to the named Java class. DoNotGenerateAcw tells the
    /// build that no Java wrapper class is made for this type itself, so only managed subclasses
    /// get one.
    /// </summary>
    [global::Android.Runtime.Register("com/lorbevel/documentreader/api/params/rfid/dg/DataGroups", DoNotGenerateAcw = true)]
    public abstract class DataGroups : global::Java.Lang.Object
    {
        /// <summary>
        /// One table shared by every member below. It resolves and caches Java IDs from keys such
        /// as "isDG1.()Z", meaning method isDG1, no arguments, boolean result, or "mDG1.Z", meaning
        /// field mDG1 of JNI type Z (boolean).
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/lorbevel/documentreader/api/params/rfid/dg/DataGroups", typeof(DataGroups));

        /// <summary>
        /// Raw JNI handle of the bound Java class, read from the same table the instance members
        /// use. The `new` modifier hides the base class's class_ref, so code in this type sees this
        /// class's handle.
        /// </summary>
        internal static new IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

		/// <summary>
		/// Hands the base Java.Lang.Object machinery this type's member table. Returning any other
		/// table would make the inherited members resolve IDs against a different Java class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Java class that marks where this binding's own methods live. The runtime compares an
		/// instance against it when it decides how to dispatch.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed counterpart of ThresholdClass. Both values come from _members, so they always
		/// describe the same class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

        /// <summary>
        /// Wraps a Java object that already exists. The transfer value says whether the new wrapper
        /// takes over the given reference (TransferLocalRef or TransferGlobalRef) or leaves it with
        /// the caller (DoNotTransfer). The runtime uses this constructor when a Java instance first
        /// reaches C#.
        /// </summary>
        protected DataGroups(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Registered as the Java no-argument constructor "()V". The base call starts with a zero
        /// handle so that this body decides whether a Java object must be created.
        /// </summary>
        [global::Android.Runtime.Register(".ctor", "()V", "")]
        public unsafe DataGroups() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A handle is already set when Java created the object and the runtime is now building
            // its managed peer. Creating a second Java object here would leave the managed peer
            // and the Java object out of step.
            if (Handle != IntPtr.Zero)
                return;

            try
            {
                // Starts creation for GetType() rather than for DataGroups. A managed subclass
                // therefore gets its own Java class, while the abstract Java class itself cannot
                // be instantiated.
                JniObjectReference __r = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
                // Takes ownership of the local reference and registers the peer before the Java
                // constructor runs. Any callback that Java makes during construction can then find
                // this object.
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                // Completes construction with the Java "()V" constructor. This step has to follow
                // SetHandle, because it needs the registered handle.
                _members.InstanceMethods.FinishCreateInstance("()V", this, null);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Cached callback that lets Java's isDG1 reach a managed override of DG1. It stays null
        /// until GetIsDG1Handler first runs.
        /// </summary>
        static Delegate cb_isDG1;
#pragma warning disable 0169
        /// <summary>
        /// Named as the connector in the Register attribute on DG1's getter. The runtime calls it
        /// when it registers native methods for a managed subclass that overrides DG1.
        /// JNINativeWrapper wraps the delegate so that a managed exception is handed back to Java
        /// instead of crossing the JNI boundary.
        /// </summary>
        static Delegate GetIsDG1Handler()
        {
            // The _JniMarshal_PP_Z delegate type fixes the native shape of the callback: two
            // pointers in (the JNI environment and the Java this), and a boolean out.
            if (cb_isDG1 == null)
                cb_isDG1 = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_Z)n_IsDG1);
            return cb_isDG1;
        }

        /// <summary>
        /// Java calls this entry point. native__this is a reference borrowed for the duration of
        /// the call, hence DoNotTransfer. GetObject returns the managed peer already registered for
        /// that Java object.
        /// </summary>
        static bool n_IsDG1(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Lorbevel.Documentreader.Api.Params.Rfid.DG.DataGroups __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Rfid.DG.DataGroups>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Reads through the virtual property, so a subclass override of DG1 supplies the value
            // Java receives.
            return __this.DG1;
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached callback for Java's setDG1. Like cb_isDG1, it is created on the first request and
        /// then reused.
        /// </summary>
        static Delegate cb_setDG1_Z;
#pragma warning disable 0169
        /// <summary>
        /// Connector named on DG1's setter. The _JniMarshal_PPZ_V delegate shape takes the
        /// environment, this and a boolean, and returns nothing.
        /// </summary>
        static Delegate GetSetDG1_ZHandler()
        {
            if (cb_setDG1_Z == null)
                cb_setDG1_Z = JNINativeWrapper.CreateDelegate((_JniMarshal_PPZ_V)n_SetDG1_Z);
            return cb_setDG1_Z;
        }

        /// <summary>
        /// The jboolean from Java arrives already converted to bool. Assigning it through DG1 keeps
        /// any setter override in control of the write.
        /// </summary>
        static void n_SetDG1_Z(IntPtr jnienv, IntPtr native__this, bool dG1)
        {
            global::Com.Lorbevel.Documentreader.Api.Params.Rfid.DG.DataGroups __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Rfid.DG.DataGroups>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.DG1 = dG1;
        }
#pragma warning restore 0169

        /// <summary>
        /// Maps the protected property onto the Java field mDG1.
        /// </summary>
        [Register("mDG1")]
        protected bool MDG1 {
            get {
                // Reads the Java field directly, without calling isDG1. If a Java subclass
                // overrides isDG1, MDG1 and DG1 can return different values.
                return _members.InstanceFields.GetBooleanValue("mDG1.Z", this);
            }
            set {
                // Writes the field without going through setDG1, so nothing that setDG1 does on
                // the Java side happens here.
                _members.InstanceFields.SetValue("mDG1.Z", this, value);
            }
        }

        /// <summary>
        /// Virtual so that managed subclasses can override it. The Register attributes on its
        /// accessors link each accessor to its Java method and to the connector that builds the
        /// callback.
        /// </summary>
        public virtual unsafe bool DG1 {
            [global::Android.Runtime.Register("isDG1", "()Z", "GetIsDG1Handler")]
            get
            {
                // Method key in name.signature form: isDG1, taking nothing ("()") and returning a
                // boolean ("Z").
                const string __id = "isDG1.()Z";
                try
                {
                    // Java.Interop compares the runtime type with the peer type. For the bound
                    // type itself it makes a normal virtual call. For a managed subclass it calls
                    // this class's isDG1 non-virtually, so a subclass override that reads base.DG1
                    // does not loop back into itself through Java.
                    bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod(__id, this, null);
                    return __rm;
                }
                finally
                {
                }
            }

            [global::Android.Runtime.Register("setDG1", "(Z)V", "GetSetDG1_ZHandler")]
            set
            {
                // Key for setDG1 with signature "(Z)V": one boolean argument and a void result.
                const string __id = "setDG1.(Z)V";
                try
                {
                    // Reserves one JNI argument slot on the stack. The memory lasts only until the
                    // setter returns, which covers the synchronous call below.
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    // Packs the bool as a JNI jboolean in the first and only slot. The slot order
                    // must match the "(Z)V" signature.
                    __args [0] = new JniArgumentValue(value);
                    // The same virtual-or-non-virtual choice as the getter applies, based on this
                    // object's runtime type.
                    _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// Cached callback for isDG10. The members for DG10 through DG14 follow DG1 because the
        /// members are in string sort order; the logic does not depend on this order.
        /// </summary>
        static Delegate cb_isDG10;
#pragma warning disable 0169
        /// <summary>
        /// Connector for DG10's getter. The delegate is created only on the first request and then
        /// reused for every later registration.
        /// </summary>
        static Delegate GetIsDG10Handler()
        {
            if (cb_isDG10 == null)
                cb_isDG10 = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_Z)n_IsDG10);
            return cb_isDG10;
        }

        /// <summary>
        /// Java reaches a managed override of DG10 through this method. The borrowed this reference
        /// is looked up without taking ownership.
        /// </summary>
        static bool n_IsDG10(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Lorbevel.Documentreader.Api.Params.Rfid.DG.DataGroups __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Rfid.DG.DataGroups>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.DG10;
        }
#pragma warning restore 0169

        static Delegate cb_setDG10_Z;
#pragma warning disable 0169
        /// <summary>
        /// Connector for the setDG10 callback. The runtime requests it only when it registers a
        /// subclass that overrides DG10.
        /// </summary>
        static Delegate GetSetDG10_ZHandler()
        {
            if (cb_setDG10_Z == null)
                cb_setDG10_Z = JNINativeWrapper.CreateDelegate((_JniMarshal_PPZ_V)n_SetDG10_Z);
            return cb_setDG10_Z;
        }

        /// <summary>
        /// Forwards Java's boolean argument to the DG10 property, so an overriding setter sees the
        /// assignment.
        /// </summary>
        static void n_SetDG10_Z(IntPtr jnienv, IntPtr native__this, bool dG10)
        {
            global::Com.Lorbevel.Documentreader.Api.Params.Rfid.DG.DataGroups __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Rfid.DG.DataGroups>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.DG10 = dG10;
        }
#pragma warning restore 0169

        /// <summary>
        /// Binds the protected property to the Java field mDG10.
        /// </summary>
        [Register("mDG10")]
        protected bool MDG10 {
            get {
                // Field key "mDG10.Z": field mDG10 of boolean type. The read skips isDG10
                // entirely.
                return _members.InstanceFields.GetBooleanValue("mDG10.Z", this);
            }
            set {
                // Direct field write. Code that needs setDG10's behaviour must assign DG10
                // instead.
                _members.InstanceFields.SetValue("mDG10.Z", this, value);
            }
        }

        public virtual unsafe bool DG10 {
            [global::Android.Runtime.Register("isDG10", "()Z", "GetIsDG10Handler")]
            get
            {
                const string __id = "isDG10.()Z";
                try
                {
                    // Calls Java isDG10 and returns its boolean unchanged.
                    bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod(__id, this, null);
                    return __rm;
                }
                finally
                {
                }
            }

            [global::Android.Runtime.Register("setDG10", "(Z)V", "GetSetDG10_ZHandler")]
            set
            {
                const string __id = "setDG10.(Z)V";
                try
                {
                    // Single stack slot for the one boolean parameter of setDG10.
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args [0] = new JniArgumentValue(value);
                    // Invokes setDG10 with the packed argument. Nothing is returned, per the "V"
                    // in the signature.
                    _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// Cached callback for isDG11. It is null until its connector first runs.
        /// </summary>
        static Delegate cb_isDG11;
#pragma warning disable 0169
        static Delegate GetIsDG11Handler()
        {
            if (cb_isDG11 == null)
                cb_isDG11 = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_Z)n_IsDG11);
            return cb_isDG11;
        }

        /// <summary>
        /// Callback for Java's isDG11. It resolves the existing managed peer and returns that
        /// peer's DG11 value.
        /// </summary>
        static bool n_IsDG11(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Lorbevel.Documentreader.Api.Params.Rfid.DG.DataGroups __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Rfid.DG.DataGroups>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.DG11;
        }
#pragma warning restore 0169

        static Delegate cb_setDG11_Z;
#pragma warning disable 0169
        /// <summary>
        /// Builds the setDG11 callback once and caches it in cb_setDG11_Z.
        /// </summary>
        static Delegate GetSetDG11_ZHandler()
        {
            if (cb_setDG11_Z == null)
                cb_setDG11_Z = JNINativeWrapper.CreateDelegate((_JniMarshal_PPZ_V)n_SetDG11_Z);
            return cb_setDG11_Z;
        }

        /// <summary>
        /// Forwards the incoming boolean through the virtual DG11 setter rather than writing the
        /// field.
        /// </summary>
        static void n_SetDG11_Z(IntPtr jnienv, IntPtr native__this, bool dG11)
        {
            global::Com.Lorbevel.Documentreader.Api.Params.Rfid.DG.DataGroups __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Rfid.DG.DataGroups>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.DG11 = dG11;
        }
#pragma warning restore 0169

        [Register("mDG11")]
        protected bool MDG11 {
            get {
                // Reads mDG11 straight from the Java object. This value can differ from DG11 when
                // a Java subclass overrides isDG11.
                return _members.InstanceFields.GetBooleanValue("mDG11.Z", this);
            }
            set {
                // Writes mDG11 without calling setDG11.
                _members.InstanceFields.SetValue("mDG11.Z", this, value);
            }
        }

        /// <summary>
        /// Virtual boolean wrapper around isDG11 and setDG11. Overriding it changes what both
        /// managed callers and Java callbacks see.
        /// </summary>
        public virtual unsafe bool DG11 {
            [global::Android.Runtime.Register("isDG11", "()Z", "GetIsDG11Handler")]
            get
            {
                const string __id = "isDG11.()Z";
                try
                {
                    // Dispatches according to this object's runtime type, as the DG1 getter does.
                    bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod(__id, this, null);
                    return __rm;
                }
                finally
                {
                }
            }

            [global::Android.Runtime.Register("setDG11", "(Z)V", "GetSetDG11_ZHandler")]
            set
            {
                const string __id = "setDG11.(Z)V";
                try
                {
                    // One argument slot, matching the single Z in "(Z)V".
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args [0] = new JniArgumentValue(value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// Cached callback for isDG12.
        /// </summary>
        static Delegate cb_isDG12;
#pragma warning disable 0169
        static Delegate GetIsDG12Handler()
        {
            if (cb_isDG12 == null)
                cb_isDG12 = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_Z)n_IsDG12);
            return cb_isDG12;
        }

        /// <summary>
        /// Java enters here for isDG12. GetObject with DoNotTransfer leaves ownership of
        /// native__this with the caller.
        /// </summary>
        static bool n_IsDG12(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Lorbevel.Documentreader.Api.Params.Rfid.DG.DataGroups __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Rfid.DG.DataGroups>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.DG12;
        }
#pragma warning restore 0169

        static Delegate cb_setDG12_Z;
#pragma warning disable 0169
        /// <summary>
        /// Connector for DG12's setter. JNINativeWrapper keeps a managed exception from escaping
        /// into Java unhandled.
        /// </summary>
        static Delegate GetSetDG12_ZHandler()
        {
            if (cb_setDG12_Z == null)
                cb_setDG12_Z = JNINativeWrapper.CreateDelegate((_JniMarshal_PPZ_V)n_SetDG12_Z);
            return cb_setDG12_Z;
        }

        /// <summary>
        /// Routes the Java argument through the DG12 property so that overrides apply.
        /// </summary>
        static void n_SetDG12_Z(IntPtr jnienv, IntPtr native__this, bool dG12)
        {
            global::Com.Lorbevel.Documentreader.Api.Params.Rfid.DG.DataGroups __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Rfid.DG.DataGroups>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.DG12 = dG12;
        }
#pragma warning restore 0169

        [Register("mDG12")]
        protected bool MDG12 {
            get {
                // Direct read of Java field mDG12 by its "mDG12.Z" key.
                return _members.InstanceFields.GetBooleanValue("mDG12.Z", this);
            }
            set {
                // Direct write of mDG12, bypassing setDG12.
                _members.InstanceFields.SetValue("mDG12.Z", this, value);
            }
        }

        public virtual unsafe bool DG12 {
            [global::Android.Runtime.Register("isDG12", "()Z", "GetIsDG12Handler")]
            get
            {
                const string __id = "isDG12.()Z";
                try
                {
                    // Invokes Java isDG12. A managed subclass instance gets a non-virtual call to
                    // this class's method.
                    bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod(__id, this, null);
                    return __rm;
                }
                finally
                {
                }
            }

            [global::Android.Runtime.Register("setDG12", "(Z)V", "GetSetDG12_ZHandler")]
            set
            {
                const string __id = "setDG12.(Z)V";
                try
                {
                    // Allocates the single JNI argument for setDG12 on the stack.
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args [0] = new JniArgumentValue(value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// Cached callback for isDG13. The cache is shared by all instances, because it is static.
        /// </summary>
        static Delegate cb_isDG13;
#pragma warning disable 0169
        static Delegate GetIsDG13Handler()
        {
            if (cb_isDG13 == null)
                cb_isDG13 = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_Z)n_IsDG13);
            return cb_isDG13;
        }

        /// <summary>
        /// Callback body for isDG13: it finds the managed peer and reads its virtual DG13.
        /// </summary>
        static bool n_IsDG13(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Lorbevel.Documentreader.Api.Params.Rfid.DG.DataGroups __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Rfid.DG.DataGroups>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.DG13;
        }
#pragma warning restore 0169

        static Delegate cb_setDG13_Z;
#pragma warning disable 0169
        /// <summary>
        /// Lazily builds the setDG13 callback with the boolean-in, void-out delegate shape.
        /// </summary>
        static Delegate GetSetDG13_ZHandler()
        {
            if (cb_setDG13_Z == null)
                cb_setDG13_Z = JNINativeWrapper.CreateDelegate((_JniMarshal_PPZ_V)n_SetDG13_Z);
            return cb_setDG13_Z;
        }

        /// <summary>
        /// The Java boolean becomes an assignment to DG13, so managed overrides decide what
        /// happens.
        /// </summary>
        static void n_SetDG13_Z(IntPtr jnienv, IntPtr native__this, bool dG13)
        {
            global::Com.Lorbevel.Documentreader.Api.Params.Rfid.DG.DataGroups __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Rfid.DG.DataGroups>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.DG13 = dG13;
        }
#pragma warning restore 0169

        [Register("mDG13")]
        protected bool MDG13 {
            get {
                // Reads field mDG13 directly. The "Z" suffix in the key must match the Java
                // field's boolean type for the lookup to succeed.
                return _members.InstanceFields.GetBooleanValue("mDG13.Z", this);
            }
            set {
                // Sets mDG13 in place without calling setDG13.
                _members.InstanceFields.SetValue("mDG13.Z", this, value);
            }
        }

        public virtual unsafe bool DG13 {
            [global::Android.Runtime.Register("isDG13", "()Z", "GetIsDG13Handler")]
            get
            {
                const string __id = "isDG13.()Z";
                try
                {
                    // Boolean result of Java isDG13.
                    bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod(__id, this, null);
                    return __rm;
                }
                finally
                {
                }
            }

            [global::Android.Runtime.Register("setDG13", "(Z)V", "GetSetDG13_ZHandler")]
            set
            {
                const string __id = "setDG13.(Z)V";
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    // The boolean for setDG13 is stored in argument slot 0.
                    __args [0] = new JniArgumentValue(value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// Cached callback for isDG14.
        /// </summary>
        static Delegate cb_isDG14;
#pragma warning disable 0169
        static Delegate GetIsDG14Handler()
        {
            if (cb_isDG14 == null)
                cb_isDG14 = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_Z)n_IsDG14);
            return cb_isDG14;
        }

        /// <summary>
        /// Entry point for Java's isDG14. It reads DG14 on the existing managed peer.
        /// </summary>
        static bool n_IsDG14(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Lorbevel.Documentreader.Api.Params.Rfid.DG.DataGroups __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Rfid.DG.DataGroups>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.DG14;
        }
#pragma warning restore 0169

        static Delegate cb_setDG14_Z;
#pragma warning disable 0169
        /// <summary>
        /// Connector for setDG14 that builds and caches the delegate on first use.
        /// </summary>
        static Delegate GetSetDG14_ZHandler()
        {
            if (cb_setDG14_Z == null)
                cb_setDG14_Z = JNINativeWrapper.CreateDelegate((_JniMarshal_PPZ_V)n_SetDG14_Z);
            return cb_setDG14_Z;
        }

        /// <summary>
        /// Passes the boolean from Java into the virtual DG14 setter.
        /// </summary>
        static void n_SetDG14_Z(IntPtr jnienv, IntPtr native__this, bool dG14)
        {
            global::Com.Lorbevel.Documentreader.Api.Params.Rfid.DG.DataGroups __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Rfid.DG.DataGroups>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.DG14 = dG14;
        }
#pragma warning restore 0169

        [Register("mDG14")]
        protected bool MDG14 {
            get {
                // Field read for mDG14 that skips isDG14.
                return _members.InstanceFields.GetBooleanValue("mDG14.Z", this);
            }
            set {
                // Field write for mDG14 that skips setDG14.
                _members.InstanceFields.SetValue("mDG14.Z", this, value);
            }
        }

        public virtual unsafe bool DG14 {
            [global::Android.Runtime.Register("isDG14", "()Z", "GetIsDG14Handler")]
            get
            {
                const string __id = "isDG14.()Z";
                try
                {
                    // Calls Java isDG14, choosing between virtual and non-virtual dispatch by
                    // runtime type.
                    bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod(__id, this, null);
                    return __rm;
                }
                finally
                {
                }
            }

            [global::Android.Runtime.Register("setDG14", "(Z)V", "GetSetDG14_ZHandler")]
            set
            {
                const string __id = "setDG14.(Z)V";
                try
                {
                    // One stack slot for the setDG14 argument.
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args [0] = new JniArgumentValue(value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// Cached callback for isDG2.
        /// </summary>
        static Delegate cb_isDG2;
#pragma warning disable 0169
        static Delegate GetIsDG2Handler()
        {
            if (cb_isDG2 == null)
                cb_isDG2 = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_Z)n_IsDG2);
            return cb_isDG2;
        }

        /// <summary>
        /// Java reaches DG2 overrides through this method. It never takes ownership of the this
        /// reference.
        /// </summary>
        static bool n_IsDG2(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Lorbevel.Documentreader.Api.Params.Rfid.DG.DataGroups __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Rfid.DG.DataGroups>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.DG2;
        }
#pragma warning restore 0169

        static Delegate cb_setDG2_Z;
#pragma warning disable 0169
        /// <summary>
        /// Builds the setDG2 callback once, using the PPZ_V delegate shape.
        /// </summary>
        static Delegate GetSetDG2_ZHandler()
        {
            if (cb_setDG2_Z == null)
                cb_setDG2_Z = JNINativeWrapper.CreateDelegate((_JniMarshal_PPZ_V)n_SetDG2_Z);
            return cb_setDG2_Z;
        }

        /// <summary>
        /// Hands the Java boolean to the DG2 setter.
        /// </summary>
        static void n_SetDG2_Z(IntPtr jnienv, IntPtr native__this, bool dG2)
        {
            global::Com.Lorbevel.Documentreader.Api.Params.Rfid.DG.DataGroups __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Rfid.DG.DataGroups>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.DG2 = dG2;
        }
#pragma warning restore 0169

        [Register("mDG2")]
        protected bool MDG2 {
            get {
                // "mDG2.Z" names field mDG2 of boolean type. The read bypasses isDG2.
                return _members.InstanceFields.GetBooleanValue("mDG2.Z", this);
            }
            set {
                // Writes mDG2 directly.
                _members.InstanceFields.SetValue("mDG2.Z", this, value);
            }
        }

        public virtual unsafe bool DG2 {
            [global::Android.Runtime.Register("isDG2", "()Z", "GetIsDG2Handler")]
            get
            {
                const string __id = "isDG2.()Z";
                try
                {
                    // Result of Java isDG2, returned as is.
                    bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod(__id, this, null);
                    return __rm;
                }
                finally
                {
                }
            }

            [global::Android.Runtime.Register("setDG2", "(Z)V", "GetSetDG2_ZHandler")]
            set
            {
                const string __id = "setDG2.(Z)V";
                try
                {
                    // Argument slot for setDG2's single boolean.
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args [0] = new JniArgumentValue(value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// Cached callback for isDG3.
        /// </summary>
        static Delegate cb_isDG3;
#pragma warning disable 0169
        static Delegate GetIsDG3Handler()
        {
            if (cb_isDG3 == null)
                cb_isDG3 = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_Z)n_IsDG3);
            return cb_isDG3;
        }

        /// <summary>
        /// Reads DG3 on the peer that matches the Java this. With DoNotTransfer, Java keeps its
        /// reference.
        /// </summary>
        static bool n_IsDG3(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Lorbevel.Documentreader.Api.Params.Rfid.DG.DataGroups __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Rfid.DG.DataGroups>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.DG3;
        }
#pragma warning restore 0169

        static Delegate cb_setDG3_Z;
#pragma warning disable 0169
        /// <summary>
        /// Lazy connector for the setDG3 callback.
        /// </summary>
        static Delegate GetSetDG3_ZHandler()
        {
            if (cb_setDG3_Z == null)
                cb_setDG3_Z = JNINativeWrapper.CreateDelegate((_JniMarshal_PPZ_V)n_SetDG3_Z);
            return cb_setDG3_Z;
        }

        /// <summary>
        /// Forwards the Java value to the DG3 setter.
        /// </summary>
        static void n_SetDG3_Z(IntPtr jnienv, IntPtr native__this, bool dG3)
        {
            global::Com.Lorbevel.Documentreader.Api.Params.Rfid.DG.DataGroups __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Rfid.DG.DataGroups>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.DG3 = dG3;
        }
#pragma warning restore 0169

        [Register("mDG3")]
        protected bool MDG3 {
            get {
                // Direct field read of mDG3.
                return _members.InstanceFields.GetBooleanValue("mDG3.Z", this);
            }
            set {
                // Direct field write of mDG3. setDG3 is not called.
                _members.InstanceFields.SetValue("mDG3.Z", this, value);
            }
        }

        public virtual unsafe bool DG3 {
            [global::Android.Runtime.Register("isDG3", "()Z", "GetIsDG3Handler")]
            get
            {
                const string __id = "isDG3.()Z";
                try
                {
                    // Invokes isDG3 through the shared member table.
                    bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod(__id, this, null);
                    return __rm;
                }
                finally
                {
                }
            }

            [global::Android.Runtime.Register("setDG3", "(Z)V", "GetSetDG3_ZHandler")]
            set
            {
                const string __id = "setDG3.(Z)V";
                try
                {
                    // Stack slot for the boolean passed to setDG3.
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args [0] = new JniArgumentValue(value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// Cached callback for isDG4.
        /// </summary>
        static Delegate cb_isDG4;
#pragma warning disable 0169
        static Delegate GetIsDG4Handler()
        {
            if (cb_isDG4 == null)
                cb_isDG4 = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_Z)n_IsDG4);
            return cb_isDG4;
        }

        /// <summary>
        /// Callback for isDG4. The value Java gets comes from the managed DG4, which may be
        /// overridden.
        /// </summary>
        static bool n_IsDG4(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Lorbevel.Documentreader.Api.Params.Rfid.DG.DataGroups __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Rfid.DG.DataGroups>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.DG4;
        }
#pragma warning restore 0169

        static Delegate cb_setDG4_Z;
#pragma warning disable 0169
        /// <summary>
        /// Connector for setDG4, cached in cb_setDG4_Z after the first call.
        /// </summary>
        static Delegate GetSetDG4_ZHandler()
        {
            if (cb_setDG4_Z == null)
                cb_setDG4_Z = JNINativeWrapper.CreateDelegate((_JniMarshal_PPZ_V)n_SetDG4_Z);
            return cb_setDG4_Z;
        }

        /// <summary>
        /// Java's argument goes through the DG4 setter.
        /// </summary>
        static void n_SetDG4_Z(IntPtr jnienv, IntPtr native__this, bool dG4)
        {
            global::Com.Lorbevel.Documentreader.Api.Params.Rfid.DG.DataGroups __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Rfid.DG.DataGroups>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.DG4 = dG4;
        }
#pragma warning restore 0169

        [Register("mDG4")]
        protected bool MDG4 {
            get {
                // Reads Java field mDG4 without a method call.
                return _members.InstanceFields.GetBooleanValue("mDG4.Z", this);
            }
            set {
                // Writes Java field mDG4 without a method call.
                _members.InstanceFields.SetValue("mDG4.Z", this, value);
            }
        }

        public virtual unsafe bool DG4 {
            [global::Android.Runtime.Register("isDG4", "()Z", "GetIsDG4Handler")]
            get
            {
                const string __id = "isDG4.()Z";
                try
                {
                    // Calls Java isDG4.
                    bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod(__id, this, null);
                    return __rm;
                }
                finally
                {
                }
            }

            [global::Android.Runtime.Register("setDG4", "(Z)V", "GetSetDG4_ZHandler")]
            set
            {
                const string __id = "setDG4.(Z)V";
                try
                {
                    // Single argument slot for setDG4.
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args [0] = new JniArgumentValue(value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// Cached callback for isDG5.
        /// </summary>
        static Delegate cb_isDG5;
#pragma warning disable 0169
        static Delegate GetIsDG5Handler()
        {
            if (cb_isDG5 == null)
                cb_isDG5 = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_Z)n_IsDG5);
            return cb_isDG5;
        }

        /// <summary>
        /// Entry for Java's isDG5. It returns DG5 from the managed peer.
        /// </summary>
        static bool n_IsDG5(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Lorbevel.Documentreader.Api.Params.Rfid.DG.DataGroups __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Rfid.DG.DataGroups>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.DG5;
        }
#pragma warning restore 0169

        static Delegate cb_setDG5_Z;
#pragma warning disable 0169
        /// <summary>
        /// Builds the setDG5 callback on first request only.
        /// </summary>
        static Delegate GetSetDG5_ZHandler()
        {
            if (cb_setDG5_Z == null)
                cb_setDG5_Z = JNINativeWrapper.CreateDelegate((_JniMarshal_PPZ_V)n_SetDG5_Z);
            return cb_setDG5_Z;
        }

        /// <summary>
        /// Forwards the boolean from Java to DG5.
        /// </summary>
        static void n_SetDG5_Z(IntPtr jnienv, IntPtr native__this, bool dG5)
        {
            global::Com.Lorbevel.Documentreader.Api.Params.Rfid.DG.DataGroups __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Rfid.DG.DataGroups>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.DG5 = dG5;
        }
#pragma warning restore 0169

        [Register("mDG5")]
        protected bool MDG5 {
            get {
                // Field read of mDG5 by name and JNI type.
                return _members.InstanceFields.GetBooleanValue("mDG5.Z", this);
            }
            set {
                // Field write of mDG5 that skips setDG5.
                _members.InstanceFields.SetValue("mDG5.Z", this, value);
            }
        }

        public virtual unsafe bool DG5 {
            [global::Android.Runtime.Register("isDG5", "()Z", "GetIsDG5Handler")]
            get
            {
                const string __id = "isDG5.()Z";
                try
                {
                    // Calls Java isDG5 and returns its result.
                    bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod(__id, this, null);
                    return __rm;
                }
                finally
                {
                }
            }

            [global::Android.Runtime.Register("setDG5", "(Z)V", "GetSetDG5_ZHandler")]
            set
            {
                const string __id = "setDG5.(Z)V";
                try
                {
                    // Argument storage for setDG5.
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args [0] = new JniArgumentValue(value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// Cached callback for isDG6.
        /// </summary>
        static Delegate cb_isDG6;
#pragma warning disable 0169
        static Delegate GetIsDG6Handler()
        {
            if (cb_isDG6 == null)
                cb_isDG6 = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_Z)n_IsDG6);
            return cb_isDG6;
        }

        /// <summary>
        /// Callback used when Java calls isDG6 on an object whose managed class overrides DG6.
        /// </summary>
        static bool n_IsDG6(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Lorbevel.Documentreader.Api.Params.Rfid.DG.DataGroups __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Rfid.DG.DataGroups>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.DG6;
        }
#pragma warning restore 0169

        static Delegate cb_setDG6_Z;
#pragma warning disable 0169
        /// <summary>
        /// Connector for setDG6 that creates and caches the delegate.
        /// </summary>
        static Delegate GetSetDG6_ZHandler()
        {
            if (cb_setDG6_Z == null)
                cb_setDG6_Z = JNINativeWrapper.CreateDelegate((_JniMarshal_PPZ_V)n_SetDG6_Z);
            return cb_setDG6_Z;
        }

        /// <summary>
        /// Hands Java's value to the DG6 setter.
        /// </summary>
        static void n_SetDG6_Z(IntPtr jnienv, IntPtr native__this, bool dG6)
        {
            global::Com.Lorbevel.Documentreader.Api.Params.Rfid.DG.DataGroups __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Rfid.DG.DataGroups>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.DG6 = dG6;
        }
#pragma warning restore 0169

        [Register("mDG6")]
        protected bool MDG6 {
            get {
                // Reads mDG6 directly; any Java override of isDG6 is not involved.
                return _members.InstanceFields.GetBooleanValue("mDG6.Z", this);
            }
            set {
                // Writes mDG6 directly.
                _members.InstanceFields.SetValue("mDG6.Z", this, value);
            }
        }

        public virtual unsafe bool DG6 {
            [global::Android.Runtime.Register("isDG6", "()Z", "GetIsDG6Handler")]
            get
            {
                const string __id = "isDG6.()Z";
                try
                {
                    // Invokes Java isDG6.
                    bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod(__id, this, null);
                    return __rm;
                }
                finally
                {
                }
            }

            [global::Android.Runtime.Register("setDG6", "(Z)V", "GetSetDG6_ZHandler")]
            set
            {
                const string __id = "setDG6.(Z)V";
                try
                {
                    // One stack slot holding setDG6's argument.
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args [0] = new JniArgumentValue(value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// Cached callback for isDG7.
        /// </summary>
        static Delegate cb_isDG7;
#pragma warning disable 0169
        static Delegate GetIsDG7Handler()
        {
            if (cb_isDG7 == null)
                cb_isDG7 = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_Z)n_IsDG7);
            return cb_isDG7;
        }

        /// <summary>
        /// Reads DG7 from the managed peer when Java calls isDG7.
        /// </summary>
        static bool n_IsDG7(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Lorbevel.Documentreader.Api.Params.Rfid.DG.DataGroups __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Rfid.DG.DataGroups>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.DG7;
        }
#pragma warning restore 0169

        static Delegate cb_setDG7_Z;
#pragma warning disable 0169
        /// <summary>
        /// Lazy connector for the setDG7 callback.
        /// </summary>
        static Delegate GetSetDG7_ZHandler()
        {
            if (cb_setDG7_Z == null)
                cb_setDG7_Z = JNINativeWrapper.CreateDelegate((_JniMarshal_PPZ_V)n_SetDG7_Z);
            return cb_setDG7_Z;
        }

        /// <summary>
        /// Routes the Java argument into DG7.
        /// </summary>
        static void n_SetDG7_Z(IntPtr jnienv, IntPtr native__this, bool dG7)
        {
            global::Com.Lorbevel.Documentreader.Api.Params.Rfid.DG.DataGroups __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Rfid.DG.DataGroups>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.DG7 = dG7;
        }
#pragma warning restore 0169

        [Register("mDG7")]
        protected bool MDG7 {
            get {
                // Field read of mDG7.
                return _members.InstanceFields.GetBooleanValue("mDG7.Z", this);
            }
            set {
                // Field write of mDG7 that bypasses setDG7.
                _members.InstanceFields.SetValue("mDG7.Z", this, value);
            }
        }

        public virtual unsafe bool DG7 {
            [global::Android.Runtime.Register("isDG7", "()Z", "GetIsDG7Handler")]
            get
            {
                const string __id = "isDG7.()Z";
                try
                {
                    // Calls Java isDG7.
                    bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod(__id, this, null);
                    return __rm;
                }
                finally
                {
                }
            }

            [global::Android.Runtime.Register("setDG7", "(Z)V", "GetSetDG7_ZHandler")]
            set
            {
                const string __id = "setDG7.(Z)V";
                try
                {
                    // Argument slot for setDG7.
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args [0] = new JniArgumentValue(value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// Cached callback for isDG8.
        /// </summary>
        static Delegate cb_isDG8;
#pragma warning disable 0169
        static Delegate GetIsDG8Handler()
        {
            if (cb_isDG8 == null)
                cb_isDG8 = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_Z)n_IsDG8);
            return cb_isDG8;
        }

        /// <summary>
        /// Java enters here for isDG8 and is answered from DG8.
        /// </summary>
        static bool n_IsDG8(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Lorbevel.Documentreader.Api.Params.Rfid.DG.DataGroups __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Rfid.DG.DataGroups>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.DG8;
        }
#pragma warning restore 0169

        static Delegate cb_setDG8_Z;
#pragma warning disable 0169
        /// <summary>
        /// Connector for setDG8, built once per process.
        /// </summary>
        static Delegate GetSetDG8_ZHandler()
        {
            if (cb_setDG8_Z == null)
                cb_setDG8_Z = JNINativeWrapper.CreateDelegate((_JniMarshal_PPZ_V)n_SetDG8_Z);
            return cb_setDG8_Z;
        }

        /// <summary>
        /// Sends the incoming boolean through the DG8 setter.
        /// </summary>
        static void n_SetDG8_Z(IntPtr jnienv, IntPtr native__this, bool dG8)
        {
            global::Com.Lorbevel.Documentreader.Api.Params.Rfid.DG.DataGroups __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Rfid.DG.DataGroups>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.DG8 = dG8;
        }
#pragma warning restore 0169

        [Register("mDG8")]
        protected bool MDG8 {
            get {
                // Reads mDG8 directly.
                return _members.InstanceFields.GetBooleanValue("mDG8.Z", this);
            }
            set {
                // Writes mDG8 directly.
                _members.InstanceFields.SetValue("mDG8.Z", this, value);
            }
        }

        public virtual unsafe bool DG8 {
            [global::Android.Runtime.Register("isDG8", "()Z", "GetIsDG8Handler")]
            get
            {
                const string __id = "isDG8.()Z";
                try
                {
                    // Calls Java isDG8.
                    bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod(__id, this, null);
                    return __rm;
                }
                finally
                {
                }
            }

            [global::Android.Runtime.Register("setDG8", "(Z)V", "GetSetDG8_ZHandler")]
            set
            {
                const string __id = "setDG8.(Z)V";
                try
                {
                    // Stack argument for setDG8.
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args [0] = new JniArgumentValue(value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// Cached callback for isDG9, the last of the fourteen flags.
        /// </summary>
        static Delegate cb_isDG9;
#pragma warning disable 0169
        static Delegate GetIsDG9Handler()
        {
            if (cb_isDG9 == null)
                cb_isDG9 = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_Z)n_IsDG9);
            return cb_isDG9;
        }

        /// <summary>
        /// Callback for isDG9 that returns the managed DG9 value.
        /// </summary>
        static bool n_IsDG9(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Lorbevel.Documentreader.Api.Params.Rfid.DG.DataGroups __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Rfid.DG.DataGroups>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.DG9;
        }
#pragma warning restore 0169

        static Delegate cb_setDG9_Z;
#pragma warning disable 0169
        /// <summary>
        /// Connector that creates and caches the setDG9 callback.
        /// </summary>
        static Delegate GetSetDG9_ZHandler()
        {
            if (cb_setDG9_Z == null)
                cb_setDG9_Z = JNINativeWrapper.CreateDelegate((_JniMarshal_PPZ_V)n_SetDG9_Z);
            return cb_setDG9_Z;
        }

        /// <summary>
        /// Forwards Java's boolean to the DG9 setter.
        /// </summary>
        static void n_SetDG9_Z(IntPtr jnienv, IntPtr native__this, bool dG9)
        {
            global::Com.Lorbevel.Documentreader.Api.Params.Rfid.DG.DataGroups __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Rfid.DG.DataGroups>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.DG9 = dG9;
        }
#pragma warning restore 0169

        [Register("mDG9")]
        protected bool MDG9 {
            get {
                // Reads mDG9 without calling isDG9.
                return _members.InstanceFields.GetBooleanValue("mDG9.Z", this);
            }
            set {
                // Writes mDG9 without calling setDG9.
                _members.InstanceFields.SetValue("mDG9.Z", this, value);
            }
        }

        public virtual unsafe bool DG9 {
            [global::Android.Runtime.Register("isDG9", "()Z", "GetIsDG9Handler")]
            get
            {
                const string __id = "isDG9.()Z";
                try
                {
                    // Calls Java isDG9.
                    bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod(__id, this, null);
                    return __rm;
                }
                finally
                {
                }
            }

            [global::Android.Runtime.Register("setDG9", "(Z)V", "GetSetDG9_ZHandler")]
            set
            {
                const string __id = "setDG9.(Z)V";
                try
                {
                    // Single JNI argument slot for setDG9.
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args [0] = new JniArgumentValue(value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// Cached callback for Java's toJson. The _JniMarshal_PP_L shape below returns an object
        /// reference rather than a primitive.
        /// </summary>
        static Delegate cb_toJson;
#pragma warning disable 0169
        static Delegate GetToJsonHandler()
        {
            if (cb_toJson == null)
                cb_toJson = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_ToJson);
            return cb_toJson;
        }

        /// <summary>
        /// Lets Java call a managed override of ToJson. The .NET string result must become a Java
        /// string reference before it can be returned.
        /// </summary>
        static IntPtr n_ToJson(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Lorbevel.Documentreader.Api.Params.Rfid.DG.DataGroups __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Rfid.DG.DataGroups>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // NewString creates a new Java string from the managed text and returns its local
            // reference as the value of the Java call.
            return JNIEnv.NewString (__this.ToJson ());
        }
#pragma warning restore 0169

        /// <summary>
        /// Public wrapper for Java toJson, whose signature "()Ljava/lang/String;" returns a Java
        /// String.
        /// </summary>
        [global::Android.Runtime.Register("toJson", "()Ljava/lang/String;", "GetToJsonHandler")]
        public virtual unsafe string ToJson()
        {
            const string __id = "toJson.()Ljava/lang/String;";
            try
            {
                // Result is a JNI object reference that this method now owns and must release.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                // Copies the Java string into a .NET string. TransferLocalRef releases the local
                // reference afterwards, so repeated calls do not pile up local references.
                return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Cached callback for toJsonObject.
        /// </summary>
        static Delegate cb_toJsonObject;
#pragma warning disable 0169
        static Delegate GetToJsonObjectHandler()
        {
            if (cb_toJsonObject == null)
                cb_toJsonObject = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_ToJsonObject);
            return cb_toJsonObject;
        }

        /// <summary>
        /// Returns a managed override's JSONObject to Java.
        /// </summary>
        static IntPtr n_ToJsonObject(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Lorbevel.Documentreader.Api.Params.Rfid.DG.DataGroups __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Rfid.DG.DataGroups>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // ToLocalJniHandle gives Java a new local reference to the JSONObject's Java object,
            // which Java receives as the return value.
            return JNIEnv.ToLocalJniHandle(__this.ToJsonObject());
        }
#pragma warning restore 0169

        /// <summary>
        /// Protected, so only subclasses call it. It returns the Java org.json.JSONObject produced
        /// by toJsonObject.
        /// </summary>
        [global::Android.Runtime.Register("toJsonObject", "()Lorg/json/JSONObject;", "GetToJsonObjectHandler")]
        protected virtual unsafe global::Org.Json.JSONObject ToJsonObject()
        {
            const string __id = "toJsonObject.()Lorg/json/JSONObject;";
            try
            {
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                // GetObject reuses the managed wrapper already registered for that Java object, or
                // creates one. TransferLocalRef hands it ownership of the returned local
                // reference.
                return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Cached callback for updateDGsFromJson, whose delegate shape takes one object argument
        /// and returns nothing.
        /// </summary>
        static Delegate cb_updateDGsFromJson_Lorg_json_JSONObject_;
#pragma warning disable 0169
        static Delegate GetUpdateDGsFromJson_Lorg_json_JSONObject_Handler()
        {
            if (cb_updateDGsFromJson_Lorg_json_JSONObject_ == null)
                cb_updateDGsFromJson_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_UpdateDGsFromJson_Lorg_json_JSONObject_);
            return cb_updateDGsFromJson_Lorg_json_JSONObject_;
        }

        /// <summary>
        /// Java calls this with two borrowed references, this and the JSONObject argument. Neither
        /// is taken over.
        /// </summary>
        static void n_UpdateDGsFromJson_Lorg_json_JSONObject_(IntPtr jnienv, IntPtr native__this, IntPtr native__object)
        {
            global::Com.Lorbevel.Documentreader.Api.Params.Rfid.DG.DataGroups __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Rfid.DG.DataGroups>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Wraps the argument with DoNotTransfer. A null Java argument arrives as a zero handle
            // and gives a null @object.
            global::Org.Json.JSONObject @object = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject>(native__object, JniHandleOwnership.DoNotTransfer);
            // Dispatches virtually, so a managed override of UpdateDGsFromJson handles the call.
            __this.UpdateDGsFromJson (@object);
        }
#pragma warning restore 0169

        /// <summary>
        /// Protected entry that passes a JSONObject to Java updateDGsFromJson, with signature
        /// "(Lorg/json/JSONObject;)V".
        /// </summary>
        [global::Android.Runtime.Register("updateDGsFromJson", "(Lorg/json/JSONObject;)V", "GetUpdateDGsFromJson_Lorg_json_JSONObject_Handler")]
        protected virtual unsafe void UpdateDGsFromJson(global::Org.Json.JSONObject @object)
        {
            const string __id = "updateDGsFromJson.(Lorg/json/JSONObject;)V";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                // A null argument is sent as IntPtr.Zero, which Java sees as null. The cast to
                // Java.Lang.Object reaches the Handle of the wrapped Java object.
                __args [0] = new JniArgumentValue((@object == null) ? IntPtr.Zero : ((global::Java.Lang.Object) @object).Handle);
                // Invokes updateDGsFromJson with the one packed reference.
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            }
            finally
            {
                // Keeps @object reachable until the Java call has returned. Without it, the
                // wrapper could be collected after its handle was read and its Java reference
                // released while Java was still using it.
                global::System.GC.KeepAlive (@object);
            }
        }
    }
}
