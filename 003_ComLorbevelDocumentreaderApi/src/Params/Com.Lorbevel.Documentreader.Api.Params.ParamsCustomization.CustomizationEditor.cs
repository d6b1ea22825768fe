/*
 * Lets .NET code drive a Java customization editor object and lets Java call back into managed
 * subclasses of it. Calls from managed code go through the `_members` table: each method builds a
 * JNI argument array, invokes the Java method by its name-and-signature key, and wraps any
 * returned Java object. Calls from Java go through static `n_*` trampolines. Each Register
 * attribute names a `Get*Handler` method, which builds and caches a delegate to the trampoline.
 * Every setter returns an editor, so calls can be chained and finished with `Apply` or
 * `ApplyImmediately`.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Lorbevel.Documentreader.Api.Params
{
	public partial class ParamsCustomization
	{
		// Metadata.xml XPath class reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='ParamsCustomization.CustomizationEditor']"
		[Register ("com/lorbevel/documentreader/api/params/ParamsCustomization$CustomizationEditor", DoNotGenerateAcw=true)]
		public partial class CustomizationEditor : global::Java.Lang.Object
		{
			/// <summary>
			/// Exposes the raw JNI class handle that `_members` resolved, for code that needs the
			/// jclass directly instead of going through `JniPeerMembers`.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

		/// <summary>
		/// Hands the `Java.Lang.Object` base the member table it uses to look up and cache method
		/// IDs for this type.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with `ThresholdType`, tells the base class which Java class and managed type
		/// the bound methods belong to. The runtime compares these with the instance's actual type
		/// when it decides between virtual and non-virtual dispatch.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// When the runtime type of `this` differs from this type (a managed subclass), the invoke
		/// helpers call the Java method non-virtually. A subclass override that calls `base` then
		/// reaches the Java code instead of looping back into itself.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

			/// <summary>
			/// Used by the runtime to wrap a Java object that already exists. `transfer` says
			/// whether this wrapper takes over the passed JNI reference or only copies it.
			/// </summary>
			protected CustomizationEditor (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Cache for the Java-to-managed delegate of `apply`. It stays null until
			/// `GetApplyHandler` first runs.
			/// </summary>
			static Delegate cb_apply;
#pragma warning disable 0169
			/// <summary>
			/// Named by string in the Register attribute on `Apply`, so renaming it breaks native
			/// registration. The null check builds the delegate once and reuses it afterwards.
			/// `CreateDelegate` wraps `n_Apply` so that managed exceptions are handled before they
			/// cross back into Java.
			/// </summary>
			static Delegate GetApplyHandler ()
			{
				if (cb_apply == null)
					cb_apply = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Apply);
				return cb_apply;
			}

			/// <summary>
			/// Entry point when Java calls `apply` on an object backed by a managed subclass.
			/// DoNotTransfer leaves the JNI reference owned by the Java caller's frame; the wrapper
			/// only looks up or creates the managed peer.
			/// </summary>
			static void n_Apply (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.Apply ();
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='ParamsCustomization.CustomizationEditor']/method[@name='apply' and count(parameter)=0]"
			[Register ("apply", "()V", "GetApplyHandler")]
			public virtual unsafe void Apply ()
			{
				// The key has the form name.JNI-signature; `()V` means no arguments and a void
				// return. `_members` uses it to resolve and cache the jmethodID, so it must match
				// the Java method exactly.
				const string __id = "apply.()V";
		
				// A null argument pointer is passed because `apply` takes no parameters.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			}

			/// <summary>
			/// Same lazy-cache pattern as `cb_apply`, for `applyImmediately(Context)`.
			/// </summary>
			static Delegate cb_applyImmediately_Landroid_content_Context_;
#pragma warning disable 0169
			static Delegate GetApplyImmediately_Landroid_content_Context_Handler ()
			{
				if (cb_applyImmediately_Landroid_content_Context_ == null)
					cb_applyImmediately_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_ApplyImmediately_Landroid_content_Context_);
				return cb_applyImmediately_Landroid_content_Context_;
			}

			/// <summary>
			/// Converts both the receiver and the Context argument from raw JNI handles into
			/// managed wrappers before it calls the virtual managed method. A Java null context
			/// becomes a null `Context`.
			/// </summary>
			static void n_ApplyImmediately_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context)
			{
				global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Android.Content.Context context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
				__this.ApplyImmediately (context);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='ParamsCustomization.CustomizationEditor']/method[@name='applyImmediately' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
			[Register ("applyImmediately", "(Landroid/content/Context;)V", "GetApplyImmediately_Landroid_content_Context_Handler")]
			public virtual unsafe void ApplyImmediately (global::Android.Content.Context context)
			{
				const string __id = "applyImmediately.(Landroid/content/Context;)V";
		
				// The finally block runs even when the Java method throws. That keeps `context`
				// alive for the whole call.
				try {
					// Holds a single JNI argument slot on the stack, so no heap allocation is made
					// per call.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null context is sent as `IntPtr.Zero`, which Java receives as null.
					// Otherwise the wrapper's existing handle is passed without creating a new
					// reference.
					__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Only the raw handle was passed, so without this the GC could collect
					// `context` and release its Java reference while Java is still using it.
					GC.KeepAlive (context);
				}
			}

			static Delegate cb_setActivityIndicatorColor_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetSetActivityIndicatorColor_Ljava_lang_String_Handler ()
			{
				if (cb_setActivityIndicatorColor_Ljava_lang_String_ == null)
					cb_setActivityIndicatorColor_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetActivityIndicatorColor_Ljava_lang_String_);
				return cb_setActivityIndicatorColor_Ljava_lang_String_;
			}

			/// <summary>
			/// Trampoline for a setter that returns an object. Java passes a jstring, and the
			/// managed result has to go back as a new local JNI reference.
			/// </summary>
			static IntPtr n_SetActivityIndicatorColor_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_activityIndicatorColor)
			{
				global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// `GetString` copies the Java string into a .NET string. DoNotTransfer leaves the
				// incoming reference for the JVM to free.
				string activityIndicatorColor = JNIEnv.GetString (native_activityIndicatorColor, JniHandleOwnership.DoNotTransfer);
				// `ToLocalJniHandle` creates a fresh local reference for the returned editor,
				// which Java then owns as the method's return value.
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetActivityIndicatorColor (activityIndicatorColor));
				return __ret;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='ParamsCustomization.CustomizationEditor']/method[@name='setActivityIndicatorColor' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setActivityIndicatorColor", "(Ljava/lang/String;)Lcom/lorbevel/documentreader/api/params/ParamsCustomization$CustomizationEditor;", "GetSetActivityIndicatorColor_Ljava_lang_String_Handler")]
			public virtual unsafe global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor SetActivityIndicatorColor (string activityIndicatorColor)
			{
				const string __id = "setActivityIndicatorColor.(Ljava/lang/String;)Lcom/lorbevel/documentreader/api/params/ParamsCustomization$CustomizationEditor;";
				// Creates a new local Java string reference that this method owns and must free.
				IntPtr native_activityIndicatorColor = JNIEnv.NewString (activityIndicatorColor);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_activityIndicatorColor);
					// `__rm` holds the local reference to the editor that Java returned, which is
					// often the same Java object as `this`.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					// TransferLocalRef makes the returned wrapper take ownership of that local
					// reference, so the caller must not delete it separately.
					return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Frees the temporary Java string on every path, including when the Java call
					// throws. Without this, repeated calls on one JNI frame would use up the local
					// reference table.
					JNIEnv.DeleteLocalRef (native_activityIndicatorColor);
				}
			}

			static Delegate cb_setBackgroundMaskAlpha_Ljava_lang_Float_;
#pragma warning disable 0169
			static Delegate GetSetBackgroundMaskAlpha_Ljava_lang_Float_Handler ()
			{
				if (cb_setBackgroundMaskAlpha_Ljava_lang_Float_ == null)
					cb_setBackgroundMaskAlpha_Ljava_lang_Float_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetBackgroundMaskAlpha_Ljava_lang_Float_);
				return cb_setBackgroundMaskAlpha_Ljava_lang_Float_;
			}

			/// <summary>
			/// A `java.lang.Float` reference comes in, not a primitive. Java can therefore pass
			/// null, which reaches the managed override as a null `Float`.
			/// </summary>
			static IntPtr n_SetBackgroundMaskAlpha_Ljava_lang_Float_ (IntPtr jnienv, IntPtr native__this, IntPtr native_backgroundMaskAlpha)
			{
				global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Java.Lang.Float backgroundMaskAlpha = global::Java.Lang.Object.GetObject<global::Java.Lang.Float> (native_backgroundMaskAlpha, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetBackgroundMaskAlpha (backgroundMaskAlpha));
				return __ret;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='ParamsCustomization.CustomizationEditor']/method[@name='setBackgroundMaskAlpha' and count(parameter)=1 and parameter[1][@type='java.lang.Float']]"
			[Register ("setBackgroundMaskAlpha", "(Ljava/lang/Float;)Lcom/lorbevel/documentreader/api/params/ParamsCustomization$CustomizationEditor;", "GetSetBackgroundMaskAlpha_Ljava_lang_Float_Handler")]
			public virtual unsafe global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor SetBackgroundMaskAlpha (global::Java.Lang.Float backgroundMaskAlpha)
			{
				// The parameter is the boxed `Ljava/lang/Float;`, not the primitive `F`. Callers
				// pass a wrapper such as `new Java.Lang.Float(0.5f)`, or null to send Java null.
				const string __id = "setBackgroundMaskAlpha.(Ljava/lang/Float;)Lcom/lorbevel/documentreader/api/params/ParamsCustomization$CustomizationEditor;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null `Float` becomes a Java null argument; no default value is
					// substituted.
					__args [0] = new JniArgumentValue (backgroundMaskAlpha == null ? IntPtr.Zero : ((global::Java.Lang.Object) backgroundMaskAlpha).Handle);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Keeps the boxed `Float` wrapper reachable until Java returns, as with the
					// context argument above.
					GC.KeepAlive (backgroundMaskAlpha);
				}
			}

			static Delegate cb_setBorderBackgroundImage_Landroid_graphics_drawable_Drawable_;
#pragma warning disable 0169
			static Delegate GetSetBorderBackgroundImage_Landroid_graphics_drawable_Drawable_Handler ()
			{
				if (cb_setBorderBackgroundImage_Landroid_graphics_drawable_Drawable_ == null)
					cb_setBorderBackgroundImage_Landroid_graphics_drawable_Drawable_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetBorderBackgroundImage_Landroid_graphics_drawable_Drawable_);
				return cb_setBorderBackgroundImage_Landroid_graphics_drawable_Drawable_;
			}

			/// <summary>
			/// Same object-argument trampoline pattern as above, here wrapping a Java `Drawable` so
			/// the managed override receives a `Drawable` instance or null.
			/// </summary>
			static IntPtr n_SetBorderBackgroundImage_Landroid_graphics_drawable_Drawable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_borderBackgroundImage)
			{
				global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Android.Graphics.Drawables.Drawable borderBackgroundImage = global::Java.Lang.Object.GetObject<global::Android.Graphics.Drawables.Drawable> (native_borderBackgroundImage, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetBorderBackgroundImage (borderBackgroundImage));
				return __ret;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='ParamsCustomization.CustomizationEditor']/method[@name='setBorderBackgroundImage' and count(parameter)=1 and parameter[1][@type='android.graphics.drawable.Drawable']]"
			[Register ("setBorderBackgroundImage", "(Landroid/graphics/drawable/Drawable;)Lcom/lorbevel/documentreader/api/params/ParamsCustomization$CustomizationEditor;", "GetSetBorderBackgroundImage_Landroid_graphics_drawable_Drawable_Handler")]
			public virtual unsafe global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor SetBorderBackgroundImage (global::Android.Graphics.Drawables.Drawable borderBackgroundImage)
			{
				const string __id = "setBorderBackgroundImage.(Landroid/graphics/drawable/Drawable;)Lcom/lorbevel/documentreader/api/params/ParamsCustomization$CustomizationEditor;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The `Drawable` is passed by its existing handle, so its managed wrapper must
					// stay alive. The finally block below ensures that.
					__args [0] = new JniArgumentValue (borderBackgroundImage == null ? IntPtr.Zero : ((global::Java.Lang.Object) borderBackgroundImage).Handle);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					GC.KeepAlive (borderBackgroundImage);
				}
			}

			static Delegate cb_setCameraFrameActiveColor_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetSetCameraFrameActiveColor_Ljava_lang_String_Handler ()
			{
				if (cb_setCameraFrameActiveColor_Ljava_lang_String_ == null)
					cb_setCameraFrameActiveColor_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetCameraFrameActiveColor_Ljava_lang_String_);
				return cb_setCameraFrameActiveColor_Ljava_lang_String_;
			}

			/// <summary>
			/// Same string trampoline pattern as `setActivityIndicatorColor`: copy the incoming
			/// jstring, call the managed override, and return a new local reference to the result.
			/// </summary>
			static IntPtr n_SetCameraFrameActiveColor_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cameraFrameActiveColor)
			{
				global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string cameraFrameActiveColor = JNIEnv.GetString (native_cameraFrameActiveColor, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetCameraFrameActiveColor (cameraFrameActiveColor));
				return __ret;
			}
#pragma warning restore 0169

			/// <summary>
			/// Each field is a per-method delegate cache named `cb_` plus the Java method name and
			/// its mangled parameter type. It is meant to be filled lazily, like `cb_apply`, and
			/// reused after the first build.
			/// </summary>
			static Delegate cb_setCameraFrameBorderWidth_Ljava_lang_Integer_;
			static Delegate cb_setCameraFrameCornerRadius_Ljava_lang_Float_;
			static Delegate cb_setCameraFrameDefaultColor_Ljava_lang_String_;
			static Delegate cb_setCameraFrameLandscapeAspectRatio_Ljava_lang_Float_;
			static Delegate cb_setCameraFrameLineCap_Landroid_graphics_Paint_Cap_;
			static Delegate cb_setCameraFrameLineLength_Ljava_lang_Integer_;
			static Delegate cb_setCameraFrameOffsetWidth_Ljava_lang_Integer_;
			static Delegate cb_setCameraFramePortraitAspectRatio_Ljava_lang_Float_;
			static Delegate cb_setCameraFrameShapeType_Ljava_lang_Integer_;
			static Delegate cb_setCameraFrameVerticalPositionMultiplier_Ljava_lang_Float_;
			static Delegate cb_setCameraSwitchButtonImage_Landroid_graphics_drawable_Drawable_;
			static Delegate cb_setCaptureButtonImage_Landroid_graphics_drawable_Drawable_;
			static Delegate cb_setChangeFrameCollapseButtonImage_Landroid_graphics_drawable_Drawable_;
			static Delegate cb_setChangeFrameExpandButtonImage_Landroid_graphics_drawable_Drawable_;
			static Delegate cb_setCloseButtonImage_Landroid_graphics_drawable_Drawable_;
			static Delegate cb_setCustomLabelStatus_Landroid_text_SpannableString_;
			static Delegate cb_setCustomStatusPositionMultiplier_Ljava_lang_Float_;
			static Delegate cb_setHelpAnimationImage_Landroid_graphics_drawable_Drawable_;
			static Delegate cb_setHelpAnimationImageMatrix_Landroid_graphics_Matrix_;
			static Delegate cb_setHelpAnimationImageScaleType_Landroid_widget_ImageView_ScaleType_;
			static Delegate cb_setMultipageAnimationBackImage_Landroid_graphics_drawable_Drawable_;
			static Delegate cb_setMultipageAnimationBackImageMatrix_Landroid_graphics_Matrix_;
			static Delegate cb_setMultipageAnimationBackImageScaleType_Landroid_widget_ImageView_ScaleType_;
			static Delegate cb_setMultipageAnimationFrontImage_Landroid_graphics_drawable_Drawable_;
			static Delegate cb_setMultipageAnimationFrontImageMatrix_Landroid_graphics_Matrix_;
			static Delegate cb_setMultipageAnimationFrontImageScaleType_Landroid_widget_ImageView_ScaleType_;
			static Delegate cb_setMultipageButtonBackgroundColor_Ljava_lang_String_;
			static Delegate cb_setResultStatus_Ljava_lang_String_;
			static Delegate cb_setResultStatusBackgroundColor_Ljava_lang_String_;
			static Delegate cb_setResultStatusPositionMultiplier_Ljava_lang_Float_;
			static Delegate cb_setResultStatusTextColor_Ljava_lang_String_;
			static Delegate cb_setResultStatusTextFont_Landroid_graphics_Typeface_;
			static Delegate cb_setResultStatusTextSize_Ljava_lang_Integer_;
			/// <summary>
			/// The `_Z` suffix is the JNI code for a primitive boolean parameter. Unlike the boxed
			/// `Integer` and `Float` setters, these cannot carry null.
			/// </summary>
			static Delegate cb_setShowBackgroundMask_Z;
			static Delegate cb_setShowHelpAnimation_Z;
			static Delegate cb_setShowNextPageAnimation_Z;
			static Delegate cb_setShowResultStatusMessages_Z;
			static Delegate cb_setShowStatusMessages_Z;
			static Delegate cb_setStatus_Ljava_lang_String_;
			static Delegate cb_setStatusBackgroundColor_Ljava_lang_String_;
			static Delegate cb_setStatusPositionMultiplier_Ljava_lang_Float_;
			static Delegate cb_setStatusTextColor_Ljava_lang_String_;
			static Delegate cb_setStatusTextFont_Landroid_graphics_Typeface_;
			static Delegate cb_setStatusTextSize_Ljava_lang_Integer_;
			static Delegate cb_setTintColor_Ljava_lang_String_;
			static Delegate cb_setToolbarSize_Ljava_lang_Float_;
			static Delegate cb_setTorchImageOff_Landroid_graphics_drawable_Drawable_;
			static Delegate cb_setTorchImageOn_Landroid_graphics_drawable_Drawable_;
		}
	}
}
