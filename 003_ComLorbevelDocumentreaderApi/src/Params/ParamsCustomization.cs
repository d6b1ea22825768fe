/*
 * Gives managed code read access to the values held by a Java object of this class: strings,
 * Android Drawable peers, boxed Java Float and Integer objects, and one Paint.Cap. Each property
 * getter calls the matching Java getter through JNI: it looks the method up by name and signature
 * in the shared static _members table, then turns the returned local reference into a managed
 * value. Calls also run the other way, through the static handler and n_ methods. When Java calls
 * a getter on an object whose class is a managed subclass, the handler gives the runtime a cached
 * delegate, and the n_ method reads the managed property, which the subclass may override. The
 * static cb_ fields hold those delegates, and every instance shares them.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Object = Java.Lang.Object;

namespace Com.Lorbevel.Documentreader.Api.Params {
	/// <java-name>
	/// com/lorbevel/documentreader/api/params/ParamsCustomization
	/// </java-name>
	[global::Android.Runtime.Register ("com/lorbevel/documentreader/api/params/ParamsCustomization", DoNotGenerateAcw=true)]
	public partial class ParamsCustomization : global::Java.Lang.Object {

		/// <summary>
		/// Handle of the Java class object that _members resolved for this type. Because the
		/// property reads _members each time, it gives the same handle on every call and needs no
		/// instance.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Returns the shared static peer table, so members inherited from Java.Lang.Object look up
		/// method IDs against this class and not against java.lang.Object.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Tells the Java.Lang.Object base which Java class this binding level stands for. Its
		/// value comes from the same _members source as class_ref, so the two always agree.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The managed type paired with ThresholdClass. The base type compares it with the runtime
		/// type of an instance to tell whether the instance is exactly this binding or a managed
		/// subclass of it.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists instead of creating one. The transfer argument
		/// tells the base whether the wrapper takes over the given reference and releases it, or
		/// only reads it and leaves its release to the caller.
		/// </summary>
		protected ParamsCustomization (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Creates a new Java object through its no-argument constructor, whose JNI signature is
		/// "()V". The base call passes IntPtr.Zero, so the object starts with no handle and the
		/// body creates it.
		/// </summary>
		[Register (".ctor", "()V", "")]
		public unsafe ParamsCustomization () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// JNI signature of the constructor: the empty parentheses mean no parameters, and V
			// means a void return. It is also the key under which the constructor's method ID is
			// cached.
			const string __id = "()V";

			// A non-zero handle means the Java object already exists, for example when Java
			// created it and the runtime is now building its managed peer. Returning early keeps a
			// second Java object from being made for the same peer.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Passing the runtime type rather than this class lets a managed subclass be created
			// as its own Java class, so Java calls on it can reach its overrides. No constructor
			// arguments are passed, which matches the "()V" signature.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			// The new object arrives as a local reference, which is only valid during the current
			// JNI call. TransferLocalRef lets the peer turn it into a lasting reference and free
			// the local one, so the handle outlives this constructor.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the Java constructor on the object created above. This must come after
			// SetHandle, because the call acts on the handle stored in this peer.
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <summary>
		/// Caches the delegate that carries Java calls of getActivityIndicatorColor into managed
		/// code. It is static, so one delegate serves every instance, and it stays null until the
		/// handler first runs.
		/// </summary>
		static Delegate? cb_getActivityIndicatorColor;
#pragma warning disable 0169
		/// <summary>
		/// Named as the third argument of the Register attribute on ActivityIndicatorColor. The
		/// runtime calls it when it binds the Java method to managed code, and it returns the
		/// delegate for n_GetActivityIndicatorColor.
		/// </summary>
		static Delegate GetGetActivityIndicatorColorHandler ()
		{
			// Creates the delegate only on the first call and reuses it afterwards. Keeping it in
			// a static field also stops the garbage collector from collecting a delegate that
			// native code still calls.
			if (cb_getActivityIndicatorColor == null)
				cb_getActivityIndicatorColor = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetActivityIndicatorColor);
			return cb_getActivityIndicatorColor;
		}

		/// <summary>
		/// Entry point for a call from Java. jnienv is the calling thread's JNI environment and
		/// native__this is the Java object the method was called on.
		/// </summary>
		static IntPtr n_GetActivityIndicatorColor (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because the JNI reference belongs to the Java caller: the peer
			// that comes back must not free it. The ! only silences the nullable warning and does
			// not check anything.
			global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Reads the virtual property, so a subclass override decides the value. NewString
			// builds a new Java string and returns its handle to Java; a null C# string becomes
			// IntPtr.Zero, which Java sees as null.
			return JNIEnv.NewString (__this.ActivityIndicatorColor);
		}
#pragma warning restore 0169
		
		/// <summary>
		/// Overridable so a managed subclass can supply its own value. The handler named in the
		/// Register attribute lets Java calls reach that override.
		/// </summary>
		public virtual unsafe string? ActivityIndicatorColor {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='ParamsCustomization']/method[@name='getActivityIndicatorColor' and count(parameter)=0]"
			[Register ("getActivityIndicatorColor", "()Ljava/lang/String;", "GetGetActivityIndicatorColorHandler")]
			get {
				// Cache key made of the Java method name, a dot, and its JNI signature. Here
				// "()Ljava/lang/String;" means no parameters and a java.lang.String result. The
				// name and signature must match the Java method exactly, or the method ID lookup
				// fails at runtime.
				const string __id = "getActivityIndicatorColor.()Ljava/lang/String;";
		
			// Dispatches virtually on the Java side, so an override in a Java subclass also runs.
			// The result is a local reference to the returned string, or a null reference.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// Copies the Java string into a C# string and frees the local reference because of
			// TransferLocalRef. A null Java result comes back as null; the ! does not change that.
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// Same per-method delegate cache as above, for getBackgroundMaskAlpha.
		/// </summary>
		static Delegate? cb_getBackgroundMaskAlpha;
#pragma warning disable 0169
		static Delegate GetGetBackgroundMaskAlphaHandler ()
		{
			if (cb_getBackgroundMaskAlpha == null)
				cb_getBackgroundMaskAlpha = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBackgroundMaskAlpha);
			return cb_getBackgroundMaskAlpha;
		}

		static IntPtr n_GetBackgroundMaskAlpha (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// ToLocalJniHandle hands Java a local reference to the Java object behind the managed
			// Float wrapper, or IntPtr.Zero when the property is null.
			return JNIEnv.ToLocalJniHandle (__this.BackgroundMaskAlpha);
		}
#pragma warning restore 0169
		
		/// <summary>
		/// Returns a boxed java.lang.Float wrapper rather than a C# float, so a null from Java
		/// stays null. Read floatValue() on the result only after checking it for null.
		/// </summary>
		public virtual unsafe global::Java.Lang.Float? BackgroundMaskAlpha {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='ParamsCustomization']/method[@name='getBackgroundMaskAlpha' and count(parameter)=0]"
			[Register ("getBackgroundMaskAlpha", "()Ljava/lang/Float;", "GetGetBackgroundMaskAlphaHandler")]
			get {
				// The signature "()Ljava/lang/Float;" names the boxed class java.lang.Float, not
				// the primitive F. That is why the property type is a Java.Lang.Float wrapper.
				const string __id = "getBackgroundMaskAlpha.()Ljava/lang/Float;";
		
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// GetObject returns the managed peer for the returned reference and frees the local
			// reference. It gives null when Java returned null.
			return global::Java.Lang.Object.GetObject<global::Java.Lang.Float> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for getBorderBackgroundImage, built on first use by the handler below.
		/// </summary>
		static Delegate? cb_getBorderBackgroundImage;
#pragma warning disable 0169
		static Delegate GetGetBorderBackgroundImageHandler ()
		{
			if (cb_getBorderBackgroundImage == null)
				cb_getBorderBackgroundImage = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBorderBackgroundImage);
			return cb_getBorderBackgroundImage;
		}

		static IntPtr n_GetBorderBackgroundImage (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The managed Drawable is passed back to Java as a local reference to the underlying
			// Android object.
			return JNIEnv.ToLocalJniHandle (__this.BorderBackgroundImage);
		}
#pragma warning restore 0169
		
		/// <summary>
		/// Exposes an Android Drawable; the L...; form of the signature names the
		/// android.graphics.drawable.Drawable class.
		/// </summary>
		public virtual unsafe global::Android.Graphics.Drawables.Drawable? BorderBackgroundImage {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='ParamsCustomization']/method[@name='getBorderBackgroundImage' and count(parameter)=0]"
			[Register ("getBorderBackgroundImage", "()Landroid/graphics/drawable/Drawable;", "GetGetBorderBackgroundImageHandler")]
			get {
				const string __id = "getBorderBackgroundImage.()Landroid/graphics/drawable/Drawable;";
		
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// The value comes back as the Drawable wrapper type even when Java returns a subclass
			// of Drawable.
			return global::Java.Lang.Object.GetObject<global::Android.Graphics.Drawables.Drawable> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for getCameraFrameActiveColor.
		/// </summary>
		static Delegate? cb_getCameraFrameActiveColor;
#pragma warning disable 0169
		static Delegate GetGetCameraFrameActiveColorHandler ()
		{
			if (cb_getCameraFrameActiveColor == null)
				cb_getCameraFrameActiveColor = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCameraFrameActiveColor);
			return cb_getCameraFrameActiveColor;
		}

		static IntPtr n_GetCameraFrameActiveColor (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Like the other string callbacks, this makes a fresh Java string on each call, so
			// Java never shares the managed string itself.
			return JNIEnv.NewString (__this.CameraFrameActiveColor);
		}
#pragma warning restore 0169
		
		/// <summary>
		/// String getter that follows the same pattern as ActivityIndicatorColor: it reads the Java
		/// value on every access and keeps no copy in this object.
		/// </summary>
		public virtual unsafe string? CameraFrameActiveColor {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='ParamsCustomization']/method[@name='getCameraFrameActiveColor' and count(parameter)=0]"
			[Register ("getCameraFrameActiveColor", "()Ljava/lang/String;", "GetGetCameraFrameActiveColorHandler")]
			get {
				const string __id = "getCameraFrameActiveColor.()Ljava/lang/String;";
		
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// GetString frees the local reference as it converts it, so repeated reads do not pile
			// up local references inside one JNI frame.
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// Delegate cache for getCameraFrameBorderWidth.
		/// </summary>
		static Delegate? cb_getCameraFrameBorderWidth;
#pragma warning disable 0169
		static Delegate GetGetCameraFrameBorderWidthHandler ()
		{
			if (cb_getCameraFrameBorderWidth == null)
				cb_getCameraFrameBorderWidth = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCameraFrameBorderWidth);
			return cb_getCameraFrameBorderWidth;
		}

		static IntPtr n_GetCameraFrameBorderWidth (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.CameraFrameBorderWidth);
		}
#pragma warning restore 0169
		
		/// <summary>
		/// Boxed java.lang.Integer: null and zero are different results here. Read intValue() only
		/// after checking for null.
		/// </summary>
		public virtual unsafe global::Java.Lang.Integer? CameraFrameBorderWidth {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='ParamsCustomization']/method[@name='getCameraFrameBorderWidth' and count(parameter)=0]"
			[Register ("getCameraFrameBorderWidth", "()Ljava/lang/Integer;", "GetGetCameraFrameBorderWidthHandler")]
			get {
				// "()Ljava/lang/Integer;" means no parameters and a boxed Integer result. Changing
				// it to the primitive "()I" would need a different invoke call and a plain int
				// type.
				const string __id = "getCameraFrameBorderWidth.()Ljava/lang/Integer;";
		
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// Wraps the returned Integer reference in a managed peer and frees the local
			// reference; a Java null gives a C# null.
			return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for getCameraFrameCornerRadius.
		/// </summary>
		static Delegate? cb_getCameraFrameCornerRadius;
#pragma warning disable 0169
		static Delegate GetGetCameraFrameCornerRadiusHandler ()
		{
			if (cb_getCameraFrameCornerRadius == null)
				cb_getCameraFrameCornerRadius = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCameraFrameCornerRadius);
			return cb_getCameraFrameCornerRadius;
		}

		static IntPtr n_GetCameraFrameCornerRadius (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.CameraFrameCornerRadius);
		}
#pragma warning restore 0169
		
		/// <summary>
		/// Float getter built like BackgroundMaskAlpha, including its null behavior.
		/// </summary>
		public virtual unsafe global::Java.Lang.Float? CameraFrameCornerRadius {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='ParamsCustomization']/method[@name='getCameraFrameCornerRadius' and count(parameter)=0]"
			[Register ("getCameraFrameCornerRadius", "()Ljava/lang/Float;", "GetGetCameraFrameCornerRadiusHandler")]
			get {
				const string __id = "getCameraFrameCornerRadius.()Ljava/lang/Float;";
		
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Java.Lang.Float> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for getCameraFrameDefaultColor.
		/// </summary>
		static Delegate? cb_getCameraFrameDefaultColor;
#pragma warning disable 0169
		static Delegate GetGetCameraFrameDefaultColorHandler ()
		{
			if (cb_getCameraFrameDefaultColor == null)
				cb_getCameraFrameDefaultColor = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCameraFrameDefaultColor);
			return cb_getCameraFrameDefaultColor;
		}

		static IntPtr n_GetCameraFrameDefaultColor (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.CameraFrameDefaultColor);
		}
#pragma warning restore 0169
		
		/// <summary>
		/// String getter; each read is a separate JNI call, so two reads can differ if the Java
		/// object changed in between.
		/// </summary>
		public virtual unsafe string? CameraFrameDefaultColor {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='ParamsCustomization']/method[@name='getCameraFrameDefaultColor' and count(parameter)=0]"
			[Register ("getCameraFrameDefaultColor", "()Ljava/lang/String;", "GetGetCameraFrameDefaultColorHandler")]
			get {
				const string __id = "getCameraFrameDefaultColor.()Ljava/lang/String;";
		
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// Delegate cache for getCameraFrameLandscapeAspectRatio.
		/// </summary>
		static Delegate? cb_getCameraFrameLandscapeAspectRatio;
#pragma warning disable 0169
		static Delegate GetGetCameraFrameLandscapeAspectRatioHandler ()
		{
			if (cb_getCameraFrameLandscapeAspectRatio == null)
				cb_getCameraFrameLandscapeAspectRatio = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCameraFrameLandscapeAspectRatio);
			return cb_getCameraFrameLandscapeAspectRatio;
		}

		static IntPtr n_GetCameraFrameLandscapeAspectRatio (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.CameraFrameLandscapeAspectRatio);
		}
#pragma warning restore 0169
		
		/// <summary>
		/// Boxed Float getter, paired in form with CameraFramePortraitAspectRatio below.
		/// </summary>
		public virtual unsafe global::Java.Lang.Float? CameraFrameLandscapeAspectRatio {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='ParamsCustomization']/method[@name='getCameraFrameLandscapeAspectRatio' and count(parameter)=0]"
			[Register ("getCameraFrameLandscapeAspectRatio", "()Ljava/lang/Float;", "GetGetCameraFrameLandscapeAspectRatioHandler")]
			get {
				const string __id = "getCameraFrameLandscapeAspectRatio.()Ljava/lang/Float;";
		
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Java.Lang.Float> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for getCameraFrameLineCap.
		/// </summary>
		static Delegate? cb_getCameraFrameLineCap;
#pragma warning disable 0169
		static Delegate GetGetCameraFrameLineCapHandler ()
		{
			if (cb_getCameraFrameLineCap == null)
				cb_getCameraFrameLineCap = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCameraFrameLineCap);
			return cb_getCameraFrameLineCap;
		}

		static IntPtr n_GetCameraFrameLineCap (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Passes the Paint.Cap peer back to Java as a local reference to its Java object, or
			// IntPtr.Zero when it is null.
			return JNIEnv.ToLocalJniHandle (__this.CameraFrameLineCap);
		}
#pragma warning restore 0169
		
		/// <summary>
		/// Android's Paint.Cap is bound as a Java object wrapper, so the property is a nullable
		/// reference, not a C# enum value.
		/// </summary>
		public virtual unsafe global::Android.Graphics.Paint.Cap? CameraFrameLineCap {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='ParamsCustomization']/method[@name='getCameraFrameLineCap' and count(parameter)=0]"
			[Register ("getCameraFrameLineCap", "()Landroid/graphics/Paint$Cap;", "GetGetCameraFrameLineCapHandler")]
			get {
				// In "Landroid/graphics/Paint$Cap;" the $ marks Cap as a nested class of Paint.
				// Writing it with a dot would make the method lookup fail.
				const string __id = "getCameraFrameLineCap.()Landroid/graphics/Paint$Cap;";
		
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// GetObject maps the returned Cap reference to a managed Paint.Cap peer and frees the
			// local reference.
			return global::Java.Lang.Object.GetObject<global::Android.Graphics.Paint.Cap> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for getCameraFrameLineLength.
		/// </summary>
		static Delegate? cb_getCameraFrameLineLength;
#pragma warning disable 0169
		static Delegate GetGetCameraFrameLineLengthHandler ()
		{
			if (cb_getCameraFrameLineLength == null)
				cb_getCameraFrameLineLength = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCameraFrameLineLength);
			return cb_getCameraFrameLineLength;
		}

		static IntPtr n_GetCameraFrameLineLength (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.CameraFrameLineLength);
		}
#pragma warning restore 0169
		
		/// <summary>
		/// Boxed Integer getter; as with CameraFrameBorderWidth, a null result has to be handled
		/// before the number is used.
		/// </summary>
		public virtual unsafe global::Java.Lang.Integer? CameraFrameLineLength {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='ParamsCustomization']/method[@name='getCameraFrameLineLength' and count(parameter)=0]"
			[Register ("getCameraFrameLineLength", "()Ljava/lang/Integer;", "GetGetCameraFrameLineLengthHandler")]
			get {
				const string __id = "getCameraFrameLineLength.()Ljava/lang/Integer;";
		
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for getCameraFrameOffsetWidth.
		/// </summary>
		static Delegate? cb_getCameraFrameOffsetWidth;
#pragma warning disable 0169
		static Delegate GetGetCameraFrameOffsetWidthHandler ()
		{
			if (cb_getCameraFrameOffsetWidth == null)
				cb_getCameraFrameOffsetWidth = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCameraFrameOffsetWidth);
			return cb_getCameraFrameOffsetWidth;
		}

		static IntPtr n_GetCameraFrameOffsetWidth (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.CameraFrameOffsetWidth);
		}
#pragma warning restore 0169
		
		/// <summary>
		/// Boxed Integer getter with the same JNI path and null handling as the other Integer
		/// properties.
		/// </summary>
		public virtual unsafe global::Java.Lang.Integer? CameraFrameOffsetWidth {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='ParamsCustomization']/method[@name='getCameraFrameOffsetWidth' and count(parameter)=0]"
			[Register ("getCameraFrameOffsetWidth", "()Ljava/lang/Integer;", "GetGetCameraFrameOffsetWidthHandler")]
			get {
				const string __id = "getCameraFrameOffsetWidth.()Ljava/lang/Integer;";
		
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for getCameraFramePortraitAspectRatio.
		/// </summary>
		static Delegate? cb_getCameraFramePortraitAspectRatio;
#pragma warning disable 0169
		static Delegate GetGetCameraFramePortraitAspectRatioHandler ()
		{
			if (cb_getCameraFramePortraitAspectRatio == null)
				cb_getCameraFramePortraitAspectRatio = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCameraFramePortraitAspectRatio);
			return cb_getCameraFramePortraitAspectRatio;
		}

		static IntPtr n_GetCameraFramePortraitAspectRatio (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.CameraFramePortraitAspectRatio);
		}
#pragma warning restore 0169
		
		/// <summary>
		/// Boxed Float getter, the portrait counterpart of CameraFrameLandscapeAspectRatio.
		/// </summary>
		public virtual unsafe global::Java.Lang.Float? CameraFramePortraitAspectRatio {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='ParamsCustomization']/method[@name='getCameraFramePortraitAspectRatio' and count(parameter)=0]"
			[Register ("getCameraFramePortraitAspectRatio", "()Ljava/lang/Float;", "GetGetCameraFramePortraitAspectRatioHandler")]
			get {
				const string __id = "getCameraFramePortraitAspectRatio.()Ljava/lang/Float;";
		
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Java.Lang.Float> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for getCameraFrameShapeType.
		/// </summary>
		static Delegate? cb_getCameraFrameShapeType;
#pragma warning disable 0169
		static Delegate GetGetCameraFrameShapeTypeHandler ()
		{
			if (cb_getCameraFrameShapeType == null)
				cb_getCameraFrameShapeType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCameraFrameShapeType);
			return cb_getCameraFrameShapeType;
		}

		static IntPtr n_GetCameraFrameShapeType (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.CameraFrameShapeType);
		}
#pragma warning restore 0169
		
		/// <summary>
		/// Returns a boxed Integer; the binding passes the number through as is and gives it no
		/// meaning of its own.
		/// </summary>
		public virtual unsafe global::Java.Lang.Integer? CameraFrameShapeType {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='ParamsCustomization']/method[@name='getCameraFrameShapeType' and count(parameter)=0]"
			[Register ("getCameraFrameShapeType", "()Ljava/lang/Integer;", "GetGetCameraFrameShapeTypeHandler")]
			get {
				const string __id = "getCameraFrameShapeType.()Ljava/lang/Integer;";
		
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for getCameraFrameVerticalPositionMultiplier.
		/// </summary>
		static Delegate? cb_getCameraFrameVerticalPositionMultiplier;
#pragma warning disable 0169
		static Delegate GetGetCameraFrameVerticalPositionMultiplierHandler ()
		{
			if (cb_getCameraFrameVerticalPositionMultiplier == null)
				cb_getCameraFrameVerticalPositionMultiplier = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCameraFrameVerticalPositionMultiplier);
			return cb_getCameraFrameVerticalPositionMultiplier;
		}

		static IntPtr n_GetCameraFrameVerticalPositionMultiplier (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.CameraFrameVerticalPositionMultiplier);
		}
#pragma warning restore 0169
		
		/// <summary>
		/// Boxed Float getter; any range limits on the value are left to the Java side, since this
		/// property only reads it.
		/// </summary>
		public virtual unsafe global::Java.Lang.Float? CameraFrameVerticalPositionMultiplier {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='ParamsCustomization']/method[@name='getCameraFrameVerticalPositionMultiplier' and count(parameter)=0]"
			[Register ("getCameraFrameVerticalPositionMultiplier", "()Ljava/lang/Float;", "GetGetCameraFrameVerticalPositionMultiplierHandler")]
			get {
				const string __id = "getCameraFrameVerticalPositionMultiplier.()Ljava/lang/Float;";
		
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Java.Lang.Float> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for getCameraSwitchButtonDrawable.
		/// </summary>
		static Delegate? cb_getCameraSwitchButtonDrawable;
#pragma warning disable 0169
		static Delegate GetGetCameraSwitchButtonDrawableHandler ()
		{
			if (cb_getCameraSwitchButtonDrawable == null)
				cb_getCameraSwitchButtonDrawable = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCameraSwitchButtonDrawable);
			return cb_getCameraSwitchButtonDrawable;
		}

		static IntPtr n_GetCameraSwitchButtonDrawable (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.CameraSwitchButtonDrawable);
		}
#pragma warning restore 0169
		
		/// <summary>
		/// Drawable getter built like BorderBackgroundImage.
		/// </summary>
		public virtual unsafe global::Android.Graphics.Drawables.Drawable? CameraSwitchButtonDrawable {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='ParamsCustomization']/method[@name='getCameraSwitchButtonDrawable' and count(parameter)=0]"
			[Register ("getCameraSwitchButtonDrawable", "()Landroid/graphics/drawable/Drawable;", "GetGetCameraSwitchButtonDrawableHandler")]
			get {
				const string __id = "getCameraSwitchButtonDrawable.()Landroid/graphics/drawable/Drawable;";
		
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Android.Graphics.Drawables.Drawable> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for getCaptureButtonDrawable.
		/// </summary>
		static Delegate? cb_getCaptureButtonDrawable;
#pragma warning disable 0169
		static Delegate GetGetCaptureButtonDrawableHandler ()
		{
			if (cb_getCaptureButtonDrawable == null)
				cb_getCaptureButtonDrawable = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCaptureButtonDrawable);
			return cb_getCaptureButtonDrawable;
		}

		static IntPtr n_GetCaptureButtonDrawable (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.CaptureButtonDrawable);
		}
#pragma warning restore 0169
		
		/// <summary>
		/// Drawable getter; the returned peer refers to the Java object, so changes made through it
		/// affect the object the Java side holds.
		/// </summary>
		public virtual unsafe global::Android.Graphics.Drawables.Drawable? CaptureButtonDrawable {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='ParamsCustomization']/method[@name='getCaptureButtonDrawable' and count(parameter)=0]"
			[Register ("getCaptureButtonDrawable", "()Landroid/graphics/drawable/Drawable;", "GetGetCaptureButtonDrawableHandler")]
			get {
				const string __id = "getCaptureButtonDrawable.()Landroid/graphics/drawable/Drawable;";
		
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Android.Graphics.Drawables.Drawable> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for getChangeFrameCollapseButtonDrawable.
		/// </summary>
		static Delegate? cb_getChangeFrameCollapseButtonDrawable;
#pragma warning disable 0169
		static Delegate GetGetChangeFrameCollapseButtonDrawableHandler ()
		{
			if (cb_getChangeFrameCollapseButtonDrawable == null)
				cb_getChangeFrameCollapseButtonDrawable = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetChangeFrameCollapseButtonDrawable);
			return cb_getChangeFrameCollapseButtonDrawable;
		}

		static IntPtr n_GetChangeFrameCollapseButtonDrawable (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.ChangeFrameCollapseButtonDrawable);
		}
#pragma warning restore 0169
		
		/// <summary>
		/// Drawable getter, paired with ChangeFrameExpandButtonDrawable below.
		/// </summary>
		public virtual unsafe global::Android.Graphics.Drawables.Drawable? ChangeFrameCollapseButtonDrawable {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='ParamsCustomization']/method[@name='getChangeFrameCollapseButtonDrawable' and count(parameter)=0]"
			[Register ("getChangeFrameCollapseButtonDrawable", "()Landroid/graphics/drawable/Drawable;", "GetGetChangeFrameCollapseButtonDrawableHandler")]
			get {
				const string __id = "getChangeFrameCollapseButtonDrawable.()Landroid/graphics/drawable/Drawable;";
		
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Android.Graphics.Drawables.Drawable> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for getChangeFrameExpandButtonDrawable.
		/// </summary>
		static Delegate? cb_getChangeFrameExpandButtonDrawable;
#pragma warning disable 0169
		static Delegate GetGetChangeFrameExpandButtonDrawableHandler ()
		{
			if (cb_getChangeFrameExpandButtonDrawable == null)
				cb_getChangeFrameExpandButtonDrawable = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetChangeFrameExpandButtonDrawable);
			return cb_getChangeFrameExpandButtonDrawable;
		}

		static IntPtr n_GetChangeFrameExpandButtonDrawable (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.ChangeFrameExpandButtonDrawable);
		}
#pragma warning restore 0169
		
		/// <summary>
		/// Drawable getter with the same lookup key pattern: method name, then
		/// "()Landroid/graphics/drawable/Drawable;".
		/// </summary>
		public virtual unsafe global::Android.Graphics.Drawables.Drawable? ChangeFrameExpandButtonDrawable {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='ParamsCustomization']/method[@name='getChangeFrameExpandButtonDrawable' and count(parameter)=0]"
			[Register ("getChangeFrameExpandButtonDrawable", "()Landroid/graphics/drawable/Drawable;", "GetGetChangeFrameExpandButtonDrawableHandler")]
			get {
				const string __id = "getChangeFrameExpandButtonDrawable.()Landroid/graphics/drawable/Drawable;";
		
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Android.Graphics.Drawables.Drawable> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for getCloseButtonDrawable, built on first use like the others.
		/// </summary>
		static Delegate? cb_getCloseButtonDrawable;
#pragma warning disable 0169
		static Delegate GetGetCloseButtonDrawableHandler ()
		{
			if (cb_getCloseButtonDrawable == null)
				cb_getCloseButtonDrawable = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCloseButtonDrawable);
			return cb_getCloseButtonDrawable;
		}

		/// <summary>
		/// Java-to-managed entry for getCloseButtonDrawable. It resolves the peer without taking
		/// ownership, then reads CloseButtonDrawable on it.
		/// </summary>
		static IntPtr n_GetCloseButtonDrawable (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The Drawable read from the peer is returned to Java as a local reference, or
			// IntPtr.Zero when it is null.
			return JNIEnv.ToLocalJniHandle (__this.CloseButtonDrawable);
		}
#pragma warning restore 0169

		/// <summary>
		/// More static delegate slots with the same cb_ naming. Each is named after one Java
		/// method, is shared by all instances, and starts out null.
		/// </summary>
		static Delegate? cb_getCustomLabelStatus;
		static Delegate? cb_getCustomStatusPositionMultiplier;
		static Delegate? cb_getHelpAnimationImageDrawable;
		static Delegate? cb_getHelpAnimationImageMatrix;
		static Delegate? cb_getHelpAnimationImageScaleType;
		static Delegate? cb_isShowBackgroundMask;
		static Delegate? cb_isShowHelpAnimation;
		static Delegate? cb_isShowNextPageAnimation;
		static Delegate? cb_isShowResultStatusMessages;
		static Delegate? cb_isShowStatusMessages;
		static Delegate? cb_getMultipageAnimationBackImage;
		static Delegate? cb_getMultipageAnimationBackImageMatrix;
		static Delegate? cb_getMultipageAnimationBackImageScaleType;
		static Delegate? cb_getMultipageAnimationFrontImage;
		static Delegate? cb_getMultipageAnimationFrontImageMatrix;
		static Delegate? cb_getMultipageAnimationFrontImageScaleType;
		static Delegate? cb_getMultipageButtonBackgroundColor;
		static Delegate? cb_getResultStatus;
		static Delegate? cb_getResultStatusBackgroundColor;
		static Delegate? cb_getResultStatusPositionMultiplier;
		static Delegate? cb_getResultStatusTextColor;
		static Delegate? cb_getResultStatusTextFont;
		static Delegate? cb_getResultStatusTextSize;
		static Delegate? cb_getStatus;
		static Delegate? cb_getStatusBackgroundColor;
		static Delegate? cb_getStatusPositionMultiplier;
		static Delegate? cb_getStatusTextColor;
		static Delegate? cb_getStatusTextFont;
		static Delegate? cb_getStatusTextSize;
		static Delegate? cb_getTintColor;
		static Delegate? cb_getToolbarSize;
		static Delegate? cb_getTorchImageOffDrawable;
		static Delegate? cb_getTorchImageOnDrawable;
		/// <summary>
		/// Last slot of the set; like the rest it is static and nullable, so at most one delegate
		/// per method is kept for the whole class.
		/// </summary>
		static Delegate? cb_edit;
	}
}
