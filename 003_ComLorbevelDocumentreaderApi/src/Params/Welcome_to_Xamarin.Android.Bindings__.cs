/*
 * Exposes a Java settings object to managed code over JNI: Functionality reads configuration
 * values, and its nested FunctionalityEditor changes them through chained setter calls. Each bound
 * getter or method looks up a Java method by a name-and-signature key, calls it through the static
 * _members table, and converts the JNI result (int, long, float, boolean, string, list or object
 * reference) into a .NET value, taking over any returned local reference. Beside each bound Java
 * method sits a static n_ callback and a lazily cached delegate, named in the Register attribute,
 * through which Java reaches a managed subclass override. Writes go through the editor that Edit
 * returns: every Set* call returns an editor, so calls can be chained, and Apply takes no value
 * and returns nothing.
 */
#pragma warning disable 1591
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Lorbevel.Documentreader.Api.Params {
  // Metadata.xml XPath class reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='Functionality']"
  [global::Android.Runtime.Register ("com/lorbevel/documentreader/api/params/Functionality", DoNotGenerateAcw=true)]
  public class Functionality : global::Java.Lang.Object {
    /// <summary>
    /// JNI class handle for the bound Java class, read from the _members table; new hides any
    /// inherited member of the same name, so code in this assembly that names
    /// Functionality.class_ref gets this class rather than a base class.
    /// </summary>
    internal new static IntPtr class_ref {
      get {
        return _members.JniPeerType.PeerReference.Handle;
      }
    }

    /// <summary>
    /// Gives the runtime this class's peer member table, so base-class code that dispatches through
    /// JniPeerMembers uses the Java class and method-ID cache declared in _members instead of those
    /// of Java.Lang.Object.
    /// </summary>
    [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
    public override global::Java.Interop.JniPeerMembers JniPeerMembers {
      get {
        // Returns the same static instance for every object of this class; the per-instance
        // property only exposes the shared table.
        return _members;
      }
    }

    /// <summary>
    /// Reports the bound Java class handle; the runtime compares it and ThresholdType with an
    /// instance's real type when deciding how a call should be dispatched.
    /// </summary>
    [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
    protected override IntPtr ThresholdClass {
      // Same handle as class_ref, since both come from _members.JniPeerType.
      get { return _members.JniPeerType.PeerReference.Handle; }
    }

    /// <summary>
    /// Managed type recorded in _members; for an instance of a managed subclass, GetType() differs
    /// from this value, which is how the runtime tells a subclass apart from a plain wrapper of the
    /// Java object.
    /// </summary>
    [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
    protected override global::System.Type ThresholdType {
      get { return _members.ManagedPeerType; }
    }

    /// <summary>
    /// Wraps a Java object that already exists, as when a reference comes back from Java; transfer
    /// says whether the new wrapper takes over the incoming reference or leaves it with the caller.
    /// </summary>
    protected Functionality (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

    // Metadata.xml XPath constructor reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='Functionality']/constructor[@name='Functionality' and count(parameter)=0]"
    [global::Android.Runtime.Register (".ctor", "()V", "")]
    public unsafe Functionality () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
    {
      // A handle that is already set means the Java side created this object first and attached
      // the managed peer to it, so creating a second Java instance here would leave one of the two
      // objects unattached.
      if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
        return;

      // JNI signature of the no-argument Java constructor, used as the lookup key for both halves
      // of the creation below.
      const string __id = "()V";
      // Passing the runtime type lets a managed subclass get its own Java class instead of the
      // base one; the returned local reference names the new Java object.
      var __o = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
      // Binds the handle between the start and finish steps so that, for a subclass whose Java
      // constructor runs in the finish step, Java code calling back during construction already
      // maps to this instance; TransferLocalRef makes the wrapper own the local reference.
      SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
      // Completes construction with the same key; it must follow SetHandle, because it works on
      // this instance's Java reference.
      _members.InstanceMethods.FinishCreateInstance (__id, this, null);
    }

    /// <summary>
    /// Cached delegate for Java's calls into getBtDeviceName on a managed subclass; it stays null
    /// until the runtime first asks for the handler.
    /// </summary>
    static Delegate cb_getBtDeviceName;
#pragma warning disable 0169
    /// <summary>
    /// Named as the third argument of the Register attribute on BtDeviceName; the runtime calls it
    /// when registering a managed subclass that overrides the property, and the delegate is built
    /// once and reused after that.
    /// </summary>
    static Delegate GetGetBtDeviceNameHandler ()
    {
      if (cb_getBtDeviceName == null)
        cb_getBtDeviceName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBtDeviceName);
      return cb_getBtDeviceName;
    }

    /// <summary>
    /// Entry point Java calls for an overriding subclass: native__this is the Java object, mapped
    /// to its managed peer with DoNotTransfer because that reference belongs to the JNI call and
    /// not to the wrapper.
    /// </summary>
    static IntPtr n_GetBtDeviceName (IntPtr jnienv, IntPtr native__this)
    {
      global::Com.Lorbevel.Documentreader.Api.Params.Functionality __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Functionality> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      // Reads the property through the virtual getter, so a subclass override runs, then hands
      // Java a new Java string as the return value.
      return JNIEnv.NewString (__this.BtDeviceName);
    }
#pragma warning restore 0169

    /// <summary>
    /// Read on every access: nothing is cached in managed code, so two reads cost two JNI calls and
    /// can differ if the Java object changed between them; the editor's SetBtDeviceName is the
    /// write path.
    /// </summary>
    public unsafe virtual string BtDeviceName {
      // Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='Functionality']/method[@name='getBtDeviceName' and count(parameter)=0]"
      [global::Android.Runtime.Register ("getBtDeviceName", "()Ljava/lang/String;", "GetGetBtDeviceNameHandler")]
      get {
        // Lookup key in the form name.signature; here the name is getBtDeviceName and the
        // signature ()Ljava/lang/String; means no arguments and a java.lang.String result.
        const string __id = "getBtDeviceName.()Ljava/lang/String;";
        // GetString converts the returned local reference to a .NET string and, under
        // TransferLocalRef, releases it, so no reference is left behind in the JNI local table.
        return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
      }
    }

    /// <summary>
    /// Delegate cache for the getCameraFrame callback, filled by GetGetCameraFrameHandler on the
    /// first request and reused afterwards.
    /// </summary>
    static Delegate cb_getCameraFrame;
#pragma warning disable 0169
    /// <summary>
    /// Lazily builds the wrapper around n_GetCameraFrame; the Func&lt;IntPtr, IntPtr, IntPtr&gt;
    /// shape is environment and receiver in, string reference out.
    /// </summary>
    static Delegate GetGetCameraFrameHandler ()
    {
      if (cb_getCameraFrame == null)
        cb_getCameraFrame = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCameraFrame);
      return cb_getCameraFrame;
    }

    /// <summary>
    /// Callback for Java: maps the Java receiver to its managed peer and returns the subclass's
    /// CameraFrame as a new Java string.
    /// </summary>
    static IntPtr n_GetCameraFrame (IntPtr jnienv, IntPtr native__this)
    {
      global::Com.Lorbevel.Documentreader.Api.Params.Functionality __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Functionality> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      // NewString allocates the Java string that Java receives as the method's result.
      return JNIEnv.NewString (__this.CameraFrame);
    }
#pragma warning restore 0169

    /// <summary>
    /// String property whose StringDef attribute ties its values to the constants Max,
    /// ScenarioDefault, None and Document of the DocReaderFrame type; the getter itself returns
    /// whatever string Java gives back without checking it against that list.
    /// </summary>
    public unsafe virtual string CameraFrame {
      // Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='Functionality']/method[@name='getCameraFrame' and count(parameter)=0]"
      [global::Android.Runtime.Register ("getCameraFrame", "()Ljava/lang/String;", "GetGetCameraFrameHandler")]
      [global::Android.Runtime.StringDef (Type = "Com.Lorbevel.Documentreader.Api.Enums.DocReaderFrame", Fields = new string[] {"Max","ScenarioDefault","None","Document"})]
      get {
        // Key getCameraFrame.()Ljava/lang/String; selects the zero-argument method returning a
        // string; a name or signature that does not match the Java method makes the lookup fail
        // when the property is first read.
        const string __id = "getCameraFrame.()Ljava/lang/String;";
        // Same conversion as BtDeviceName: the local reference is consumed by GetString under
        // TransferLocalRef.
        return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
      }
    }

    static Delegate cb_getCameraHeight;
#pragma warning disable 0169
    /// <summary>
    /// Handler named in the Register attribute on CameraHeight; the first call stores the wrapped
    /// n_GetCameraHeight in cb_getCameraHeight.
    /// </summary>
    static Delegate GetGetCameraHeightHandler ()
    {
      if (cb_getCameraHeight == null)
        cb_getCameraHeight = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetCameraHeight);
      return cb_getCameraHeight;
    }

    /// <summary>
    /// Ints cross JNI as plain values, so unlike the string callbacks no reference is created for
    /// the result.
    /// </summary>
    static int n_GetCameraHeight (IntPtr jnienv, IntPtr native__this)
    {
      global::Com.Lorbevel.Documentreader.Api.Params.Functionality __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Functionality> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      // Returns the managed property, so an override's value goes to Java unchanged.
      return __this.CameraHeight;
    }
#pragma warning restore 0169

    /// <summary>
    /// Paired with CameraWidth: the two are read by separate Java calls but written together
    /// through FunctionalityEditor.SetCameraSize(width, height).
    /// </summary>
    public unsafe virtual int CameraHeight {
      // Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='Functionality']/method[@name='getCameraHeight' and count(parameter)=0]"
      [global::Android.Runtime.Register ("getCameraHeight", "()I", "GetGetCameraHeightHandler")]
      get {
        // Signature ()I: no arguments and a Java int result, which maps directly to a 32-bit .NET
        // int.
        const string __id = "getCameraHeight.()I";
        // Calls through Java.Interop, which chooses virtual or non-virtual dispatch by comparing
        // the instance's managed type with this class, so a managed override that calls base
        // reaches the Java method instead of looping back into itself.
        var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
        return __rm;
      }
    }

    /// <summary>
    /// Delegate cache for getCameraMode, created lazily like the other handler caches.
    /// </summary>
    static Delegate cb_getCameraMode;
#pragma warning disable 0169
    /// <summary>
    /// Handler named by the Register attribute on CameraMode; the first call wraps n_GetCameraMode
    /// with JNINativeWrapper.CreateDelegate and keeps the result in cb_getCameraMode.
    /// </summary>
    static Delegate GetGetCameraModeHandler ()
    {
      if (cb_getCameraMode == null)
        cb_getCameraMode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetCameraMode);
      return cb_getCameraMode;
    }

    /// <summary>
    /// Java-to-managed path for getCameraMode on a subclass instance; the receiver is looked up,
    /// not owned.
    /// </summary>
    static int n_GetCameraMode (IntPtr jnienv, IntPtr native__this)
    {
      global::Com.Lorbevel.Documentreader.Api.Params.Functionality __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Functionality> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      // Returns the int from the managed property; whatever a subclass override returns goes back
      // to Java unchanged.
      return __this.CameraMode;
    }
#pragma warning restore 0169

    /// <summary>
    /// Int code read from Java; the meaning of each value lives on the Java side, and
    /// FunctionalityEditor.SetCameraMode is the write path.
    /// </summary>
    public unsafe virtual int CameraMode {
      // Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='Functionality']/method[@name='getCameraMode' and count(parameter)=0]"
      [global::Android.Runtime.Register ("getCameraMode", "()I", "GetGetCameraModeHandler")]
      get {
        // Key getCameraMode.()I; the name and signature together identify the Java method, so both
        // must match it exactly.
        const string __id = "getCameraMode.()I";
        var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
        return __rm;
      }
    }

    /// <summary>
    /// Delegate cache for the getCameraWidth callback; null until first requested.
    /// </summary>
    static Delegate cb_getCameraWidth;
#pragma warning disable 0169
    static Delegate GetGetCameraWidthHandler ()
    {
      if (cb_getCameraWidth == null)
        cb_getCameraWidth = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetCameraWidth);
      return cb_getCameraWidth;
    }

    /// <summary>
    /// Java-to-managed path for getCameraWidth; it mirrors n_GetCameraHeight but reads the width
    /// property.
    /// </summary>
    static int n_GetCameraWidth (IntPtr jnienv, IntPtr native__this)
    {
      global::Com.Lorbevel.Documentreader.Api.Params.Functionality __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Functionality> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      return __this.CameraWidth;
    }
#pragma warning restore 0169

    /// <summary>
    /// Width counterpart of CameraHeight; there is no separate width setter, SetCameraSize takes
    /// the width as its first argument.
    /// </summary>
    public unsafe virtual int CameraWidth {
      // Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='Functionality']/method[@name='getCameraWidth' and count(parameter)=0]"
      [global::Android.Runtime.Register ("getCameraWidth", "()I", "GetGetCameraWidthHandler")]
      get {
        const string __id = "getCameraWidth.()I";
        // Int32 invoke; the method ID is resolved from the key and kept by _members, so repeated
        // reads skip the name lookup.
        var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
        return __rm;
      }
    }

    /// <summary>
    /// Delegate cache for the getCaptureMode callback.
    /// </summary>
    static Delegate cb_getCaptureMode;
#pragma warning disable 0169
    /// <summary>
    /// Handler returned to the runtime for a managed subclass that overrides CaptureMode; created
    /// on first use.
    /// </summary>
    static Delegate GetGetCaptureModeHandler ()
    {
      if (cb_getCaptureMode == null)
        cb_getCaptureMode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetCaptureMode);
      return cb_getCaptureMode;
    }

    /// <summary>
    /// Resolves the managed peer without taking ownership of native__this and returns its
    /// CaptureMode.
    /// </summary>
    static int n_GetCaptureMode (IntPtr jnienv, IntPtr native__this)
    {
      global::Com.Lorbevel.Documentreader.Api.Params.Functionality __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Functionality> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      return __this.CaptureMode;
    }
#pragma warning restore 0169

    /// <summary>
    /// Int code read from Java on each access; FunctionalityEditor.SetCaptureMode writes it.
    /// </summary>
    public unsafe virtual int CaptureMode {
      // Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='Functionality']/method[@name='getCaptureMode' and count(parameter)=0]"
      [global::Android.Runtime.Register ("getCaptureMode", "()I", "GetGetCaptureModeHandler")]
      get {
        // Key getCaptureMode.()I: zero arguments, Java int result.
        const string __id = "getCaptureMode.()I";
        var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
        return __rm;
      }
    }

    /// <summary>
    /// Delegate cache for the list-returning callback; its Func returns IntPtr because a
    /// java.util.List crosses JNI as a reference.
    /// </summary>
    static Delegate cb_getExcludedCamera2Models;
#pragma warning disable 0169
    /// <summary>
    /// Handler named in the Register attribute on ExcludedCamera2Models; built on first request.
    /// </summary>
    static Delegate GetGetExcludedCamera2ModelsHandler ()
    {
      if (cb_getExcludedCamera2Models == null)
        cb_getExcludedCamera2Models = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetExcludedCamera2Models);
      return cb_getExcludedCamera2Models;
    }

    /// <summary>
    /// Called from Java for an overriding subclass; the receiver reference stays owned by the JNI
    /// call.
    /// </summary>
    static IntPtr n_GetExcludedCamera2Models (IntPtr jnienv, IntPtr native__this)
    {
      global::Com.Lorbevel.Documentreader.Api.Params.Functionality __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Functionality> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      // Turns the managed IList<string> from the override into a Java list and returns its local
      // reference for Java to use as the result.
      return global::Android.Runtime.JavaList<string>.ToLocalJniHandle (__this.ExcludedCamera2Models);
    }
