/*
 * Passes settings for the multipage animation, the multipage button, the result status and several
 * show flags from C# to the matching Java setters of the nested customization editor, and lets
 * Java calls of those setters reach managed overrides. Each public setter puts its one argument
 * into a JNI argument slot allocated on the stack, calls the Java method named by a
 * name-plus-signature key through _members, and wraps the returned reference as a
 * CustomizationEditor so calls can be chained. Object arguments are kept alive across the call,
 * and strings are copied into temporary Java strings that are deleted afterwards. In the other
 * direction, static handler getters build and cache delegates to n_ methods, which turn raw
 * handles into managed peers and call the virtual setters.
 */
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Widget;
using Java.Interop;
using System;

namespace Com.Lorbevel.Documentreader.Api.Params {
	public partial class ParamsCustomization : global::Java.Lang.Object {
		public partial class CustomizationEditor : global::Java.Lang.Object {

			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='ParamsCustomization.CustomizationEditor']/method[@name='setMultipageAnimationFrontImage' and count(parameter)=1 and parameter[1][@type='android.graphics.drawable.Drawable']]"
			[Register ("setMultipageAnimationFrontImage", "(Landroid/graphics/drawable/Drawable;)Lcom/lorbevel/documentreader/api/params/ParamsCustomization$CustomizationEditor;", "GetSetMultipageAnimationFrontImage_Landroid_graphics_drawable_Drawable_Handler")]
			public virtual unsafe global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor SetMultipageAnimationFrontImage (global::Android.Graphics.Drawables.Drawable? multipageAnimationFrontImage)
			{
				// The key pairs the Java method name with its JNI signature: one Drawable
				// parameter and a CustomizationEditor return value. _members finds the Java method
				// from this exact text, so a change to the Java name or parameter types must be
				// copied here, or the lookup fails at run time.
				const string __id = "setMultipageAnimationFrontImage.(Landroid/graphics/drawable/Drawable;)Lcom/lorbevel/documentreader/api/params/ParamsCustomization$CustomizationEditor;";
				try {
					// stackalloc keeps the one-element argument array on the stack for this call
					// only, which is why the method is marked unsafe. The array needs no freeing
					// and cannot outlive the frame.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null Drawable becomes IntPtr.Zero, which the Java method receives as null.
					// Otherwise the wrapper's existing Java handle is passed, and no new reference
					// is created for it.
					__args [0] = new JniArgumentValue ((multipageAnimationFrontImage == null) ? IntPtr.Zero : ((global::Java.Lang.Object) multipageAnimationFrontImage).Handle);
					// The call is dispatched virtually on the Java object, so a Java-side override
					// of setMultipageAnimationFrontImage runs in place of the base method. The
					// result comes back as a local reference.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					// TransferLocalRef hands the returned local reference to the wrapper, which
					// then owns its release. The trailing ! only silences the nullable warning.
					return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					// Once its handle has been read, the Drawable wrapper could otherwise become
					// unreachable, and its finalizer could release the Java object while Java is
					// still using it. Keeping it alive in finally also covers the case where the
					// Java call throws.
					global::System.GC.KeepAlive (multipageAnimationFrontImage);
				}
			}
#pragma warning disable 0169
			/// <summary>
			/// Entry point for Java calls of setMultipageAnimationFrontImage on an object backed by
			/// a managed subclass. It turns the raw JNI handles back into managed wrappers and
			/// sends the call to the virtual C# setter.
			/// </summary>
			static IntPtr n_SetMultipageAnimationFrontImage_Landroid_graphics_drawable_Drawable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_multipageAnimationFrontImage)
			{
				// DoNotTransfer is used because the incoming handles belong to the JNI call frame,
				// and the wrapper must not delete them. The ! assumes the sender handle always
				// maps to a CustomizationEditor.
				global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// The Drawable may be null, so there is no ! here. A zero handle gives a null
				// wrapper, which is passed on unchanged to the setter.
				global::Android.Graphics.Drawables.Drawable? multipageAnimationFrontImage = global::Java.Lang.Object.GetObject<global::Android.Graphics.Drawables.Drawable> (native_multipageAnimationFrontImage, JniHandleOwnership.DoNotTransfer);
				// Calling the virtual method on __this is what lets a managed override of
				// SetMultipageAnimationFrontImage answer the Java call.
				global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor __ret = __this.SetMultipageAnimationFrontImage (multipageAnimationFrontImage);
				// Java expects a local reference it can own, so a fresh one is made from the
				// managed result rather than handing over the wrapper's own handle.
				return JNIEnv.ToLocalJniHandle (__ret);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='ParamsCustomization.CustomizationEditor']/method[@name='setMultipageAnimationFrontImageMatrix' and count(parameter)=1 and parameter[1][@type='android.graphics.Matrix']]"
			[Register ("setMultipageAnimationFrontImageMatrix", "(Landroid/graphics/Matrix;)Lcom/lorbevel/documentreader/api/params/ParamsCustomization$CustomizationEditor;", "GetSetMultipageAnimationFrontImageMatrix_Landroid_graphics_Matrix_Handler")]
			public virtual unsafe global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor SetMultipageAnimationFrontImageMatrix (global::Android.Graphics.Matrix? matrix)
			{
				// This follows the same pattern as the Drawable setter, but the signature names
				// android.graphics.Matrix. The text must match the Java parameter type exactly, or
				// the method lookup fails.
				const string __id = "setMultipageAnimationFrontImageMatrix.(Landroid/graphics/Matrix;)Lcom/lorbevel/documentreader/api/params/ParamsCustomization$CustomizationEditor;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null Matrix is sent as a Java null. Otherwise the handle of the same Java
					// Matrix object the wrapper holds is passed.
					__args [0] = new JniArgumentValue ((matrix == null) ? IntPtr.Zero : ((global::Java.Lang.Object) matrix).Handle);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					// This keeps the Matrix wrapper reachable until the Java call has finished
					// with its handle.
					global::System.GC.KeepAlive (matrix);
				}
			}
