/*
 * Exposes a set of Java builder setters on the editor to managed code: capture, close and
 * change-frame collapse/expand button images, a custom status label and its position multiplier,
 * and the image, matrix and scale type for the help and multipage-back animations. Calls go both
 * ways. A managed call to a setter looks up the Java method through the shared _members table by
 * name and signature, passes one JNI argument, and wraps the editor reference Java returns, so
 * calls can be chained. A Java call runs through a static handler getter, which creates one
 * delegate and caches it in a static cb_ field, into an n_ callback that wraps the raw references
 * and calls the virtual managed setter. The getter named in each Register attribute has to supply
 * that delegate before Java can reach the callback.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Lorbevel.Documentreader.Api.Params {
    public partial class ParamsCustomization : global::Java.Lang.Object {
        public partial class CustomizationEditor : global::Java.Lang.Object {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='ParamsCustomization.CustomizationEditor']/method[@name='setCaptureButtonImage' and count(parameter)=1 and parameter[1][@type='android.graphics.drawable.Drawable']]"
            [Register ("setCaptureButtonImage", "(Landroid/graphics/drawable/Drawable;)Lcom/lorbevel/documentreader/api/params/ParamsCustomization$CustomizationEditor;", "GetSetCaptureButtonImage_Landroid_graphics_drawable_Drawable_Handler")]
            public virtual unsafe global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor SetCaptureButtonImage (global::Android.Graphics.Drawables.Drawable captureButtonImage)
            {
                // The key is the Java method name, a dot, and the JNI signature. _members resolves
                // it to a Java method ID the first time it is used and reuses it after that. The
                // text must match the signature in the Register attribute above exactly, or the
                // lookup fails when the method is first called.
                const string __id = "setCaptureButtonImage.(Landroid/graphics/drawable/Drawable;)Lcom/lorbevel/documentreader/api/params/ParamsCustomization$CustomizationEditor;";
            
                // The try/finally makes the KeepAlive below run even if the Java call throws, so
                // the argument stays reachable on every exit path.
                try {
                    // The Java method takes one parameter, so the buffer holds one slot. It sits
                    // on the stack, is freed when the method returns and puts no load on the
                    // garbage collector. This pointer use is why the method is marked unsafe.
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    // A null Drawable becomes IntPtr.Zero, which Java receives as null. Any other
                    // value passes its Handle, the JNI reference to the Java object behind the
                    // wrapper. The cast to Java.Lang.Object is there only to reach Handle.
                    __args [0] = new JniArgumentValue ((captureButtonImage == null) ? IntPtr.Zero : ((global::Java.Lang.Object) captureButtonImage).Handle);
                    // This is a virtual Java call, so if the Java object is a subclass that
                    // overrides setCaptureButtonImage, the override runs. The result is a local
                    // JNI reference to whatever editor Java returned.
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                    // TransferLocalRef gives ownership of the returned local reference to the
                    // wrapper lookup, which releases it. Without this, local references would
                    // build up across long chains of setter calls. A null Java result produces a
                    // null editor.
                    return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                    // The Drawable wrapper has to stay reachable until Java has returned.
                    // Otherwise the garbage collector could finalize it and release the handle
                    // read above while Java is still using that reference.
                    GC.KeepAlive (captureButtonImage);
                }
            }

            /// <summary>
            /// The Register attribute on SetChangeFrameCollapseButtonImage names this method. The
            /// runtime calls it while registering native methods for a Java class that backs a
            /// managed subclass, and the returned delegate becomes the code that the Java method
            /// runs.
            /// </summary>
            static Delegate GetSetChangeFrameCollapseButtonImage_Landroid_graphics_drawable_Drawable_Handler ()
            {
                // The delegate is created once and kept in a static field. Every registration gets
                // the same instance, and the delegate stays rooted for as long as native code may
                // call through it. JNINativeWrapper.CreateDelegate wraps the callback so that a
                // managed exception is handled on the managed side instead of unwinding through
                // the JNI frame.
                if (cb_setChangeFrameCollapseButtonImage_Landroid_graphics_drawable_Drawable_ == null)
                    cb_setChangeFrameCollapseButtonImage_Landroid_graphics_drawable_Drawable_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetChangeFrameCollapseButtonImage_Landroid_graphics_drawable_Drawable_);
                // Later calls skip the creation above and return the cached delegate.
                return cb_setChangeFrameCollapseButtonImage_Landroid_graphics_drawable_Drawable_;
            }

            /// <summary>
            /// Java enters managed code here when setChangeFrameCollapseButtonImage is invoked on a
            /// managed-backed instance. jnienv is the calling thread's JNI environment,
            /// native__this is the Java editor, and the last pointer is the Drawable argument,
            /// which may be zero.
            /// </summary>
            static IntPtr n_SetChangeFrameCollapseButtonImage_Landroid_graphics_drawable_Drawable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_changeFrameButtonCollapseImage)
            {
                // DoNotTransfer is used because the incoming references belong to the JNI call
                // frame and are freed by Java. Taking ownership would release them a second time.
                // The lookup finds the managed editor paired with this Java object.
                global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // The argument is wrapped the same way without taking ownership. A zero handle
                // gives a null Drawable, and that null is passed on unchanged.
                global::Android.Graphics.Drawables.Drawable changeFrameButtonCollapseImage = global::Java.Lang.Object.GetObject<global::Android.Graphics.Drawables.Drawable> (native_changeFrameButtonCollapseImage, JniHandleOwnership.DoNotTransfer);
                // The call is virtual, so a managed subclass that overrides the setter sees calls
                // made from Java as well as calls made from C#.
                global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor __ret = __this.SetChangeFrameCollapseButtonImage (changeFrameButtonCollapseImage);
                // Java gets a fresh local reference that it releases after the native method
                // returns. A null editor becomes a zero handle, which Java sees as null.
                return JNIEnv.ToLocalJniHandle (__ret);
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='ParamsCustomization.CustomizationEditor']/method[@name='setChangeFrameCollapseButtonImage' and count(parameter)=1 and parameter[1][@type='android.graphics.drawable.Drawable']]"
            [Register ("setChangeFrameCollapseButtonImage", "(Landroid/graphics/drawable/Drawable;)Lcom/lorbevel/documentreader/api/params/ParamsCustomization$CustomizationEditor;", "GetSetChangeFrameCollapseButtonImage_Landroid_graphics_drawable_Drawable_Handler")]
            public virtual unsafe global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor SetChangeFrameCollapseButtonImage (global::Android.Graphics.Drawables.Drawable changeFrameButtonCollapseImage)
            {
                // The key must match the JNI signature in the Register attribute above, because
                // _members caches the resolved method ID under this exact text.
                const string __id = "setChangeFrameCollapseButtonImage.(Landroid/graphics/drawable/Drawable;)Lcom/lorbevel/documentreader/api/params/ParamsCustomization$CustomizationEditor;";
            
                // The finally block below keeps the collapse image alive whether the Java call
                // returns normally or throws.
                try {
                    // This is a single stack slot for the one Drawable parameter, released
                    // automatically when the method returns.
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    // A null image is sent to Java as null instead of failing here. Any other
                    // image passes its existing JNI handle, with no copy made.
                    __args [0] = new JniArgumentValue ((changeFrameButtonCollapseImage == null) ? IntPtr.Zero : ((global::Java.Lang.Object) changeFrameButtonCollapseImage).Handle);
                    // The call is dispatched virtually on the Java side and returns a local
                    // reference that is handed straight to the wrapper lookup below.
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                    // Taking ownership with TransferLocalRef frees the local reference once it is
                    // wrapped. A null return from Java reaches the caller as null.
                    return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                    // The wrapper is held until after Java has finished with its handle, so
                    // finalization cannot release it mid-call.
                    GC.KeepAlive (changeFrameButtonCollapseImage);
                }
            }

            /// <summary>
            /// The runtime finds this getter through the connector name in
            /// SetChangeFrameExpandButtonImage's Register attribute and binds the returned delegate
            /// to the Java method.
            /// </summary>
            static Delegate GetSetChangeFrameExpandButtonImage_Landroid_graphics_drawable_Drawable_Handler ()
            {
                // The null check makes creation lazy. The static field then holds the delegate so
                // the garbage collector cannot reclaim it while Java may still call it.
                if (cb_setChangeFrameExpandButtonImage_Landroid_graphics_drawable_Drawable_ == null)
                    cb_setChangeFrameExpandButtonImage_Landroid_graphics_drawable_Drawable_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetChangeFrameExpandButtonImage_Landroid_graphics_drawable_Drawable_);
                // Every registration receives the same cached instance.
                return cb_setChangeFrameExpandButtonImage_Landroid_graphics_drawable_Drawable_;
            }

            /// <summary>
            /// This is the reverse path for setChangeFrameExpandButtonImage. Java supplies its
            /// environment, the receiving object and the image reference as raw pointers.
            /// </summary>
            static IntPtr n_SetChangeFrameExpandButtonImage_Landroid_graphics_drawable_Drawable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_changeFrameButtonExpandImage)
            {
                // This finds the managed editor for native__this. DoNotTransfer is used because
                // the reference remains owned by the JNI frame.
                global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // A zero pointer becomes a null Drawable. Otherwise the Java image is wrapped
                // without taking its reference.
                global::Android.Graphics.Drawables.Drawable changeFrameButtonExpandImage = global::Java.Lang.Object.GetObject<global::Android.Graphics.Drawables.Drawable> (native_changeFrameButtonExpandImage, JniHandleOwnership.DoNotTransfer);
                // Going through the virtual managed setter lets an override in a subclass take
                // part in calls that start in Java.
                global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor __ret = __this.SetChangeFrameExpandButtonImage (changeFrameButtonExpandImage);
                // The returned editor goes back to Java as a new local reference, or as zero when
                // it is null.
                return JNIEnv.ToLocalJniHandle (__ret);
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='ParamsCustomization.CustomizationEditor']/method[@name='setChangeFrameExpandButtonImage' and count(parameter)=1 and parameter[1][@type='android.graphics.drawable.Drawable']]"
            [Register ("setChangeFrameExpandButtonImage", "(Landroid/graphics/drawable/Drawable;)Lcom/lorbevel/documentreader/api/params/ParamsCustomization$CustomizationEditor;", "GetSetChangeFrameExpandButtonImage_Landroid_graphics_drawable_Drawable_Handler")]
            public virtual unsafe global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor SetChangeFrameExpandButtonImage (global::Android.Graphics.Drawables.Drawable changeFrameButtonExpandImage)
            {
                // _members uses this name-plus-signature key to find and cache the Java method ID.
                // A mismatch would surface only when the setter is first called.
                const string __id = "setChangeFrameExpandButtonImage.(Landroid/graphics/drawable/Drawable;)Lcom/lorbevel/documentreader/api/params/ParamsCustomization$CustomizationEditor;";
            
                // The try/finally protects the argument's lifetime for the whole duration of the
                // JNI call.
                try {
                    // The buffer is sized for exactly one argument to match the one-parameter
                    // signature.
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    // The expand image is passed as its JNI handle, or as IntPtr.Zero for null.
                    __args [0] = new JniArgumentValue ((changeFrameButtonExpandImage == null) ? IntPtr.Zero : ((global::Java.Lang.Object) changeFrameButtonExpandImage).Handle);
                    // The Java setter runs virtually on the peer behind this editor.
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                    // The returned local reference is adopted and released by the lookup, so
                    // repeated chained calls leave no stray references behind.
                    return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                    // The image wrapper is rooted until the call has returned.
                    GC.KeepAlive (changeFrameButtonExpandImage);
                }
            }

            /// <summary>
            /// This getter is named in SetCloseButtonImage's Register attribute and supplies the
            /// delegate that Java's native setCloseButtonImage is bound to.
            /// </summary>
            static Delegate GetSetCloseButtonImage_Landroid_graphics_drawable_Drawable_Handler ()
            {
                // The delegate is built on the first request and reused afterwards, which keeps
                // one rooted instance per callback.
                if (cb_setCloseButtonImage_Landroid_graphics_drawable_Drawable_ == null)
                    cb_setCloseButtonImage_Landroid_graphics_drawable_Drawable_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetCloseButtonImage_Landroid_graphics_drawable_Drawable_);
                // The cached delegate is returned.
                return cb_setCloseButtonImage_Landroid_graphics_drawable_Drawable_;
            }

            /// <summary>
            /// Java calls into managed code here for setCloseButtonImage. The parameter is named
            /// closeButton, but it carries a Drawable reference.
            /// </summary>
            static IntPtr n_SetCloseButtonImage_Landroid_graphics_drawable_Drawable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_closeButton)
            {
                // The receiving Java editor is mapped to its managed instance. The reference
                // itself is not owned here.
                global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // The close image is wrapped without ownership. A zero pointer yields null.
                global::Android.Graphics.Drawables.Drawable closeButton = global::Java.Lang.Object.GetObject<global::Android.Graphics.Drawables.Drawable> (native_closeButton, JniHandleOwnership.DoNotTransfer);
                // The call dispatches to the managed virtual setter, so any override runs.
                global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor __ret = __this.SetCloseButtonImage (closeButton);
                // A new local reference to the result is what Java gets back.
                return JNIEnv.ToLocalJniHandle (__ret);
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='ParamsCustomization.CustomizationEditor']/method[@name='setCloseButtonImage' and count(parameter)=1 and parameter[1][@type='android.graphics.drawable.Drawable']]"
            [Register ("setCloseButtonImage", "(Landroid/graphics/drawable/Drawable;)Lcom/lorbevel/documentreader/api/params/ParamsCustomization$CustomizationEditor;", "GetSetCloseButtonImage_Landroid_graphics_drawable_Drawable_Handler")]
            public virtual unsafe global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor SetCloseButtonImage (global::Android.Graphics.Drawables.Drawable closeButton)
            {
                // The method ID lookup key must agree character for character with the registered
                // signature.
                const string __id = "setCloseButtonImage.(Landroid/graphics/drawable/Drawable;)Lcom/lorbevel/documentreader/api/params/ParamsCustomization$CustomizationEditor;";
            
                // Even if Java throws, the finally block keeps closeButton alive until the call
                // has ended.
                try {
                    // This single-slot stack array holds the only argument.
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    // Null is sent as Java null. Any other Drawable is sent as its JNI handle.
                    __args [0] = new JniArgumentValue ((closeButton == null) ? IntPtr.Zero : ((global::Java.Lang.Object) closeButton).Handle);
                    // The Java setCloseButtonImage is invoked virtually and yields a local
                    // reference.
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                    // The returned reference is wrapped and its local reference released. A null
                    // result maps to null.
                    return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                    // The close image wrapper stays reachable until the call has returned.
                    GC.KeepAlive (closeButton);
                }
            }

            /// <summary>
            /// This connector is referenced by SetCustomLabelStatus's Register attribute. It binds
            /// the Java setCustomLabelStatus to the callback below.
            /// </summary>
            static Delegate GetSetCustomLabelStatus_Landroid_text_SpannableString_Handler ()
            {
                // The delegate is created lazily once and stored statically so it stays rooted
                // while Java can call it.
                if (cb_setCustomLabelStatus_Landroid_text_SpannableString_ == null)
                    cb_setCustomLabelStatus_Landroid_text_SpannableString_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetCustomLabelStatus_Landroid_text_SpannableString_);
                // The same delegate instance is returned on every call.
                return cb_setCustomLabelStatus_Landroid_text_SpannableString_;
            }

            /// <summary>
            /// This is the Java-to-managed entry for setCustomLabelStatus. The last pointer refers
            /// to an android.text.SpannableString, which may be zero.
            /// </summary>
            static IntPtr n_SetCustomLabelStatus_Landroid_text_SpannableString_ (IntPtr jnienv, IntPtr native__this, IntPtr native_status)
            {
                // The Java receiver is resolved to its managed editor without taking its
                // reference.
                global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // The styled label text is wrapped as a SpannableString. A zero pointer gives
                // null.
                global::Android.Text.SpannableString status = global::Java.Lang.Object.GetObject<global::Android.Text.SpannableString> (native_status, JniHandleOwnership.DoNotTransfer);
                // The call is forwarded to the virtual managed setter so overrides apply.
                global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor __ret = __this.SetCustomLabelStatus (status);
                // The resulting editor is returned to Java as a fresh local reference.
                return JNIEnv.ToLocalJniHandle (__ret);
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='ParamsCustomization.CustomizationEditor']/method[@name='setCustomLabelStatus' and count(parameter)=1 and parameter[1][@type='android.text.SpannableString']]"
            [Register ("setCustomLabelStatus", "(Landroid/text/SpannableString;)Lcom/lorbevel/documentreader/api/params/ParamsCustomization$CustomizationEditor;", "GetSetCustomLabelStatus_Landroid_text_SpannableString_Handler")]
            public virtual unsafe global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor SetCustomLabelStatus (global::Android.Text.SpannableString status)
            {
                // Here the signature takes android.text.SpannableString, not a plain String, so
                // callers must pass styled text of that exact Java type.
                const string __id = "setCustomLabelStatus.(Landroid/text/SpannableString;)Lcom/lorbevel/documentreader/api/params/ParamsCustomization$CustomizationEditor;";
            
                // The finally block keeps the status text alive across the Java call.
                try {
                    // One argument slot is allocated on the stack.
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    // A null label becomes Java null. Otherwise the SpannableString's existing JNI
                    // handle is passed.
                    __args [0] = new JniArgumentValue ((status == null) ? IntPtr.Zero : ((global::Java.Lang.Object) status).Handle);
                    // setCustomLabelStatus is invoked virtually on the Java peer.
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                    // The returned local reference is adopted and wrapped, or null is returned if
                    // Java returned null.
                    return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                    // The label wrapper is held until the call has finished with its handle.
                    GC.KeepAlive (status);
                }
            }

            /// <summary>
            /// This connector is referenced by SetCustomStatusPositionMultiplier's Register
            /// attribute. It provides the delegate for the Java method that takes a boxed float.
            /// </summary>
            static Delegate GetSetCustomStatusPositionMultiplier_Ljava_lang_Float_Handler ()
            {
                // The delegate is created on first request and cached statically.
                if (cb_setCustomStatusPositionMultiplier_Ljava_lang_Float_ == null)
                    cb_setCustomStatusPositionMultiplier_Ljava_lang_Float_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetCustomStatusPositionMultiplier_Ljava_lang_Float_);
                // The cached delegate is returned.
                return cb_setCustomStatusPositionMultiplier_Ljava_lang_Float_;
            }

            /// <summary>
            /// Java enters here for setCustomStatusPositionMultiplier. The multiplier arrives as a
            /// reference to a java.lang.Float object, not as a raw float.
            /// </summary>
            static IntPtr n_SetCustomStatusPositionMultiplier_Ljava_lang_Float_ (IntPtr jnienv, IntPtr native__this, IntPtr native_multiplier)
            {
                // The Java receiver is mapped to its managed editor, and ownership stays with the
                // JNI frame.
                global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // A zero pointer gives a null Float instead of 0. An override therefore has to
                // handle null separately from zero.
                global::Java.Lang.Float multiplier = global::Java.Lang.Object.GetObject<global::Java.Lang.Float> (native_multiplier, JniHandleOwnership.DoNotTransfer);
                // The call dispatches to the virtual managed setter.
                global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor __ret = __this.SetCustomStatusPositionMultiplier (multiplier);
                // The editor is returned to Java as a new local reference.
                return JNIEnv.ToLocalJniHandle (__ret);
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='ParamsCustomization.CustomizationEditor']/method[@name='setCustomStatusPositionMultiplier' and count(parameter)=1 and parameter[1][@type='java.lang.Float']]"
            [Register ("setCustomStatusPositionMultiplier", "(Ljava/lang/Float;)Lcom/lorbevel/documentreader/api/params/ParamsCustomization$CustomizationEditor;", "GetSetCustomStatusPositionMultiplier_Ljava_lang_Float_Handler")]
            public virtual unsafe global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor SetCustomStatusPositionMultiplier (global::Java.Lang.Float multiplier)
            {
                // The JNI signature uses Ljava/lang/Float;, a boxed object, so the argument
                // travels as a reference rather than as a primitive value.
                const string __id = "setCustomStatusPositionMultiplier.(Ljava/lang/Float;)Lcom/lorbevel/documentreader/api/params/ParamsCustomization$CustomizationEditor;";
            
                // The try/finally keeps the boxed Float alive through the call.
                try {
                    // This is the single argument slot on the stack.
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    // A null multiplier is passed to Java as null, distinct from Float 0.0, and
                    // the two cases may behave differently on the Java side. A non-null value
                    // passes its object handle.
                    __args [0] = new JniArgumentValue ((multiplier == null) ? IntPtr.Zero : ((global::Java.Lang.Object) multiplier).Handle);
                    // The Java setter runs with virtual dispatch.
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                    // The result reference is adopted and wrapped.
                    return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                    // The Float wrapper stays rooted until Java returns.
                    GC.KeepAlive (multiplier);
                }
            }

            /// <summary>
            /// SetHelpAnimationImage's Register attribute names this getter, so the runtime uses it
            /// to bind the Java setHelpAnimationImage.
            /// </summary>
            static Delegate GetSetHelpAnimationImage_Landroid_graphics_drawable_Drawable_Handler ()
            {
                // The delegate is created once and then held in the static field.
                if (cb_setHelpAnimationImage_Landroid_graphics_drawable_Drawable_ == null)
                    cb_setHelpAnimationImage_Landroid_graphics_drawable_Drawable_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetHelpAnimationImage_Landroid_graphics_drawable_Drawable_);
                // The same delegate is returned on every call.
                return cb_setHelpAnimationImage_Landroid_graphics_drawable_Drawable_;
            }

            /// <summary>
            /// This is the Java-to-managed path for setHelpAnimationImage, receiving the editor and
            /// the image as raw references.
            /// </summary>
            static IntPtr n_SetHelpAnimationImage_Landroid_graphics_drawable_Drawable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_helpAnimationImage)
            {
                // The editor is resolved without owning its reference.
                global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // The help animation image is wrapped. Zero gives null.
                global::Android.Graphics.Drawables.Drawable helpAnimationImage = global::Java.Lang.Object.GetObject<global::Android.Graphics.Drawables.Drawable> (native_helpAnimationImage, JniHandleOwnership.DoNotTransfer);
                // An override of the virtual setter takes effect for calls that come from Java.
                global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor __ret = __this.SetHelpAnimationImage (helpAnimationImage);
                // A new local reference to the result is returned.
                return JNIEnv.ToLocalJniHandle (__ret);
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='ParamsCustomization.CustomizationEditor']/method[@name='setHelpAnimationImage' and count(parameter)=1 and parameter[1][@type='android.graphics.drawable.Drawable']]"
            [Register ("setHelpAnimationImage", "(Landroid/graphics/drawable/Drawable;)Lcom/lorbevel/documentreader/api/params/ParamsCustomization$CustomizationEditor;", "GetSetHelpAnimationImage_Landroid_graphics_drawable_Drawable_Handler")]
            public virtual unsafe global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor SetHelpAnimationImage (global::Android.Graphics.Drawables.Drawable helpAnimationImage)
            {
                // This lookup key for the help animation image setter must match the signature in
                // the Register attribute above exactly.
                const string __id = "setHelpAnimationImage.(Landroid/graphics/drawable/Drawable;)Lcom/lorbevel/documentreader/api/params/ParamsCustomization$CustomizationEditor;";
            
                // The finally block guarantees the KeepAlive below runs.
                try {
                    // This is one stack slot for the Drawable.
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    // Null maps to IntPtr.Zero. Anything else maps to the Drawable's handle.
                    __args [0] = new JniArgumentValue ((helpAnimationImage == null) ? IntPtr.Zero : ((global::Java.Lang.Object) helpAnimationImage).Handle);
                    // The Java setHelpAnimationImage runs virtually and returns a local reference.
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                    // The local reference is wrapped and released. Null stays null.
                    return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                    // The image wrapper is kept alive past the call.
                    GC.KeepAlive (helpAnimationImage);
                }
            }

            /// <summary>
            /// The runtime reaches this getter through SetHelpAnimationImageMatrix's Register
            /// attribute to bind the Java method to the callback below.
            /// </summary>
            static Delegate GetSetHelpAnimationImageMatrix_Landroid_graphics_Matrix_Handler ()
            {
                // The delegate is built lazily and kept in a static field so it is not collected.
                if (cb_setHelpAnimationImageMatrix_Landroid_graphics_Matrix_ == null)
                    cb_setHelpAnimationImageMatrix_Landroid_graphics_Matrix_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetHelpAnimationImageMatrix_Landroid_graphics_Matrix_);
                // The cached delegate is returned.
                return cb_setHelpAnimationImageMatrix_Landroid_graphics_Matrix_;
            }

            /// <summary>
            /// Java enters here for setHelpAnimationImageMatrix. The last pointer is an
            /// android.graphics.Matrix reference.
            /// </summary>
            static IntPtr n_SetHelpAnimationImageMatrix_Landroid_graphics_Matrix_ (IntPtr jnienv, IntPtr native__this, IntPtr native_matrix)
            {
                // The receiving editor is looked up without taking ownership.
                global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // The Matrix is wrapped, or is null when the pointer is zero.
                global::Android.Graphics.Matrix matrix = global::Java.Lang.Object.GetObject<global::Android.Graphics.Matrix> (native_matrix, JniHandleOwnership.DoNotTransfer);
                // The call is forwarded to the virtual managed setter.
                global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor __ret = __this.SetHelpAnimationImageMatrix (matrix);
                // The result goes back to Java as a fresh local reference.
                return JNIEnv.ToLocalJniHandle (__ret);
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='ParamsCustomization.CustomizationEditor']/method[@name='setHelpAnimationImageMatrix' and count(parameter)=1 and parameter[1][@type='android.graphics.Matrix']]"
            [Register ("setHelpAnimationImageMatrix", "(Landroid/graphics/Matrix;)Lcom/lorbevel/documentreader/api/params/ParamsCustomization$CustomizationEditor;", "GetSetHelpAnimationImageMatrix_Landroid_graphics_Matrix_Handler")]
            public virtual unsafe global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor SetHelpAnimationImageMatrix (global::Android.Graphics.Matrix matrix)
            {
                // Here the argument type in the signature is android/graphics/Matrix, and the
                // cached method ID depends on that exact text.
                const string __id = "setHelpAnimationImageMatrix.(Landroid/graphics/Matrix;)Lcom/lorbevel/documentreader/api/params/ParamsCustomization$CustomizationEditor;";
            
                // The Matrix is kept alive through the call in every case.
                try {
                    // The single argument is placed in a stack buffer.
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    // Only the Matrix's JNI handle is passed, so the Java side sees the same Java
                    // object as the caller and not a copy made here. Null passes as Java null.
                    __args [0] = new JniArgumentValue ((matrix == null) ? IntPtr.Zero : ((global::Java.Lang.Object) matrix).Handle);
                    // The setter is invoked virtually on the Java peer.
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                    // The returned local reference is adopted and wrapped.
                    return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                    // The Matrix wrapper stays reachable until Java returns.
                    GC.KeepAlive (matrix);
                }
            }

            /// <summary>
            /// The Register attribute on SetHelpAnimationImageScaleType points here. The returned
            /// delegate binds the Java setter that takes an ImageView.ScaleType.
            /// </summary>
            static Delegate GetSetHelpAnimationImageScaleType_Landroid_widget_ImageView_ScaleType_Handler ()
            {
                // The delegate is created once and cached statically.
                if (cb_setHelpAnimationImageScaleType_Landroid_widget_ImageView_ScaleType_ == null)
                    cb_setHelpAnimationImageScaleType_Landroid_widget_ImageView_ScaleType_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetHelpAnimationImageScaleType_Landroid_widget_ImageView_ScaleType_);
                // The same delegate is handed out on every call.
                return cb_setHelpAnimationImageScaleType_Landroid_widget_ImageView_ScaleType_;
            }

            /// <summary>
            /// This is the Java-to-managed path for setHelpAnimationImageScaleType. ScaleType is a
            /// Java enum, so it arrives as an object reference.
            /// </summary>
            static IntPtr n_SetHelpAnimationImageScaleType_Landroid_widget_ImageView_ScaleType_ (IntPtr jnienv, IntPtr native__this, IntPtr native_scaleType)
            {
                // The editor is mapped to its managed instance without ownership.
                global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // The enum constant is wrapped like any other Java object. Zero gives null.
                global::Android.Widget.ImageView.ScaleType scaleType = global::Java.Lang.Object.GetObject<global::Android.Widget.ImageView.ScaleType> (native_scaleType, JniHandleOwnership.DoNotTransfer);
                // The virtual managed setter runs, including any override.
                global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor __ret = __this.SetHelpAnimationImageScaleType (scaleType);
                // A new local reference to the result is returned to Java.
                return JNIEnv.ToLocalJniHandle (__ret);
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='ParamsCustomization.CustomizationEditor']/method[@name='setHelpAnimationImageScaleType' and count(parameter)=1 and parameter[1][@type='android.widget.ImageView.ScaleType']]"
            [Register ("setHelpAnimationImageScaleType", "(Landroid/widget/ImageView$ScaleType;)Lcom/lorbevel/documentreader/api/params/ParamsCustomization$CustomizationEditor;", "GetSetHelpAnimationImageScaleType_Landroid_widget_ImageView_ScaleType_Handler")]
            public virtual unsafe global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor SetHelpAnimationImageScaleType (global::Android.Widget.ImageView.ScaleType scaleType)
            {
                // The signature writes the nested enum as ImageView$ScaleType, the JNI form of a
                // nested class name, and the key must keep that form.
                const string __id = "setHelpAnimationImageScaleType.(Landroid/widget/ImageView$ScaleType;)Lcom/lorbevel/documentreader/api/params/ParamsCustomization$CustomizationEditor;";
            
                // The try/finally keeps the ScaleType alive until the call ends.
                try {
                    // This is one stack slot for the enum reference.
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    // The enum constant is passed by its JNI handle, or as Java null when it is
                    // null.
                    __args [0] = new JniArgumentValue ((scaleType == null) ? IntPtr.Zero : ((global::Java.Lang.Object) scaleType).Handle);
                    // setHelpAnimationImageScaleType is invoked virtually.
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                    // The returned local reference is wrapped and then released.
                    return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                    // The ScaleType wrapper remains rooted through the call.
                    GC.KeepAlive (scaleType);
                }
            }

            /// <summary>
            /// SetMultipageAnimationBackImage's Register attribute names this connector, which
            /// binds the Java method to the callback below.
            /// </summary>
            static Delegate GetSetMultipageAnimationBackImage_Landroid_graphics_drawable_Drawable_Handler ()
            {
                // The delegate is created on first use and kept in the static field.
                if (cb_setMultipageAnimationBackImage_Landroid_graphics_drawable_Drawable_ == null)
                    cb_setMultipageAnimationBackImage_Landroid_graphics_drawable_Drawable_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetMultipageAnimationBackImage_Landroid_graphics_drawable_Drawable_);
                // The stored delegate is returned.
                return cb_setMultipageAnimationBackImage_Landroid_graphics_drawable_Drawable_;
            }

            /// <summary>
            /// Java enters here for setMultipageAnimationBackImage, passing the editor and the back
            /// image as raw references.
            /// </summary>
            static IntPtr n_SetMultipageAnimationBackImage_Landroid_graphics_drawable_Drawable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_multipageAnimationBackImage)
            {
                // The editor is resolved without owning the reference.
                global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // The back image is wrapped. A zero pointer gives null.
                global::Android.Graphics.Drawables.Drawable multipageAnimationBackImage = global::Java.Lang.Object.GetObject<global::Android.Graphics.Drawables.Drawable> (native_multipageAnimationBackImage, JniHandleOwnership.DoNotTransfer);
                // The call goes through the virtual managed setter so overrides apply.
                global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor __ret = __this.SetMultipageAnimationBackImage (multipageAnimationBackImage);
                // The result is returned as a new local reference.
                return JNIEnv.ToLocalJniHandle (__ret);
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='ParamsCustomization.CustomizationEditor']/method[@name='setMultipageAnimationBackImage' and count(parameter)=1 and parameter[1][@type='android.graphics.drawable.Drawable']]"
            [Register ("setMultipageAnimationBackImage", "(Landroid/graphics/drawable/Drawable;)Lcom/lorbevel/documentreader/api/params/ParamsCustomization$CustomizationEditor;", "GetSetMultipageAnimationBackImage_Landroid_graphics_drawable_Drawable_Handler")]
            public virtual unsafe global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor SetMultipageAnimationBackImage (global::Android.Graphics.Drawables.Drawable multipageAnimationBackImage)
            {
                // This is the lookup key for the multipage back image setter, and it must match
                // the registered signature.
                const string __id = "setMultipageAnimationBackImage.(Landroid/graphics/drawable/Drawable;)Lcom/lorbevel/documentreader/api/params/ParamsCustomization$CustomizationEditor;";
            
                // The finally block keeps the back image alive on every exit path.
                try {
                    // A single stack slot holds the argument.
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    // A null image is sent as Java null. Otherwise its handle is sent.
                    __args [0] = new JniArgumentValue ((multipageAnimationBackImage == null) ? IntPtr.Zero : ((global::Java.Lang.Object) multipageAnimationBackImage).Handle);
                    // The Java setter is dispatched virtually.
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                    // The local reference is adopted and wrapped.
                    return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                    // The back image wrapper stays reachable until the call completes.
                    GC.KeepAlive (multipageAnimationBackImage);
                }
            }

            /// <summary>
            /// The runtime uses this getter, named in SetMultipageAnimationBackImageMatrix's
            /// Register attribute, to bind the Java method.
            /// </summary>
            static Delegate GetSetMultipageAnimationBackImageMatrix_Landroid_graphics_Matrix_Handler ()
            {
                // The delegate is built once and then cached so it stays rooted.
                if (cb_setMultipageAnimationBackImageMatrix_Landroid_graphics_Matrix_ == null)
                    cb_setMultipageAnimationBackImageMatrix_Landroid_graphics_Matrix_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetMultipageAnimationBackImageMatrix_Landroid_graphics_Matrix_);
                // The cached delegate is returned.
                return cb_setMultipageAnimationBackImageMatrix_Landroid_graphics_Matrix_;
            }

            /// <summary>
            /// This is the Java-to-managed entry for setMultipageAnimationBackImageMatrix, with the
            /// Matrix reference as the last pointer.
            /// </summary>
            static IntPtr n_SetMultipageAnimationBackImageMatrix_Landroid_graphics_Matrix_ (IntPtr jnienv, IntPtr native__this, IntPtr native_matrix)
            {
                // The receiver is mapped to its managed editor, and ownership stays with JNI.
                global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // The Matrix is wrapped, or is null for a zero pointer.
                global::Android.Graphics.Matrix matrix = global::Java.Lang.Object.GetObject<global::Android.Graphics.Matrix> (native_matrix, JniHandleOwnership.DoNotTransfer);
                // The call dispatches to the managed virtual setter.
                global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor __ret = __this.SetMultipageAnimationBackImageMatrix (matrix);
                // A fresh local reference to the result goes back to Java.
                return JNIEnv.ToLocalJniHandle (__ret);
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='ParamsCustomization.CustomizationEditor']/method[@name='setMultipageAnimationBackImageMatrix' and count(parameter)=1 and parameter[1][@type='android.graphics.Matrix']]"
            [Register ("setMultipageAnimationBackImageMatrix", "(Landroid/graphics/Matrix;)Lcom/lorbevel/documentreader/api/params/ParamsCustomization$CustomizationEditor;", "GetSetMultipageAnimationBackImageMatrix_Landroid_graphics_Matrix_Handler")]
            public virtual unsafe global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor SetMultipageAnimationBackImageMatrix (global::Android.Graphics.Matrix matrix)
            {
                // The key ties this setter to the Matrix-taking Java method by its exact
                // signature.
                const string __id = "setMultipageAnimationBackImageMatrix.(Landroid/graphics/Matrix;)Lcom/lorbevel/documentreader/api/params/ParamsCustomization$CustomizationEditor;";
            
                // The Matrix is kept alive across the call.
                try {
                    // One argument slot is allocated on the stack.
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    // The Matrix handle is passed, or zero for null.
                    __args [0] = new JniArgumentValue ((matrix == null) ? IntPtr.Zero : ((global::Java.Lang.Object) matrix).Handle);
                    // setMultipageAnimationBackImageMatrix runs virtually on the Java side.
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                    // The returned reference is wrapped and its local reference released.
                    return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                    // The Matrix wrapper stays rooted until Java returns.
                    GC.KeepAlive (matrix);
                }
            }

            /// <summary>
            /// This connector is named by SetMultipageAnimationBackImageScaleType's Register
            /// attribute for binding the Java setter.
            /// </summary>
            static Delegate GetSetMultipageAnimationBackImageScaleType_Landroid_widget_ImageView_ScaleType_Handler ()
            {
                // The delegate is created lazily and stored statically.
                if (cb_setMultipageAnimationBackImageScaleType_Landroid_widget_ImageView_ScaleType_ == null)
                    cb_setMultipageAnimationBackImageScaleType_Landroid_widget_ImageView_ScaleType_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetMultipageAnimationBackImageScaleType_Landroid_widget_ImageView_ScaleType_);
                // The same instance is returned on every call.
                return cb_setMultipageAnimationBackImageScaleType_Landroid_widget_ImageView_ScaleType_;
            }

            /// <summary>
            /// Java calls in here for setMultipageAnimationBackImageScaleType, passing the enum
            /// constant as an object reference.
            /// </summary>
            static IntPtr n_SetMultipageAnimationBackImageScaleType_Landroid_widget_ImageView_ScaleType_ (IntPtr jnienv, IntPtr native__this, IntPtr native_scaleType)
            {
                // The editor is found without taking its reference.
                global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // The ScaleType constant is wrapped. Zero gives null.
                global::Android.Widget.ImageView.ScaleType scaleType = global::Java.Lang.Object.GetObject<global::Android.Widget.ImageView.ScaleType> (native_scaleType, JniHandleOwnership.DoNotTransfer);
                // The call goes to the virtual managed setter.
                global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor __ret = __this.SetMultipageAnimationBackImageScaleType (scaleType);
                // The result is returned to Java as a new local reference.
                return JNIEnv.ToLocalJniHandle (__ret);
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='ParamsCustomization.CustomizationEditor']/method[@name='setMultipageAnimationBackImageScaleType' and count(parameter)=1 and parameter[1][@type='android.widget.ImageView.ScaleType']]"
            [Register ("setMultipageAnimationBackImageScaleType", "(Landroid/widget/ImageView$ScaleType;)Lcom/lorbevel/documentreader/api/params/ParamsCustomization$CustomizationEditor;", "GetSetMultipageAnimationBackImageScaleType_Landroid_widget_ImageView_ScaleType_Handler")]
            public virtual unsafe global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor SetMultipageAnimationBackImageScaleType (global::Android.Widget.ImageView.ScaleType scaleType)
            {
                // The nested enum again appears as ImageView$ScaleType in the JNI signature, and
                // the cached method ID depends on it.
                const string __id = "setMultipageAnimationBackImageScaleType.(Landroid/widget/ImageView$ScaleType;)Lcom/lorbevel/documentreader/api/params/ParamsCustomization$CustomizationEditor;";
            
                // The try/finally keeps the ScaleType alive throughout the call.
                try {
                    // A single stack slot holds the enum reference.
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    // The constant's handle is passed, or Java null when it is null.
                    __args [0] = new JniArgumentValue ((scaleType == null) ? IntPtr.Zero : ((global::Java.Lang.Object) scaleType).Handle);
                    // The Java setter is invoked with virtual dispatch.
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                    // The returned local reference is wrapped and released.
                    return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                    // The enum wrapper is held until after the call.
                    GC.KeepAlive (scaleType);
                }
            }

            /// <summary>
            /// This getter lazily creates and caches the delegate for
            /// n_SetMultipageAnimationFrontImage_Landroid_graphics_drawable_Drawable_, in the same
            /// way as the other handler getters here.
            /// </summary>
            static Delegate GetSetMultipageAnimationFrontImage_Landroid_graphics_drawable_Drawable_Handler ()
            {
                // The null check means the delegate is built only on the first request.
                if (cb_setMultipageAnimationFrontImage_Landroid_graphics_drawable_Drawable_ == null)
                    cb_setMultipageAnimationFrontImage_Landroid_graphics_drawable_Drawable_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetMultipageAnimationFrontImage_Landroid_graphics_drawable_Drawable_);
                // The cached delegate is returned, so it stays rooted for as long as Java may
                // invoke it.
                return cb_setMultipageAnimationFrontImage_Landroid_graphics_drawable_Drawable_;
            }
        }
    }
}