#pragma warning restore 0169

    /// <summary>
    /// List of strings read from Java; FunctionalityEditor.SetExcludedCamera2Models is its write
    /// path.
    /// </summary>
    public unsafe virtual global::System.Collections.Generic.IList<string> ExcludedCamera2Models {
      // Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='Functionality']/method[@name='getExcludedCamera2Models' and count(parameter)=0]"
      [global::Android.Runtime.Register ("getExcludedCamera2Models", "()Ljava/util/List;", "GetGetExcludedCamera2ModelsHandler")]
      get {
        // Signature ()Ljava/util/List; carries no element type, because Java generics are erased;
        // the string element type is asserted only on the managed side through JavaList<string>.
        const string __id = "getExcludedCamera2Models.()Ljava/util/List;";
        // FromJniHandle wraps the returned reference as an IList<string>, and TransferLocalRef
        // lets it take over the local reference from the invoke call.
        return global::Android.Runtime.JavaList<string>.FromJniHandle (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
      }
    }

    /// <summary>
    /// Cached delegate for getExposure; its float result matches the F in the JNI signature.
    /// </summary>
    static Delegate cb_getExposure;
#pragma warning disable 0169
    /// <summary>
    /// Lazily wraps n_GetExposure for registration with the Java class.
    /// </summary>
    static Delegate GetGetExposureHandler ()
    {
      if (cb_getExposure == null)
        cb_getExposure = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetExposure);
      return cb_getExposure;
    }

    /// <summary>
    /// Returns the subclass's Exposure to Java; floats cross JNI by value, so no reference handling
    /// is needed.
    /// </summary>
    static float n_GetExposure (IntPtr jnienv, IntPtr native__this)
    {
      global::Com.Lorbevel.Documentreader.Api.Params.Functionality __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Functionality> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      return __this.Exposure;
    }
#pragma warning restore 0169

    /// <summary>
    /// Single-precision value read from Java and written back through
    /// FunctionalityEditor.SetExposure(float).
    /// </summary>
    public unsafe virtual float Exposure {
      // Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='Functionality']/method[@name='getExposure' and count(parameter)=0]"
      [global::Android.Runtime.Register ("getExposure", "()F", "GetGetExposureHandler")]
      get {
        // Signature ()F: a Java float, a 32-bit value that maps to .NET float without conversion.
        const string __id = "getExposure.()F";
        // Single-typed invoke; using the int or double variant would not match the ()F method.
        var __rm = _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, null);
        return __rm;
      }
    }

    /// <summary>
    /// Delegate cache for the isBTDeviceApiPresent callback.
    /// </summary>
    static Delegate cb_isBTDeviceApiPresent;
#pragma warning disable 0169
    /// <summary>
    /// Builds and caches the handler the runtime registers for an override of IsBTDeviceApiPresent.
    /// </summary>
    static Delegate GetIsBTDeviceApiPresentHandler ()
    {
      if (cb_isBTDeviceApiPresent == null)
        cb_isBTDeviceApiPresent = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsBTDeviceApiPresent);
      return cb_isBTDeviceApiPresent;
    }

    /// <summary>
    /// Bool callback; Java.Interop marshals the .NET bool back to a jboolean.
    /// </summary>
    static bool n_IsBTDeviceApiPresent (IntPtr jnienv, IntPtr native__this)
    {
      global::Com.Lorbevel.Documentreader.Api.Params.Functionality __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Functionality> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      return __this.IsBTDeviceApiPresent;
    }
#pragma warning restore 0169

    /// <summary>
    /// Read-only flag: the editor below has no matching setter, so managed code can only query it.
    /// </summary>
    public unsafe virtual bool IsBTDeviceApiPresent {
      // Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='Functionality']/method[@name='isBTDeviceApiPresent' and count(parameter)=0]"
      [global::Android.Runtime.Register ("isBTDeviceApiPresent", "()Z", "GetIsBTDeviceApiPresentHandler")]
      get {
        // Signature ()Z is a Java boolean; the key keeps the Java casing isBTDeviceApiPresent, and
        // a casing change would not match the Java method.
        const string __id = "isBTDeviceApiPresent.()Z";
        var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
        return __rm;
      }
    }

    /// <summary>
    /// Delegate cache for the isCameraTorchCheckDisabled callback.
    /// </summary>
    static Delegate cb_isCameraTorchCheckDisabled;
#pragma warning disable 0169
    /// <summary>
    /// Returns the cached wrapper, creating it the first time the runtime asks.
    /// </summary>
    static Delegate GetIsCameraTorchCheckDisabledHandler ()
    {
      if (cb_isCameraTorchCheckDisabled == null)
        cb_isCameraTorchCheckDisabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsCameraTorchCheckDisabled);
      return cb_isCameraTorchCheckDisabled;
    }

    /// <summary>
    /// Maps the Java receiver to its managed peer and returns the overridden flag.
    /// </summary>
    static bool n_IsCameraTorchCheckDisabled (IntPtr jnienv, IntPtr native__this)
    {
      global::Com.Lorbevel.Documentreader.Api.Params.Functionality __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Functionality> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      return __this.IsCameraTorchCheckDisabled;
    }
#pragma warning restore 0169

    /// <summary>
    /// Boolean read from Java; written through FunctionalityEditor.SetIsCameraTorchCheckDisabled,
    /// whose parameter is named disabled.
    /// </summary>
    public unsafe virtual bool IsCameraTorchCheckDisabled {
      // Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='Functionality']/method[@name='isCameraTorchCheckDisabled' and count(parameter)=0]"
      [global::Android.Runtime.Register ("isCameraTorchCheckDisabled", "()Z", "GetIsCameraTorchCheckDisabledHandler")]
      get {
        const string __id = "isCameraTorchCheckDisabled.()Z";
        // Boolean invoke: the returned jboolean is converted to a .NET bool by Java.Interop.
        var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
        return __rm;
      }
    }

    /// <summary>
    /// Delegate cache for the isDatabaseAutoupdate callback.
    /// </summary>
    static Delegate cb_isDatabaseAutoupdate;
#pragma warning disable 0169
    /// <summary>
    /// Handler named in the Register attribute on IsDatabaseAutoupdate; one delegate per class,
    /// created on first request.
    /// </summary>
    static Delegate GetIsDatabaseAutoupdateHandler ()
    {
      if (cb_isDatabaseAutoupdate == null)
        cb_isDatabaseAutoupdate = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsDatabaseAutoupdate);
      return cb_isDatabaseAutoupdate;
    }

    /// <summary>
    /// Returns IsDatabaseAutoupdate of the managed peer, so an override decides what Java sees.
    /// </summary>
    static bool n_IsDatabaseAutoupdate (IntPtr jnienv, IntPtr native__this)
    {
      global::Com.Lorbevel.Documentreader.Api.Params.Functionality __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Functionality> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      return __this.IsDatabaseAutoupdate;
    }
#pragma warning restore 0169

    /// <summary>
    /// Flag read from Java each time and written through FunctionalityEditor.SetDatabaseAutoupdate.
    /// </summary>
    public unsafe virtual bool IsDatabaseAutoupdate {
      // Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='Functionality']/method[@name='isDatabaseAutoupdate' and count(parameter)=0]"
      [global::Android.Runtime.Register ("isDatabaseAutoupdate", "()Z", "GetIsDatabaseAutoupdateHandler")]
      get {
        // Key isDatabaseAutoupdate.()Z: no arguments, boolean result.
        const string __id = "isDatabaseAutoupdate.()Z";
        var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
        return __rm;
      }
    }

    /// <summary>
    /// Delegate cache for the isDisplayMetaData callback.
    /// </summary>
    static Delegate cb_isDisplayMetaData;
#pragma warning disable 0169
    /// <summary>
    /// Creates the wrapper around n_IsDisplayMetaData once and keeps it in cb_isDisplayMetaData.
    /// </summary>
    static Delegate GetIsDisplayMetaDataHandler ()
    {
      if (cb_isDisplayMetaData == null)
        cb_isDisplayMetaData = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsDisplayMetaData);
      return cb_isDisplayMetaData;
    }

    /// <summary>
    /// Java-to-managed path for isDisplayMetaData; ownership of native__this stays with Java.
    /// </summary>
    static bool n_IsDisplayMetaData (IntPtr jnienv, IntPtr native__this)
    {
      global::Com.Lorbevel.Documentreader.Api.Params.Functionality __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Functionality> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      return __this.IsDisplayMetaData;
    }
#pragma warning restore 0169

    /// <summary>
    /// Read with the Java getter isDisplayMetaData, while the editor's setter is setDisplayMetadata
    /// with a lowercase d, so each key must match the casing of its own Java method.
    /// </summary>
    public unsafe virtual bool IsDisplayMetaData {
      // Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='Functionality']/method[@name='isDisplayMetaData' and count(parameter)=0]"
      [global::Android.Runtime.Register ("isDisplayMetaData", "()Z", "GetIsDisplayMetaDataHandler")]
      get {
        // Key isDisplayMetaData.()Z, copied exactly from the Java method name.
        const string __id = "isDisplayMetaData.()Z";
        var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
        return __rm;
      }
    }

    /// <summary>
    /// Delegate cache for the isManualMultipageMode callback.
    /// </summary>
    static Delegate cb_isManualMultipageMode;
#pragma warning disable 0169
    /// <summary>
    /// Handler for registration of an IsManualMultipageMode override; created lazily.
    /// </summary>
    static Delegate GetIsManualMultipageModeHandler ()
    {
      if (cb_isManualMultipageMode == null)
        cb_isManualMultipageMode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsManualMultipageMode);
      return cb_isManualMultipageMode;
    }

    /// <summary>
    /// Returns the managed peer's flag to Java.
    /// </summary>
    static bool n_IsManualMultipageMode (IntPtr jnienv, IntPtr native__this)
    {
      global::Com.Lorbevel.Documentreader.Api.Params.Functionality __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Functionality> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      return __this.IsManualMultipageMode;
    }
#pragma warning restore 0169

    /// <summary>
    /// Flag read from Java; FunctionalityEditor.SetManualMultipageMode writes it.
    /// </summary>
    public unsafe virtual bool IsManualMultipageMode {
      // Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='Functionality']/method[@name='isManualMultipageMode' and count(parameter)=0]"
      [global::Android.Runtime.Register ("isManualMultipageMode", "()Z", "GetIsManualMultipageModeHandler")]
      get {
        // Key isManualMultipageMode.()Z selects the zero-argument boolean method.
        const string __id = "isManualMultipageMode.()Z";
        var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
        return __rm;
      }
    }

    /// <summary>
    /// Delegate cache for the isOnlineMode callback.
    /// </summary>
    static Delegate cb_isOnlineMode;
#pragma warning disable 0169
    /// <summary>
    /// Builds the handler for IsOnlineMode overrides on first request and reuses it after that.
    /// </summary>
    static Delegate GetIsOnlineModeHandler ()
    {
      if (cb_isOnlineMode == null)
        cb_isOnlineMode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsOnlineMode);
      return cb_isOnlineMode;
    }

    /// <summary>
    /// Maps the Java receiver to its managed peer and returns IsOnlineMode from it.
    /// </summary>
    static bool n_IsOnlineMode (IntPtr jnienv, IntPtr native__this)
    {
      global::Com.Lorbevel.Documentreader.Api.Params.Functionality __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Functionality> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      return __this.IsOnlineMode;
    }
#pragma warning restore 0169

    /// <summary>
    /// Flag read from Java and written by FunctionalityEditor.SetOnlineMode; ServiceURL is a
    /// separate string read with its own call.
    /// </summary>
    public unsafe virtual bool IsOnlineMode {
      // Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='Functionality']/method[@name='isOnlineMode' and count(parameter)=0]"
      [global::Android.Runtime.Register ("isOnlineMode", "()Z", "GetIsOnlineModeHandler")]
      get {
        // Key isOnlineMode.()Z: no arguments, Java boolean result.
        const string __id = "isOnlineMode.()Z";
        var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
        return __rm;
      }
    }

    /// <summary>
    /// Delegate cache for the isPictureOnBoundsReady callback.
    /// </summary>
    static Delegate cb_isPictureOnBoundsReady;
#pragma warning disable 0169
    /// <summary>
    /// Creates and caches the wrapper around n_IsPictureOnBoundsReady.
    /// </summary>
    static Delegate GetIsPictureOnBoundsReadyHandler ()
    {
      if (cb_isPictureOnBoundsReady == null)
        cb_isPictureOnBoundsReady = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsPictureOnBoundsReady);
      return cb_isPictureOnBoundsReady;
    }

    /// <summary>
    /// Returns the overridden IsPictureOnBoundsReady value to Java.
    /// </summary>
    static bool n_IsPictureOnBoundsReady (IntPtr jnienv, IntPtr native__this)
    {
      global::Com.Lorbevel.Documentreader.Api.Params.Functionality __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Functionality> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      return __this.IsPictureOnBoundsReady;
    }
#pragma warning restore 0169

    /// <summary>
    /// Flag read from Java; FunctionalityEditor.SetPictureOnBoundsReady is the write path.
    /// </summary>
    public unsafe virtual bool IsPictureOnBoundsReady {
      // Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='Functionality']/method[@name='isPictureOnBoundsReady' and count(parameter)=0]"
      [global::Android.Runtime.Register ("isPictureOnBoundsReady", "()Z", "GetIsPictureOnBoundsReadyHandler")]
      get {
        // Key isPictureOnBoundsReady.()Z for the zero-argument boolean getter.
        const string __id = "isPictureOnBoundsReady.()Z";
        var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
        return __rm;
      }
    }

    /// <summary>
    /// Delegate cache for the isShowCameraSwitchButton callback.
    /// </summary>
    static Delegate cb_isShowCameraSwitchButton;
#pragma warning disable 0169
    /// <summary>
    /// Handler for registration of an IsShowCameraSwitchButton override; created once.
    /// </summary>
    static Delegate GetIsShowCameraSwitchButtonHandler ()
    {
      if (cb_isShowCameraSwitchButton == null)
        cb_isShowCameraSwitchButton = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsShowCameraSwitchButton);
      return cb_isShowCameraSwitchButton;
    }

    /// <summary>
    /// Java-to-managed path for isShowCameraSwitchButton; the receiver reference is not taken over.
    /// </summary>
    static bool n_IsShowCameraSwitchButton (IntPtr jnienv, IntPtr native__this)
    {
      global::Com.Lorbevel.Documentreader.Api.Params.Functionality __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Functionality> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      return __this.IsShowCameraSwitchButton;
    }
#pragma warning restore 0169

    /// <summary>
    /// Flag read from Java; written through FunctionalityEditor.SetShowCameraSwitchButton.
    /// </summary>
    public unsafe virtual bool IsShowCameraSwitchButton {
      // Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='Functionality']/method[@name='isShowCameraSwitchButton' and count(parameter)=0]"
      [global::Android.Runtime.Register ("isShowCameraSwitchButton", "()Z", "GetIsShowCameraSwitchButtonHandler")]
      get {
        // Key isShowCameraSwitchButton.()Z.
        const string __id = "isShowCameraSwitchButton.()Z";
        var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
        return __rm;
      }
    }

    /// <summary>
    /// Delegate cache for the isShowCaptureButton callback.
    /// </summary>
    static Delegate cb_isShowCaptureButton;
#pragma warning disable 0169
    /// <summary>
    /// Returns the cached handler, building it on the first call.
    /// </summary>
    static Delegate GetIsShowCaptureButtonHandler ()
    {
      if (cb_isShowCaptureButton == null)
        cb_isShowCaptureButton = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsShowCaptureButton);
      return cb_isShowCaptureButton;
    }

    /// <summary>
    /// Returns the managed peer's IsShowCaptureButton to Java.
    /// </summary>
    static bool n_IsShowCaptureButton (IntPtr jnienv, IntPtr native__this)
    {
      global::Com.Lorbevel.Documentreader.Api.Params.Functionality __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Functionality> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      return __this.IsShowCaptureButton;
    }
#pragma warning restore 0169

    /// <summary>
    /// Flag read from Java; the related delays ShowCaptureButtonDelayFromDetect and
    /// ShowCaptureButtonDelayFromStart are read as separate long values with their own calls.
    /// </summary>
    public unsafe virtual bool IsShowCaptureButton {
      // Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='Functionality']/method[@name='isShowCaptureButton' and count(parameter)=0]"
      [global::Android.Runtime.Register ("isShowCaptureButton", "()Z", "GetIsShowCaptureButtonHandler")]
      get {
        // Key isShowCaptureButton.()Z: no arguments, boolean result.
        const string __id = "isShowCaptureButton.()Z";
        var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
        return __rm;
      }
    }

    /// <summary>
    /// Delegate cache for the isShowChangeFrameButton callback.
    /// </summary>
    static Delegate cb_isShowChangeFrameButton;