#pragma warning disable 0169
			/// <summary>
			/// The runtime looks this getter up by the name given as the third Register argument
			/// when it registers native methods for a Java subclass. The returned delegate is what
			/// Java ends up calling.
			/// </summary>
			static Delegate GetSetMultipageAnimationFrontImageMatrix_Landroid_graphics_Matrix_Handler ()
			{
				// The null check builds the delegate on first request only. Holding it in the
				// static cb_ field also keeps it referenced, so the garbage collector cannot
				// collect it while Java may still call it.
				if (cb_setMultipageAnimationFrontImageMatrix_Landroid_graphics_Matrix_ == null)
					cb_setMultipageAnimationFrontImageMatrix_Landroid_graphics_Matrix_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetMultipageAnimationFrontImageMatrix_Landroid_graphics_Matrix_);
				// Later calls return the same cached delegate instance.
				return cb_setMultipageAnimationFrontImageMatrix_Landroid_graphics_Matrix_;
			}

			/// <summary>
			/// Reverse path for setMultipageAnimationFrontImageMatrix. Java passes the env pointer,
			/// its own object and the Matrix as raw handles.
			/// </summary>
			static IntPtr n_SetMultipageAnimationFrontImageMatrix_Landroid_graphics_Matrix_ (IntPtr jnienv, IntPtr native__this, IntPtr native_matrix)
			{
				global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// A zero handle gives a null Matrix. A non-zero handle is wrapped without taking
				// ownership of the caller's reference.
				global::Android.Graphics.Matrix? matrix = global::Java.Lang.Object.GetObject<global::Android.Graphics.Matrix> (native_matrix, JniHandleOwnership.DoNotTransfer);
				// Virtual dispatch here runs a managed override if one exists.
				global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor __ret = __this.SetMultipageAnimationFrontImageMatrix (matrix);
				// The managed result is turned into a new local reference that Java now owns.
				return JNIEnv.ToLocalJniHandle (__ret);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='ParamsCustomization.CustomizationEditor']/method[@name='setMultipageAnimationFrontImageScaleType' and count(parameter)=1 and parameter[1][@type='android.widget.ImageView.ScaleType']]"
			[Register ("setMultipageAnimationFrontImageScaleType", "(Landroid/widget/ImageView$ScaleType;)Lcom/lorbevel/documentreader/api/params/ParamsCustomization$CustomizationEditor;", "GetSetMultipageAnimationFrontImageScaleType_Landroid_widget_ImageView_ScaleType_Handler")]
			public virtual unsafe global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor SetMultipageAnimationFrontImageScaleType (global::Android.Widget.ImageView.ScaleType? scaleType)
			{
				// In the JNI signature, the $ marks ScaleType as a class nested inside ImageView.
				const string __id = "setMultipageAnimationFrontImageScaleType.(Landroid/widget/ImageView$ScaleType;)Lcom/lorbevel/documentreader/api/params/ParamsCustomization$CustomizationEditor;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// ImageView.ScaleType is a Java enum exposed as a wrapper class, so it travels
					// as an object reference, like the Drawable and Matrix, and not as an int. A
					// null maps to a Java null.
					__args [0] = new JniArgumentValue ((scaleType == null) ? IntPtr.Zero : ((global::Java.Lang.Object) scaleType).Handle);
					// The same virtual Java dispatch as the other object setters.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					// Ownership of the returned local reference moves to the new wrapper.
					return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					// This keeps the enum wrapper alive until after the Java call.
					global::System.GC.KeepAlive (scaleType);
				}
			}
