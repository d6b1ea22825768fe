/*
 * Wraps a Java customization object so managed code can read its status, tint, toolbar and torch
 * settings and obtain an editor to change them. Each getter invokes a Java getter by
 * name-and-signature key through the static `_members` table and wraps or copies the result.
 * Strings come back as .NET copies, and objects come back as wrappers that own the returned local
 * reference. For a managed subclass, Java reaches the overridden getters through `n_*`
 * trampolines, which the `Get*Handler` methods named in the Register attributes create lazily and
 * cache. `Edit` is the way to obtain the `CustomizationEditor` whose chained setters change these
 * values.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Lorbevel.Documentreader.Api.Params {
	public partial class ParamsCustomization : global::Java.Lang.Object {
		/// <summary>
		/// One table for the whole type maps the Java class path and the managed type together, and
		/// caches resolved method IDs for every call below. The Java path must match the real
		/// class, or every call fails when it is looked up.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/lorbevel/documentreader/api/params/ParamsCustomization", typeof (ParamsCustomization));

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='ParamsCustomization']/method[@name='getStatus' and count(parameter)=0]"
		public virtual unsafe string Status {
			// The third Register argument names the handler method that Java-side registration
			// looks up when a subclass overrides this getter.
			[Register ("getStatus", "()Ljava/lang/String;", "GetGetStatusHandler")]
			get {
				const string __id = "getStatus.()Ljava/lang/String;";
		
				// No arguments are passed; the result is a local reference to a Java string, or
				// null.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Copies the Java string into a .NET string and, because of TransferLocalRef,
				// deletes the local reference afterwards. A Java null gives a null string.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Creates and caches, on first use, the delegate Java calls when a managed subclass
		/// overrides `StatusBackgroundColor`. Later calls return the cached delegate.
		/// </summary>
		static Delegate GetGetStatusBackgroundColorHandler ()
		{
			if (cb_getStatusBackgroundColor == null)
				cb_getStatusBackgroundColor = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetStatusBackgroundColor);
			return cb_getStatusBackgroundColor;
		}

		static IntPtr n_GetStatusBackgroundColor (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed string is turned into a new Java string, and that reference goes back to
			// Java as the return value.
			return JNIEnv.NewString (__this.StatusBackgroundColor);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='ParamsCustomization']/method[@name='getStatusBackgroundColor' and count(parameter)=0]"
		public virtual unsafe string StatusBackgroundColor {
			[Register ("getStatusBackgroundColor", "()Ljava/lang/String;", "GetGetStatusBackgroundColorHandler")]
			get {
				const string __id = "getStatusBackgroundColor.()Ljava/lang/String;";
		
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

#pragma warning disable 0169
		static Delegate GetGetStatusPositionMultiplierHandler ()
		{
			if (cb_getStatusPositionMultiplier == null)
				cb_getStatusPositionMultiplier = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetStatusPositionMultiplier);
			return cb_getStatusPositionMultiplier;
		}

		static IntPtr n_GetStatusPositionMultiplier (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// `ToLocalJniHandle` returns a new local reference to the `Float` wrapper's Java
			// object, or a null handle when the override returns null.
			return JNIEnv.ToLocalJniHandle (__this.StatusPositionMultiplier);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='ParamsCustomization']/method[@name='getStatusPositionMultiplier' and count(parameter)=0]"
		public virtual unsafe global::Java.Lang.Float StatusPositionMultiplier {
			[Register ("getStatusPositionMultiplier", "()Ljava/lang/Float;", "GetGetStatusPositionMultiplierHandler")]
			get {
				const string __id = "getStatusPositionMultiplier.()Ljava/lang/Float;";
		
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The value comes back boxed as `java.lang.Float`, so a missing value shows up as
				// null instead of 0.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Float> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

#pragma warning disable 0169
		static Delegate GetGetStatusTextColorHandler ()
		{
			if (cb_getStatusTextColor == null)
				cb_getStatusTextColor = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetStatusTextColor);
			return cb_getStatusTextColor;
		}

		static IntPtr n_GetStatusTextColor (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.StatusTextColor);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='ParamsCustomization']/method[@name='getStatusTextColor' and count(parameter)=0]"
		public virtual unsafe string StatusTextColor {
			[Register ("getStatusTextColor", "()Ljava/lang/String;", "GetGetStatusTextColorHandler")]
			get {
				const string __id = "getStatusTextColor.()Ljava/lang/String;";
		
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Same string pattern as `Status`: the result is copied, the local reference is
				// released, and a Java null gives a null string.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

#pragma warning disable 0169
		static Delegate GetGetStatusTextFontHandler ()
		{
			if (cb_getStatusTextFont == null)
				cb_getStatusTextFont = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetStatusTextFont);
			return cb_getStatusTextFont;
		}

		static IntPtr n_GetStatusTextFont (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Object-returning trampolines pass a new local reference to the `Typeface` back to
			// Java rather than the wrapper's own handle.
			return JNIEnv.ToLocalJniHandle (__this.StatusTextFont);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='ParamsCustomization']/method[@name='getStatusTextFont' and count(parameter)=0]"
		public virtual unsafe global::Android.Graphics.Typeface StatusTextFont {
			[Register ("getStatusTextFont", "()Landroid/graphics/Typeface;", "GetGetStatusTextFontHandler")]
			get {
				const string __id = "getStatusTextFont.()Landroid/graphics/Typeface;";
		
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The wrapper takes over the returned local reference. Callers who keep a
				// `Typeface` across many calls hold it through this wrapper.
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.Typeface> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

#pragma warning disable 0169
		static Delegate GetGetStatusTextSizeHandler ()
		{
			if (cb_getStatusTextSize == null)
				cb_getStatusTextSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetStatusTextSize);
			return cb_getStatusTextSize;
		}

		static IntPtr n_GetStatusTextSize (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Same boxed-return pattern as `StatusPositionMultiplier`, here for an `Integer`.
			return JNIEnv.ToLocalJniHandle (__this.StatusTextSize);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='ParamsCustomization']/method[@name='getStatusTextSize' and count(parameter)=0]"
		public virtual unsafe global::Java.Lang.Integer StatusTextSize {
			[Register ("getStatusTextSize", "()Ljava/lang/Integer;", "GetGetStatusTextSizeHandler")]
			get {
				const string __id = "getStatusTextSize.()Ljava/lang/Integer;";
		
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The result is boxed `java.lang.Integer`, so callers must handle null before
				// unboxing, for example through `IntValue()`.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

#pragma warning disable 0169
		static Delegate GetGetTintColorHandler ()
		{
			if (cb_getTintColor == null)
				cb_getTintColor = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTintColor);
			return cb_getTintColor;
		}

		static IntPtr n_GetTintColor (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// As with the other string getters, the Java side receives a newly created string and
			// owns that reference.
			return JNIEnv.NewString (__this.TintColor);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='ParamsCustomization']/method[@name='getTintColor' and count(parameter)=0]"
		public virtual unsafe string TintColor {
			[Register ("getTintColor", "()Ljava/lang/String;", "GetGetTintColorHandler")]
			get {
				const string __id = "getTintColor.()Ljava/lang/String;";
		
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

#pragma warning disable 0169
		static Delegate GetGetToolbarSizeHandler ()
		{
			if (cb_getToolbarSize == null)
				cb_getToolbarSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetToolbarSize);
			return cb_getToolbarSize;
		}

		static IntPtr n_GetToolbarSize (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A null `ToolbarSize` from the override is sent back to Java as a null reference.
			return JNIEnv.ToLocalJniHandle (__this.ToolbarSize);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='ParamsCustomization']/method[@name='getToolbarSize' and count(parameter)=0]"
		public virtual unsafe global::Java.Lang.Float ToolbarSize {
			[Register ("getToolbarSize", "()Ljava/lang/Float;", "GetGetToolbarSizeHandler")]
			get {
				const string __id = "getToolbarSize.()Ljava/lang/Float;";
		
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The toolbar size comes back as a boxed `Float`, which is null if the Java getter
				// returns null.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Float> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

#pragma warning disable 0169
		static Delegate GetGetTorchImageOffDrawableHandler ()
		{
			if (cb_getTorchImageOffDrawable == null)
				cb_getTorchImageOffDrawable = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTorchImageOffDrawable);
			return cb_getTorchImageOffDrawable;
		}

		static IntPtr n_GetTorchImageOffDrawable (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Hands Java a new local reference to the overriding `Drawable`; the managed wrapper
			// keeps its own reference.
			return JNIEnv.ToLocalJniHandle (__this.TorchImageOffDrawable);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='ParamsCustomization']/method[@name='getTorchImageOffDrawable' and count(parameter)=0]"
		public virtual unsafe global::Android.Graphics.Drawables.Drawable TorchImageOffDrawable {
			[Register ("getTorchImageOffDrawable", "()Landroid/graphics/drawable/Drawable;", "GetGetTorchImageOffDrawableHandler")]
			get {
				const string __id = "getTorchImageOffDrawable.()Landroid/graphics/drawable/Drawable;";
		
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The returned `Drawable` wrapper owns its local reference, and it is null when
				// Java returns null.
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.Drawables.Drawable> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

#pragma warning disable 0169
		static Delegate GetGetTorchImageOnDrawableHandler ()
		{
			if (cb_getTorchImageOnDrawable == null)
				cb_getTorchImageOnDrawable = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTorchImageOnDrawable);
			return cb_getTorchImageOnDrawable;
		}

		static IntPtr n_GetTorchImageOnDrawable (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Same pattern as `n_GetTorchImageOffDrawable`, for the torch-on image.
			return JNIEnv.ToLocalJniHandle (__this.TorchImageOnDrawable);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='ParamsCustomization']/method[@name='getTorchImageOnDrawable' and count(parameter)=0]"
		public virtual unsafe global::Android.Graphics.Drawables.Drawable TorchImageOnDrawable {
			[Register ("getTorchImageOnDrawable", "()Landroid/graphics/drawable/Drawable;", "GetGetTorchImageOnDrawableHandler")]
			get {
				const string __id = "getTorchImageOnDrawable.()Landroid/graphics/drawable/Drawable;";
		
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Wraps the torch-on `Drawable` the same way as `TorchImageOffDrawable`.
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.Drawables.Drawable> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Lazily builds and caches the delegate Java uses when a managed subclass overrides
		/// `Edit`.
		/// </summary>
		static Delegate GetEditHandler ()
		{
			if (cb_edit == null)
				cb_edit = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Edit);
			return cb_edit;
		}

		static IntPtr n_Edit (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The editor returned by the override goes back to Java as a new local reference, so a
			// subclass can return a custom `CustomizationEditor`.
			return JNIEnv.ToLocalJniHandle (__this.Edit ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='ParamsCustomization']/method[@name='edit' and count(parameter)=0]"
		[Register ("edit", "()Lcom/lorbevel/documentreader/api/params/ParamsCustomization$CustomizationEditor;", "GetEditHandler")]
		public virtual unsafe global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor Edit ()
		{
			// The signature `()L...$CustomizationEditor;` names the nested Java class with `$`.
			// That must match the Register name on `CustomizationEditor`, or the return value
			// cannot be mapped to the managed type.
			const string __id = "edit.()Lcom/lorbevel/documentreader/api/params/ParamsCustomization$CustomizationEditor;";
		
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// Wraps the Java editor as `CustomizationEditor` and takes ownership of its local
			// reference. Chaining `Edit().SetTintColor(...).Apply()` then reuses that wrapper
			// through every setter.
			return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

	}
}