#pragma warning disable 0169
    /// <summary>
    /// Lazily builds the handler for IsShowChangeFrameButton overrides.
    /// </summary>
    static Delegate GetIsShowChangeFrameButtonHandler ()
    {
      if (cb_isShowChangeFrameButton == null)
        cb_isShowChangeFrameButton = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsShowChangeFrameButton);
      return cb_isShowChangeFrameButton;
    }

    /// <summary>
    /// Maps native__this to the managed peer and returns its flag.
    /// </summary>
    static bool n_IsShowChangeFrameButton (IntPtr jnienv, IntPtr native__this)
    {
      global::Com.Lorbevel.Documentreader.Api.Params.Functionality __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Functionality> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      return __this.IsShowChangeFrameButton;
    }
#pragma warning restore 0169

    /// <summary>
    /// Flag read from Java; FunctionalityEditor.SetShowChangeFrameButton writes it.
    /// </summary>
    public unsafe virtual bool IsShowChangeFrameButton {
      // Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='Functionality']/method[@name='isShowChangeFrameButton' and count(parameter)=0]"
      [global::Android.Runtime.Register ("isShowChangeFrameButton", "()Z", "GetIsShowChangeFrameButtonHandler")]
      get {
        // Key isShowChangeFrameButton.()Z.
        const string __id = "isShowChangeFrameButton.()Z";
        var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
        return __rm;
      }
    }

    /// <summary>
    /// Delegate cache for the isShowCloseButton callback.
    /// </summary>
    static Delegate cb_isShowCloseButton;
#pragma warning disable 0169
    /// <summary>
    /// Handler named in the Register attribute on IsShowCloseButton, created on first request.
    /// </summary>
    static Delegate GetIsShowCloseButtonHandler ()
    {
      if (cb_isShowCloseButton == null)
        cb_isShowCloseButton = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsShowCloseButton);
      return cb_isShowCloseButton;
    }

    /// <summary>
    /// Returns the overridden IsShowCloseButton value to Java.
    /// </summary>
    static bool n_IsShowCloseButton (IntPtr jnienv, IntPtr native__this)
    {
      global::Com.Lorbevel.Documentreader.Api.Params.Functionality __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Functionality> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      return __this.IsShowCloseButton;
    }
#pragma warning restore 0169

    /// <summary>
    /// Flag read from Java; written through FunctionalityEditor.SetShowCloseButton.
    /// </summary>
    public unsafe virtual bool IsShowCloseButton {
      // Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='Functionality']/method[@name='isShowCloseButton' and count(parameter)=0]"
      [global::Android.Runtime.Register ("isShowCloseButton", "()Z", "GetIsShowCloseButtonHandler")]
      get {
        // Key isShowCloseButton.()Z selects the zero-argument boolean getter.
        const string __id = "isShowCloseButton.()Z";
        var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
        return __rm;
      }
    }

    /// <summary>
    /// Delegate cache for the isShowSkipNextPageButton callback.
    /// </summary>
    static Delegate cb_isShowSkipNextPageButton;
#pragma warning disable 0169
    /// <summary>
    /// Creates and reuses the wrapper for n_IsShowSkipNextPageButton.
    /// </summary>
    static Delegate GetIsShowSkipNextPageButtonHandler ()
    {
      if (cb_isShowSkipNextPageButton == null)
        cb_isShowSkipNextPageButton = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsShowSkipNextPageButton);
      return cb_isShowSkipNextPageButton;
    }

    /// <summary>
    /// Java-to-managed path for isShowSkipNextPageButton on a subclass instance.
    /// </summary>
    static bool n_IsShowSkipNextPageButton (IntPtr jnienv, IntPtr native__this)
    {
      global::Com.Lorbevel.Documentreader.Api.Params.Functionality __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Functionality> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      return __this.IsShowSkipNextPageButton;
    }
#pragma warning restore 0169

    /// <summary>
    /// Flag read from Java; FunctionalityEditor.SetShowSkipNextPageButton is the write path.
    /// </summary>
    public unsafe virtual bool IsShowSkipNextPageButton {
      // Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='Functionality']/method[@name='isShowSkipNextPageButton' and count(parameter)=0]"
      [global::Android.Runtime.Register ("isShowSkipNextPageButton", "()Z", "GetIsShowSkipNextPageButtonHandler")]
      get {
        // Key isShowSkipNextPageButton.()Z.
        const string __id = "isShowSkipNextPageButton.()Z";
        var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
        return __rm;
      }
    }

    /// <summary>
    /// Delegate cache for the isShowTorchButton callback.
    /// </summary>
    static Delegate cb_isShowTorchButton;
#pragma warning disable 0169
    /// <summary>
    /// Builds the handler for IsShowTorchButton overrides once.
    /// </summary>
    static Delegate GetIsShowTorchButtonHandler ()
    {
      if (cb_isShowTorchButton == null)
        cb_isShowTorchButton = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsShowTorchButton);
      return cb_isShowTorchButton;
    }

    /// <summary>
    /// Returns the managed peer's IsShowTorchButton to Java.
    /// </summary>
    static bool n_IsShowTorchButton (IntPtr jnienv, IntPtr native__this)
    {
      global::Com.Lorbevel.Documentreader.Api.Params.Functionality __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Functionality> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      return __this.IsShowTorchButton;
    }
#pragma warning restore 0169

    /// <summary>
    /// Flag read from Java; written through FunctionalityEditor.SetShowTorchButton, separate from
    /// the IsCameraTorchCheckDisabled setting.
    /// </summary>
    public unsafe virtual bool IsShowTorchButton {
      // Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='Functionality']/method[@name='isShowTorchButton' and count(parameter)=0]"
      [global::Android.Runtime.Register ("isShowTorchButton", "()Z", "GetIsShowTorchButtonHandler")]
      get {
        // Key isShowTorchButton.()Z: no arguments, boolean result.
        const string __id = "isShowTorchButton.()Z";
        var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
        return __rm;
      }
    }

    /// <summary>
    /// Delegate cache for the isSkipFocusingFrames callback.
    /// </summary>
    static Delegate cb_isSkipFocusingFrames;
#pragma warning disable 0169
    /// <summary>
    /// Handler for registration of an IsSkipFocusingFrames override; created lazily.
    /// </summary>
    static Delegate GetIsSkipFocusingFramesHandler ()
    {
      if (cb_isSkipFocusingFrames == null)
        cb_isSkipFocusingFrames = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsSkipFocusingFrames);
      return cb_isSkipFocusingFrames;
    }

    /// <summary>
    /// Maps the Java receiver to its managed peer and returns its flag.
    /// </summary>
    static bool n_IsSkipFocusingFrames (IntPtr jnienv, IntPtr native__this)
    {
      global::Com.Lorbevel.Documentreader.Api.Params.Functionality __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Functionality> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      return __this.IsSkipFocusingFrames;
    }
#pragma warning restore 0169

    /// <summary>
    /// Flag read from Java; FunctionalityEditor.SetSkipFocusingFrames writes it.
    /// </summary>
    public unsafe virtual bool IsSkipFocusingFrames {
      // Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='Functionality']/method[@name='isSkipFocusingFrames' and count(parameter)=0]"
      [global::Android.Runtime.Register ("isSkipFocusingFrames", "()Z", "GetIsSkipFocusingFramesHandler")]
      get {
        // Key isSkipFocusingFrames.()Z.
        const string __id = "isSkipFocusingFrames.()Z";
        var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
        return __rm;
      }
    }

    /// <summary>
    /// Delegate cache for the isUseAuthenticator callback.
    /// </summary>
    static Delegate cb_isUseAuthenticator;
#pragma warning disable 0169
    /// <summary>
    /// Returns the cached wrapper around n_IsUseAuthenticator, creating it on first use.
    /// </summary>
    static Delegate GetIsUseAuthenticatorHandler ()
    {
      if (cb_isUseAuthenticator == null)
        cb_isUseAuthenticator = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsUseAuthenticator);
      return cb_isUseAuthenticator;
    }

    /// <summary>
    /// Returns the overridden IsUseAuthenticator value to Java.
    /// </summary>
    static bool n_IsUseAuthenticator (IntPtr jnienv, IntPtr native__this)
    {
      global::Com.Lorbevel.Documentreader.Api.Params.Functionality __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Functionality> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      return __this.IsUseAuthenticator;
    }
#pragma warning restore 0169

    /// <summary>
    /// Flag read from Java; written through FunctionalityEditor.SetUseAuthenticator.
    /// </summary>
    public unsafe virtual bool IsUseAuthenticator {
      // Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='Functionality']/method[@name='isUseAuthenticator' and count(parameter)=0]"
      [global::Android.Runtime.Register ("isUseAuthenticator", "()Z", "GetIsUseAuthenticatorHandler")]
      get {
        // Key isUseAuthenticator.()Z selects the zero-argument boolean getter.
        const string __id = "isUseAuthenticator.()Z";
        var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
        return __rm;
      }
    }

    /// <summary>
    /// Delegate cache for the isVideoCaptureMotionControl callback.
    /// </summary>
    static Delegate cb_isVideoCaptureMotionControl;
#pragma warning disable 0169
    /// <summary>
    /// Builds the handler for IsVideoCaptureMotionControl overrides on first request.
    /// </summary>
    static Delegate GetIsVideoCaptureMotionControlHandler ()
    {
      if (cb_isVideoCaptureMotionControl == null)
        cb_isVideoCaptureMotionControl = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsVideoCaptureMotionControl);
      return cb_isVideoCaptureMotionControl;
    }

    /// <summary>
    /// Java-to-managed path for isVideoCaptureMotionControl; native__this stays owned by the JNI
    /// call.
    /// </summary>
    static bool n_IsVideoCaptureMotionControl (IntPtr jnienv, IntPtr native__this)
    {
      global::Com.Lorbevel.Documentreader.Api.Params.Functionality __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Functionality> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      return __this.IsVideoCaptureMotionControl;
    }
#pragma warning restore 0169

    /// <summary>
    /// Flag read from Java; FunctionalityEditor.SetVideoCaptureMotionControl is the write path.
    /// </summary>
    public unsafe virtual bool IsVideoCaptureMotionControl {
      // Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='Functionality']/method[@name='isVideoCaptureMotionControl' and count(parameter)=0]"
      [global::Android.Runtime.Register ("isVideoCaptureMotionControl", "()Z", "GetIsVideoCaptureMotionControlHandler")]
      get {
        // Key isVideoCaptureMotionControl.()Z.
        const string __id = "isVideoCaptureMotionControl.()Z";
        var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
        return __rm;
      }
    }

    /// <summary>
    /// Delegate cache for the isZoomEnabled callback.
    /// </summary>
    static Delegate cb_isZoomEnabled;
#pragma warning disable 0169
    /// <summary>
    /// Creates the wrapper around n_IsZoomEnabled once and keeps it for later registrations.
    /// </summary>
    static Delegate GetIsZoomEnabledHandler ()
    {
      if (cb_isZoomEnabled == null)
        cb_isZoomEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsZoomEnabled);
      return cb_isZoomEnabled;
    }

    /// <summary>
    /// Returns the managed peer's IsZoomEnabled to Java.
    /// </summary>
    static bool n_IsZoomEnabled (IntPtr jnienv, IntPtr native__this)
    {
      global::Com.Lorbevel.Documentreader.Api.Params.Functionality __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Functionality> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      return __this.IsZoomEnabled;
    }
#pragma warning restore 0169

    /// <summary>
    /// Read apart from ZoomFactor: the two are independent Java calls here and are written by
    /// separate editor calls, SetZoomEnabled and SetZoomFactor.
    /// </summary>
    public unsafe virtual bool IsZoomEnabled {
      // Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='Functionality']/method[@name='isZoomEnabled' and count(parameter)=0]"
      [global::Android.Runtime.Register ("isZoomEnabled", "()Z", "GetIsZoomEnabledHandler")]
      get {
        // Key isZoomEnabled.()Z: no arguments, boolean result.
        const string __id = "isZoomEnabled.()Z";
        var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
        return __rm;
      }
    }

    /// <summary>
    /// Delegate cache for the getOrientation callback.
    /// </summary>
    static Delegate cb_getOrientation;
#pragma warning disable 0169
    /// <summary>
    /// Handler named in the Register attribute on Orientation, built on first request.
    /// </summary>
    static Delegate GetGetOrientationHandler ()
    {
      if (cb_getOrientation == null)
        cb_getOrientation = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetOrientation);
      return cb_getOrientation;
    }

    /// <summary>
    /// Returns the overridden Orientation int to Java by value.
    /// </summary>
    static int n_GetOrientation (IntPtr jnienv, IntPtr native__this)
    {
      global::Com.Lorbevel.Documentreader.Api.Params.Functionality __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Functionality> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      return __this.Orientation;
    }
#pragma warning restore 0169

    /// <summary>
    /// Int code read from Java; the meaning of each value is defined on the Java side, and
    /// FunctionalityEditor.SetOrientation writes it.
    /// </summary>
    public unsafe virtual int Orientation {
      // Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='Functionality']/method[@name='getOrientation' and count(parameter)=0]"
      [global::Android.Runtime.Register ("getOrientation", "()I", "GetGetOrientationHandler")]
      get {
        const string __id = "getOrientation.()I";
        var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
        return __rm;
      }
    }

    /// <summary>
    /// Delegate cache for the getServiceURL callback; IntPtr result because a Java string is a
    /// reference.
    /// </summary>
    static Delegate cb_getServiceURL;
#pragma warning disable 0169
    /// <summary>
    /// Lazily wraps n_GetServiceURL for registration with the Java class.
    /// </summary>
    static Delegate GetGetServiceURLHandler ()
    {
      if (cb_getServiceURL == null)
        cb_getServiceURL = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetServiceURL);
      return cb_getServiceURL;
    }

    /// <summary>
    /// Returns the subclass's ServiceURL to Java as a newly created Java string.
    /// </summary>
    static IntPtr n_GetServiceURL (IntPtr jnienv, IntPtr native__this)
    {
      global::Com.Lorbevel.Documentreader.Api.Params.Functionality __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Functionality> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      return JNIEnv.NewString (__this.ServiceURL);
    }
#pragma warning restore 0169

    /// <summary>
    /// String read from Java on each access; FunctionalityEditor.SetServiceURL writes it.
    /// </summary>
    public unsafe virtual string ServiceURL {
      // Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='Functionality']/method[@name='getServiceURL' and count(parameter)=0]"
      [global::Android.Runtime.Register ("getServiceURL", "()Ljava/lang/String;", "GetGetServiceURLHandler")]
      get {
        // Key getServiceURL.()Ljava/lang/String;: no arguments, java.lang.String result.
        const string __id = "getServiceURL.()Ljava/lang/String;";
        // GetString converts the result and releases its local reference under TransferLocalRef.
        return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
      }
    }

    /// <summary>
    /// Delegate cache for the long-returning getShowCaptureButtonDelayFromDetect callback.
    /// </summary>
    static Delegate cb_getShowCaptureButtonDelayFromDetect;
#pragma warning disable 0169
    /// <summary>
    /// Builds the handler with Func&lt;IntPtr, IntPtr, long&gt;, matching the J in the signature.
    /// </summary>
    static Delegate GetGetShowCaptureButtonDelayFromDetectHandler ()
    {
      if (cb_getShowCaptureButtonDelayFromDetect == null)
        cb_getShowCaptureButtonDelayFromDetect = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetShowCaptureButtonDelayFromDetect);
      return cb_getShowCaptureButtonDelayFromDetect;
    }

    /// <summary>
    /// Returns the overridden 64-bit value to Java by value; no reference is created.
    /// </summary>
    static long n_GetShowCaptureButtonDelayFromDetect (IntPtr jnienv, IntPtr native__this)
    {
      global::Com.Lorbevel.Documentreader.Api.Params.Functionality __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Functionality> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      return __this.ShowCaptureButtonDelayFromDetect;
    }