#pragma warning disable 0169
			/// <summary>
			/// Cached getter for the ScaleType callback, found through the Register attribute.
			/// </summary>
			static Delegate GetSetMultipageAnimationFrontImageScaleType_Landroid_widget_ImageView_ScaleType_Handler ()
			{
				// The delegate type passed to CreateDelegate must match the parameter list of the
				// n_ method it wraps.
				if (cb_setMultipageAnimationFrontImageScaleType_Landroid_widget_ImageView_ScaleType_ == null)
					cb_setMultipageAnimationFrontImageScaleType_Landroid_widget_ImageView_ScaleType_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetMultipageAnimationFrontImageScaleType_Landroid_widget_ImageView_ScaleType_);
				// Returns the cached delegate.
				return cb_setMultipageAnimationFrontImageScaleType_Landroid_widget_ImageView_ScaleType_;
			}

			/// <summary>
			/// Handles Java calls of setMultipageAnimationFrontImageScaleType on a managed-backed
			/// editor.
			/// </summary>
			static IntPtr n_SetMultipageAnimationFrontImageScaleType_Landroid_widget_ImageView_ScaleType_ (IntPtr jnienv, IntPtr native__this, IntPtr native_scaleType)
			{
				// The sender wrapper is looked up without taking ownership of Java's reference.
				global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// The enum handle is wrapped in the same way. A zero handle gives null.
				global::Android.Widget.ImageView.ScaleType? scaleType = global::Java.Lang.Object.GetObject<global::Android.Widget.ImageView.ScaleType> (native_scaleType, JniHandleOwnership.DoNotTransfer);
				// Sends the call to the virtual managed setter.
				global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor __ret = __this.SetMultipageAnimationFrontImageScaleType (scaleType);
				// The result goes back to Java as a new local reference.
				return JNIEnv.ToLocalJniHandle (__ret);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='ParamsCustomization.CustomizationEditor']/method[@name='setMultipageButtonBackgroundColor' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setMultipageButtonBackgroundColor", "(Ljava/lang/String;)Lcom/lorbevel/documentreader/api/params/ParamsCustomization$CustomizationEditor;", "GetSetMultipageButtonBackgroundColor_Ljava_lang_String_Handler")]
			public virtual unsafe global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor SetMultipageButtonBackgroundColor (string? multipageButtonBackgroundColor)
			{
				// A java.lang.String parameter is written as Ljava/lang/String; in the signature.
				const string __id = "setMultipageButtonBackgroundColor.(Ljava/lang/String;)Lcom/lorbevel/documentreader/api/params/ParamsCustomization$CustomizationEditor;";
				// Managed strings have no Java handle, so a new Java string is made. It is created
				// before the try, so the finally runs only when there is a reference to delete.
				IntPtr native_multipageButtonBackgroundColor = JNIEnv.NewString (multipageButtonBackgroundColor);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The slot holds the temporary Java string's handle, not the managed string.
					__args [0] = new JniArgumentValue (native_multipageButtonBackgroundColor);
					// The Java setter receives the temporary string, and its result comes back as
					// a local reference.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					// The returned editor wrapper takes ownership of that local reference.
					return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					// Deleting the temporary string's local reference in finally frees it whether
					// the call returns or throws. Without this, one local reference would pile up
					// for each call.
					JNIEnv.DeleteLocalRef (native_multipageButtonBackgroundColor);
				}
			}
