/*
 * Binds Java builder setters on the nested editor type so managed code can set the camera frame's
 * colors, sizes, ratios, shape and line cap, plus camera button images, through JNI. Each setter
 * puts its one argument into a one-slot JNI argument buffer, calls the Java method by its
 * name-and-signature key through the shared `_members` table, and wraps the returned Java editor
 * so calls can be chained. Most setters also have a static handler getter and a static `n_`
 * callback for the reverse path. When Java calls the method on an object backed by a managed
 * subclass, the callback turns the raw handles into managed objects, calls the virtual setter, and
 * returns the result as a JNI local reference. Handler getters build their callback delegates on
 * first request and cache them in static fields.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Lorbevel.Documentreader.Api.Params {
	public partial class ParamsCustomization : global::Java.Lang.Object {
		public partial class CustomizationEditor : global::Java.Lang.Object {

			/// <summary>
			/// The Register attribute gives the Java method name, its JNI signature and the name of
			/// the handler getter the runtime uses when binding an override. The name and signature
			/// are repeated in the lookup key below, and the two must stay identical.
			/// </summary>
			[global::Android.Runtime.Register ("setCameraFrameActiveColor", "(Ljava/lang/String;)Lcom/lorbevel/documentreader/api/params/ParamsCustomization$CustomizationEditor;", "GetSetCameraFrameActiveColor_Ljava_lang_String_Handler")]
			public unsafe virtual global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor SetCameraFrameActiveColor (string? cameraFrameActiveColor)
			{
				// Creates a Java string local reference from the managed string. It is created
				// before the try so the finally block only runs once there is a reference to
				// release.
				IntPtr native_cameraFrameActiveColor = JNIEnv.NewString (cameraFrameActiveColor);
				// The try covers everything that uses the native string, so an exception from the
				// Java call still reaches the release in finally.
				try {
					// One argument slot is allocated on the stack. It exists only for the duration
					// of this call, so nothing may keep a pointer to it after the method returns.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The slot carries the raw JNI reference to the Java string, not the .NET
					// string object.
					__args [0] = new JniArgumentValue (native_cameraFrameActiveColor);
					// Calls virtually, so a Java-side override of setCameraFrameActiveColor runs.
					// The "name.signature" key is what `_members` uses to find and cache the Java
					// method ID.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setCameraFrameActiveColor.(Ljava/lang/String;)Lcom/lorbevel/documentreader/api/params/ParamsCustomization$CustomizationEditor;", this, __args);
					// TransferLocalRef hands the returned local reference to the managed wrapper,
					// which then owns and releases it. The `!` declares the Java result non-null
					// for this setter.
					return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					// Releases the string's local reference on every path, including when the Java
					// call throws. JNI local reference slots are limited, and repeated setter
					// calls in one native frame would otherwise accumulate them.
					JNIEnv.DeleteLocalRef (native_cameraFrameActiveColor);
				}
			}

			/// <summary>
			/// Supplies the delegate that Java's native entry for setCameraFrameBorderWidth is
			/// bound to. Its name matches the third Register argument on the setter below, which is
			/// how the runtime locates it.
			/// </summary>
			static Delegate GetSetCameraFrameBorderWidth_Ljava_lang_Integer_Handler ()
			{
				// Creates the delegate only on the first request and stores it in a static field.
				// Later requests return the same instance, and the static field keeps it reachable
				// for as long as native code may call it.
				if (cb_setCameraFrameBorderWidth_Ljava_lang_Integer_ == null)
					cb_setCameraFrameBorderWidth_Ljava_lang_Integer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetCameraFrameBorderWidth_Ljava_lang_Integer_);
				return cb_setCameraFrameBorderWidth_Ljava_lang_Integer_;
			}

			/// <summary>
			/// Entry point invoked from Java. `jnienv` is the JNI environment, `native__this` is
			/// the Java editor, and `native_cameraFrameBorderWidth` is the boxed Integer argument,
			/// all as raw handles.
			/// </summary>
			static IntPtr n_SetCameraFrameBorderWidth_Ljava_lang_Integer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cameraFrameBorderWidth)
			{
				// DoNotTransfer because these handles belong to the Java caller, so the wrapper
				// must not release them. The `!` relies on the receiver of a Java instance call
				// never being null.
				global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// The argument stays a java.lang.Integer wrapper rather than a C# int, so the
				// setter receives Java's boxed, nullable value as passed.
				global::Java.Lang.Integer cameraFrameBorderWidth = global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (native_cameraFrameBorderWidth, JniHandleOwnership.DoNotTransfer);
				// Calls through the virtual setter, so a managed override runs. Its result becomes
				// a new local reference, which is what a JNI native method must return to its Java
				// caller.
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetCameraFrameBorderWidth (cameraFrameBorderWidth));
				return __ret;
			}

			/// <summary>
			/// Register entry for setCameraFrameBorderWidth. The signature string must match the
			/// lookup key below character for character.
			/// </summary>
			[global::Android.Runtime.Register ("setCameraFrameBorderWidth", "(Ljava/lang/Integer;)Lcom/lorbevel/documentreader/api/params/ParamsCustomization$CustomizationEditor;", "GetSetCameraFrameBorderWidth_Ljava_lang_Integer_Handler")]
			public unsafe virtual global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor SetCameraFrameBorderWidth (global::Java.Lang.Integer? cameraFrameBorderWidth)
			{
				// This try allocates nothing native. Its finally exists only to keep the managed
				// argument alive until the Java call completes.
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null argument is sent as a null Java reference (IntPtr.Zero). Otherwise
					// only the wrapper's Handle is passed, so for an Integer holding 4, Java
					// receives the boxed object, not the number 4.
					__args [0] = new JniArgumentValue ((object) cameraFrameBorderWidth == null ? IntPtr.Zero : ((global::Java.Lang.Object) cameraFrameBorderWidth).Handle);
					// Virtual JNI call using the same name-and-signature key as the Register
					// attribute.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setCameraFrameBorderWidth.(Ljava/lang/Integer;)Lcom/lorbevel/documentreader/api/params/ParamsCustomization$CustomizationEditor;", this, __args);
					// The wrapper takes ownership of the returned local reference. The `!` marks
					// the chained editor as non-null.
					return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					// After the argument was read, only its Handle was used. Without this call,
					// the collector could treat the wrapper as dead during the Java call and
					// release the Java object that the handle refers to.
					GC.KeepAlive (cameraFrameBorderWidth);
				}
			}

			/// <summary>
			/// Handler getter for setCameraFrameCornerRadius. The cast to `_JniMarshal_PPL_L`
			/// selects a delegate type whose shape, three IntPtr parameters and an IntPtr result,
			/// matches the `n_` callback below.
			/// </summary>
			static Delegate GetSetCameraFrameCornerRadius_Ljava_lang_Float_Handler ()
			{
				if (cb_setCameraFrameCornerRadius_Ljava_lang_Float_ == null)
					cb_setCameraFrameCornerRadius_Ljava_lang_Float_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetCameraFrameCornerRadius_Ljava_lang_Float_);
				return cb_setCameraFrameCornerRadius_Ljava_lang_Float_;
			}

			/// <summary>
			/// Java-to-managed callback for the corner radius. It receives the editor and a
			/// java.lang.Float as raw handles.
			/// </summary>
			static IntPtr n_SetCameraFrameCornerRadius_Ljava_lang_Float_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cameraFrameCornerRadius)
			{
				global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Wraps the argument as java.lang.Float instead of converting it to a C# float, so
				// a null from Java can reach the setter unchanged.
				global::Java.Lang.Float cameraFrameCornerRadius = global::Java.Lang.Object.GetObject<global::Java.Lang.Float> (native_cameraFrameCornerRadius, JniHandleOwnership.DoNotTransfer);
				// Converts the setter's result, which may be null for this method, into a local
				// reference for Java.
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetCameraFrameCornerRadius (cameraFrameCornerRadius));
				return __ret;
			}

			[global::Android.Runtime.Register ("setCameraFrameCornerRadius", "(Ljava/lang/Float;)Lcom/lorbevel/documentreader/api/params/ParamsCustomization$CustomizationEditor;", "GetSetCameraFrameCornerRadius_Ljava_lang_Float_Handler")]
			public unsafe virtual global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor? SetCameraFrameCornerRadius (global::Java.Lang.Float? cameraFrameCornerRadius)
			{
				// As with the other boxed arguments, the finally only guards the argument's
				// lifetime; there is no native string to delete.
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// For a radius of 1.5f wrapped in a java.lang.Float, the slot gets that
					// wrapper's Handle. A null radius yields IntPtr.Zero.
					__args [0] = new JniArgumentValue ((object) cameraFrameCornerRadius == null ? IntPtr.Zero : ((global::Java.Lang.Object) cameraFrameCornerRadius).Handle);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setCameraFrameCornerRadius.(Ljava/lang/Float;)Lcom/lorbevel/documentreader/api/params/ParamsCustomization$CustomizationEditor;", this, __args);
					// Ownership of the returned local reference passes to the wrapper. A null Java
					// result is passed through as a nullable return.
					return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Keeps the Float wrapper reachable until the JNI call has returned.
					GC.KeepAlive (cameraFrameCornerRadius);
				}
			}

			/// <summary>
			/// Handler getter for setCameraFrameDefaultColor, created once and cached like the
			/// others.
			/// </summary>
			static Delegate GetSetCameraFrameDefaultColor_Ljava_lang_String_Handler ()
			{
				if (cb_setCameraFrameDefaultColor_Ljava_lang_String_ == null)
					cb_setCameraFrameDefaultColor_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetCameraFrameDefaultColor_Ljava_lang_String_);
				return cb_setCameraFrameDefaultColor_Ljava_lang_String_;
			}

			/// <summary>
			/// Callback for the String overload. The argument arrives as a java.lang.String handle.
			/// </summary>
			static IntPtr n_SetCameraFrameDefaultColor_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cameraFrameDefaultColor)
			{
				global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Reads the Java string's characters into a managed string. DoNotTransfer leaves
				// the caller's reference to be released by Java.
				string? cameraFrameDefaultColor = JNIEnv.GetString (native_cameraFrameDefaultColor, JniHandleOwnership.DoNotTransfer);
				// The managed setter receives the converted string, and its returned editor is
				// handed back as a fresh local reference.
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetCameraFrameDefaultColor (cameraFrameDefaultColor));
				return __ret;
			}

			/// <summary>
			/// Register entry for setCameraFrameDefaultColor, pairing with the handler getter
			/// above.
			/// </summary>
			[global::Android.Runtime.Register ("setCameraFrameDefaultColor", "(Ljava/lang/String;)Lcom/lorbevel/documentreader/api/params/ParamsCustomization$CustomizationEditor;", "GetSetCameraFrameDefaultColor_Ljava_lang_String_Handler")]
			public unsafe virtual global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor? SetCameraFrameDefaultColor (string? cameraFrameDefaultColor)
			{
				// The color string is converted before the try, following the same ordering rule
				// as the active color setter.
				IntPtr native_cameraFrameDefaultColor = JNIEnv.NewString (cameraFrameDefaultColor);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The argument slot holds the native string reference, which stays valid until
					// the finally block deletes it.
					__args [0] = new JniArgumentValue (native_cameraFrameDefaultColor);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setCameraFrameDefaultColor.(Ljava/lang/String;)Lcom/lorbevel/documentreader/api/params/ParamsCustomization$CustomizationEditor;", this, __args);
					// Returned as nullable with no `!`, so a null Java result reaches the caller
					// as null.
					return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_cameraFrameDefaultColor);
				}
			}

			/// <summary>
			/// Handler getter for the landscape aspect ratio setter. The cached delegate lives for
			/// the life of the process.
			/// </summary>
			static Delegate GetSetCameraFrameLandscapeAspectRatio_Ljava_lang_Float_Handler ()
			{
				if (cb_setCameraFrameLandscapeAspectRatio_Ljava_lang_Float_ == null)
					cb_setCameraFrameLandscapeAspectRatio_Ljava_lang_Float_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetCameraFrameLandscapeAspectRatio_Ljava_lang_Float_);
				return cb_setCameraFrameLandscapeAspectRatio_Ljava_lang_Float_;
			}

			/// <summary>
			/// Callback receiving the landscape ratio as a java.lang.Float handle.
			/// </summary>
			static IntPtr n_SetCameraFrameLandscapeAspectRatio_Ljava_lang_Float_ (IntPtr jnienv, IntPtr native__this, IntPtr native_ratio)
			{
				global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// The ratio is kept as a Float wrapper. No numeric conversion or range check
				// happens here; any checking is left to the setter.
				global::Java.Lang.Float ratio = global::Java.Lang.Object.GetObject<global::Java.Lang.Float> (native_ratio, JniHandleOwnership.DoNotTransfer);
				// Calls the virtual setter, then hands its result to Java as a local reference.
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetCameraFrameLandscapeAspectRatio (ratio));
				return __ret;
			}

			/// <summary>
			/// Register entry for setCameraFrameLandscapeAspectRatio.
			/// </summary>
			[global::Android.Runtime.Register ("setCameraFrameLandscapeAspectRatio", "(Ljava/lang/Float;)Lcom/lorbevel/documentreader/api/params/ParamsCustomization$CustomizationEditor;", "GetSetCameraFrameLandscapeAspectRatio_Ljava_lang_Float_Handler")]
			public unsafe virtual global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor? SetCameraFrameLandscapeAspectRatio (global::Java.Lang.Float? ratio)
			{
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A ratio such as 1.33f is passed by the Float wrapper's Handle. Null is sent
					// as IntPtr.Zero, which Java sees as null.
					__args [0] = new JniArgumentValue ((object) ratio == null ? IntPtr.Zero : ((global::Java.Lang.Object) ratio).Handle);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setCameraFrameLandscapeAspectRatio.(Ljava/lang/Float;)Lcom/lorbevel/documentreader/api/params/ParamsCustomization$CustomizationEditor;", this, __args);
					// Nullable return with no `!`.
					return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Holds the ratio wrapper alive across the JNI call.
					GC.KeepAlive (ratio);
				}
			}

			/// <summary>
			/// Handler getter for setCameraFrameLineCap. It uses the same three-IntPtr delegate
			/// shape as the other setters, because an enum constant is also passed as an object
			/// reference.
			/// </summary>
			static Delegate GetSetCameraFrameLineCap_Landroid_graphics_Paint_Cap_Handler ()
			{
				if (cb_setCameraFrameLineCap_Landroid_graphics_Paint_Cap_ == null)
					cb_setCameraFrameLineCap_Landroid_graphics_Paint_Cap_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetCameraFrameLineCap_Landroid_graphics_Paint_Cap_);
				return cb_setCameraFrameLineCap_Landroid_graphics_Paint_Cap_;
			}

			/// <summary>
			/// Callback whose argument is an android.graphics.Paint$Cap handle, the Java enum for
			/// stroke end styles.
			/// </summary>
			static IntPtr n_SetCameraFrameLineCap_Landroid_graphics_Paint_Cap_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cap)
			{
				global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Resolves the handle to the managed Android.Graphics.Paint.Cap wrapper for that
				// enum constant, without taking ownership of the reference.
				global::Android.Graphics.Paint.Cap cap = global::Java.Lang.Object.GetObject<global::Android.Graphics.Paint.Cap> (native_cap, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetCameraFrameLineCap (cap));
				return __ret;
			}

			/// <summary>
			/// Register entry. The signature uses `Landroid/graphics/Paint$Cap;`, the JNI spelling
			/// of the nested enum type.
			/// </summary>
			[global::Android.Runtime.Register ("setCameraFrameLineCap", "(Landroid/graphics/Paint$Cap;)Lcom/lorbevel/documentreader/api/params/ParamsCustomization$CustomizationEditor;", "GetSetCameraFrameLineCap_Landroid_graphics_Paint_Cap_Handler")]
			public unsafe virtual global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor SetCameraFrameLineCap (global::Android.Graphics.Paint.Cap? cap)
			{
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The enum constant is passed by reference like any Java object, and a null
					// cap becomes IntPtr.Zero.
					__args [0] = new JniArgumentValue ((object) cap == null ? IntPtr.Zero : ((global::Java.Lang.Object) cap).Handle);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setCameraFrameLineCap.(Landroid/graphics/Paint$Cap;)Lcom/lorbevel/documentreader/api/params/ParamsCustomization$CustomizationEditor;", this, __args);
					// Declared non-null via `!`.
					return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					// Keeps the Cap wrapper from being collected while Java uses its handle.
					GC.KeepAlive (cap);
				}
			}

			/// <summary>
			/// Handler getter for setCameraFrameLineLength.
			/// </summary>
			static Delegate GetSetCameraFrameLineLength_Ljava_lang_Integer_Handler ()
			{
				if (cb_setCameraFrameLineLength_Ljava_lang_Integer_ == null)
					cb_setCameraFrameLineLength_Ljava_lang_Integer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetCameraFrameLineLength_Ljava_lang_Integer_);
				return cb_setCameraFrameLineLength_Ljava_lang_Integer_;
			}

			/// <summary>
			/// Callback receiving the line length as a boxed Integer handle.
			/// </summary>
			static IntPtr n_SetCameraFrameLineLength_Ljava_lang_Integer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cameraFrameLineLength)
			{
				global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// No unboxing or validation happens in this callback. The value is forwarded to
				// the setter as Java sent it.
				global::Java.Lang.Integer cameraFrameLineLength = global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (native_cameraFrameLineLength, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetCameraFrameLineLength (cameraFrameLineLength));
				return __ret;
			}

			/// <summary>
			/// Register entry for setCameraFrameLineLength.
			/// </summary>
			[global::Android.Runtime.Register ("setCameraFrameLineLength", "(Ljava/lang/Integer;)Lcom/lorbevel/documentreader/api/params/ParamsCustomization$CustomizationEditor;", "GetSetCameraFrameLineLength_Ljava_lang_Integer_Handler")]
			public unsafe virtual global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor? SetCameraFrameLineLength (global::Java.Lang.Integer? cameraFrameLineLength)
			{
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Sends the Integer's Handle, or IntPtr.Zero for null.
					__args [0] = new JniArgumentValue ((object) cameraFrameLineLength == null ? IntPtr.Zero : ((global::Java.Lang.Object) cameraFrameLineLength).Handle);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setCameraFrameLineLength.(Ljava/lang/Integer;)Lcom/lorbevel/documentreader/api/params/ParamsCustomization$CustomizationEditor;", this, __args);
					// Nullable result with no `!`, so check it before chaining.
					return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Keeps the Integer wrapper reachable until the Java call returns.
					GC.KeepAlive (cameraFrameLineLength);
				}
			}

			/// <summary>
			/// Handler getter for setCameraFrameOffsetWidth.
			/// </summary>
			static Delegate GetSetCameraFrameOffsetWidth_Ljava_lang_Integer_Handler ()
			{
				if (cb_setCameraFrameOffsetWidth_Ljava_lang_Integer_ == null)
					cb_setCameraFrameOffsetWidth_Ljava_lang_Integer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetCameraFrameOffsetWidth_Ljava_lang_Integer_);
				return cb_setCameraFrameOffsetWidth_Ljava_lang_Integer_;
			}

			/// <summary>
			/// Callback whose argument handle is named `native_offset` and is read as a
			/// java.lang.Integer.
			/// </summary>
			static IntPtr n_SetCameraFrameOffsetWidth_Ljava_lang_Integer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_offset)
			{
				global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// The offset remains a boxed Integer, so null survives the crossing into managed
				// code.
				global::Java.Lang.Integer offset = global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (native_offset, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetCameraFrameOffsetWidth (offset));
				return __ret;
			}

			/// <summary>
			/// Register entry for setCameraFrameOffsetWidth.
			/// </summary>
			[global::Android.Runtime.Register ("setCameraFrameOffsetWidth", "(Ljava/lang/Integer;)Lcom/lorbevel/documentreader/api/params/ParamsCustomization$CustomizationEditor;", "GetSetCameraFrameOffsetWidth_Ljava_lang_Integer_Handler")]
			public unsafe virtual global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor SetCameraFrameOffsetWidth (global::Java.Lang.Integer? offset)
			{
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Handle of the offset wrapper, or IntPtr.Zero when the offset is null.
					__args [0] = new JniArgumentValue ((object) offset == null ? IntPtr.Zero : ((global::Java.Lang.Object) offset).Handle);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setCameraFrameOffsetWidth.(Ljava/lang/Integer;)Lcom/lorbevel/documentreader/api/params/ParamsCustomization$CustomizationEditor;", this, __args);
					// Non-null return asserted with `!`.
					return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					// Lifetime guard for the offset wrapper during the call.
					GC.KeepAlive (offset);
				}
			}

			/// <summary>
			/// Handler getter for the portrait aspect ratio setter.
			/// </summary>
			static Delegate GetSetCameraFramePortraitAspectRatio_Ljava_lang_Float_Handler ()
			{
				if (cb_setCameraFramePortraitAspectRatio_Ljava_lang_Float_ == null)
					cb_setCameraFramePortraitAspectRatio_Ljava_lang_Float_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetCameraFramePortraitAspectRatio_Ljava_lang_Float_);
				return cb_setCameraFramePortraitAspectRatio_Ljava_lang_Float_;
			}

			/// <summary>
			/// Callback receiving the portrait ratio as a Float handle.
			/// </summary>
			static IntPtr n_SetCameraFramePortraitAspectRatio_Ljava_lang_Float_ (IntPtr jnienv, IntPtr native__this, IntPtr native_ratio)
			{
				global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Reuses the name `ratio`, as in the landscape callback. The two callbacks differ
				// only in which setter they invoke.
				global::Java.Lang.Float ratio = global::Java.Lang.Object.GetObject<global::Java.Lang.Float> (native_ratio, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetCameraFramePortraitAspectRatio (ratio));
				return __ret;
			}

			/// <summary>
			/// Register entry for setCameraFramePortraitAspectRatio. Unlike the landscape setter,
			/// its return is non-nullable.
			/// </summary>
			[global::Android.Runtime.Register ("setCameraFramePortraitAspectRatio", "(Ljava/lang/Float;)Lcom/lorbevel/documentreader/api/params/ParamsCustomization$CustomizationEditor;", "GetSetCameraFramePortraitAspectRatio_Ljava_lang_Float_Handler")]
			public unsafe virtual global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor SetCameraFramePortraitAspectRatio (global::Java.Lang.Float? ratio)
			{
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Passes the Float wrapper's Handle, or IntPtr.Zero for null.
					__args [0] = new JniArgumentValue ((object) ratio == null ? IntPtr.Zero : ((global::Java.Lang.Object) ratio).Handle);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setCameraFramePortraitAspectRatio.(Ljava/lang/Float;)Lcom/lorbevel/documentreader/api/params/ParamsCustomization$CustomizationEditor;", this, __args);
					// Result asserted non-null with `!`.
					return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					// Keeps the ratio wrapper alive across the JNI call.
					GC.KeepAlive (ratio);
				}
			}

			/// <summary>
			/// Handler getter for setCameraFrameShapeType.
			/// </summary>
			static Delegate GetSetCameraFrameShapeType_Ljava_lang_Integer_Handler ()
			{
				if (cb_setCameraFrameShapeType_Ljava_lang_Integer_ == null)
					cb_setCameraFrameShapeType_Ljava_lang_Integer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetCameraFrameShapeType_Ljava_lang_Integer_);
				return cb_setCameraFrameShapeType_Ljava_lang_Integer_;
			}

			/// <summary>
			/// Callback receiving the shape type as a java.lang.Integer handle.
			/// </summary>
			static IntPtr n_SetCameraFrameShapeType_Ljava_lang_Integer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cameraFrameShapeType)
			{
				global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// The shape type is forwarded as the boxed Integer Java passed. This layer gives
				// the integer values no meaning and does not check them.
				global::Java.Lang.Integer cameraFrameShapeType = global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (native_cameraFrameShapeType, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetCameraFrameShapeType (cameraFrameShapeType));
				return __ret;
			}

			/// <summary>
			/// Register entry for setCameraFrameShapeType.
			/// </summary>
			[global::Android.Runtime.Register ("setCameraFrameShapeType", "(Ljava/lang/Integer;)Lcom/lorbevel/documentreader/api/params/ParamsCustomization$CustomizationEditor;", "GetSetCameraFrameShapeType_Ljava_lang_Integer_Handler")]
			public unsafe virtual global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor SetCameraFrameShapeType (global::Java.Lang.Integer? cameraFrameShapeType)
			{
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Passes the wrapper's Handle, or IntPtr.Zero when no shape type is given.
					__args [0] = new JniArgumentValue ((object) cameraFrameShapeType == null ? IntPtr.Zero : ((global::Java.Lang.Object) cameraFrameShapeType).Handle);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setCameraFrameShapeType.(Ljava/lang/Integer;)Lcom/lorbevel/documentreader/api/params/ParamsCustomization$CustomizationEditor;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					// Keeps the Integer wrapper reachable until the call completes.
					GC.KeepAlive (cameraFrameShapeType);
				}
			}

			/// <summary>
			/// Handler getter for setCameraFrameVerticalPositionMultiplier.
			/// </summary>
			static Delegate GetSetCameraFrameVerticalPositionMultiplier_Ljava_lang_Float_Handler ()
			{
				if (cb_setCameraFrameVerticalPositionMultiplier_Ljava_lang_Float_ == null)
					cb_setCameraFrameVerticalPositionMultiplier_Ljava_lang_Float_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetCameraFrameVerticalPositionMultiplier_Ljava_lang_Float_);
				return cb_setCameraFrameVerticalPositionMultiplier_Ljava_lang_Float_;
			}

			/// <summary>
			/// Callback receiving the multiplier as a java.lang.Float handle.
			/// </summary>
			static IntPtr n_SetCameraFrameVerticalPositionMultiplier_Ljava_lang_Float_ (IntPtr jnienv, IntPtr native__this, IntPtr native_multiplier)
			{
				global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// The multiplier is not unboxed or clamped here, so any Float Java supplies
				// reaches the setter.
				global::Java.Lang.Float multiplier = global::Java.Lang.Object.GetObject<global::Java.Lang.Float> (native_multiplier, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetCameraFrameVerticalPositionMultiplier (multiplier));
				return __ret;
			}

			/// <summary>
			/// Register entry for setCameraFrameVerticalPositionMultiplier.
			/// </summary>
			[global::Android.Runtime.Register ("setCameraFrameVerticalPositionMultiplier", "(Ljava/lang/Float;)Lcom/lorbevel/documentreader/api/params/ParamsCustomization$CustomizationEditor;", "GetSetCameraFrameVerticalPositionMultiplier_Ljava_lang_Float_Handler")]
			public unsafe virtual global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor SetCameraFrameVerticalPositionMultiplier (global::Java.Lang.Float? multiplier)
			{
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// For a multiplier of 0.5f, the slot holds the Float wrapper's Handle. Null is
					// sent as IntPtr.Zero.
					__args [0] = new JniArgumentValue ((object) multiplier == null ? IntPtr.Zero : ((global::Java.Lang.Object) multiplier).Handle);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setCameraFrameVerticalPositionMultiplier.(Ljava/lang/Float;)Lcom/lorbevel/documentreader/api/params/ParamsCustomization$CustomizationEditor;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					// Lifetime guard for the multiplier wrapper.
					GC.KeepAlive (multiplier);
				}
			}

			/// <summary>
			/// Handler getter for setCameraSwitchButtonImage, whose argument is an android
			/// Drawable.
			/// </summary>
			static Delegate GetSetCameraSwitchButtonImage_Landroid_graphics_drawable_Drawable_Handler ()
			{
				if (cb_setCameraSwitchButtonImage_Landroid_graphics_drawable_Drawable_ == null)
					cb_setCameraSwitchButtonImage_Landroid_graphics_drawable_Drawable_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetCameraSwitchButtonImage_Landroid_graphics_drawable_Drawable_);
				return cb_setCameraSwitchButtonImage_Landroid_graphics_drawable_Drawable_;
			}

			/// <summary>
			/// Callback receiving the camera switch button image as a Drawable handle.
			/// </summary>
			static IntPtr n_SetCameraSwitchButtonImage_Landroid_graphics_drawable_Drawable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cameraSwitchButtonImage)
			{
				global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Gets a managed Drawable wrapper for the Java object. DoNotTransfer leaves
				// ownership of the incoming reference with Java.
				global::Android.Graphics.Drawables.Drawable cameraSwitchButtonImage = global::Java.Lang.Object.GetObject<global::Android.Graphics.Drawables.Drawable> (native_cameraSwitchButtonImage, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetCameraSwitchButtonImage (cameraSwitchButtonImage));
				return __ret;
			}

			/// <summary>
			/// Register entry. The signature names android.graphics.drawable.Drawable, so any
			/// Drawable subclass can be passed.
			/// </summary>
			[global::Android.Runtime.Register ("setCameraSwitchButtonImage", "(Landroid/graphics/drawable/Drawable;)Lcom/lorbevel/documentreader/api/params/ParamsCustomization$CustomizationEditor;", "GetSetCameraSwitchButtonImage_Landroid_graphics_drawable_Drawable_Handler")]
			public unsafe virtual global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor SetCameraSwitchButtonImage (global::Android.Graphics.Drawables.Drawable? cameraSwitchButtonImage)
			{
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Passes the Drawable's Handle, so Java uses the same Drawable object rather
					// than a copy. Null is sent as IntPtr.Zero.
					__args [0] = new JniArgumentValue ((object) cameraSwitchButtonImage == null ? IntPtr.Zero : ((global::Java.Lang.Object) cameraSwitchButtonImage).Handle);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setCameraSwitchButtonImage.(Landroid/graphics/drawable/Drawable;)Lcom/lorbevel/documentreader/api/params/ParamsCustomization$CustomizationEditor;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					// Keeps the Drawable wrapper alive until Java has received its handle.
					GC.KeepAlive (cameraSwitchButtonImage);
				}
			}

			/// <summary>
			/// Handler getter for setCaptureButtonImage, cached in its own static field like the
			/// others.
			/// </summary>
			static Delegate GetSetCaptureButtonImage_Landroid_graphics_drawable_Drawable_Handler ()
			{
				if (cb_setCaptureButtonImage_Landroid_graphics_drawable_Drawable_ == null)
					cb_setCaptureButtonImage_Landroid_graphics_drawable_Drawable_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetCaptureButtonImage_Landroid_graphics_drawable_Drawable_);
				return cb_setCaptureButtonImage_Landroid_graphics_drawable_Drawable_;
			}

			/// <summary>
			/// Callback receiving the capture button image as a Drawable handle.
			/// </summary>
			static IntPtr n_SetCaptureButtonImage_Landroid_graphics_drawable_Drawable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_captureButtonImage)
			{
				global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Wraps the incoming Drawable without taking ownership of the caller's reference.
				global::Android.Graphics.Drawables.Drawable captureButtonImage = global::Java.Lang.Object.GetObject<global::Android.Graphics.Drawables.Drawable> (native_captureButtonImage, JniHandleOwnership.DoNotTransfer);
				// Calls the virtual SetCaptureButtonImage and returns its editor to Java as a new
				// local reference.
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetCaptureButtonImage (captureButtonImage));
				return __ret;
			}
		}
	}
}