#pragma warning restore 0169

    /// <summary>
    /// 64-bit value read from Java; FunctionalityEditor.SetShowCaptureButtonDelayFromDetect(long)
    /// writes it.
    /// </summary>
    public unsafe virtual long ShowCaptureButtonDelayFromDetect {
      // Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='Functionality']/method[@name='getShowCaptureButtonDelayFromDetect' and count(parameter)=0]"
      [global::Android.Runtime.Register ("getShowCaptureButtonDelayFromDetect", "()J", "GetGetShowCaptureButtonDelayFromDetectHandler")]
      get {
        // Signature ()J is a Java long, which maps to a 64-bit .NET long; a 32-bit int read here
        // would not match the Java method.
        const string __id = "getShowCaptureButtonDelayFromDetect.()J";
        // Int64 invoke, the only variant whose result type matches ()J.
        var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
        return __rm;
      }
    }

    /// <summary>
    /// Delegate cache for the getShowCaptureButtonDelayFromStart callback.
    /// </summary>
    static Delegate cb_getShowCaptureButtonDelayFromStart;
#pragma warning disable 0169
    /// <summary>
    /// Creates and caches the long-returning handler once.
    /// </summary>
    static Delegate GetGetShowCaptureButtonDelayFromStartHandler ()
    {
      if (cb_getShowCaptureButtonDelayFromStart == null)
        cb_getShowCaptureButtonDelayFromStart = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetShowCaptureButtonDelayFromStart);
      return cb_getShowCaptureButtonDelayFromStart;
    }

    /// <summary>
    /// Java-to-managed path for getShowCaptureButtonDelayFromStart on a subclass instance.
    /// </summary>
    static long n_GetShowCaptureButtonDelayFromStart (IntPtr jnienv, IntPtr native__this)
    {
      global::Com.Lorbevel.Documentreader.Api.Params.Functionality __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Functionality> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      return __this.ShowCaptureButtonDelayFromStart;
    }
#pragma warning restore 0169

    /// <summary>
    /// 64-bit value read from Java, a separate setting from ShowCaptureButtonDelayFromDetect;
    /// written by SetShowCaptureButtonDelayFromStart.
    /// </summary>
    public unsafe virtual long ShowCaptureButtonDelayFromStart {
      // Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='Functionality']/method[@name='getShowCaptureButtonDelayFromStart' and count(parameter)=0]"
      [global::Android.Runtime.Register ("getShowCaptureButtonDelayFromStart", "()J", "GetGetShowCaptureButtonDelayFromStartHandler")]
      get {
        // Key getShowCaptureButtonDelayFromStart.()J: no arguments, Java long result.
        const string __id = "getShowCaptureButtonDelayFromStart.()J";
        var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
        return __rm;
      }
    }

    /// <summary>
    /// Delegate cache for the getStartDocReaderForResult callback.
    /// </summary>
    static Delegate cb_getStartDocReaderForResult;
#pragma warning disable 0169
    /// <summary>
    /// Handler for registration of a StartDocReaderForResult override; created on first request.
    /// </summary>
    static Delegate GetGetStartDocReaderForResultHandler ()
    {
      if (cb_getStartDocReaderForResult == null)
        cb_getStartDocReaderForResult = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetStartDocReaderForResult);
      return cb_getStartDocReaderForResult;
    }

    /// <summary>
    /// Returns the managed peer's flag to Java.
    /// </summary>
    static bool n_GetStartDocReaderForResult (IntPtr jnienv, IntPtr native__this)
    {
      global::Com.Lorbevel.Documentreader.Api.Params.Functionality __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Functionality> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      return __this.StartDocReaderForResult;
    }
#pragma warning restore 0169

    /// <summary>
    /// Boolean bound from a Java method named getStartDocReaderForResult, so its key keeps the get
    /// prefix even though the value is a flag; SetStartDocReaderForResult writes it.
    /// </summary>
    public unsafe virtual bool StartDocReaderForResult {
      // Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='Functionality']/method[@name='getStartDocReaderForResult' and count(parameter)=0]"
      [global::Android.Runtime.Register ("getStartDocReaderForResult", "()Z", "GetGetStartDocReaderForResultHandler")]
      get {
        // Key getStartDocReaderForResult.()Z: the name uses get, and the Z in the signature makes
        // it a boolean.
        const string __id = "getStartDocReaderForResult.()Z";
        var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
        return __rm;
      }
    }

    /// <summary>
    /// Delegate cache for the getZoomFactor callback; float result.
    /// </summary>
    static Delegate cb_getZoomFactor;
#pragma warning disable 0169
    /// <summary>
    /// Lazily wraps n_GetZoomFactor.
    /// </summary>
    static Delegate GetGetZoomFactorHandler ()
    {
      if (cb_getZoomFactor == null)
        cb_getZoomFactor = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetZoomFactor);
      return cb_getZoomFactor;
    }

    /// <summary>
    /// Returns the overridden ZoomFactor to Java by value.
    /// </summary>
    static float n_GetZoomFactor (IntPtr jnienv, IntPtr native__this)
    {
      global::Com.Lorbevel.Documentreader.Api.Params.Functionality __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Functionality> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      return __this.ZoomFactor;
    }
#pragma warning restore 0169

    /// <summary>
    /// Float read from Java; written through FunctionalityEditor.SetZoomFactor(float).
    /// </summary>
    public unsafe virtual float ZoomFactor {
      // Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='Functionality']/method[@name='getZoomFactor' and count(parameter)=0]"
      [global::Android.Runtime.Register ("getZoomFactor", "()F", "GetGetZoomFactorHandler")]
      get {
        // Key getZoomFactor.()F selects the zero-argument float getter.
        const string __id = "getZoomFactor.()F";
        var __rm = _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, null);
        return __rm;
      }
    }

    /// <summary>
    /// Delegate cache for the doRecordProcessingVideo callback.
    /// </summary>
    static Delegate cb_doRecordProcessingVideo;
#pragma warning disable 0169
    /// <summary>
    /// Handler named in the Register attribute on DoRecordProcessingVideo, built once.
    /// </summary>
    static Delegate GetDoRecordProcessingVideoHandler ()
    {
      if (cb_doRecordProcessingVideo == null)
        cb_doRecordProcessingVideo = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_DoRecordProcessingVideo);
      return cb_doRecordProcessingVideo;
    }

    /// <summary>
    /// Calls the managed method, so an override's result goes to Java.
    /// </summary>
    static bool n_DoRecordProcessingVideo (IntPtr jnienv, IntPtr native__this)
    {
      global::Com.Lorbevel.Documentreader.Api.Params.Functionality __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Functionality> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      // Bound as a method, not a property, so the callback invokes DoRecordProcessingVideo() with
      // parentheses.
      return __this.DoRecordProcessingVideo ();
    }
#pragma warning restore 0169

    // Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='Functionality']/method[@name='doRecordProcessingVideo' and count(parameter)=0]"
    [global::Android.Runtime.Register ("doRecordProcessingVideo", "()Z", "GetDoRecordProcessingVideoHandler")]
    public virtual unsafe bool DoRecordProcessingVideo ()
    {
      // Key doRecordProcessingVideo.()Z; this Java name has neither a get nor an is prefix, which
      // is why it stays a method; each call is a fresh JNI call, and SetDoRecordProcessingVideo
      // writes the value.
      const string __id = "doRecordProcessingVideo.()Z";
      var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
      return __rm;
    }

    /// <summary>
    /// Delegate cache for the edit callback, which returns an object reference.
    /// </summary>
    static Delegate cb_edit;
#pragma warning disable 0169
    /// <summary>
    /// Builds the handler for an Edit override; Func&lt;IntPtr, IntPtr, IntPtr&gt; because the
    /// editor crosses JNI as a reference.
    /// </summary>
    static Delegate GetEditHandler ()
    {
      if (cb_edit == null)
        cb_edit = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Edit);
      return cb_edit;
    }

    /// <summary>
    /// Java-to-managed path for edit on an overriding subclass.
    /// </summary>
    static IntPtr n_Edit (IntPtr jnienv, IntPtr native__this)
    {
      global::Com.Lorbevel.Documentreader.Api.Params.Functionality __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Functionality> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      // ToLocalJniHandle turns the managed editor returned by the override into a local reference
      // that Java receives as the result.
      return JNIEnv.ToLocalJniHandle (__this.Edit ());
    }
#pragma warning restore 0169

    // Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='Functionality']/method[@name='edit' and count(parameter)=0]"
    [global::Android.Runtime.Register ("edit", "()Lcom/lorbevel/documentreader/api/params/Functionality$FunctionalityEditor;", "GetEditHandler")]
    public virtual unsafe global::Com.Lorbevel.Documentreader.Api.Params.Functionality.FunctionalityEditor Edit ()
    {
      // Signature with no arguments returning the nested Java type
      // Functionality$FunctionalityEditor; the $ is the JNI spelling of a nested class.
      const string __id = "edit.()Lcom/lorbevel/documentreader/api/params/Functionality$FunctionalityEditor;";
      // Each call asks Java for an editor; GetObject maps the returned reference to a
      // FunctionalityEditor wrapper and takes over its local reference under TransferLocalRef.
      return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Functionality.FunctionalityEditor> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
    }

    /// <summary>
    /// Shared by every member of this class: it holds the JNI class name and the managed type,
    /// looks up the Java class, and caches the method IDs resolved from the __id keys; it is static
    /// readonly, so every instance uses the same table.
    /// </summary>
    static readonly JniPeerMembers _members = new XAPeerMembers ("com/lorbevel/documentreader/api/params/Functionality", typeof (global::Com.Lorbevel.Documentreader.Api.Params.Functionality));

    // Metadata.xml XPath class reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='Functionality.FunctionalityEditor']"
    [global::Android.Runtime.Register ("com/lorbevel/documentreader/api/params/Functionality$FunctionalityEditor", DoNotGenerateAcw=true)]
    public class FunctionalityEditor : global::Java.Lang.Object {
      /// <summary>
      /// JNI class handle for the nested editor class, read from the editor's own _members table
      /// rather than the outer class's.
      /// </summary>
      internal new static IntPtr class_ref {
        get {
          return _members.JniPeerType.PeerReference.Handle;
        }
      }

      /// <summary>
      /// Gives the runtime the editor's peer member table, so base-class dispatch uses the editor's
      /// Java class.
      /// </summary>
      [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
      [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
      public override global::Java.Interop.JniPeerMembers JniPeerMembers {
        get {
          // Same static table for every editor instance.
          return _members;
        }
      }

      /// <summary>
      /// Bound Java class handle of the editor, compared against an instance's real type during
      /// dispatch.
      /// </summary>
      [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
      [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
      protected override IntPtr ThresholdClass {
        get { return _members.JniPeerType.PeerReference.Handle; }
      }

      /// <summary>
      /// Managed editor type from _members; a managed subclass has a different GetType(), which the
      /// runtime uses to detect overrides.
      /// </summary>
      [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
      [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
      protected override global::System.Type ThresholdType {
        get { return _members.ManagedPeerType; }
      }

      /// <summary>
      /// The only constructor, so managed code gets editors from Functionality.Edit or through
      /// subclasses rather than with new; it wraps an existing Java reference with the given
      /// ownership.
      /// </summary>
      protected FunctionalityEditor (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

      /// <summary>
      /// Delegate cache for the apply callback; the delegate type is an Action because the Java
      /// method returns void.
      /// </summary>
      static Delegate cb_apply;
#pragma warning disable 0169
      /// <summary>
      /// Handler named in the Register attribute on Apply; built on first request and reused.
      /// </summary>
      static Delegate GetApplyHandler ()
      {
        if (cb_apply == null)
          cb_apply = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Apply);
        return cb_apply;
      }

      /// <summary>
      /// Java-to-managed path for apply: maps the receiver to the managed editor and calls Apply,
      /// with nothing to return.
      /// </summary>
      static void n_Apply (IntPtr jnienv, IntPtr native__this)
      {
        global::Com.Lorbevel.Documentreader.Api.Params.Functionality.FunctionalityEditor __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Functionality.FunctionalityEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        __this.Apply ();
      }
#pragma warning restore 0169

      // Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='Functionality.FunctionalityEditor']/method[@name='apply' and count(parameter)=0]"
      [global::Android.Runtime.Register ("apply", "()V", "GetApplyHandler")]
      public virtual unsafe void Apply ()
      {
        // Signature ()V: no arguments and no result, so the void invoke is used and nothing needs
        // converting or releasing.
        const string __id = "apply.()V";
        // Calls the Java apply method on this editor; the invoke helper picks virtual or
        // non-virtual dispatch from the instance's managed type.
        _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
      }

      /// <summary>
      /// Delegate cache for the setBtDeviceName callback; one string argument in, an editor
      /// reference out.
      /// </summary>
      static Delegate cb_setBtDeviceName_Ljava_lang_String_;
#pragma warning disable 0169
      /// <summary>
      /// Builds the handler with Func&lt;IntPtr, IntPtr, IntPtr, IntPtr&gt;: environment, receiver
      /// and string argument in, editor reference out.
      /// </summary>
      static Delegate GetSetBtDeviceName_Ljava_lang_String_Handler ()
      {
        if (cb_setBtDeviceName_Ljava_lang_String_ == null)
          cb_setBtDeviceName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetBtDeviceName_Ljava_lang_String_);
        return cb_setBtDeviceName_Ljava_lang_String_;
      }

      /// <summary>
      /// Java owns the incoming string reference, so it is read with DoNotTransfer and not released
      /// here.
      /// </summary>
      static IntPtr n_SetBtDeviceName_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_btDeviceName)
      {
        global::Com.Lorbevel.Documentreader.Api.Params.Functionality.FunctionalityEditor __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Functionality.FunctionalityEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        // Converts the Java string argument to a .NET string for the managed setter.
        string btDeviceName = JNIEnv.GetString (native_btDeviceName, JniHandleOwnership.DoNotTransfer);
        // Calls the managed setter and converts the editor it returns into a local reference that
        // Java receives.
        var __ret = JNIEnv.ToLocalJniHandle ( __this.SetBtDeviceName (btDeviceName));
        return __ret;
      }
#pragma warning restore 0169

      // Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='Functionality.FunctionalityEditor']/method[@name='setBtDeviceName' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
      [global::Android.Runtime.Register ("setBtDeviceName", "(Ljava/lang/String;)Lcom/lorbevel/documentreader/api/params/Functionality$FunctionalityEditor;", "GetSetBtDeviceName_Ljava_lang_String_Handler")]
      public virtual unsafe global::Com.Lorbevel.Documentreader.Api.Params.Functionality.FunctionalityEditor SetBtDeviceName (string btDeviceName)
      {
        // Creates a Java string holding the argument; this local reference is owned here and must
        // be released, which the finally block does.
        IntPtr native_btDeviceName = JNIEnv.NewString (btDeviceName);
        try {
          // stackalloc keeps the one-element argument array on the stack for the duration of the
          // call, so no heap allocation is made.
          JniArgumentValue* __args = stackalloc JniArgumentValue [1];
          // The only slot carries the string reference, matching the single Ljava/lang/String;
          // parameter in the signature.
          __args [0] = new JniArgumentValue (native_btDeviceName);
          // Key for setBtDeviceName taking one java.lang.String and returning
          // Functionality$FunctionalityEditor.
          const string __id = "setBtDeviceName.(Ljava/lang/String;)Lcom/lorbevel/documentreader/api/params/Functionality$FunctionalityEditor;";
          // Object invoke, because the Java setter returns an editor reference.
          var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
          // Wraps that result as a FunctionalityEditor and takes over its local reference; whether
          // it is the same Java object as this editor depends on the Java method.
          return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Functionality.FunctionalityEditor> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        } finally {
          // Runs whether the call returns or throws, so a failed Java call does not leave the
          // argument string's local reference behind.
          JNIEnv.DeleteLocalRef (native_btDeviceName);
        }
      }

      /// <summary>
      /// Delegate cache for the setCameraFrame callback.
      /// </summary>
      static Delegate cb_setCameraFrame_Ljava_lang_String_;
#pragma warning disable 0169
      /// <summary>
      /// Creates the wrapper around n_SetCameraFrame_Ljava_lang_String_ on first request.
      /// </summary>
      static Delegate GetSetCameraFrame_Ljava_lang_String_Handler ()
      {
        if (cb_setCameraFrame_Ljava_lang_String_ == null)
          cb_setCameraFrame_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetCameraFrame_Ljava_lang_String_);
        return cb_setCameraFrame_Ljava_lang_String_;
      }

      /// <summary>
      /// Reads Java's string argument without taking it over and returns the override's editor as a
      /// new local reference.
      /// </summary>
      static IntPtr n_SetCameraFrame_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cameraFrame)
      {
        global::Com.Lorbevel.Documentreader.Api.Params.Functionality.FunctionalityEditor __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Functionality.FunctionalityEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        // DoNotTransfer because the argument reference stays owned by the JNI call.
        string cameraFrame = JNIEnv.GetString (native_cameraFrame, JniHandleOwnership.DoNotTransfer);
        var __ret = JNIEnv.ToLocalJniHandle ( __this.SetCameraFrame (cameraFrame));
        return __ret;
      }
#pragma warning restore 0169

      // Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='Functionality.FunctionalityEditor']/method[@name='setCameraFrame' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
      [global::Android.Runtime.Register ("setCameraFrame", "(Ljava/lang/String;)Lcom/lorbevel/documentreader/api/params/Functionality$FunctionalityEditor;", "GetSetCameraFrame_Ljava_lang_String_Handler")]
      public virtual unsafe global::Com.Lorbevel.Documentreader.Api.Params.Functionality.FunctionalityEditor SetCameraFrame (string cameraFrame)
      {
        // Creates the Java string for the argument; the values named by the StringDef on
        // Functionality.CameraFrame are not checked here either.
        IntPtr native_cameraFrame = JNIEnv.NewString (cameraFrame);
        try {
          // One-slot argument array on the stack for the single string parameter.
          JniArgumentValue* __args = stackalloc JniArgumentValue [1];
          __args [0] = new JniArgumentValue (native_cameraFrame);
          const string __id = "setCameraFrame.(Ljava/lang/String;)Lcom/lorbevel/documentreader/api/params/Functionality$FunctionalityEditor;";
          // Object invoke returning the editor from the Java setter.
          var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
          return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Functionality.FunctionalityEditor> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        } finally {
          // Releases the argument string's local reference on every path out of the try block.
          JNIEnv.DeleteLocalRef (native_cameraFrame);
        }
      }

      /// <summary>
      /// Delegate cache for the setCameraMode callback with one int argument.
      /// </summary>
      static Delegate cb_setCameraMode_I;
#pragma warning disable 0169
      /// <summary>
      /// Handler built with Func&lt;IntPtr, IntPtr, int, IntPtr&gt;, matching the (I) parameter and
      /// the editor result.
      /// </summary>
      static Delegate GetSetCameraMode_IHandler ()
      {
        if (cb_setCameraMode_I == null)
          cb_setCameraMode_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SetCameraMode_I);
        return cb_setCameraMode_I;
      }

      /// <summary>
      /// The int arrives by value, so only the receiver needs mapping before the managed setter
      /// runs.
      /// </summary>
      static IntPtr n_SetCameraMode_I (IntPtr jnienv, IntPtr native__this, int cameraMode)
      {
        global::Com.Lorbevel.Documentreader.Api.Params.Functionality.FunctionalityEditor __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Functionality.FunctionalityEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        // Converts the returned editor to a local reference for Java.
        var __ret = JNIEnv.ToLocalJniHandle ( __this.SetCameraMode (cameraMode));
        return __ret;
      }
#pragma warning restore 0169

      // Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='Functionality.FunctionalityEditor']/method[@name='setCameraMode' and count(parameter)=1 and parameter[1][@type='int']]"
      [global::Android.Runtime.Register ("setCameraMode", "(I)Lcom/lorbevel/documentreader/api/params/Functionality$FunctionalityEditor;", "GetSetCameraMode_IHandler")]
      public virtual unsafe global::Com.Lorbevel.Documentreader.Api.Params.Functionality.FunctionalityEditor SetCameraMode (int cameraMode)
      {
        // Key setCameraMode.(I)…: one Java int argument, editor result.
        const string __id = "setCameraMode.(I)Lcom/lorbevel/documentreader/api/params/Functionality$FunctionalityEditor;";
        // An int is passed by value inside the JniArgumentValue, so unlike the string setters
        // there is nothing to release and no try/finally.
        JniArgumentValue* __args = stackalloc JniArgumentValue [1];
        __args [0] = new JniArgumentValue (cameraMode);
        var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
        // Wraps the returned editor, taking over its local reference.
        return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Functionality.FunctionalityEditor> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
      }

      /// <summary>
      /// Delegate cache for setCameraSize, the only setter here with two arguments.
      /// </summary>
      static Delegate cb_setCameraSize_II;
#pragma warning disable 0169
      /// <summary>
      /// Handler with Func&lt;IntPtr, IntPtr, int, int, IntPtr&gt;: environment, receiver, width,
      /// height in, editor out.
      /// </summary>
      static Delegate GetSetCameraSize_IIHandler ()
      {
        if (cb_setCameraSize_II == null)
          cb_setCameraSize_II = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, IntPtr>) n_SetCameraSize_II);
        return cb_setCameraSize_II;
      }

      /// <summary>
      /// Java passes width then height in the order of the (II) signature, and the managed setter
      /// gets them in that same order.
      /// </summary>
      static IntPtr n_SetCameraSize_II (IntPtr jnienv, IntPtr native__this, int width, int height)
      {
        global::Com.Lorbevel.Documentreader.Api.Params.Functionality.FunctionalityEditor __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Functionality.FunctionalityEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        var __ret = JNIEnv.ToLocalJniHandle ( __this.SetCameraSize (width, height));
        return __ret;
      }