#pragma warning disable 0169
			/// <summary>
			/// Getter for the delegate that routes Java calls of setMultipageButtonBackgroundColor
			/// into managed code.
			/// </summary>
			static Delegate GetSetMultipageButtonBackgroundColor_Ljava_lang_String_Handler ()
			{
				// Creates the delegate on first request and caches it in the static field.
				if (cb_setMultipageButtonBackgroundColor_Ljava_lang_String_ == null)
					cb_setMultipageButtonBackgroundColor_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetMultipageButtonBackgroundColor_Ljava_lang_String_);
				// Later calls reuse the same delegate.
				return cb_setMultipageButtonBackgroundColor_Ljava_lang_String_;
			}

			/// <summary>
			/// Java hands over the string as a raw handle, not as managed text.
			/// </summary>
			static IntPtr n_SetMultipageButtonBackgroundColor_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_multipageButtonBackgroundColor)
			{
				global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// JNIEnv.GetString copies the Java characters into a managed string, so the setter
				// receives ordinary .NET text. DoNotTransfer leaves the incoming reference to JNI.
				string? multipageButtonBackgroundColor = JNIEnv.GetString (native_multipageButtonBackgroundColor, JniHandleOwnership.DoNotTransfer);
				// A managed override of SetMultipageButtonBackgroundColor runs here, if there is
				// one.
				global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor __ret = __this.SetMultipageButtonBackgroundColor (multipageButtonBackgroundColor);
				// Returns the setter's result to Java as a fresh local reference.
				return JNIEnv.ToLocalJniHandle (__ret);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='ParamsCustomization.CustomizationEditor']/method[@name='setResultStatus' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setResultStatus", "(Ljava/lang/String;)Lcom/lorbevel/documentreader/api/params/ParamsCustomization$CustomizationEditor;", "GetSetResultStatus_Ljava_lang_String_Handler")]
			public virtual unsafe global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor SetResultStatus (string? status)
			{
				// The Java setResultStatus takes one String and returns the editor, so its
				// signature matches the other string setters.
				const string __id = "setResultStatus.(Ljava/lang/String;)Lcom/lorbevel/documentreader/api/params/ParamsCustomization$CustomizationEditor;";
				// Example: SetResultStatus("Done") creates one Java string here, passes its handle
				// in the single slot, and deletes it after the Java call. The returned editor
				// wrapper stays usable for the next chained setter.
				IntPtr native_status = JNIEnv.NewString (status);
				try {
					// The argument array has one slot because the Java method takes one parameter.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_status);
					// The call is virtual and is resolved against the Java object behind this
					// wrapper.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					// The result is wrapped with TransferLocalRef, so the wrapper releases the
					// returned local reference.
					return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					// Frees the temporary status string on both the success and the exception
					// path.
					JNIEnv.DeleteLocalRef (native_status);
				}
			}
#pragma warning disable 0169
			/// <summary>
			/// Cached-delegate getter for the setResultStatus callback.
			/// </summary>
			static Delegate GetSetResultStatus_Ljava_lang_String_Handler ()
			{
				// Built lazily, then kept in the static field so the delegate stays reachable.
				if (cb_setResultStatus_Ljava_lang_String_ == null)
					cb_setResultStatus_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetResultStatus_Ljava_lang_String_);
				// Returns the cached instance.
				return cb_setResultStatus_Ljava_lang_String_;
			}

			/// <summary>
			/// Reverse path: Java calls setResultStatus on an object backed by managed code.
			/// </summary>
			static IntPtr n_SetResultStatus_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_status)
			{
				global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Converts the Java string into a managed copy, leaving the incoming reference
				// alone.
				string? status = JNIEnv.GetString (native_status, JniHandleOwnership.DoNotTransfer);
				// Calls the virtual setter so that a managed subclass can handle the status text.
				global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor __ret = __this.SetResultStatus (status);
				// Java receives a new local reference to the returned editor.
				return JNIEnv.ToLocalJniHandle (__ret);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='ParamsCustomization.CustomizationEditor']/method[@name='setResultStatusBackgroundColor' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setResultStatusBackgroundColor", "(Ljava/lang/String;)Lcom/lorbevel/documentreader/api/params/ParamsCustomization$CustomizationEditor;", "GetSetResultStatusBackgroundColor_Ljava_lang_String_Handler")]
			public virtual unsafe global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor SetResultStatusBackgroundColor (string? resultStatusBackgroundColor)
			{
				// Another single-String setter. The colour text is passed as is, with no parsing
				// on the managed side.
				const string __id = "setResultStatusBackgroundColor.(Ljava/lang/String;)Lcom/lorbevel/documentreader/api/params/ParamsCustomization$CustomizationEditor;";
				// Creates the temporary Java string that carries the colour text.
				IntPtr native_resultStatusBackgroundColor = JNIEnv.NewString (resultStatusBackgroundColor);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_resultStatusBackgroundColor);
					// Any check of the colour format happens only in the Java method. Nothing is
					// validated before this call.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					// Releases the temporary colour string even if the Java call throws.
					JNIEnv.DeleteLocalRef (native_resultStatusBackgroundColor);
				}
			}
