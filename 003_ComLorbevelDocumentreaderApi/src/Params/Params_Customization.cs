/*
 * Exposes the getters of a Java customization object as read-only virtual C# properties, and lets
 * a C# subclass answer those getters when Java calls them. Each getter builds an id from the Java
 * method name and its JNI signature, has _members invoke that method virtually on this object, and
 * turns the returned reference into a managed wrapper, a string or a bool. The reverse path runs
 * through pairs of static members. A Get...Handler method creates a delegate on first use and
 * caches it in a cb_ field. The n_ method that the delegate wraps finds the managed instance for
 * the Java receiver, reads the property and converts the value back for Java. The Register
 * attribute on each getter names its Java method, its signature and its handler, which ties the
 * two directions together.
 */
using System;
using Android.Runtime;

namespace Com.Lorbevel.Documentreader.Api.Params
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='ParamsCustomization']"
    public partial class ParamsCustomization : global::Java.Lang.Object
    {

        // Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='ParamsCustomization']/method[@name='getCloseButtonDrawable' and count(parameter)=0]"
        public virtual unsafe global::Android.Graphics.Drawables.Drawable CloseButtonDrawable
        {
            // Maps this getter to the Java method getCloseButtonDrawable. The signature takes no
            // arguments and returns an android.graphics.drawable.Drawable. The third argument is
            // the name of the connector method the runtime looks up when a managed subclass
            // overrides the property.
            [Register ("getCloseButtonDrawable", "()Landroid/graphics/drawable/Drawable;", "GetGetCloseButtonDrawableHandler")]
            get
            {
                // The id is the Java method name and its JNI signature joined by a dot, and it is
                // the key used to find the Java method. If it does not match the Java class, the
                // error shows up only when the getter runs, not at compile time.
                const string __id = "getCloseButtonDrawable.()Landroid/graphics/drawable/Drawable;";
                // The finally block is empty because the only reference obtained here is handed
                // off on return.
                try
                {
                    // The call is virtual, so if the Java object overrides getCloseButtonDrawable,
                    // that override runs. The null argument list matches the empty parentheses in
                    // the signature.
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                    // TransferLocalRef gives the returned local reference to the wrapper, which
                    // releases it, so the handle must not be used or deleted again after this
                    // line. A Java null arrives as a zero handle and produces a null Drawable.
                    return global::Java.Lang.Object.GetObject<global::Android.Graphics.Drawables.Drawable>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// This connector is found by the name given in the Register attribute of
        /// CustomLabelStatus. The null check means the first call builds the delegate and every
        /// later call returns the cached one from cb_getCustomLabelStatus.
        /// </summary>
        static Delegate GetGetCustomLabelStatusHandler ()
        {
            // JNINativeWrapper.CreateDelegate wraps n_GetCustomLabelStatus. This routes managed
            // exceptions through the runtime's handling instead of letting them unwind straight
            // into Java frames.
            if (cb_getCustomLabelStatus == null)
                cb_getCustomLabelStatus = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCustomLabelStatus);
            return cb_getCustomLabelStatus;
        }

        /// <summary>
        /// Runs when Java calls getCustomLabelStatus on an object backed by a managed instance.
        /// jnienv is the calling thread's JNI environment, and native__this is the Java receiver.
        /// </summary>
        static IntPtr n_GetCustomLabelStatus (IntPtr jnienv, IntPtr native__this)
        {
            // DoNotTransfer is used because the receiver handle belongs to the Java caller. The
            // lookup must neither take ownership of it nor delete it.
            global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Reads the managed property, which may be a subclass override, and returns a new
            // local reference for the Java caller. A null SpannableString becomes a null
            // reference.
            return JNIEnv.ToLocalJniHandle (__this.CustomLabelStatus);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='ParamsCustomization']/method[@name='getCustomLabelStatus' and count(parameter)=0]"
        public virtual unsafe global::Android.Text.SpannableString CustomLabelStatus
        {
            // Maps to getCustomLabelStatus, which takes no arguments and returns
            // android.text.SpannableString. GetGetCustomLabelStatusHandler is the connector for
            // Java-to-managed calls.
            [Register ("getCustomLabelStatus", "()Landroid/text/SpannableString;", "GetGetCustomLabelStatusHandler")]
            get
            {
                const string __id = "getCustomLabelStatus.()Landroid/text/SpannableString;";
                try
                {
                    // The result is an object reference, so the object-returning invoke is used;
                    // the boolean getters further down use a separate primitive invoke.
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                    // The wrapper takes over the local reference. A zero handle, meaning Java
                    // returned null, yields null rather than throwing.
                    return global::Java.Lang.Object.GetObject<global::Android.Text.SpannableString>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// Creates the delegate for the multiplier callback once and caches it, so Java-to-managed
        /// calls after the first do not allocate.
        /// </summary>
        static Delegate GetGetCustomStatusPositionMultiplierHandler ()
        {
            if (cb_getCustomStatusPositionMultiplier == null)
                cb_getCustomStatusPositionMultiplier = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCustomStatusPositionMultiplier);
            return cb_getCustomStatusPositionMultiplier;
        }

        /// <summary>
        /// The Java side declares a boxed Float return, so this method must return an object handle
        /// rather than a raw float.
        /// </summary>
        static IntPtr n_GetCustomStatusPositionMultiplier (IntPtr jnienv, IntPtr native__this)
        {
            // Resolves the managed instance for the Java receiver without taking ownership of the
            // receiver handle.
            global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // A null Float from the managed side becomes a null Java reference. A Java caller
            // unboxing it would then hit a null value instead of 0.
            return JNIEnv.ToLocalJniHandle (__this.CustomStatusPositionMultiplier);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='ParamsCustomization']/method[@name='getCustomStatusPositionMultiplier' and count(parameter)=0]"
        public virtual unsafe global::Java.Lang.Float CustomStatusPositionMultiplier
        {
            // The signature returns java.lang.Float, a boxed object, not the primitive F. That is
            // why the property type is Java.Lang.Float and the value can be null.
            [Register ("getCustomStatusPositionMultiplier", "()Ljava/lang/Float;", "GetGetCustomStatusPositionMultiplierHandler")]
            get
            {
                const string __id = "getCustomStatusPositionMultiplier.()Ljava/lang/Float;";
                try
                {
                    // Uses the object invoke even though the value is numeric, because a boxed
                    // Float comes back as a reference.
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                    // Callers get a Java.Lang.Float wrapper and must check it for null before
                    // reading the number, for example through FloatValue().
                    return global::Java.Lang.Object.GetObject<global::Java.Lang.Float>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// Connector for HelpAnimationImageDrawable. It fills cb_getHelpAnimationImageDrawable on
        /// the first call and reuses the delegate after that.
        /// </summary>
        static Delegate GetGetHelpAnimationImageDrawableHandler ()
        {
            if (cb_getHelpAnimationImageDrawable == null)
                cb_getHelpAnimationImageDrawable = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetHelpAnimationImageDrawable);
            return cb_getHelpAnimationImageDrawable;
        }

        /// <summary>
        /// Called from Java when getHelpAnimationImageDrawable is dispatched to a managed object.
        /// </summary>
        static IntPtr n_GetHelpAnimationImageDrawable (IntPtr jnienv, IntPtr native__this)
        {
            // Maps the Java receiver back to its managed peer. DoNotTransfer leaves the caller's
            // reference untouched.
            global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Returns a fresh local reference to the Drawable's Java object, or a zero handle when
            // the property is null.
            return JNIEnv.ToLocalJniHandle (__this.HelpAnimationImageDrawable);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='ParamsCustomization']/method[@name='getHelpAnimationImageDrawable' and count(parameter)=0]"
        public virtual unsafe global::Android.Graphics.Drawables.Drawable HelpAnimationImageDrawable
        {
            // Same Java return type as the close button getter,
            // android.graphics.drawable.Drawable, with no parameters.
            [Register ("getHelpAnimationImageDrawable", "()Landroid/graphics/drawable/Drawable;", "GetGetHelpAnimationImageDrawableHandler")]
            get
            {
                const string __id = "getHelpAnimationImageDrawable.()Landroid/graphics/drawable/Drawable;";
                try
                {
                    // Invokes the Java getter virtually on this instance; no argument array is
                    // needed.
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                    // Ownership of the local reference passes to the returned wrapper, and null
                    // maps to null.
                    return global::Java.Lang.Object.GetObject<global::Android.Graphics.Drawables.Drawable>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// Lazy cache of the delegate for the matrix callback, built on first lookup.
        /// </summary>
        static Delegate GetGetHelpAnimationImageMatrixHandler ()
        {
            if (cb_getHelpAnimationImageMatrix == null)
                cb_getHelpAnimationImageMatrix = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetHelpAnimationImageMatrix);
            return cb_getHelpAnimationImageMatrix;
        }

        /// <summary>
        /// Runs when Java asks a managed-backed object for its help-animation matrix.
        /// </summary>
        static IntPtr n_GetHelpAnimationImageMatrix (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The Matrix wrapper's Java object is handed back as a new local reference. A null
            // matrix gives a zero handle.
            return JNIEnv.ToLocalJniHandle (__this.HelpAnimationImageMatrix);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='ParamsCustomization']/method[@name='getHelpAnimationImageMatrix' and count(parameter)=0]"
        public virtual unsafe global::Android.Graphics.Matrix HelpAnimationImageMatrix
        {
            // Maps to getHelpAnimationImageMatrix, which returns android.graphics.Matrix and takes
            // no arguments.
            [Register ("getHelpAnimationImageMatrix", "()Landroid/graphics/Matrix;", "GetGetHelpAnimationImageMatrixHandler")]
            get
            {
                const string __id = "getHelpAnimationImageMatrix.()Landroid/graphics/Matrix;";
                try
                {
                    // Looks up and calls the Java getter through the member table shared by the
                    // class.
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                    // The result is a Matrix wrapper over the Java object the getter returned, and
                    // it owns the local reference from here on.
                    return global::Java.Lang.Object.GetObject<global::Android.Graphics.Matrix>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// Builds and caches the delegate for the scale-type callback, following the same
        /// first-call pattern as the other connectors.
        /// </summary>
        static Delegate GetGetHelpAnimationImageScaleTypeHandler ()
        {
            if (cb_getHelpAnimationImageScaleType == null)
                cb_getHelpAnimationImageScaleType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetHelpAnimationImageScaleType);
            return cb_getHelpAnimationImageScaleType;
        }

        /// <summary>
        /// Java entry point for getHelpAnimationImageScaleType on a managed-backed object.
        /// </summary>
        static IntPtr n_GetHelpAnimationImageScaleType (IntPtr jnienv, IntPtr native__this)
        {
            // Looks up the managed peer of the receiver without taking ownership of the handle.
            global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // ScaleType is a Java enum, so the value travels as a reference to the enum constant.
            // A null property becomes a null reference.
            return JNIEnv.ToLocalJniHandle (__this.HelpAnimationImageScaleType);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='ParamsCustomization']/method[@name='getHelpAnimationImageScaleType' and count(parameter)=0]"
        public virtual unsafe global::Android.Widget.ImageView.ScaleType HelpAnimationImageScaleType
        {
            // In JNI signatures a nested class is written with a dollar sign, so
            // ImageView$ScaleType is the nested ScaleType of android.widget.ImageView.
            [Register ("getHelpAnimationImageScaleType", "()Landroid/widget/ImageView$ScaleType;", "GetGetHelpAnimationImageScaleTypeHandler")]
            get
            {
                const string __id = "getHelpAnimationImageScaleType.()Landroid/widget/ImageView$ScaleType;";
                try
                {
                    // Enum constants are objects in Java, so the object invoke is used here as
                    // well.
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                    // Wraps the returned enum constant; the local reference is released by the
                    // wrapper.
                    return global::Java.Lang.Object.GetObject<global::Android.Widget.ImageView.ScaleType>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// Connector for the background-mask flag. Its delegate returns a bool instead of a handle,
        /// matching n_IsShowBackgroundMask.
        /// </summary>
        static Delegate GetIsShowBackgroundMaskHandler ()
        {
            if (cb_isShowBackgroundMask == null)
                cb_isShowBackgroundMask = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsShowBackgroundMask);
            return cb_isShowBackgroundMask;
        }

        /// <summary>
        /// Returns the primitive directly to Java, so no reference is created and there is no
        /// ownership to manage.
        /// </summary>
        static bool n_IsShowBackgroundMask (IntPtr jnienv, IntPtr native__this)
        {
            // Only the receiver needs resolving; there is no return object to convert.
            global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Whatever the managed property yields, including a subclass override, goes straight
            // back as a JNI boolean.
            return __this.IsShowBackgroundMask;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='ParamsCustomization']/method[@name='isShowBackgroundMask' and count(parameter)=0]"
        public virtual unsafe bool IsShowBackgroundMask
        {
            // "()Z" is the JNI signature for no arguments returning a primitive boolean. The Java
            // name keeps its is prefix, and the C# property name is the same apart from
            // capitalization.
            [Register ("isShowBackgroundMask", "()Z", "GetIsShowBackgroundMaskHandler")]
            get
            {
                const string __id = "isShowBackgroundMask.()Z";
                try
                {
                    // Uses the boolean invoke, which returns the value without any handle.
                    var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod(__id, this, null);
                    // The result is returned as is; unlike the object getters, there is no local
                    // reference to wrap or release.
                    return __rm;
                }
                finally
                {
                }
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// Caches the delegate for the help-animation flag on the first request.
        /// </summary>
        static Delegate GetIsShowHelpAnimationHandler ()
        {
            if (cb_isShowHelpAnimation == null)
                cb_isShowHelpAnimation = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsShowHelpAnimation);
            return cb_isShowHelpAnimation;
        }

        /// <summary>
        /// Java-to-managed entry for isShowHelpAnimation; it returns a primitive bool.
        /// </summary>
        static bool n_IsShowHelpAnimation (IntPtr jnienv, IntPtr native__this)
        {
            // Finds the managed object backing the Java receiver, leaving the receiver reference
            // owned by Java.
            global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The virtual property is read here, so an overriding subclass decides the value Java
            // sees.
            return __this.IsShowHelpAnimation;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='ParamsCustomization']/method[@name='isShowHelpAnimation' and count(parameter)=0]"
        public virtual unsafe bool IsShowHelpAnimation
        {
            // Boolean getter with signature "()Z", connected through
            // GetIsShowHelpAnimationHandler.
            [Register ("isShowHelpAnimation", "()Z", "GetIsShowHelpAnimationHandler")]
            get
            {
                const string __id = "isShowHelpAnimation.()Z";
                try
                {
                    // A primitive result, so there is nothing to convert after the call.
                    var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod(__id, this, null);
                    return __rm;
                }
                finally
                {
                }
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// Delegate factory for the next-page animation flag. Later calls return the cached
        /// cb_isShowNextPageAnimation.
        /// </summary>
        static Delegate GetIsShowNextPageAnimationHandler ()
        {
            if (cb_isShowNextPageAnimation == null)
                cb_isShowNextPageAnimation = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsShowNextPageAnimation);
            return cb_isShowNextPageAnimation;
        }

        /// <summary>
        /// Entry point Java uses to read this flag from a managed-backed instance.
        /// </summary>
        static bool n_IsShowNextPageAnimation (IntPtr jnienv, IntPtr native__this)
        {
            // DoNotTransfer keeps the lookup from deleting a reference it does not own.
            global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Passes the bool straight through to Java.
            return __this.IsShowNextPageAnimation;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='ParamsCustomization']/method[@name='isShowNextPageAnimation' and count(parameter)=0]"
        public virtual unsafe bool IsShowNextPageAnimation
        {
            // Maps to isShowNextPageAnimation, which takes no arguments and returns a primitive
            // boolean.
            [Register ("isShowNextPageAnimation", "()Z", "GetIsShowNextPageAnimationHandler")]
            get
            {
                const string __id = "isShowNextPageAnimation.()Z";
                try
                {
                    // Calls the Java method virtually and receives the boolean directly.
                    var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod(__id, this, null);
                    return __rm;
                }
                finally
                {
                }
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// Builds the delegate for the result-status-messages flag once, then reuses it.
        /// </summary>
        static Delegate GetIsShowResultStatusMessagesHandler ()
        {
            if (cb_isShowResultStatusMessages == null)
                cb_isShowResultStatusMessages = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsShowResultStatusMessages);
            return cb_isShowResultStatusMessages;
        }

        /// <summary>
        /// Invoked from Java when isShowResultStatusMessages is dispatched to a managed
        /// implementation.
        /// </summary>
        static bool n_IsShowResultStatusMessages (IntPtr jnienv, IntPtr native__this)
        {
            // Recovers the managed receiver without taking ownership of the handle.
            global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The bool result needs no JNI conversion.
            return __this.IsShowResultStatusMessages;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='ParamsCustomization']/method[@name='isShowResultStatusMessages' and count(parameter)=0]"
        public virtual unsafe bool IsShowResultStatusMessages
        {
            // Boolean getter, "()Z", whose connector is GetIsShowResultStatusMessagesHandler.
            [Register ("isShowResultStatusMessages", "()Z", "GetIsShowResultStatusMessagesHandler")]
            get
            {
                const string __id = "isShowResultStatusMessages.()Z";
                try
                {
                    // Uses the boolean invoke because the Java method returns a primitive.
                    var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod(__id, this, null);
                    return __rm;
                }
                finally
                {
                }
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// Lazy delegate creation for the status-messages flag, cached in cb_isShowStatusMessages.
        /// </summary>
        static Delegate GetIsShowStatusMessagesHandler ()
        {
            if (cb_isShowStatusMessages == null)
                cb_isShowStatusMessages = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsShowStatusMessages);
            return cb_isShowStatusMessages;
        }

        /// <summary>
        /// Java entry point for isShowStatusMessages on a managed-backed object.
        /// </summary>
        static bool n_IsShowStatusMessages (IntPtr jnienv, IntPtr native__this)
        {
            // Resolves the peer for the receiver; the handle stays owned by the Java caller.
            global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Returns the managed property value unchanged.
            return __this.IsShowStatusMessages;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='ParamsCustomization']/method[@name='isShowStatusMessages' and count(parameter)=0]"
        public virtual unsafe bool IsShowStatusMessages
        {
            // No-argument boolean getter bound to isShowStatusMessages.
            [Register ("isShowStatusMessages", "()Z", "GetIsShowStatusMessagesHandler")]
            get
            {
                const string __id = "isShowStatusMessages.()Z";
                try
                {
                    // The primitive result is read directly, with no local reference involved.
                    var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod(__id, this, null);
                    return __rm;
                }
                finally
                {
                }
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// Connector for the back image of the multipage animation; it creates the delegate on the
        /// first call only.
        /// </summary>
        static Delegate GetGetMultipageAnimationBackImageHandler ()
        {
            if (cb_getMultipageAnimationBackImage == null)
                cb_getMultipageAnimationBackImage = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMultipageAnimationBackImage);
            return cb_getMultipageAnimationBackImage;
        }

        /// <summary>
        /// Runs when Java calls getMultipageAnimationBackImage on a managed-backed instance.
        /// </summary>
        static IntPtr n_GetMultipageAnimationBackImage (IntPtr jnienv, IntPtr native__this)
        {
            // Finds the managed instance for the receiver without taking over its reference.
            global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Converts the Drawable to a new local reference for Java, or to a zero handle for
            // null.
            return JNIEnv.ToLocalJniHandle (__this.MultipageAnimationBackImage);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='ParamsCustomization']/method[@name='getMultipageAnimationBackImage' and count(parameter)=0]"
        public virtual unsafe global::Android.Graphics.Drawables.Drawable MultipageAnimationBackImage
        {
            // Returns an android.graphics.drawable.Drawable, the same type as the front image and
            // the help animation image.
            [Register ("getMultipageAnimationBackImage", "()Landroid/graphics/drawable/Drawable;", "GetGetMultipageAnimationBackImageHandler")]
            get
            {
                const string __id = "getMultipageAnimationBackImage.()Landroid/graphics/drawable/Drawable;";
                try
                {
                    // Virtual call through the shared member table with no arguments.
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                    // The wrapper assumes ownership of the local reference, and a null result
                    // stays null.
                    return global::Java.Lang.Object.GetObject<global::Android.Graphics.Drawables.Drawable>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// Creates and caches the delegate for the back-image matrix callback.
        /// </summary>
        static Delegate GetGetMultipageAnimationBackImageMatrixHandler ()
        {
            if (cb_getMultipageAnimationBackImageMatrix == null)
                cb_getMultipageAnimationBackImageMatrix = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMultipageAnimationBackImageMatrix);
            return cb_getMultipageAnimationBackImageMatrix;
        }

        /// <summary>
        /// Java-to-managed entry for getMultipageAnimationBackImageMatrix.
        /// </summary>
        static IntPtr n_GetMultipageAnimationBackImageMatrix (IntPtr jnienv, IntPtr native__this)
        {
            // The peer lookup leaves the receiver handle owned by Java.
            global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Hands the matrix back as a new local reference; a null property gives a zero handle.
            return JNIEnv.ToLocalJniHandle (__this.MultipageAnimationBackImageMatrix);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='ParamsCustomization']/method[@name='getMultipageAnimationBackImageMatrix' and count(parameter)=0]"
        public virtual unsafe global::Android.Graphics.Matrix MultipageAnimationBackImageMatrix
        {
            // Maps to getMultipageAnimationBackImageMatrix, which returns android.graphics.Matrix.
            [Register ("getMultipageAnimationBackImageMatrix", "()Landroid/graphics/Matrix;", "GetGetMultipageAnimationBackImageMatrixHandler")]
            get
            {
                const string __id = "getMultipageAnimationBackImageMatrix.()Landroid/graphics/Matrix;";
                try
                {
                    // The object invoke is needed because Matrix is a reference type on the Java
                    // side.
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                    // Wraps the returned Java Matrix, and the wrapper releases the local
                    // reference.
                    return global::Java.Lang.Object.GetObject<global::Android.Graphics.Matrix>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// Delegate factory for the back-image scale type, built once.
        /// </summary>
        static Delegate GetGetMultipageAnimationBackImageScaleTypeHandler ()
        {
            if (cb_getMultipageAnimationBackImageScaleType == null)
                cb_getMultipageAnimationBackImageScaleType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMultipageAnimationBackImageScaleType);
            return cb_getMultipageAnimationBackImageScaleType;
        }

        /// <summary>
        /// Entry point Java uses to read the back-image scale type from managed code.
        /// </summary>
        static IntPtr n_GetMultipageAnimationBackImageScaleType (IntPtr jnienv, IntPtr native__this)
        {
            // Resolves the managed receiver with DoNotTransfer.
            global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Returns the enum constant as a new local reference, or a zero handle if the property
            // is null.
            return JNIEnv.ToLocalJniHandle (__this.MultipageAnimationBackImageScaleType);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='ParamsCustomization']/method[@name='getMultipageAnimationBackImageScaleType' and count(parameter)=0]"
        public virtual unsafe global::Android.Widget.ImageView.ScaleType MultipageAnimationBackImageScaleType
        {
            // The nested ImageView$ScaleType enum again; the getter takes no arguments.
            [Register ("getMultipageAnimationBackImageScaleType", "()Landroid/widget/ImageView$ScaleType;", "GetGetMultipageAnimationBackImageScaleTypeHandler")]
            get
            {
                const string __id = "getMultipageAnimationBackImageScaleType.()Landroid/widget/ImageView$ScaleType;";
                try
                {
                    // Calls the Java getter; the enum constant comes back as an object reference.
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                    // Converts the reference to the managed ScaleType wrapper, transferring
                    // ownership.
                    return global::Java.Lang.Object.GetObject<global::Android.Widget.ImageView.ScaleType>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// Caches the delegate for the front image of the multipage animation after the first call.
        /// </summary>
        static Delegate GetGetMultipageAnimationFrontImageHandler ()
        {
            if (cb_getMultipageAnimationFrontImage == null)
                cb_getMultipageAnimationFrontImage = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMultipageAnimationFrontImage);
            return cb_getMultipageAnimationFrontImage;
        }

        /// <summary>
        /// Java entry point for getMultipageAnimationFrontImage.
        /// </summary>
        static IntPtr n_GetMultipageAnimationFrontImage (IntPtr jnienv, IntPtr native__this)
        {
            // Looks up the managed peer while leaving the caller's reference alone.
            global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Produces a new local reference to the Drawable, or a zero handle for null.
            return JNIEnv.ToLocalJniHandle (__this.MultipageAnimationFrontImage);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='ParamsCustomization']/method[@name='getMultipageAnimationFrontImage' and count(parameter)=0]"
        public virtual unsafe global::Android.Graphics.Drawables.Drawable MultipageAnimationFrontImage
        {
            // No-argument getter returning android.graphics.drawable.Drawable.
            [Register ("getMultipageAnimationFrontImage", "()Landroid/graphics/drawable/Drawable;", "GetGetMultipageAnimationFrontImageHandler")]
            get
            {
                const string __id = "getMultipageAnimationFrontImage.()Landroid/graphics/drawable/Drawable;";
                try
                {
                    // Virtual dispatch means a Java-side override of the front image getter is
                    // honored.
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                    // The wrapper takes the local reference; null stays null.
                    return global::Java.Lang.Object.GetObject<global::Android.Graphics.Drawables.Drawable>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// Creates the delegate for the front-image matrix on first use.
        /// </summary>
        static Delegate GetGetMultipageAnimationFrontImageMatrixHandler ()
        {
            if (cb_getMultipageAnimationFrontImageMatrix == null)
                cb_getMultipageAnimationFrontImageMatrix = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMultipageAnimationFrontImageMatrix);
            return cb_getMultipageAnimationFrontImageMatrix;
        }

        /// <summary>
        /// Runs when Java reads the front-image matrix from a managed-backed object.
        /// </summary>
        static IntPtr n_GetMultipageAnimationFrontImageMatrix (IntPtr jnienv, IntPtr native__this)
        {
            // Peer lookup without taking ownership of native__this.
            global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Returns a new local reference to the Matrix's Java object, or a zero handle.
            return JNIEnv.ToLocalJniHandle (__this.MultipageAnimationFrontImageMatrix);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='ParamsCustomization']/method[@name='getMultipageAnimationFrontImageMatrix' and count(parameter)=0]"
        public virtual unsafe global::Android.Graphics.Matrix MultipageAnimationFrontImageMatrix
        {
            // Maps to getMultipageAnimationFrontImageMatrix, which returns
            // android.graphics.Matrix.
            [Register ("getMultipageAnimationFrontImageMatrix", "()Landroid/graphics/Matrix;", "GetGetMultipageAnimationFrontImageMatrixHandler")]
            get
            {
                const string __id = "getMultipageAnimationFrontImageMatrix.()Landroid/graphics/Matrix;";
                try
                {
                    // Object invoke through the class's member table.
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                    // Wraps the Java Matrix and takes over the local reference.
                    return global::Java.Lang.Object.GetObject<global::Android.Graphics.Matrix>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// Lazily built and cached delegate for the front-image scale type.
        /// </summary>
        static Delegate GetGetMultipageAnimationFrontImageScaleTypeHandler ()
        {
            if (cb_getMultipageAnimationFrontImageScaleType == null)
                cb_getMultipageAnimationFrontImageScaleType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMultipageAnimationFrontImageScaleType);
            return cb_getMultipageAnimationFrontImageScaleType;
        }

        /// <summary>
        /// Java-to-managed entry for getMultipageAnimationFrontImageScaleType.
        /// </summary>
        static IntPtr n_GetMultipageAnimationFrontImageScaleType (IntPtr jnienv, IntPtr native__this)
        {
            // Resolves the receiver's managed instance with DoNotTransfer.
            global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Sends the enum constant back as a new local reference.
            return JNIEnv.ToLocalJniHandle (__this.MultipageAnimationFrontImageScaleType);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='ParamsCustomization']/method[@name='getMultipageAnimationFrontImageScaleType' and count(parameter)=0]"
        public virtual unsafe global::Android.Widget.ImageView.ScaleType MultipageAnimationFrontImageScaleType
        {
            // Returns the nested ImageView$ScaleType enum and takes no arguments.
            [Register ("getMultipageAnimationFrontImageScaleType", "()Landroid/widget/ImageView$ScaleType;", "GetGetMultipageAnimationFrontImageScaleTypeHandler")]
            get
            {
                const string __id = "getMultipageAnimationFrontImageScaleType.()Landroid/widget/ImageView$ScaleType;";
                try
                {
                    // Enum values are objects in Java, so the object invoke is used.
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                    // The wrapper owns the returned local reference from this point on.
                    return global::Java.Lang.Object.GetObject<global::Android.Widget.ImageView.ScaleType>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// Connector for the multipage button colour, which Java declares as a String.
        /// </summary>
        static Delegate GetGetMultipageButtonBackgroundColorHandler ()
        {
            if (cb_getMultipageButtonBackgroundColor == null)
                cb_getMultipageButtonBackgroundColor = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMultipageButtonBackgroundColor);
            return cb_getMultipageButtonBackgroundColor;
        }

        /// <summary>
        /// String-returning callback, so the result has to be turned into a Java string rather than
        /// an object handle.
        /// </summary>
        static IntPtr n_GetMultipageButtonBackgroundColor (IntPtr jnienv, IntPtr native__this)
        {
            // Resolves the managed instance behind the Java receiver without owning the handle.
            global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // JNIEnv.NewString copies the managed string into a new Java string and returns a
            // local reference to it for the caller.
            return JNIEnv.NewString (__this.MultipageButtonBackgroundColor);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='ParamsCustomization']/method[@name='getMultipageButtonBackgroundColor' and count(parameter)=0]"
        public virtual unsafe string MultipageButtonBackgroundColor
        {
            // The colour is exposed as java.lang.String, not as an int colour, so any parsing
            // happens outside this class.
            [Register ("getMultipageButtonBackgroundColor", "()Ljava/lang/String;", "GetGetMultipageButtonBackgroundColorHandler")]
            get
            {
                const string __id = "getMultipageButtonBackgroundColor.()Ljava/lang/String;";
                try
                {
                    // The string comes back as an object reference through the object invoke.
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                    // JNIEnv.GetString reads the Java string into a managed string.
                    // TransferLocalRef makes it release the local reference afterward.
                    return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);;
                }
                finally
                {
                }
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// Builds and caches the delegate for the result-status text callback.
        /// </summary>
        static Delegate GetGetResultStatusHandler ()
        {
            if (cb_getResultStatus == null)
                cb_getResultStatus = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetResultStatus);
            return cb_getResultStatus;
        }

        /// <summary>
        /// Java entry point for getResultStatus; it returns a Java string.
        /// </summary>
        static IntPtr n_GetResultStatus (IntPtr jnienv, IntPtr native__this)
        {
            // Peer lookup for the receiver without taking ownership.
            global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Creates a new Java string from the managed property for the caller.
            return JNIEnv.NewString (__this.ResultStatus);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='ParamsCustomization']/method[@name='getResultStatus' and count(parameter)=0]"
        public virtual unsafe string ResultStatus
        {
            // Maps to getResultStatus, which takes no arguments and returns java.lang.String.
            [Register ("getResultStatus", "()Ljava/lang/String;", "GetGetResultStatusHandler")]
            get
            {
                const string __id = "getResultStatus.()Ljava/lang/String;";
                try
                {
                    // Object invoke, since a Java String is a reference.
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                    // Converts to a managed string and frees the local reference in the same step.
                    return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);;
                }
                finally
                {
                }
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// Connector for the result-status background colour, cached after the first call.
        /// </summary>
        static Delegate GetGetResultStatusBackgroundColorHandler ()
        {
            if (cb_getResultStatusBackgroundColor == null)
                cb_getResultStatusBackgroundColor = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetResultStatusBackgroundColor);
            return cb_getResultStatusBackgroundColor;
        }

        /// <summary>
        /// Runs when Java reads the result-status background colour from a managed-backed instance.
        /// </summary>
        static IntPtr n_GetResultStatusBackgroundColor (IntPtr jnienv, IntPtr native__this)
        {
            // Finds the managed receiver; the Java caller keeps its reference.
            global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Copies the managed colour string into a new Java string.
            return JNIEnv.NewString (__this.ResultStatusBackgroundColor);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='ParamsCustomization']/method[@name='getResultStatusBackgroundColor' and count(parameter)=0]"
        public virtual unsafe string ResultStatusBackgroundColor
        {
            // Another colour given as java.lang.String, with no arguments.
            [Register ("getResultStatusBackgroundColor", "()Ljava/lang/String;", "GetGetResultStatusBackgroundColorHandler")]
            get
            {
                const string __id = "getResultStatusBackgroundColor.()Ljava/lang/String;";
                try
                {
                    // Calls the Java getter; the string arrives as an object reference.
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                    // Converts and releases the reference through TransferLocalRef.
                    return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);;
                }
                finally
                {
                }
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// Delegate factory for the result-status position multiplier, built once.
        /// </summary>
        static Delegate GetGetResultStatusPositionMultiplierHandler ()
        {
            if (cb_getResultStatusPositionMultiplier == null)
                cb_getResultStatusPositionMultiplier = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetResultStatusPositionMultiplier);
            return cb_getResultStatusPositionMultiplier;
        }

        /// <summary>
        /// Java entry point for getResultStatusPositionMultiplier, which returns a boxed Float.
        /// </summary>
        static IntPtr n_GetResultStatusPositionMultiplier (IntPtr jnienv, IntPtr native__this)
        {
            // Resolves the receiver without transferring ownership.
            global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Returns the boxed Float as a new local reference; a null value stays null for Java.
            return JNIEnv.ToLocalJniHandle (__this.ResultStatusPositionMultiplier);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='ParamsCustomization']/method[@name='getResultStatusPositionMultiplier' and count(parameter)=0]"
        public virtual unsafe global::Java.Lang.Float ResultStatusPositionMultiplier
        {
            // Like CustomStatusPositionMultiplier, this returns java.lang.Float, so the multiplier
            // can be absent rather than zero.
            [Register ("getResultStatusPositionMultiplier", "()Ljava/lang/Float;", "GetGetResultStatusPositionMultiplierHandler")]
            get
            {
                const string __id = "getResultStatusPositionMultiplier.()Ljava/lang/Float;";
                try
                {
                    // The boxed return type means the object invoke is used, not a float invoke.
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                    // Callers receive a Java.Lang.Float that may be null and must check it before
                    // unboxing.
                    return global::Java.Lang.Object.GetObject<global::Java.Lang.Float>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// Caches the delegate for the result-status text colour callback.
        /// </summary>
        static Delegate GetGetResultStatusTextColorHandler ()
        {
            if (cb_getResultStatusTextColor == null)
                cb_getResultStatusTextColor = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetResultStatusTextColor);
            return cb_getResultStatusTextColor;
        }

        /// <summary>
        /// Java entry point for getResultStatusTextColor, which returns a string.
        /// </summary>
        static IntPtr n_GetResultStatusTextColor (IntPtr jnienv, IntPtr native__this)
        {
            // Peer lookup that leaves the receiver handle with Java.
            global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // A new Java string is built from the managed colour value.
            return JNIEnv.NewString (__this.ResultStatusTextColor);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='ParamsCustomization']/method[@name='getResultStatusTextColor' and count(parameter)=0]"
        public virtual unsafe string ResultStatusTextColor
        {
            // The text colour is also a java.lang.String, with no arguments.
            [Register ("getResultStatusTextColor", "()Ljava/lang/String;", "GetGetResultStatusTextColorHandler")]
            get
            {
                const string __id = "getResultStatusTextColor.()Ljava/lang/String;";
                try
                {
                    // Object invoke for the string result.
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                    // Converts to a managed string and releases the local reference.
                    return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);;
                }
                finally
                {
                }
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// Builds the delegate for the result-status font callback once and reuses it.
        /// </summary>
        static Delegate GetGetResultStatusTextFontHandler ()
        {
            if (cb_getResultStatusTextFont == null)
                cb_getResultStatusTextFont = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetResultStatusTextFont);
            return cb_getResultStatusTextFont;
        }

        /// <summary>
        /// Runs when Java asks a managed-backed instance for its result-status Typeface.
        /// </summary>
        static IntPtr n_GetResultStatusTextFont (IntPtr jnienv, IntPtr native__this)
        {
            // Recovers the managed receiver with DoNotTransfer.
            global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Returns the Typeface's Java object as a new local reference, or a zero handle for
            // null.
            return JNIEnv.ToLocalJniHandle (__this.ResultStatusTextFont);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='ParamsCustomization']/method[@name='getResultStatusTextFont' and count(parameter)=0]"
        public virtual unsafe global::Android.Graphics.Typeface ResultStatusTextFont
        {
            // Maps to getResultStatusTextFont, which returns android.graphics.Typeface.
            [Register ("getResultStatusTextFont", "()Landroid/graphics/Typeface;", "GetGetResultStatusTextFontHandler")]
            get
            {
                const string __id = "getResultStatusTextFont.()Landroid/graphics/Typeface;";
                try
                {
                    // Typeface is a Java object, so the object invoke is used.
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                    // Wraps the returned Typeface and takes over its local reference.
                    return global::Java.Lang.Object.GetObject<global::Android.Graphics.Typeface>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// Delegate factory for the result-status text size callback.
        /// </summary>
        static Delegate GetGetResultStatusTextSizeHandler ()
        {
            if (cb_getResultStatusTextSize == null)
                cb_getResultStatusTextSize = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetResultStatusTextSize);
            return cb_getResultStatusTextSize;
        }

        /// <summary>
        /// Java entry point for getResultStatusTextSize, which returns a boxed Integer.
        /// </summary>
        static IntPtr n_GetResultStatusTextSize (IntPtr jnienv, IntPtr native__this)
        {
            // Resolves the managed peer without owning the receiver reference.
            global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Hands the boxed Integer back as a new local reference; null becomes a null
            // reference.
            return JNIEnv.ToLocalJniHandle (__this.ResultStatusTextSize);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='ParamsCustomization']/method[@name='getResultStatusTextSize' and count(parameter)=0]"
        public virtual unsafe global::Java.Lang.Integer ResultStatusTextSize
        {
            // The signature returns java.lang.Integer, not the primitive I, so the size may be
            // null and the property type is Java.Lang.Integer.
            [Register ("getResultStatusTextSize", "()Ljava/lang/Integer;", "GetGetResultStatusTextSizeHandler")]
            get
            {
                const string __id = "getResultStatusTextSize.()Ljava/lang/Integer;";
                try
                {
                    // Uses the object invoke because the Integer is boxed.
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                    // Callers must check the wrapper for null before reading the number, for
                    // example through IntValue().
                    return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// Connector for the status text, creating cb_getStatus on the first call and returning the
        /// cached delegate afterward.
        /// </summary>
        static Delegate GetGetStatusHandler ()
        {
            if (cb_getStatus == null)
                cb_getStatus = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetStatus);
            return cb_getStatus;
        }

        /// <summary>
        /// Called from Java when getStatus is dispatched to a managed-backed object.
        /// </summary>
        static IntPtr n_GetStatus (IntPtr jnienv, IntPtr native__this)
        {
            // Peer lookup for the Java receiver; DoNotTransfer leaves its reference owned by the
            // caller.
            global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Copies the managed Status string into a new Java string returned to the caller.
            return JNIEnv.NewString (__this.Status);
        }
#pragma warning restore 0169
    }
}