#pragma warning restore 0169

      // Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='Functionality.FunctionalityEditor']/method[@name='setCameraSize' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
      [global::Android.Runtime.Register ("setCameraSize", "(II)Lcom/lorbevel/documentreader/api/params/Functionality$FunctionalityEditor;", "GetSetCameraSize_IIHandler")]
      public virtual unsafe global::Com.Lorbevel.Documentreader.Api.Params.Functionality.FunctionalityEditor SetCameraSize (int width, int height)
      {
        // Signature (II): two Java ints, bound as width and height, returning an editor.
        const string __id = "setCameraSize.(II)Lcom/lorbevel/documentreader/api/params/Functionality$FunctionalityEditor;";
        // Two stack slots, one per int parameter.
        JniArgumentValue* __args = stackalloc JniArgumentValue [2];
        // Slot order is argument order: SetCameraSize(1280, 720) puts 1280 in slot 0 and 720 in
        // slot 1, so the Java method receives width 1280 and height 720; swapping the slots would
        // swap the two values.
        __args [0] = new JniArgumentValue (width);
        __args [1] = new JniArgumentValue (height);
        var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
        // Wraps the returned editor so the call can be chained.
        return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Functionality.FunctionalityEditor> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
      }

      /// <summary>
      /// Delegate cache for the setCaptureMode callback.
      /// </summary>
      static Delegate cb_setCaptureMode_I;
#pragma warning disable 0169
      /// <summary>
      /// Creates the int-argument handler once.
      /// </summary>
      static Delegate GetSetCaptureMode_IHandler ()
      {
        if (cb_setCaptureMode_I == null)
          cb_setCaptureMode_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SetCaptureMode_I);
        return cb_setCaptureMode_I;
      }

      /// <summary>
      /// Maps the receiver, calls the managed SetCaptureMode with the int Java passed, and returns
      /// the editor reference.
      /// </summary>
      static IntPtr n_SetCaptureMode_I (IntPtr jnienv, IntPtr native__this, int captureMode)
      {
        global::Com.Lorbevel.Documentreader.Api.Params.Functionality.FunctionalityEditor __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Functionality.FunctionalityEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        var __ret = JNIEnv.ToLocalJniHandle ( __this.SetCaptureMode (captureMode));
        return __ret;
      }
#pragma warning restore 0169

      // Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='Functionality.FunctionalityEditor']/method[@name='setCaptureMode' and count(parameter)=1 and parameter[1][@type='int']]"
      [global::Android.Runtime.Register ("setCaptureMode", "(I)Lcom/lorbevel/documentreader/api/params/Functionality$FunctionalityEditor;", "GetSetCaptureMode_IHandler")]
      public virtual unsafe global::Com.Lorbevel.Documentreader.Api.Params.Functionality.FunctionalityEditor SetCaptureMode (int captureMode)
      {
        // Key setCaptureMode.(I)…: one int in, editor out.
        const string __id = "setCaptureMode.(I)Lcom/lorbevel/documentreader/api/params/Functionality$FunctionalityEditor;";
        JniArgumentValue* __args = stackalloc JniArgumentValue [1];
        // The int capture mode goes by value in the only slot; Functionality.CaptureMode reads it.
        __args [0] = new JniArgumentValue (captureMode);
        var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
        return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Functionality.FunctionalityEditor> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
      }

      /// <summary>
      /// Delegate cache for the setDatabaseAutoupdate callback with one boolean argument.
      /// </summary>
      static Delegate cb_setDatabaseAutoupdate_Z;
#pragma warning disable 0169
      /// <summary>
      /// Handler built with a bool parameter, matching the (Z) in the signature.
      /// </summary>
      static Delegate GetSetDatabaseAutoupdate_ZHandler ()
      {
        if (cb_setDatabaseAutoupdate_Z == null)
          cb_setDatabaseAutoupdate_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_SetDatabaseAutoupdate_Z);
        return cb_setDatabaseAutoupdate_Z;
      }

      /// <summary>
      /// The boolean arrives by value; only the receiver is looked up.
      /// </summary>
      static IntPtr n_SetDatabaseAutoupdate_Z (IntPtr jnienv, IntPtr native__this, bool databaseAutoupdate)
      {
        global::Com.Lorbevel.Documentreader.Api.Params.Functionality.FunctionalityEditor __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Functionality.FunctionalityEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        var __ret = JNIEnv.ToLocalJniHandle ( __this.SetDatabaseAutoupdate (databaseAutoupdate));
        return __ret;
      }
#pragma warning restore 0169

      // Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='Functionality.FunctionalityEditor']/method[@name='setDatabaseAutoupdate' and count(parameter)=1 and parameter[1][@type='boolean']]"
      [global::Android.Runtime.Register ("setDatabaseAutoupdate", "(Z)Lcom/lorbevel/documentreader/api/params/Functionality$FunctionalityEditor;", "GetSetDatabaseAutoupdate_ZHandler")]
      public virtual unsafe global::Com.Lorbevel.Documentreader.Api.Params.Functionality.FunctionalityEditor SetDatabaseAutoupdate (bool databaseAutoupdate)
      {
        // Key setDatabaseAutoupdate.(Z)…: one Java boolean in, editor out.
        const string __id = "setDatabaseAutoupdate.(Z)Lcom/lorbevel/documentreader/api/params/Functionality$FunctionalityEditor;";
        JniArgumentValue* __args = stackalloc JniArgumentValue [1];
        // JniArgumentValue carries the bool as a jboolean for the Java call.
        __args [0] = new JniArgumentValue (databaseAutoupdate);
        var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
        return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Functionality.FunctionalityEditor> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
      }

      /// <summary>
      /// Delegate cache for the setDisplayMetadata callback.
      /// </summary>
      static Delegate cb_setDisplayMetadata_Z;
#pragma warning disable 0169
      /// <summary>
      /// Creates the boolean-argument handler on first request.
      /// </summary>
      static Delegate GetSetDisplayMetadata_ZHandler ()
      {
        if (cb_setDisplayMetadata_Z == null)
          cb_setDisplayMetadata_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_SetDisplayMetadata_Z);
        return cb_setDisplayMetadata_Z;
      }

      /// <summary>
      /// Passes the boolean to the managed SetDisplayMetadata and returns its editor to Java.
      /// </summary>
      static IntPtr n_SetDisplayMetadata_Z (IntPtr jnienv, IntPtr native__this, bool displayMetadata)
      {
        global::Com.Lorbevel.Documentreader.Api.Params.Functionality.FunctionalityEditor __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Functionality.FunctionalityEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        var __ret = JNIEnv.ToLocalJniHandle ( __this.SetDisplayMetadata (displayMetadata));
        return __ret;
      }
#pragma warning restore 0169

      // Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='Functionality.FunctionalityEditor']/method[@name='setDisplayMetadata' and count(parameter)=1 and parameter[1][@type='boolean']]"
      [global::Android.Runtime.Register ("setDisplayMetadata", "(Z)Lcom/lorbevel/documentreader/api/params/Functionality$FunctionalityEditor;", "GetSetDisplayMetadata_ZHandler")]
      public virtual unsafe global::Com.Lorbevel.Documentreader.Api.Params.Functionality.FunctionalityEditor SetDisplayMetadata (bool displayMetadata)
      {
        // Key setDisplayMetadata with a lowercase d, unlike the getter isDisplayMetaData; each key
        // must keep the casing of its own Java method.
        const string __id = "setDisplayMetadata.(Z)Lcom/lorbevel/documentreader/api/params/Functionality$FunctionalityEditor;";
        JniArgumentValue* __args = stackalloc JniArgumentValue [1];
        // The flag goes in the only argument slot.
        __args [0] = new JniArgumentValue (displayMetadata);
        var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
        return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Functionality.FunctionalityEditor> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
      }

      /// <summary>
      /// Delegate cache for the setDoRecordProcessingVideo callback.
      /// </summary>
      static Delegate cb_setDoRecordProcessingVideo_Z;
#pragma warning disable 0169
      /// <summary>
      /// Handler with one bool parameter and an editor result.
      /// </summary>
      static Delegate GetSetDoRecordProcessingVideo_ZHandler ()
      {
        if (cb_setDoRecordProcessingVideo_Z == null)
          cb_setDoRecordProcessingVideo_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_SetDoRecordProcessingVideo_Z);
        return cb_setDoRecordProcessingVideo_Z;
      }

      /// <summary>
      /// Java-to-managed path for setDoRecordProcessingVideo on an overriding editor.
      /// </summary>
      static IntPtr n_SetDoRecordProcessingVideo_Z (IntPtr jnienv, IntPtr native__this, bool doRecordProcessingVideo)
      {
        global::Com.Lorbevel.Documentreader.Api.Params.Functionality.FunctionalityEditor __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Functionality.FunctionalityEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        var __ret = JNIEnv.ToLocalJniHandle ( __this.SetDoRecordProcessingVideo (doRecordProcessingVideo));
        return __ret;
      }
#pragma warning restore 0169

      // Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='Functionality.FunctionalityEditor']/method[@name='setDoRecordProcessingVideo' and count(parameter)=1 and parameter[1][@type='boolean']]"
      [global::Android.Runtime.Register ("setDoRecordProcessingVideo", "(Z)Lcom/lorbevel/documentreader/api/params/Functionality$FunctionalityEditor;", "GetSetDoRecordProcessingVideo_ZHandler")]
      public virtual unsafe global::Com.Lorbevel.Documentreader.Api.Params.Functionality.FunctionalityEditor SetDoRecordProcessingVideo (bool doRecordProcessingVideo)
      {
        // Key setDoRecordProcessingVideo.(Z)…; Functionality.DoRecordProcessingVideo() reads the
        // value back.
        const string __id = "setDoRecordProcessingVideo.(Z)Lcom/lorbevel/documentreader/api/params/Functionality$FunctionalityEditor;";
        JniArgumentValue* __args = stackalloc JniArgumentValue [1];
        // Boolean argument in slot 0, matching the single Z parameter.
        __args [0] = new JniArgumentValue (doRecordProcessingVideo);
        var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
        return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Functionality.FunctionalityEditor> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
      }

      /// <summary>
      /// Delegate cache for the list-taking setExcludedCamera2Models callback.
      /// </summary>
      static Delegate cb_setExcludedCamera2Models_Ljava_util_List_;
#pragma warning disable 0169
      /// <summary>
      /// Handler with an IntPtr argument, because a java.util.List crosses JNI as a reference.
      /// </summary>
      static Delegate GetSetExcludedCamera2Models_Ljava_util_List_Handler ()
      {
        if (cb_setExcludedCamera2Models_Ljava_util_List_ == null)
          cb_setExcludedCamera2Models_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetExcludedCamera2Models_Ljava_util_List_);
        return cb_setExcludedCamera2Models_Ljava_util_List_;
      }

      /// <summary>
      /// Java owns native_models, so the list is wrapped with DoNotTransfer and not released here.
      /// </summary>
      static IntPtr n_SetExcludedCamera2Models_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_models)
      {
        global::Com.Lorbevel.Documentreader.Api.Params.Functionality.FunctionalityEditor __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Functionality.FunctionalityEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        // FromJniHandle gives a JavaList<string> over the incoming Java list, cast to the
        // IList<string> the managed setter expects.
        global::System.Collections.Generic.IList<string> models = (global::System.Collections.Generic.IList<string>)global::Android.Runtime.JavaList<string>.FromJniHandle (native_models, JniHandleOwnership.DoNotTransfer);
        // Passes the list to the managed setter and returns its editor as a local reference.
        var __ret = JNIEnv.ToLocalJniHandle ( __this.SetExcludedCamera2Models (models));
        return __ret;
      }