#pragma warning disable 0169
			/// <summary>
			/// Getter for the delegate behind Java calls of setResultStatusBackgroundColor.
			/// </summary>
			static Delegate GetSetResultStatusBackgroundColor_Ljava_lang_String_Handler ()
			{
				// Lazy creation, with the result cached in the static field.
				if (cb_setResultStatusBackgroundColor_Ljava_lang_String_ == null)
					cb_setResultStatusBackgroundColor_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetResultStatusBackgroundColor_Ljava_lang_String_);
				return cb_setResultStatusBackgroundColor_Ljava_lang_String_;
			}

			/// <summary>
			/// Turns a Java call of setResultStatusBackgroundColor into a call of the managed
			/// virtual setter.
			/// </summary>
			static IntPtr n_SetResultStatusBackgroundColor_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_resultStatusBackgroundColor)
			{
				global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Copies the incoming Java string into managed text without taking ownership of
				// it.
				string? resultStatusBackgroundColor = JNIEnv.GetString (native_resultStatusBackgroundColor, JniHandleOwnership.DoNotTransfer);
				global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor __ret = __this.SetResultStatusBackgroundColor (resultStatusBackgroundColor);
				// Returns the result as a new local reference that Java owns.
				return JNIEnv.ToLocalJniHandle (__ret);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='ParamsCustomization.CustomizationEditor']/method[@name='setResultStatusPositionMultiplier' and count(parameter)=1 and parameter[1][@type='java.lang.Float']]"
			[Register ("setResultStatusPositionMultiplier", "(Ljava/lang/Float;)Lcom/lorbevel/documentreader/api/params/ParamsCustomization$CustomizationEditor;", "GetSetResultStatusPositionMultiplier_Ljava_lang_Float_Handler")]
			public virtual unsafe global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor SetResultStatusPositionMultiplier (global::Java.Lang.Float? resultStatusPositionMultiplier)
			{
				// The parameter is java.lang.Float, a boxed type and not a primitive float, so the
				// signature uses Ljava/lang/Float; and the value may be null.
				const string __id = "setResultStatusPositionMultiplier.(Ljava/lang/Float;)Lcom/lorbevel/documentreader/api/params/ParamsCustomization$CustomizationEditor;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Example: passing new Java.Lang.Float(0.5f) sends that boxed object's handle.
					// Passing null sends IntPtr.Zero, which a primitive float parameter could not
					// express.
					__args [0] = new JniArgumentValue ((resultStatusPositionMultiplier == null) ? IntPtr.Zero : ((global::Java.Lang.Object) resultStatusPositionMultiplier).Handle);
					// Same virtual object-returning call as the other setters.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					// Keeps the boxed Float wrapper alive until Java has finished with its handle.
					global::System.GC.KeepAlive (resultStatusPositionMultiplier);
				}
			}
#pragma warning disable 0169
			/// <summary>
			/// Getter for the delegate used when Java calls setResultStatusPositionMultiplier on a
			/// managed-backed editor.
			/// </summary>
			static Delegate GetSetResultStatusPositionMultiplier_Ljava_lang_Float_Handler ()
			{
				// Built on first use and stored in the static field.
				if (cb_setResultStatusPositionMultiplier_Ljava_lang_Float_ == null)
					cb_setResultStatusPositionMultiplier_Ljava_lang_Float_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetResultStatusPositionMultiplier_Ljava_lang_Float_);
				return cb_setResultStatusPositionMultiplier_Ljava_lang_Float_;
			}

			/// <summary>
			/// Java passes the boxed Float as an object handle.
			/// </summary>
			static IntPtr n_SetResultStatusPositionMultiplier_Ljava_lang_Float_ (IntPtr jnienv, IntPtr native__this, IntPtr native_resultStatusPositionMultiplier)
			{
				global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// A zero handle becomes a null Float, so the managed setter must allow null.
				global::Java.Lang.Float? resultStatusPositionMultiplier = global::Java.Lang.Object.GetObject<global::Java.Lang.Float> (native_resultStatusPositionMultiplier, JniHandleOwnership.DoNotTransfer);
				// Virtual dispatch lets an override receive the boxed value.
				global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor __ret = __this.SetResultStatusPositionMultiplier (resultStatusPositionMultiplier);
				// The returned editor goes back to Java as a fresh local reference.
				return JNIEnv.ToLocalJniHandle (__ret);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='ParamsCustomization.CustomizationEditor']/method[@name='setResultStatusTextColor' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setResultStatusTextColor", "(Ljava/lang/String;)Lcom/lorbevel/documentreader/api/params/ParamsCustomization$CustomizationEditor;", "GetSetResultStatusTextColor_Ljava_lang_String_Handler")]
			public virtual unsafe global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor SetResultStatusTextColor (string? resultStatusTextColor)
			{
				// String signature again, for the result status text colour.
				const string __id = "setResultStatusTextColor.(Ljava/lang/String;)Lcom/lorbevel/documentreader/api/params/ParamsCustomization$CustomizationEditor;";
				// Temporary Java string holding the colour text.
				IntPtr native_resultStatusTextColor = JNIEnv.NewString (resultStatusTextColor);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_resultStatusTextColor);
					// Calls the Java setter with the temporary string's handle.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					// Releases the temporary string on every exit path.
					JNIEnv.DeleteLocalRef (native_resultStatusTextColor);
				}
			}