#pragma warning restore 0169

      // Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='Functionality.FunctionalityEditor']/method[@name='setExcludedCamera2Models' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;java.lang.String&gt;']]"
      [global::Android.Runtime.Register ("setExcludedCamera2Models", "(Ljava/util/List;)Lcom/lorbevel/documentreader/api/params/Functionality$FunctionalityEditor;", "GetSetExcludedCamera2Models_Ljava_util_List_Handler")]
      public virtual unsafe global::Com.Lorbevel.Documentreader.Api.Params.Functionality.FunctionalityEditor SetExcludedCamera2Models (global::System.Collections.Generic.IList<string> models)
      {
        // Turns the managed list into a Java list reference owned by this method; the finally
        // block releases it.
        IntPtr native_models = global::Android.Runtime.JavaList<string>.ToLocalJniHandle (models);
        try {
          // One stack slot for the list reference.
          JniArgumentValue* __args = stackalloc JniArgumentValue [1];
          __args [0] = new JniArgumentValue (native_models);
          // Signature (Ljava/util/List;) carries no element type, as generics are erased in JNI
          // signatures; strings are assumed only on the managed side.
          const string __id = "setExcludedCamera2Models.(Ljava/util/List;)Lcom/lorbevel/documentreader/api/params/Functionality$FunctionalityEditor;";
          // Object invoke returning the editor from the Java setter.
          var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
          return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Functionality.FunctionalityEditor> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        } finally {
          // Releases the list's local reference whether the call returns or throws.
          JNIEnv.DeleteLocalRef (native_models);
          // Keeps models reachable until the Java call has returned, so the managed list and
          // anything its handle depends on cannot be collected while Java is still using the
          // reference.
          GC.KeepAlive (models);
        }
      }

      /// <summary>
      /// Delegate cache for the setExposure callback with one float argument.
      /// </summary>
      static Delegate cb_setExposure_F;
#pragma warning disable 0169
      /// <summary>
      /// Handler with a float parameter, matching the (F) in the signature.
      /// </summary>
      static Delegate GetSetExposure_FHandler ()
      {
        if (cb_setExposure_F == null)
          cb_setExposure_F = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float, IntPtr>) n_SetExposure_F);
        return cb_setExposure_F;
      }

      /// <summary>
      /// The float arrives by value; the managed setter's editor goes back as a local reference.
      /// </summary>
      static IntPtr n_SetExposure_F (IntPtr jnienv, IntPtr native__this, float exposure)
      {
        global::Com.Lorbevel.Documentreader.Api.Params.Functionality.FunctionalityEditor __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Functionality.FunctionalityEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        var __ret = JNIEnv.ToLocalJniHandle ( __this.SetExposure (exposure));
        return __ret;
      }
#pragma warning restore 0169

      // Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='Functionality.FunctionalityEditor']/method[@name='setExposure' and count(parameter)=1 and parameter[1][@type='float']]"
      [global::Android.Runtime.Register ("setExposure", "(F)Lcom/lorbevel/documentreader/api/params/Functionality$FunctionalityEditor;", "GetSetExposure_FHandler")]
      public virtual unsafe global::Com.Lorbevel.Documentreader.Api.Params.Functionality.FunctionalityEditor SetExposure (float exposure)
      {
        // Key setExposure.(F)…: one Java float in, editor out.
        const string __id = "setExposure.(F)Lcom/lorbevel/documentreader/api/params/Functionality$FunctionalityEditor;";
        JniArgumentValue* __args = stackalloc JniArgumentValue [1];
        // A float such as 0.5f is passed as a 32-bit value unchanged; Functionality.Exposure reads
        // it back.
        __args [0] = new JniArgumentValue (exposure);
        var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
        return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Functionality.FunctionalityEditor> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
      }

      /// <summary>
      /// Delegate cache for the setIsCameraTorchCheckDisabled callback.
      /// </summary>
      static Delegate cb_setIsCameraTorchCheckDisabled_Z;
#pragma warning disable 0169
      /// <summary>
      /// Creates the boolean-argument handler once.
      /// </summary>
      static Delegate GetSetIsCameraTorchCheckDisabled_ZHandler ()
      {
        if (cb_setIsCameraTorchCheckDisabled_Z == null)
          cb_setIsCameraTorchCheckDisabled_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_SetIsCameraTorchCheckDisabled_Z);
        return cb_setIsCameraTorchCheckDisabled_Z;
      }

      /// <summary>
      /// Passes Java's boolean, named disabled, to the managed setter.
      /// </summary>
      static IntPtr n_SetIsCameraTorchCheckDisabled_Z (IntPtr jnienv, IntPtr native__this, bool disabled)
      {
        global::Com.Lorbevel.Documentreader.Api.Params.Functionality.FunctionalityEditor __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Functionality.FunctionalityEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        var __ret = JNIEnv.ToLocalJniHandle ( __this.SetIsCameraTorchCheckDisabled (disabled));
        return __ret;
      }
#pragma warning restore 0169

      // Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='Functionality.FunctionalityEditor']/method[@name='setIsCameraTorchCheckDisabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
      [global::Android.Runtime.Register ("setIsCameraTorchCheckDisabled", "(Z)Lcom/lorbevel/documentreader/api/params/Functionality$FunctionalityEditor;", "GetSetIsCameraTorchCheckDisabled_ZHandler")]
      public virtual unsafe global::Com.Lorbevel.Documentreader.Api.Params.Functionality.FunctionalityEditor SetIsCameraTorchCheckDisabled (bool disabled)
      {
        // Key setIsCameraTorchCheckDisabled.(Z)…; unlike most setters, the Java name keeps the Is
        // prefix of the getter isCameraTorchCheckDisabled.
        const string __id = "setIsCameraTorchCheckDisabled.(Z)Lcom/lorbevel/documentreader/api/params/Functionality$FunctionalityEditor;";
        JniArgumentValue* __args = stackalloc JniArgumentValue [1];
        // The flag goes by value in the only slot.
        __args [0] = new JniArgumentValue (disabled);
        var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
        return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Functionality.FunctionalityEditor> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
      }

      /// <summary>
      /// Delegate cache for the setManualMultipageMode callback.
      /// </summary>
      static Delegate cb_setManualMultipageMode_Z;
#pragma warning disable 0169
      /// <summary>
      /// Handler with one bool parameter, built on first request.
      /// </summary>
      static Delegate GetSetManualMultipageMode_ZHandler ()
      {
        if (cb_setManualMultipageMode_Z == null)
          cb_setManualMultipageMode_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_SetManualMultipageMode_Z);
        return cb_setManualMultipageMode_Z;
      }

      /// <summary>
      /// Java-to-managed path for setManualMultipageMode; the receiver reference is not taken over.
      /// </summary>
      static IntPtr n_SetManualMultipageMode_Z (IntPtr jnienv, IntPtr native__this, bool isManualMultipageMode)
      {
        global::Com.Lorbevel.Documentreader.Api.Params.Functionality.FunctionalityEditor __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Functionality.FunctionalityEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        var __ret = JNIEnv.ToLocalJniHandle ( __this.SetManualMultipageMode (isManualMultipageMode));
        return __ret;
      }
#pragma warning restore 0169

      // Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='Functionality.FunctionalityEditor']/method[@name='setManualMultipageMode' and count(parameter)=1 and parameter[1][@type='boolean']]"
      [global::Android.Runtime.Register ("setManualMultipageMode", "(Z)Lcom/lorbevel/documentreader/api/params/Functionality$FunctionalityEditor;", "GetSetManualMultipageMode_ZHandler")]
      public virtual unsafe global::Com.Lorbevel.Documentreader.Api.Params.Functionality.FunctionalityEditor SetManualMultipageMode (bool isManualMultipageMode)
      {
        // Key setManualMultipageMode.(Z)…; Functionality.IsManualMultipageMode reads the value.
        const string __id = "setManualMultipageMode.(Z)Lcom/lorbevel/documentreader/api/params/Functionality$FunctionalityEditor;";
        JniArgumentValue* __args = stackalloc JniArgumentValue [1];
        // Boolean in slot 0 for the single Z parameter.
        __args [0] = new JniArgumentValue (isManualMultipageMode);
        var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
        return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Functionality.FunctionalityEditor> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
      }

      /// <summary>
      /// Delegate cache for the setOnlineMode callback.
      /// </summary>
      static Delegate cb_setOnlineMode_Z;
#pragma warning disable 0169
      /// <summary>
      /// Creates and reuses the boolean-argument handler.
      /// </summary>
      static Delegate GetSetOnlineMode_ZHandler ()
      {
        if (cb_setOnlineMode_Z == null)
          cb_setOnlineMode_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_SetOnlineMode_Z);
        return cb_setOnlineMode_Z;
      }

      /// <summary>
      /// Calls the managed SetOnlineMode with Java's boolean and returns its editor.
      /// </summary>
      static IntPtr n_SetOnlineMode_Z (IntPtr jnienv, IntPtr native__this, bool onlineMode)
      {
        global::Com.Lorbevel.Documentreader.Api.Params.Functionality.FunctionalityEditor __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Functionality.FunctionalityEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        var __ret = JNIEnv.ToLocalJniHandle ( __this.SetOnlineMode (onlineMode));
        return __ret;
      }
#pragma warning restore 0169

      // Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='Functionality.FunctionalityEditor']/method[@name='setOnlineMode' and count(parameter)=1 and parameter[1][@type='boolean']]"
      [global::Android.Runtime.Register ("setOnlineMode", "(Z)Lcom/lorbevel/documentreader/api/params/Functionality$FunctionalityEditor;", "GetSetOnlineMode_ZHandler")]
      public virtual unsafe global::Com.Lorbevel.Documentreader.Api.Params.Functionality.FunctionalityEditor SetOnlineMode (bool onlineMode)
      {
        // Key setOnlineMode.(Z)…: one boolean in, editor out.
        const string __id = "setOnlineMode.(Z)Lcom/lorbevel/documentreader/api/params/Functionality$FunctionalityEditor;";
        JniArgumentValue* __args = stackalloc JniArgumentValue [1];
        // The flag goes by value in the only argument slot.
        __args [0] = new JniArgumentValue (onlineMode);
        var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
        return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Functionality.FunctionalityEditor> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
      }

      /// <summary>
      /// Delegate cache for the setOrientation callback with one int argument.
      /// </summary>
      static Delegate cb_setOrientation_I;
#pragma warning disable 0169
      /// <summary>
      /// Handler with Func&lt;IntPtr, IntPtr, int, IntPtr&gt;.
      /// </summary>
      static Delegate GetSetOrientation_IHandler ()
      {
        if (cb_setOrientation_I == null)
          cb_setOrientation_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SetOrientation_I);
        return cb_setOrientation_I;
      }

      /// <summary>
      /// The int orientation arrives by value and goes straight to the managed setter.
      /// </summary>
      static IntPtr n_SetOrientation_I (IntPtr jnienv, IntPtr native__this, int orientation)
      {
        global::Com.Lorbevel.Documentreader.Api.Params.Functionality.FunctionalityEditor __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Functionality.FunctionalityEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        var __ret = JNIEnv.ToLocalJniHandle ( __this.SetOrientation (orientation));
        return __ret;
      }
#pragma warning restore 0169

      // Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='Functionality.FunctionalityEditor']/method[@name='setOrientation' and count(parameter)=1 and parameter[1][@type='int']]"
      [global::Android.Runtime.Register ("setOrientation", "(I)Lcom/lorbevel/documentreader/api/params/Functionality$FunctionalityEditor;", "GetSetOrientation_IHandler")]
      public virtual unsafe global::Com.Lorbevel.Documentreader.Api.Params.Functionality.FunctionalityEditor SetOrientation (int orientation)
      {
        // Key setOrientation.(I)…; Functionality.Orientation reads the value back.
        const string __id = "setOrientation.(I)Lcom/lorbevel/documentreader/api/params/Functionality$FunctionalityEditor;";
        JniArgumentValue* __args = stackalloc JniArgumentValue [1];
        // Int argument in slot 0, passed by value, so no cleanup is needed.
        __args [0] = new JniArgumentValue (orientation);
        var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
        return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Functionality.FunctionalityEditor> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
      }

      /// <summary>
      /// Delegate cache for the setPictureOnBoundsReady callback.
      /// </summary>
      static Delegate cb_setPictureOnBoundsReady_Z;
#pragma warning disable 0169
      /// <summary>
      /// Builds the boolean-argument handler on first request.
      /// </summary>
      static Delegate GetSetPictureOnBoundsReady_ZHandler ()
      {
        if (cb_setPictureOnBoundsReady_Z == null)
          cb_setPictureOnBoundsReady_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_SetPictureOnBoundsReady_Z);
        return cb_setPictureOnBoundsReady_Z;
      }

      /// <summary>
      /// Java-to-managed path for setPictureOnBoundsReady on an overriding editor.
      /// </summary>
      static IntPtr n_SetPictureOnBoundsReady_Z (IntPtr jnienv, IntPtr native__this, bool pictureOnBoundsReady)
      {
        global::Com.Lorbevel.Documentreader.Api.Params.Functionality.FunctionalityEditor __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Functionality.FunctionalityEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        var __ret = JNIEnv.ToLocalJniHandle ( __this.SetPictureOnBoundsReady (pictureOnBoundsReady));
        return __ret;
      }
#pragma warning restore 0169

      // Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='Functionality.FunctionalityEditor']/method[@name='setPictureOnBoundsReady' and count(parameter)=1 and parameter[1][@type='boolean']]"
      [global::Android.Runtime.Register ("setPictureOnBoundsReady", "(Z)Lcom/lorbevel/documentreader/api/params/Functionality$FunctionalityEditor;", "GetSetPictureOnBoundsReady_ZHandler")]
      public virtual unsafe global::Com.Lorbevel.Documentreader.Api.Params.Functionality.FunctionalityEditor SetPictureOnBoundsReady (bool pictureOnBoundsReady)
      {
        // Key setPictureOnBoundsReady.(Z)…: one boolean in, editor out.
        const string __id = "setPictureOnBoundsReady.(Z)Lcom/lorbevel/documentreader/api/params/Functionality$FunctionalityEditor;";
        JniArgumentValue* __args = stackalloc JniArgumentValue [1];
        // The flag goes in the only slot.
        __args [0] = new JniArgumentValue (pictureOnBoundsReady);
        var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
        return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Functionality.FunctionalityEditor> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
      }

      /// <summary>
      /// Delegate cache for the setServiceURL callback with one string argument.
      /// </summary>
      static Delegate cb_setServiceURL_Ljava_lang_String_;
#pragma warning disable 0169
      /// <summary>
      /// Handler with an IntPtr argument for the Java string reference.
      /// </summary>
      static Delegate GetSetServiceURL_Ljava_lang_String_Handler ()
      {
        if (cb_setServiceURL_Ljava_lang_String_ == null)
          cb_setServiceURL_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetServiceURL_Ljava_lang_String_);
        return cb_setServiceURL_Ljava_lang_String_;
      }

      /// <summary>
      /// Reads the string argument without taking it over and returns the override's editor.
      /// </summary>
      static IntPtr n_SetServiceURL_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_serviceURL)
      {
        global::Com.Lorbevel.Documentreader.Api.Params.Functionality.FunctionalityEditor __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Functionality.FunctionalityEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        // DoNotTransfer because Java still owns native_serviceURL.
        string serviceURL = JNIEnv.GetString (native_serviceURL, JniHandleOwnership.DoNotTransfer);
        var __ret = JNIEnv.ToLocalJniHandle ( __this.SetServiceURL (serviceURL));
        return __ret;
      }