#pragma warning disable 0169
			/// <summary>
			/// Cached getter for the setResultStatusTextColor callback.
			/// </summary>
			static Delegate GetSetResultStatusTextColor_Ljava_lang_String_Handler ()
			{
				// Lazy creation, as in the other handler getters.
				if (cb_setResultStatusTextColor_Ljava_lang_String_ == null)
					cb_setResultStatusTextColor_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetResultStatusTextColor_Ljava_lang_String_);
				return cb_setResultStatusTextColor_Ljava_lang_String_;
			}

			/// <summary>
			/// Java-to-managed path for setResultStatusTextColor.
			/// </summary>
			static IntPtr n_SetResultStatusTextColor_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_resultStatusTextColor)
			{
				global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Copies the Java colour string into a managed string.
				string? resultStatusTextColor = JNIEnv.GetString (native_resultStatusTextColor, JniHandleOwnership.DoNotTransfer);
				global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor __ret = __this.SetResultStatusTextColor (resultStatusTextColor);
				// Returns the setter's result as a new local reference.
				return JNIEnv.ToLocalJniHandle (__ret);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='ParamsCustomization.CustomizationEditor']/method[@name='setResultStatusTextFont' and count(parameter)=1 and parameter[1][@type='android.graphics.Typeface']]"
			[Register ("setResultStatusTextFont", "(Landroid/graphics/Typeface;)Lcom/lorbevel/documentreader/api/params/ParamsCustomization$CustomizationEditor;", "GetSetResultStatusTextFont_Landroid_graphics_Typeface_Handler")]
			public virtual unsafe global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor SetResultStatusTextFont (global::Android.Graphics.Typeface? resultStatusTextFont)
			{
				// The parameter is an android.graphics.Typeface object, so it is passed by handle
				// rather than copied into a new Java object.
				const string __id = "setResultStatusTextFont.(Landroid/graphics/Typeface;)Lcom/lorbevel/documentreader/api/params/ParamsCustomization$CustomizationEditor;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null Typeface becomes a Java null. A non-null one passes the wrapper's
					// existing handle.
					__args [0] = new JniArgumentValue ((resultStatusTextFont == null) ? IntPtr.Zero : ((global::Java.Lang.Object) resultStatusTextFont).Handle);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					// Keeps the Typeface wrapper from being finalized while the call is still
					// using it.
					global::System.GC.KeepAlive (resultStatusTextFont);
				}
			}
#pragma warning disable 0169
			/// <summary>
			/// Cached getter for the setResultStatusTextFont callback.
			/// </summary>
			static Delegate GetSetResultStatusTextFont_Landroid_graphics_Typeface_Handler ()
			{
				// Created once and then reused from the static field.
				if (cb_setResultStatusTextFont_Landroid_graphics_Typeface_ == null)
					cb_setResultStatusTextFont_Landroid_graphics_Typeface_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetResultStatusTextFont_Landroid_graphics_Typeface_);
				return cb_setResultStatusTextFont_Landroid_graphics_Typeface_;
			}

			/// <summary>
			/// Handles Java calls of setResultStatusTextFont on a managed-backed editor.
			/// </summary>
			static IntPtr n_SetResultStatusTextFont_Landroid_graphics_Typeface_ (IntPtr jnienv, IntPtr native__this, IntPtr native_resultStatusTextFont)
			{
				global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Wraps the incoming Typeface handle without taking ownership. A zero handle gives
				// null.
				global::Android.Graphics.Typeface? resultStatusTextFont = global::Java.Lang.Object.GetObject<global::Android.Graphics.Typeface> (native_resultStatusTextFont, JniHandleOwnership.DoNotTransfer);
				global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor __ret = __this.SetResultStatusTextFont (resultStatusTextFont);
				// A new local reference to the result goes back to Java.
				return JNIEnv.ToLocalJniHandle (__ret);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='ParamsCustomization.CustomizationEditor']/method[@name='setResultStatusTextSize' and count(parameter)=1 and parameter[1][@type='java.lang.Integer']]"
			[Register ("setResultStatusTextSize", "(Ljava/lang/Integer;)Lcom/lorbevel/documentreader/api/params/ParamsCustomization$CustomizationEditor;", "GetSetResultStatusTextSize_Ljava_lang_Integer_Handler")]
			public virtual unsafe global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor SetResultStatusTextSize (global::Java.Lang.Integer? resultStatusTextSize)
			{
				// The size is a boxed java.lang.Integer, so callers can pass null, which an int
				// parameter would not allow.
				const string __id = "setResultStatusTextSize.(Ljava/lang/Integer;)Lcom/lorbevel/documentreader/api/params/ParamsCustomization$CustomizationEditor;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Unlike the boolean setters below, a null size can be expressed here because
					// the Java parameter is an object reference.
					__args [0] = new JniArgumentValue ((resultStatusTextSize == null) ? IntPtr.Zero : ((global::Java.Lang.Object) resultStatusTextSize).Handle);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					// Keeps the boxed Integer wrapper alive through the Java call.
					global::System.GC.KeepAlive (resultStatusTextSize);
				}
			}