#pragma warning restore 0169

      // Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='Functionality.FunctionalityEditor']/method[@name='setServiceURL' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
      [global::Android.Runtime.Register ("setServiceURL", "(Ljava/lang/String;)Lcom/lorbevel/documentreader/api/params/Functionality$FunctionalityEditor;", "GetSetServiceURL_Ljava_lang_String_Handler")]
      public virtual unsafe global::Com.Lorbevel.Documentreader.Api.Params.Functionality.FunctionalityEditor SetServiceURL (string serviceURL)
      {
        // Creates the Java string for the argument; this method owns the local reference until the
        // finally block.
        IntPtr native_serviceURL = JNIEnv.NewString (serviceURL);
        try {
          // One stack slot for the string reference.
          JniArgumentValue* __args = stackalloc JniArgumentValue [1];
          __args [0] = new JniArgumentValue (native_serviceURL);
          const string __id = "setServiceURL.(Ljava/lang/String;)Lcom/lorbevel/documentreader/api/params/Functionality$FunctionalityEditor;";
          // Object invoke; the result is the editor the Java setter returns.
          var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
          return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Functionality.FunctionalityEditor> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        } finally {
          // Releases the argument string on every exit path, including exceptions from the Java
          // call.
          JNIEnv.DeleteLocalRef (native_serviceURL);
        }
      }

      /// <summary>
      /// Delegate cache for the setShowCameraSwitchButton callback.
      /// </summary>
      static Delegate cb_setShowCameraSwitchButton_Z;
#pragma warning disable 0169
      /// <summary>
      /// Creates the boolean-argument handler once.
      /// </summary>
      static Delegate GetSetShowCameraSwitchButton_ZHandler ()
      {
        if (cb_setShowCameraSwitchButton_Z == null)
          cb_setShowCameraSwitchButton_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_SetShowCameraSwitchButton_Z);
        return cb_setShowCameraSwitchButton_Z;
      }

      /// <summary>
      /// Passes Java's boolean, named mShowCameraSwitchButton, to the managed setter.
      /// </summary>
      static IntPtr n_SetShowCameraSwitchButton_Z (IntPtr jnienv, IntPtr native__this, bool mShowCameraSwitchButton)
      {
        global::Com.Lorbevel.Documentreader.Api.Params.Functionality.FunctionalityEditor __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Functionality.FunctionalityEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        var __ret = JNIEnv.ToLocalJniHandle ( __this.SetShowCameraSwitchButton (mShowCameraSwitchButton));
        return __ret;
      }
#pragma warning restore 0169

      // Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='Functionality.FunctionalityEditor']/method[@name='setShowCameraSwitchButton' and count(parameter)=1 and parameter[1][@type='boolean']]"
      [global::Android.Runtime.Register ("setShowCameraSwitchButton", "(Z)Lcom/lorbevel/documentreader/api/params/Functionality$FunctionalityEditor;", "GetSetShowCameraSwitchButton_ZHandler")]
      public virtual unsafe global::Com.Lorbevel.Documentreader.Api.Params.Functionality.FunctionalityEditor SetShowCameraSwitchButton (bool mShowCameraSwitchButton)
      {
        // Key setShowCameraSwitchButton.(Z)…; Functionality.IsShowCameraSwitchButton reads it.
        const string __id = "setShowCameraSwitchButton.(Z)Lcom/lorbevel/documentreader/api/params/Functionality$FunctionalityEditor;";
        JniArgumentValue* __args = stackalloc JniArgumentValue [1];
        // Boolean by value in slot 0.
        __args [0] = new JniArgumentValue (mShowCameraSwitchButton);
        var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
        return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Functionality.FunctionalityEditor> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
      }

      /// <summary>
      /// Delegate cache for the setShowCaptureButton callback.
      /// </summary>
      static Delegate cb_setShowCaptureButton_Z;
#pragma warning disable 0169
      /// <summary>
      /// Handler with one bool parameter, built lazily.
      /// </summary>
      static Delegate GetSetShowCaptureButton_ZHandler ()
      {
        if (cb_setShowCaptureButton_Z == null)
          cb_setShowCaptureButton_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_SetShowCaptureButton_Z);
        return cb_setShowCaptureButton_Z;
      }

      /// <summary>
      /// Java-to-managed path for setShowCaptureButton.
      /// </summary>
      static IntPtr n_SetShowCaptureButton_Z (IntPtr jnienv, IntPtr native__this, bool showCaptureButton)
      {
        global::Com.Lorbevel.Documentreader.Api.Params.Functionality.FunctionalityEditor __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Functionality.FunctionalityEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        var __ret = JNIEnv.ToLocalJniHandle ( __this.SetShowCaptureButton (showCaptureButton));
        return __ret;
      }
#pragma warning restore 0169

      // Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='Functionality.FunctionalityEditor']/method[@name='setShowCaptureButton' and count(parameter)=1 and parameter[1][@type='boolean']]"
      [global::Android.Runtime.Register ("setShowCaptureButton", "(Z)Lcom/lorbevel/documentreader/api/params/Functionality$FunctionalityEditor;", "GetSetShowCaptureButton_ZHandler")]
      public virtual unsafe global::Com.Lorbevel.Documentreader.Api.Params.Functionality.FunctionalityEditor SetShowCaptureButton (bool showCaptureButton)
      {
        // Key setShowCaptureButton.(Z)…; the two delay settings are set by separate long setters
        // below.
        const string __id = "setShowCaptureButton.(Z)Lcom/lorbevel/documentreader/api/params/Functionality$FunctionalityEditor;";
        JniArgumentValue* __args = stackalloc JniArgumentValue [1];
        // The flag goes in the only slot.
        __args [0] = new JniArgumentValue (showCaptureButton);
        var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
        return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Functionality.FunctionalityEditor> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
      }

      /// <summary>
      /// Delegate cache for the setShowCaptureButtonDelayFromDetect callback with one long
      /// argument.
      /// </summary>
      static Delegate cb_setShowCaptureButtonDelayFromDetect_J;
#pragma warning disable 0169
      /// <summary>
      /// Handler with a long parameter, matching the (J) in the signature.
      /// </summary>
      static Delegate GetSetShowCaptureButtonDelayFromDetect_JHandler ()
      {
        if (cb_setShowCaptureButtonDelayFromDetect_J == null)
          cb_setShowCaptureButtonDelayFromDetect_J = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, IntPtr>) n_SetShowCaptureButtonDelayFromDetect_J);
        return cb_setShowCaptureButtonDelayFromDetect_J;
      }

      /// <summary>
      /// The 64-bit value arrives by value and goes to the managed setter unchanged.
      /// </summary>
      static IntPtr n_SetShowCaptureButtonDelayFromDetect_J (IntPtr jnienv, IntPtr native__this, long showCaptureButtonDelayFromDetect)
      {
        global::Com.Lorbevel.Documentreader.Api.Params.Functionality.FunctionalityEditor __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Functionality.FunctionalityEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        var __ret = JNIEnv.ToLocalJniHandle ( __this.SetShowCaptureButtonDelayFromDetect (showCaptureButtonDelayFromDetect));
        return __ret;
      }
#pragma warning restore 0169

      // Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='Functionality.FunctionalityEditor']/method[@name='setShowCaptureButtonDelayFromDetect' and count(parameter)=1 and parameter[1][@type='long']]"
      [global::Android.Runtime.Register ("setShowCaptureButtonDelayFromDetect", "(J)Lcom/lorbevel/documentreader/api/params/Functionality$FunctionalityEditor;", "GetSetShowCaptureButtonDelayFromDetect_JHandler")]
      public virtual unsafe global::Com.Lorbevel.Documentreader.Api.Params.Functionality.FunctionalityEditor SetShowCaptureButtonDelayFromDetect (long showCaptureButtonDelayFromDetect)
      {
        // Signature (J): one Java long, so the argument must be a 64-bit value; an int argument
        // would not match.
        const string __id = "setShowCaptureButtonDelayFromDetect.(J)Lcom/lorbevel/documentreader/api/params/Functionality$FunctionalityEditor;";
        JniArgumentValue* __args = stackalloc JniArgumentValue [1];
        // A value such as 1500L fills the 64-bit slot and Java receives 1500;
        // Functionality.ShowCaptureButtonDelayFromDetect reads it back.
        __args [0] = new JniArgumentValue (showCaptureButtonDelayFromDetect);
        var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
        return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Functionality.FunctionalityEditor> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
      }

      /// <summary>
      /// Delegate cache for the setShowCaptureButtonDelayFromStart callback.
      /// </summary>
      static Delegate cb_setShowCaptureButtonDelayFromStart_J;
#pragma warning disable 0169
      /// <summary>
      /// Creates the long-argument handler once.
      /// </summary>
      static Delegate GetSetShowCaptureButtonDelayFromStart_JHandler ()
      {
        if (cb_setShowCaptureButtonDelayFromStart_J == null)
          cb_setShowCaptureButtonDelayFromStart_J = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, IntPtr>) n_SetShowCaptureButtonDelayFromStart_J);
        return cb_setShowCaptureButtonDelayFromStart_J;
      }

      /// <summary>
      /// Java-to-managed path for setShowCaptureButtonDelayFromStart; no reference handling for the
      /// long.
      /// </summary>
      static IntPtr n_SetShowCaptureButtonDelayFromStart_J (IntPtr jnienv, IntPtr native__this, long showCaptureButtonDelayFromStart)
      {
        global::Com.Lorbevel.Documentreader.Api.Params.Functionality.FunctionalityEditor __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Functionality.FunctionalityEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        var __ret = JNIEnv.ToLocalJniHandle ( __this.SetShowCaptureButtonDelayFromStart (showCaptureButtonDelayFromStart));
        return __ret;
      }
#pragma warning restore 0169

      // Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='Functionality.FunctionalityEditor']/method[@name='setShowCaptureButtonDelayFromStart' and count(parameter)=1 and parameter[1][@type='long']]"
      [global::Android.Runtime.Register ("setShowCaptureButtonDelayFromStart", "(J)Lcom/lorbevel/documentreader/api/params/Functionality$FunctionalityEditor;", "GetSetShowCaptureButtonDelayFromStart_JHandler")]
      public virtual unsafe global::Com.Lorbevel.Documentreader.Api.Params.Functionality.FunctionalityEditor SetShowCaptureButtonDelayFromStart (long showCaptureButtonDelayFromStart)
      {
        // Key setShowCaptureButtonDelayFromStart.(J)…: one long in, editor out.
        const string __id = "setShowCaptureButtonDelayFromStart.(J)Lcom/lorbevel/documentreader/api/params/Functionality$FunctionalityEditor;";
        JniArgumentValue* __args = stackalloc JniArgumentValue [1];
        // The long goes by value in slot 0; no release is needed.
        __args [0] = new JniArgumentValue (showCaptureButtonDelayFromStart);
        var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
        return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Functionality.FunctionalityEditor> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
      }

      /// <summary>
      /// Delegate cache for the setShowChangeFrameButton callback.
      /// </summary>
      static Delegate cb_setShowChangeFrameButton_Z;
#pragma warning disable 0169
      /// <summary>
      /// Builds the boolean-argument handler on first request.
      /// </summary>
      static Delegate GetSetShowChangeFrameButton_ZHandler ()
      {
        if (cb_setShowChangeFrameButton_Z == null)
          cb_setShowChangeFrameButton_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_SetShowChangeFrameButton_Z);
        return cb_setShowChangeFrameButton_Z;
      }

      /// <summary>
      /// Calls the managed SetShowChangeFrameButton with Java's boolean.
      /// </summary>
      static IntPtr n_SetShowChangeFrameButton_Z (IntPtr jnienv, IntPtr native__this, bool showChangeFrameButton)
      {
        global::Com.Lorbevel.Documentreader.Api.Params.Functionality.FunctionalityEditor __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Functionality.FunctionalityEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        var __ret = JNIEnv.ToLocalJniHandle ( __this.SetShowChangeFrameButton (showChangeFrameButton));
        return __ret;
      }
#pragma warning restore 0169

      // Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='Functionality.FunctionalityEditor']/method[@name='setShowChangeFrameButton' and count(parameter)=1 and parameter[1][@type='boolean']]"
      [global::Android.Runtime.Register ("setShowChangeFrameButton", "(Z)Lcom/lorbevel/documentreader/api/params/Functionality$FunctionalityEditor;", "GetSetShowChangeFrameButton_ZHandler")]
      public virtual unsafe global::Com.Lorbevel.Documentreader.Api.Params.Functionality.FunctionalityEditor SetShowChangeFrameButton (bool showChangeFrameButton)
      {
        // Key setShowChangeFrameButton.(Z)…; Functionality.IsShowChangeFrameButton reads it.
        const string __id = "setShowChangeFrameButton.(Z)Lcom/lorbevel/documentreader/api/params/Functionality$FunctionalityEditor;";
        JniArgumentValue* __args = stackalloc JniArgumentValue [1];
        // Boolean in the only argument slot.
        __args [0] = new JniArgumentValue (showChangeFrameButton);
        var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
        return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Functionality.FunctionalityEditor> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
      }

      /// <summary>
      /// Delegate cache for the setShowCloseButton callback.
      /// </summary>
      static Delegate cb_setShowCloseButton_Z;
#pragma warning disable 0169
      /// <summary>
      /// Creates and reuses the boolean-argument handler.
      /// </summary>
      static Delegate GetSetShowCloseButton_ZHandler ()
      {
        if (cb_setShowCloseButton_Z == null)
          cb_setShowCloseButton_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_SetShowCloseButton_Z);
        return cb_setShowCloseButton_Z;
      }

      /// <summary>
      /// Java-to-managed path for setShowCloseButton; the receiver stays owned by Java.
      /// </summary>
      static IntPtr n_SetShowCloseButton_Z (IntPtr jnienv, IntPtr native__this, bool showCloseButton)
      {
        global::Com.Lorbevel.Documentreader.Api.Params.Functionality.FunctionalityEditor __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Functionality.FunctionalityEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        var __ret = JNIEnv.ToLocalJniHandle ( __this.SetShowCloseButton (showCloseButton));
        return __ret;
      }
#pragma warning restore 0169

      // Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='Functionality.FunctionalityEditor']/method[@name='setShowCloseButton' and count(parameter)=1 and parameter[1][@type='boolean']]"
      [global::Android.Runtime.Register ("setShowCloseButton", "(Z)Lcom/lorbevel/documentreader/api/params/Functionality$FunctionalityEditor;", "GetSetShowCloseButton_ZHandler")]
      public virtual unsafe global::Com.Lorbevel.Documentreader.Api.Params.Functionality.FunctionalityEditor SetShowCloseButton (bool showCloseButton)
      {
        // Key setShowCloseButton.(Z)…: one boolean in, editor out.
        const string __id = "setShowCloseButton.(Z)Lcom/lorbevel/documentreader/api/params/Functionality$FunctionalityEditor;";
        JniArgumentValue* __args = stackalloc JniArgumentValue [1];
        // The flag goes by value in slot 0.
        __args [0] = new JniArgumentValue (showCloseButton);
        var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
        return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Functionality.FunctionalityEditor> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
      }

      /// <summary>
      /// Delegate cache for the setShowSkipNextPageButton callback.
      /// </summary>
      static Delegate cb_setShowSkipNextPageButton_Z;
#pragma warning disable 0169
      /// <summary>
      /// Handler with one bool parameter, built lazily.
      /// </summary>
      static Delegate GetSetShowSkipNextPageButton_ZHandler ()
      {
        if (cb_setShowSkipNextPageButton_Z == null)
          cb_setShowSkipNextPageButton_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_SetShowSkipNextPageButton_Z);
        return cb_setShowSkipNextPageButton_Z;
      }

      /// <summary>
      /// Passes the boolean to the managed setter and returns its editor to Java.
      /// </summary>
      static IntPtr n_SetShowSkipNextPageButton_Z (IntPtr jnienv, IntPtr native__this, bool showSkipNextPageButton)
      {
        global::Com.Lorbevel.Documentreader.Api.Params.Functionality.FunctionalityEditor __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Functionality.FunctionalityEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        var __ret = JNIEnv.ToLocalJniHandle ( __this.SetShowSkipNextPageButton (showSkipNextPageButton));
        return __ret;
      }