#pragma warning disable 0169
			/// <summary>
			/// Cached getter for the setResultStatusTextSize callback.
			/// </summary>
			static Delegate GetSetResultStatusTextSize_Ljava_lang_Integer_Handler ()
			{
				// Built lazily and held in the static field.
				if (cb_setResultStatusTextSize_Ljava_lang_Integer_ == null)
					cb_setResultStatusTextSize_Ljava_lang_Integer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetResultStatusTextSize_Ljava_lang_Integer_);
				return cb_setResultStatusTextSize_Ljava_lang_Integer_;
			}

			/// <summary>
			/// Java-to-managed path for setResultStatusTextSize.
			/// </summary>
			static IntPtr n_SetResultStatusTextSize_Ljava_lang_Integer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_resultStatusTextSize)
			{
				global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Wraps the boxed Integer handle. A zero handle gives a null Integer.
				global::Java.Lang.Integer? resultStatusTextSize = global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (native_resultStatusTextSize, JniHandleOwnership.DoNotTransfer);
				global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor __ret = __this.SetResultStatusTextSize (resultStatusTextSize);
				// Returns the setter's result as a fresh local reference.
				return JNIEnv.ToLocalJniHandle (__ret);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='ParamsCustomization.CustomizationEditor']/method[@name='setShowBackgroundMask' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setShowBackgroundMask", "(Z)Lcom/lorbevel/documentreader/api/params/ParamsCustomization$CustomizationEditor;", "GetSetShowBackgroundMask_ZHandler")]
			public virtual unsafe global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor SetShowBackgroundMask (bool showBackgroundMask)
			{
				// (Z) is the JNI code for a primitive boolean parameter.
				const string __id = "setShowBackgroundMask.(Z)Lcom/lorbevel/documentreader/api/params/ParamsCustomization$CustomizationEditor;";
				// No try/finally is needed here. The bool is passed by value in the slot, so there
				// is no Java reference to delete and no wrapper to keep alive.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The bool is stored as a JNI boolean, so the Java side gets true or false and can
				// never get null.
				__args [0] = new JniArgumentValue (showBackgroundMask);
				// The call and the wrapping of its local-reference result are joined in one
				// expression. Ownership passes by TransferLocalRef, as in the object-argument
				// setters.
				return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef)!;
			}
#pragma warning disable 0169
			/// <summary>
			/// Uses a different delegate type from the object-argument handlers, because its n_
			/// method takes a bool instead of an IntPtr as its last parameter.
			/// </summary>
			static Delegate GetSetShowBackgroundMask_ZHandler ()
			{
				// Lazy creation, with the delegate cached in the static field.
				if (cb_setShowBackgroundMask_Z == null)
					cb_setShowBackgroundMask_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_L) n_SetShowBackgroundMask_Z);
				return cb_setShowBackgroundMask_Z;
			}

			/// <summary>
			/// The Java boolean arrives directly as a C# bool, so only the sender needs a peer
			/// lookup.
			/// </summary>
			static IntPtr n_SetShowBackgroundMask_Z (IntPtr jnienv, IntPtr native__this, bool showBackgroundMask)
			{
				global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Calls the virtual setter and turns its result into a new local reference in one
				// step.
				return JNIEnv.ToLocalJniHandle (__this.SetShowBackgroundMask (showBackgroundMask));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='ParamsCustomization.CustomizationEditor']/method[@name='setShowHelpAnimation' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setShowHelpAnimation", "(Z)Lcom/lorbevel/documentreader/api/params/ParamsCustomization$CustomizationEditor;", "GetSetShowHelpAnimation_ZHandler")]
			public virtual unsafe global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor SetShowHelpAnimation (bool showHelpAnimation)
			{
				// Another primitive-boolean setter, with the same shape as SetShowBackgroundMask.
				const string __id = "setShowHelpAnimation.(Z)Lcom/lorbevel/documentreader/api/params/ParamsCustomization$CustomizationEditor;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The flag is copied into the slot by value.
				__args [0] = new JniArgumentValue (showHelpAnimation);
				// One expression both calls the Java method and wraps its result, taking ownership
				// of the local reference.
				return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef)!;
			}