#pragma warning restore 0169

      // Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='Functionality.FunctionalityEditor']/method[@name='setShowSkipNextPageButton' and count(parameter)=1 and parameter[1][@type='boolean']]"
      [global::Android.Runtime.Register ("setShowSkipNextPageButton", "(Z)Lcom/lorbevel/documentreader/api/params/Functionality$FunctionalityEditor;", "GetSetShowSkipNextPageButton_ZHandler")]
      public virtual unsafe global::Com.Lorbevel.Documentreader.Api.Params.Functionality.FunctionalityEditor SetShowSkipNextPageButton (bool showSkipNextPageButton)
      {
        // Key setShowSkipNextPageButton.(Z)…; Functionality.IsShowSkipNextPageButton reads it.
        const string __id = "setShowSkipNextPageButton.(Z)Lcom/lorbevel/documentreader/api/params/Functionality$FunctionalityEditor;";
        JniArgumentValue* __args = stackalloc JniArgumentValue [1];
        // Boolean in slot 0.
        __args [0] = new JniArgumentValue (showSkipNextPageButton);
        var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
        return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Functionality.FunctionalityEditor> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
      }

      /// <summary>
      /// Delegate cache for the setShowTorchButton callback.
      /// </summary>
      static Delegate cb_setShowTorchButton_Z;
#pragma warning disable 0169
      /// <summary>
      /// Creates the boolean-argument handler once.
      /// </summary>
      static Delegate GetSetShowTorchButton_ZHandler ()
      {
        if (cb_setShowTorchButton_Z == null)
          cb_setShowTorchButton_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_SetShowTorchButton_Z);
        return cb_setShowTorchButton_Z;
      }

      /// <summary>
      /// Java-to-managed path for setShowTorchButton.
      /// </summary>
      static IntPtr n_SetShowTorchButton_Z (IntPtr jnienv, IntPtr native__this, bool showTorchButton)
      {
        global::Com.Lorbevel.Documentreader.Api.Params.Functionality.FunctionalityEditor __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Functionality.FunctionalityEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        var __ret = JNIEnv.ToLocalJniHandle ( __this.SetShowTorchButton (showTorchButton));
        return __ret;
      }
#pragma warning restore 0169

      // Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='Functionality.FunctionalityEditor']/method[@name='setShowTorchButton' and count(parameter)=1 and parameter[1][@type='boolean']]"
      [global::Android.Runtime.Register ("setShowTorchButton", "(Z)Lcom/lorbevel/documentreader/api/params/Functionality$FunctionalityEditor;", "GetSetShowTorchButton_ZHandler")]
      public virtual unsafe global::Com.Lorbevel.Documentreader.Api.Params.Functionality.FunctionalityEditor SetShowTorchButton (bool showTorchButton)
      {
        // Key setShowTorchButton.(Z)…; separate from setIsCameraTorchCheckDisabled.
        const string __id = "setShowTorchButton.(Z)Lcom/lorbevel/documentreader/api/params/Functionality$FunctionalityEditor;";
        JniArgumentValue* __args = stackalloc JniArgumentValue [1];
        // The flag goes in the only slot.
        __args [0] = new JniArgumentValue (showTorchButton);
        var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
        return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Functionality.FunctionalityEditor> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
      }

      /// <summary>
      /// Delegate cache for the setSkipFocusingFrames callback.
      /// </summary>
      static Delegate cb_setSkipFocusingFrames_Z;
#pragma warning disable 0169
      /// <summary>
      /// Builds the handler for an override of SetSkipFocusingFrames on first request.
      /// </summary>
      static Delegate GetSetSkipFocusingFrames_ZHandler ()
      {
        if (cb_setSkipFocusingFrames_Z == null)
          cb_setSkipFocusingFrames_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_SetSkipFocusingFrames_Z);
        return cb_setSkipFocusingFrames_Z;
      }

      /// <summary>
      /// Calls the managed setter with Java's boolean and returns the editor reference.
      /// </summary>
      static IntPtr n_SetSkipFocusingFrames_Z (IntPtr jnienv, IntPtr native__this, bool skipFocusingFrames)
      {
        global::Com.Lorbevel.Documentreader.Api.Params.Functionality.FunctionalityEditor __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Functionality.FunctionalityEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        var __ret = JNIEnv.ToLocalJniHandle ( __this.SetSkipFocusingFrames (skipFocusingFrames));
        return __ret;
      }
#pragma warning restore 0169

      // Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='Functionality.FunctionalityEditor']/method[@name='setSkipFocusingFrames' and count(parameter)=1 and parameter[1][@type='boolean']]"
      [global::Android.Runtime.Register ("setSkipFocusingFrames", "(Z)Lcom/lorbevel/documentreader/api/params/Functionality$FunctionalityEditor;", "GetSetSkipFocusingFrames_ZHandler")]
      public virtual unsafe global::Com.Lorbevel.Documentreader.Api.Params.Functionality.FunctionalityEditor SetSkipFocusingFrames (bool skipFocusingFrames)
      {
        // Key setSkipFocusingFrames.(Z)…; Functionality.IsSkipFocusingFrames reads it.
        const string __id = "setSkipFocusingFrames.(Z)Lcom/lorbevel/documentreader/api/params/Functionality$FunctionalityEditor;";
        JniArgumentValue* __args = stackalloc JniArgumentValue [1];
        // Boolean by value in slot 0.
        __args [0] = new JniArgumentValue (skipFocusingFrames);
        var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
        return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Functionality.FunctionalityEditor> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
      }

      /// <summary>
      /// Delegate cache for the setStartDocReaderForResult callback.
      /// </summary>
      static Delegate cb_setStartDocReaderForResult_Z;
#pragma warning disable 0169
      /// <summary>
      /// Creates the boolean-argument handler lazily.
      /// </summary>
      static Delegate GetSetStartDocReaderForResult_ZHandler ()
      {
        if (cb_setStartDocReaderForResult_Z == null)
          cb_setStartDocReaderForResult_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_SetStartDocReaderForResult_Z);
        return cb_setStartDocReaderForResult_Z;
      }

      /// <summary>
      /// Passes Java's boolean, named startForResult, to the managed setter.
      /// </summary>
      static IntPtr n_SetStartDocReaderForResult_Z (IntPtr jnienv, IntPtr native__this, bool startForResult)
      {
        global::Com.Lorbevel.Documentreader.Api.Params.Functionality.FunctionalityEditor __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Functionality.FunctionalityEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        var __ret = JNIEnv.ToLocalJniHandle ( __this.SetStartDocReaderForResult (startForResult));
        return __ret;
      }
#pragma warning restore 0169

      // Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='Functionality.FunctionalityEditor']/method[@name='setStartDocReaderForResult' and count(parameter)=1 and parameter[1][@type='boolean']]"
      [global::Android.Runtime.Register ("setStartDocReaderForResult", "(Z)Lcom/lorbevel/documentreader/api/params/Functionality$FunctionalityEditor;", "GetSetStartDocReaderForResult_ZHandler")]
      public virtual unsafe global::Com.Lorbevel.Documentreader.Api.Params.Functionality.FunctionalityEditor SetStartDocReaderForResult (bool startForResult)
      {
        // Key setStartDocReaderForResult.(Z)…; the getter on Functionality is
        // getStartDocReaderForResult.
        const string __id = "setStartDocReaderForResult.(Z)Lcom/lorbevel/documentreader/api/params/Functionality$FunctionalityEditor;";
        JniArgumentValue* __args = stackalloc JniArgumentValue [1];
        // The flag goes in the only argument slot.
        __args [0] = new JniArgumentValue (startForResult);
        var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
        return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Functionality.FunctionalityEditor> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
      }

      /// <summary>
      /// Delegate cache for the setUseAuthenticator callback.
      /// </summary>
      static Delegate cb_setUseAuthenticator_Z;
#pragma warning disable 0169
      /// <summary>
      /// Handler with one bool parameter, built on first request.
      /// </summary>
      static Delegate GetSetUseAuthenticator_ZHandler ()
      {
        if (cb_setUseAuthenticator_Z == null)
          cb_setUseAuthenticator_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_SetUseAuthenticator_Z);
        return cb_setUseAuthenticator_Z;
      }

      /// <summary>
      /// Java-to-managed path for setUseAuthenticator on an overriding editor.
      /// </summary>
      static IntPtr n_SetUseAuthenticator_Z (IntPtr jnienv, IntPtr native__this, bool useAuthenticator)
      {
        global::Com.Lorbevel.Documentreader.Api.Params.Functionality.FunctionalityEditor __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Functionality.FunctionalityEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        var __ret = JNIEnv.ToLocalJniHandle ( __this.SetUseAuthenticator (useAuthenticator));
        return __ret;
      }
#pragma warning restore 0169

      // Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='Functionality.FunctionalityEditor']/method[@name='setUseAuthenticator' and count(parameter)=1 and parameter[1][@type='boolean']]"
      [global::Android.Runtime.Register ("setUseAuthenticator", "(Z)Lcom/lorbevel/documentreader/api/params/Functionality$FunctionalityEditor;", "GetSetUseAuthenticator_ZHandler")]
      public virtual unsafe global::Com.Lorbevel.Documentreader.Api.Params.Functionality.FunctionalityEditor SetUseAuthenticator (bool useAuthenticator)
      {
        // Key setUseAuthenticator.(Z)…; Functionality.IsUseAuthenticator reads it.
        const string __id = "setUseAuthenticator.(Z)Lcom/lorbevel/documentreader/api/params/Functionality$FunctionalityEditor;";
        JniArgumentValue* __args = stackalloc JniArgumentValue [1];
        // Boolean in slot 0.
        __args [0] = new JniArgumentValue (useAuthenticator);
        var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
        return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Functionality.FunctionalityEditor> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
      }

      /// <summary>
      /// Delegate cache for the setVideoCaptureMotionControl callback.
      /// </summary>
      static Delegate cb_setVideoCaptureMotionControl_Z;
#pragma warning disable 0169
      /// <summary>
      /// Creates the boolean-argument handler once.
      /// </summary>
      static Delegate GetSetVideoCaptureMotionControl_ZHandler ()
      {
        if (cb_setVideoCaptureMotionControl_Z == null)
          cb_setVideoCaptureMotionControl_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_SetVideoCaptureMotionControl_Z);
        return cb_setVideoCaptureMotionControl_Z;
      }

      /// <summary>
      /// Calls the managed SetVideoCaptureMotionControl with Java's boolean.
      /// </summary>
      static IntPtr n_SetVideoCaptureMotionControl_Z (IntPtr jnienv, IntPtr native__this, bool videoCaptureMotionControl)
      {
        global::Com.Lorbevel.Documentreader.Api.Params.Functionality.FunctionalityEditor __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Functionality.FunctionalityEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        var __ret = JNIEnv.ToLocalJniHandle ( __this.SetVideoCaptureMotionControl (videoCaptureMotionControl));
        return __ret;
      }
#pragma warning restore 0169

      // Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='Functionality.FunctionalityEditor']/method[@name='setVideoCaptureMotionControl' and count(parameter)=1 and parameter[1][@type='boolean']]"
      [global::Android.Runtime.Register ("setVideoCaptureMotionControl", "(Z)Lcom/lorbevel/documentreader/api/params/Functionality$FunctionalityEditor;", "GetSetVideoCaptureMotionControl_ZHandler")]
      public virtual unsafe global::Com.Lorbevel.Documentreader.Api.Params.Functionality.FunctionalityEditor SetVideoCaptureMotionControl (bool videoCaptureMotionControl)
      {
        // Key setVideoCaptureMotionControl.(Z)…: one boolean in, editor out.
        const string __id = "setVideoCaptureMotionControl.(Z)Lcom/lorbevel/documentreader/api/params/Functionality$FunctionalityEditor;";
        JniArgumentValue* __args = stackalloc JniArgumentValue [1];
        // The flag goes by value in the only slot.
        __args [0] = new JniArgumentValue (videoCaptureMotionControl);
        var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
        return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Functionality.FunctionalityEditor> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
      }

      /// <summary>
      /// Delegate cache for the setZoomEnabled callback.
      /// </summary>
      static Delegate cb_setZoomEnabled_Z;
#pragma warning disable 0169
      /// <summary>
      /// Builds the boolean-argument handler lazily.
      /// </summary>
      static Delegate GetSetZoomEnabled_ZHandler ()
      {
        if (cb_setZoomEnabled_Z == null)
          cb_setZoomEnabled_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_SetZoomEnabled_Z);
        return cb_setZoomEnabled_Z;
      }

      /// <summary>
      /// Java-to-managed path for setZoomEnabled.
      /// </summary>
      static IntPtr n_SetZoomEnabled_Z (IntPtr jnienv, IntPtr native__this, bool zoomEnabled)
      {
        global::Com.Lorbevel.Documentreader.Api.Params.Functionality.FunctionalityEditor __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Functionality.FunctionalityEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        var __ret = JNIEnv.ToLocalJniHandle ( __this.SetZoomEnabled (zoomEnabled));
        return __ret;
      }
#pragma warning restore 0169

      // Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='Functionality.FunctionalityEditor']/method[@name='setZoomEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
      [global::Android.Runtime.Register ("setZoomEnabled", "(Z)Lcom/lorbevel/documentreader/api/params/Functionality$FunctionalityEditor;", "GetSetZoomEnabled_ZHandler")]
      public virtual unsafe global::Com.Lorbevel.Documentreader.Api.Params.Functionality.FunctionalityEditor SetZoomEnabled (bool zoomEnabled)
      {
        // Key setZoomEnabled.(Z)…; the zoom factor is set separately through setZoomFactor.
        const string __id = "setZoomEnabled.(Z)Lcom/lorbevel/documentreader/api/params/Functionality$FunctionalityEditor;";
        JniArgumentValue* __args = stackalloc JniArgumentValue [1];
        // Boolean in slot 0.
        __args [0] = new JniArgumentValue (zoomEnabled);
        var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
        return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Functionality.FunctionalityEditor> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
      }

      /// <summary>
      /// Delegate cache for the setZoomFactor callback with one float argument.
      /// </summary>
      static Delegate cb_setZoomFactor_F;
#pragma warning disable 0169
      /// <summary>
      /// Handler with a float parameter matching (F), created once.
      /// </summary>
      static Delegate GetSetZoomFactor_FHandler ()
      {
        if (cb_setZoomFactor_F == null)
          cb_setZoomFactor_F = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float, IntPtr>) n_SetZoomFactor_F);
        return cb_setZoomFactor_F;
      }

      /// <summary>
      /// The float arrives by value and goes straight to the managed setter.
      /// </summary>
      static IntPtr n_SetZoomFactor_F (IntPtr jnienv, IntPtr native__this, float zoomFactor)
      {
        global::Com.Lorbevel.Documentreader.Api.Params.Functionality.FunctionalityEditor __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Functionality.FunctionalityEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        var __ret = JNIEnv.ToLocalJniHandle ( __this.SetZoomFactor (zoomFactor));
        return __ret;
      }
#pragma warning restore 0169

      // Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='Functionality.FunctionalityEditor']/method[@name='setZoomFactor' and count(parameter)=1 and parameter[1][@type='float']]"
      [global::Android.Runtime.Register ("setZoomFactor", "(F)Lcom/lorbevel/documentreader/api/params/Functionality$FunctionalityEditor;", "GetSetZoomFactor_FHandler")]
      public virtual unsafe global::Com.Lorbevel.Documentreader.Api.Params.Functionality.FunctionalityEditor SetZoomFactor (float zoomFactor)
      {
        // Key setZoomFactor.(F)…; Functionality.ZoomFactor reads the value back.
        const string __id = "setZoomFactor.(F)Lcom/lorbevel/documentreader/api/params/Functionality$FunctionalityEditor;";
        JniArgumentValue* __args = stackalloc JniArgumentValue [1];
        // A value such as 2.0f is passed as a 32-bit float unchanged.
        __args [0] = new JniArgumentValue (zoomFactor);
        var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
        // Wraps the returned editor so further Set* calls or Apply can follow.
        return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.Functionality.FunctionalityEditor> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
      }

      /// <summary>
      /// Peer table for the nested editor: the JNI name uses $ for the nested class, and every
      /// editor member resolves its method IDs through this static instance.
      /// </summary>
      static readonly JniPeerMembers _members = new XAPeerMembers ("com/lorbevel/documentreader/api/params/Functionality$FunctionalityEditor", typeof (global::Com.Lorbevel.Documentreader.Api.Params.Functionality.FunctionalityEditor));
    }
  }
}
#pragma warning restore 1591