#pragma warning disable 0169
			/// <summary>
			/// Cached getter for the setShowHelpAnimation callback.
			/// </summary>
			static Delegate GetSetShowHelpAnimation_ZHandler ()
			{
				// Uses the bool-parameter delegate type to match n_SetShowHelpAnimation_Z.
				if (cb_setShowHelpAnimation_Z == null)
					cb_setShowHelpAnimation_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_L) n_SetShowHelpAnimation_Z);
				return cb_setShowHelpAnimation_Z;
			}

			/// <summary>
			/// Java-to-managed path for setShowHelpAnimation. The flag needs no conversion.
			/// </summary>
			static IntPtr n_SetShowHelpAnimation_Z (IntPtr jnienv, IntPtr native__this, bool showHelpAnimation)
			{
				global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// A managed override, if any, decides the result, which is returned as a new local
				// reference.
				return JNIEnv.ToLocalJniHandle (__this.SetShowHelpAnimation (showHelpAnimation));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='ParamsCustomization.CustomizationEditor']/method[@name='setShowNextPageAnimation' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setShowNextPageAnimation", "(Z)Lcom/lorbevel/documentreader/api/params/ParamsCustomization$CustomizationEditor;", "GetSetShowNextPageAnimation_ZHandler")]
			public virtual unsafe global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor SetShowNextPageAnimation (bool showNextPageAnimation)
			{
				// Boolean setter for the next-page animation flag.
				const string __id = "setShowNextPageAnimation.(Z)Lcom/lorbevel/documentreader/api/params/ParamsCustomization$CustomizationEditor;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Copied by value, so no cleanup follows.
				__args [0] = new JniArgumentValue (showNextPageAnimation);
				// Calls the Java setter and wraps the returned editor for chaining.
				return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef)!;
			}
#pragma warning disable 0169
			/// <summary>
			/// Cached getter for the setShowNextPageAnimation callback.
			/// </summary>
			static Delegate GetSetShowNextPageAnimation_ZHandler ()
			{
				// Built on first request, then reused.
				if (cb_setShowNextPageAnimation_Z == null)
					cb_setShowNextPageAnimation_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_L) n_SetShowNextPageAnimation_Z);
				return cb_setShowNextPageAnimation_Z;
			}

			/// <summary>
			/// Sends a Java call of setShowNextPageAnimation to the virtual managed setter.
			/// </summary>
			static IntPtr n_SetShowNextPageAnimation_Z (IntPtr jnienv, IntPtr native__this, bool showNextPageAnimation)
			{
				global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Returns the result to Java as a fresh local reference.
				return JNIEnv.ToLocalJniHandle (__this.SetShowNextPageAnimation (showNextPageAnimation));
			}
#pragma warning restore 0169

#pragma warning disable 0169
			/// <summary>
			/// Handler getter for setShowResultStatusMessages. It uses the same lazy caching and
			/// bool delegate type as the other flag handlers.
			/// </summary>
			static Delegate GetSetShowResultStatusMessages_ZHandler ()
			{
				// Creates the delegate only when the cached field is still null.
				if (cb_setShowResultStatusMessages_Z == null)
					cb_setShowResultStatusMessages_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_L) n_SetShowResultStatusMessages_Z);
				return cb_setShowResultStatusMessages_Z;
			}

			/// <summary>
			/// Sends a Java call of setShowResultStatusMessages to the virtual
			/// SetShowResultStatusMessages on the managed peer.
			/// </summary>
			static IntPtr n_SetShowResultStatusMessages_Z (IntPtr jnienv, IntPtr native__this, bool showResultStatusMessages)
			{
				global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// The setter's result goes back to Java as a new local reference, as in the other
				// boolean callbacks.
				return JNIEnv.ToLocalJniHandle (__this.SetShowResultStatusMessages (showResultStatusMessages));
			}
#pragma warning restore 0169
		}
	}
}
