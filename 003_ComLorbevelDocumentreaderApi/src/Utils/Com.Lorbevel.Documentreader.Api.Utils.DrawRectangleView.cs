/*
 * Exposes a Java Android view class to managed code as DrawRectangleView, a subclass of
 * Android.Views.View, over JNI. Calls go out like this: each public member with parameters packs
 * them into a stack-allocated JniArgumentValue array and invokes the Java method of the same name
 * through the shared _members table. A name-plus-signature string picks the exact Java overload.
 * Calls come back like this: a Get...Handler connector, named in each Register attribute, lazily
 * builds and caches a delegate over an n_ callback. That callback finds the managed instance for
 * the Java reference and calls the virtual member, so managed overrides run when Java code calls
 * the method. The only managed state is the cached delegates and _members.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Lorbevel.Documentreader.Api.Utils {
	/// <summary>
	/// The Register name binds this type to that Java class path. DoNotGenerateAcw tells the build
	/// not to emit a Java wrapper class for this type, because the Java class already exists.
	/// </summary>
	[global::Android.Runtime.Register ("com/lorbevel/documentreader/api/utils/DrawRectangleView", DoNotGenerateAcw=true)]
	public class DrawRectangleView : global::Android.Views.View {

		/// <summary>
		/// Cache for the delegate over n_GetClippingRect. Each cb_ field stays null until its
		/// Get...Handler first runs, and after that the same delegate is returned on every request.
		/// </summary>
		static Delegate cb_getClippingRect;
		/// <summary>
		/// The suffix spells out the Java parameter types, which keeps the drawRect overloads
		/// apart: II is two ints, IIII is four ints.
		/// </summary>
		static Delegate cb_drawRect_II;
		static Delegate cb_drawRect_IIII;
		/// <summary>
		/// Z is JNI's letter for boolean, so this caches the callback for the five-argument
		/// drawRect that ends in a boolean.
		/// </summary>
		static Delegate cb_drawRect_IIIIZ;
		/// <summary>
		/// Caches the callback for the drawRect overload whose first parameter is a
		/// java.lang.String, followed by four ints.
		/// </summary>
		static Delegate cb_drawRect_Ljava_lang_String_IIII;
		static Delegate cb_setAlpha_I;
		/// <summary>
		/// The parameter here is the nested Java type Paint.Cap, and the suffix spells out its
		/// package path.
		/// </summary>
		static Delegate cb_setCameraFrameLineCap_Landroid_graphics_Paint_Cap_;
		static Delegate cb_setCameraFrameLineLength_I;
		static Delegate cb_setCornerRadius_F;
		static Delegate cb_setCustomDrawable_Landroid_graphics_drawable_Drawable_;
		static Delegate cb_setDocFrameRatio_D;
		static Delegate cb_setDrawingColor_I;
		static Delegate cb_setFadeAfter_I;
		static Delegate cb_setFramePositionMultiplier_D;
		static Delegate cb_setFrameSize_II;
		static Delegate cb_setFrameWidthOffset_I;
		static Delegate cb_setShapeType_I;
		static Delegate cb_setShowLogo_Z;
		static Delegate cb_setStrokeWidth_I;
		/// <summary>
		/// Raw JNI handle of the Java class, read from _members. The new modifier hides the base
		/// View member of the same name, so code written against this type gets this class and not
		/// View.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returns this class's member table, so inherited binding code resolves Java methods
			// against this Java class and not View's.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// Together with ThresholdType, tells the inherited binding machinery which Java class
			// and which managed type this binding layer stands for.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			// The managed type registered with _members, which is typeof(DrawRectangleView) even
			// when the instance is a subclass.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference. The transfer value decides whether this wrapper takes
		/// ownership of the reference or only borrows it.
		/// </summary>
		protected DrawRectangleView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="//constructor[@name='DrawRectangleView' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.util.AttributeSet']]"
		[Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
		public unsafe DrawRectangleView (global::Android.Content.Context context, global::Android.Util.IAttributeSet attrs) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java object is already attached to this managed instance,
			// so the constructor returns without creating a second Java object.
			if (Handle != IntPtr.Zero)
				return;

			// The finally block runs even if creation throws, so the arguments stay reachable
			// until the JNI calls are done.
			try {
				// One slot per Java constructor parameter, in the order of the signature (Context,
				// then AttributeSet).
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null argument becomes IntPtr.Zero, which Java receives as null. The cast means
				// the argument must be backed by a Java.Lang.Object to supply a handle.
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// IAttributeSet is an interface, so its Java handle is reached through the same
				// cast to Java.Lang.Object.
				__args [1] = new JniArgumentValue ((attrs == null) ? IntPtr.Zero : ((global::Java.Lang.Object) attrs).Handle);
				// GetType() passes the runtime type, so a managed subclass is created against its
				// own Java type and not the bare DrawRectangleView class.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;)V", GetType (), __args);
				// The handle is attached before the Java constructor runs. That way, any callback
				// made during construction can already find this managed instance.
				// TransferLocalRef hands ownership of the local reference to this object.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor on the object allocated by StartCreateInstance. Start,
				// SetHandle and Finish must happen in this order.
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;)V", this, __args);
			} finally {
				// Keeps the wrappers from being collected, and their Java references released,
				// while the JNI calls above still use their handles.
				GC.KeepAlive (context);
				GC.KeepAlive (attrs);
			}
		}

		/// <summary>
		/// Connector named in the Register attribute of ClippingRect. The runtime calls it to get
		/// the delegate that lets Java reach a managed override of getClippingRect.
		/// </summary>
		static Delegate GetGetClippingRectHandler ()
		{
			if (cb_getClippingRect == null)
				cb_getClippingRect = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetClippingRect);
			return cb_getClippingRect;
		}

		/// <summary>
		/// Java-to-managed entry point. It looks up the managed DrawRectangleView for native__this
		/// and reads its ClippingRect, which may be an override.
		/// </summary>
		static IntPtr n_GetClippingRect (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because JNI owns the incoming reference for the length of the
			// callback; the wrapper only borrows it.
			global::Com.Lorbevel.Documentreader.Api.Utils.DrawRectangleView __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Utils.DrawRectangleView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed Rect into a new local JNI reference, which Java receives as the
			// return value.
			return JNIEnv.ToLocalJniHandle (__this.ClippingRect);
		}

		/// <summary>
		/// Read-only view of the Java getClippingRect result. Each read crosses JNI and returns
		/// whatever Rect the Java side hands back at that moment.
		/// </summary>
		public virtual unsafe global::Android.Graphics.Rect ClippingRect {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.utils']/class[@name='DrawRectangleView']/method[@name='getClippingRect' and count(parameter)=0]"
			[Register ("getClippingRect", "()Landroid/graphics/Rect;", "GetGetClippingRectHandler")]
			get {
				// No arguments are passed (null array). The returned local reference is wrapped as
				// an Android Rect, and the wrapper takes ownership of it through TransferLocalRef.
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.Rect> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getClippingRect.()Landroid/graphics/Rect;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Connector for the two-int drawRect overload. The cast to _JniMarshal_PPII_V fixes the
		/// native shape: env pointer, this pointer, two ints, void return.
		/// </summary>
		static Delegate GetDrawRect_IIHandler ()
		{
			if (cb_drawRect_II == null)
				cb_drawRect_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_V) n_DrawRect_II);
			return cb_drawRect_II;
		}

		/// <summary>
		/// Called from Java with two ints and forwards them unchanged to the managed DrawRect(int,
		/// int), so a managed override receives Java's call.
		/// </summary>
		static void n_DrawRect_II (IntPtr jnienv, IntPtr native__this, int offsetTop, int offsetBottom)
		{
			global::Com.Lorbevel.Documentreader.Api.Utils.DrawRectangleView __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Utils.DrawRectangleView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.DrawRect (offsetTop, offsetBottom);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.utils']/class[@name='DrawRectangleView']/method[@name='drawRect' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("drawRect", "(II)V", "GetDrawRect_IIHandler")]
		public virtual unsafe void DrawRect (int offsetTop, int offsetBottom)
		{
			// The id is the Java method name, a dot, and its JNI signature. For example,
			// "drawRect.(II)V" means two int parameters and a void return, which selects this
			// overload and not the four- or five-argument ones.
			const string __id = "drawRect.(II)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// Argument order must match the signature: offsetTop fills slot 0 and offsetBottom
			// slot 1. For example, DrawRect(10, 20) sends 10 then 20.
			__args [0] = new JniArgumentValue (offsetTop);
			__args [1] = new JniArgumentValue (offsetBottom);
			// Calls the Java drawRect on this object's handle. Any effect on the view happens in
			// Java.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Connector for the four-int drawRect overload, cached the same way as the others.
		/// </summary>
		static Delegate GetDrawRect_IIIIHandler ()
		{
			if (cb_drawRect_IIII == null)
				cb_drawRect_IIII = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIIII_V) n_DrawRect_IIII);
			return cb_drawRect_IIII;
		}

		/// <summary>
		/// Forwards x, y, width and height from Java to the managed four-argument DrawRect in the
		/// same order.
		/// </summary>
		static void n_DrawRect_IIII (IntPtr jnienv, IntPtr native__this, int x, int y, int width, int height)
		{
			global::Com.Lorbevel.Documentreader.Api.Utils.DrawRectangleView __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Utils.DrawRectangleView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.DrawRect (x, y, width, height);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.utils']/class[@name='DrawRectangleView']/method[@name='drawRect' and count(parameter)=4 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[Register ("drawRect", "(IIII)V", "GetDrawRect_IIIIHandler")]
		public virtual unsafe void DrawRect (int x, int y, int width, int height)
		{
			// "(IIII)V" is four ints and a void return, which tells this overload apart from the
			// two-int one that shares the name drawRect.
			const string __id = "drawRect.(IIII)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [4];
			// Slots 0 to 3 carry x, y, width and height. For example, DrawRect(5, 8, 100, 50)
			// sends 5, 8, 100, 50 in that order.
			__args [0] = new JniArgumentValue (x);
			__args [1] = new JniArgumentValue (y);
			__args [2] = new JniArgumentValue (width);
			__args [3] = new JniArgumentValue (height);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Connector for the drawRect overload that takes four ints and a boolean.
		/// </summary>
		static Delegate GetDrawRect_IIIIZHandler ()
		{
			if (cb_drawRect_IIIIZ == null)
				cb_drawRect_IIIIZ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIIIIZ_V) n_DrawRect_IIIIZ);
			return cb_drawRect_IIIIZ;
		}

		/// <summary>
		/// The JNI boolean arrives already converted to a managed bool and is passed on together
		/// with the four ints.
		/// </summary>
		static void n_DrawRect_IIIIZ (IntPtr jnienv, IntPtr native__this, int x, int y, int width, int height, bool clearOnTimeout)
		{
			global::Com.Lorbevel.Documentreader.Api.Utils.DrawRectangleView __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Utils.DrawRectangleView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.DrawRect (x, y, width, height, clearOnTimeout);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.utils']/class[@name='DrawRectangleView']/method[@name='drawRect' and count(parameter)=5 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='boolean']]"
		[Register ("drawRect", "(IIIIZ)V", "GetDrawRect_IIIIZHandler")]
		public virtual unsafe void DrawRect (int x, int y, int width, int height, bool clearOnTimeout)
		{
			// The trailing Z in the signature is the boolean clearOnTimeout; without it, the call
			// would resolve to the four-int overload.
			const string __id = "drawRect.(IIIIZ)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [5];
			__args [0] = new JniArgumentValue (x);
			__args [1] = new JniArgumentValue (y);
			__args [2] = new JniArgumentValue (width);
			__args [3] = new JniArgumentValue (height);
			// The bool goes into the fifth slot as a JNI boolean.
			__args [4] = new JniArgumentValue (clearOnTimeout);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Connector for the drawRect overload whose first parameter is a Java String.
		/// </summary>
		static Delegate GetDrawRect_Ljava_lang_String_IIIIHandler ()
		{
			if (cb_drawRect_Ljava_lang_String_IIII == null)
				cb_drawRect_Ljava_lang_String_IIII = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLIIII_V) n_DrawRect_Ljava_lang_String_IIII);
			return cb_drawRect_Ljava_lang_String_IIII;
		}

		/// <summary>
		/// The crop frame arrives as a raw Java string reference and must be converted before the
		/// managed method sees it.
		/// </summary>
		static void n_DrawRect_Ljava_lang_String_IIII (IntPtr jnienv, IntPtr native__this, IntPtr native_cropFrame, int orientation, int offsetTop, int offsetBottom, int yShift)
		{
			global::Com.Lorbevel.Documentreader.Api.Utils.DrawRectangleView __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Utils.DrawRectangleView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java string into a managed string. DoNotTransfer leaves the incoming
			// reference owned by the JNI caller.
			string cropFrame = JNIEnv.GetString (native_cropFrame, JniHandleOwnership.DoNotTransfer);
			__this.DrawRect (cropFrame, orientation, offsetTop, offsetBottom, yShift);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.utils']/class[@name='DrawRectangleView']/method[@name='drawRect' and count(parameter)=5 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int']]"
		[Register ("drawRect", "(Ljava/lang/String;IIII)V", "GetDrawRect_Ljava_lang_String_IIIIHandler")]
		public virtual unsafe void DrawRect (string cropFrame, int orientation, int offsetTop, int offsetBottom, int yShift)
		{
			// Creates a Java string holding a copy of cropFrame. That string is a local reference,
			// which this method must release itself.
			IntPtr native_cropFrame = JNIEnv.NewString (cropFrame);
			try {
				// The signature "(Ljava/lang/String;IIII)V" gives the String first, then four
				// ints: orientation, offsetTop, offsetBottom, yShift.
				const string __id = "drawRect.(Ljava/lang/String;IIII)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (native_cropFrame);
				__args [1] = new JniArgumentValue (orientation);
				__args [2] = new JniArgumentValue (offsetTop);
				__args [3] = new JniArgumentValue (offsetBottom);
				__args [4] = new JniArgumentValue (yShift);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Releases the local string reference on every path, including when the Java call
				// throws, so repeated calls do not build up local references.
				JNIEnv.DeleteLocalRef (native_cropFrame);
			}
		}

		/// <summary>
		/// Connector for setAlpha(int), used when a managed override must be reachable from Java.
		/// </summary>
		static Delegate GetSetAlpha_IHandler ()
		{
			if (cb_setAlpha_I == null)
				cb_setAlpha_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetAlpha_I);
			return cb_setAlpha_I;
		}

		/// <summary>
		/// Forwards the int from Java straight to the managed SetAlpha.
		/// </summary>
		static void n_SetAlpha_I (IntPtr jnienv, IntPtr native__this, int alpha)
		{
			global::Com.Lorbevel.Documentreader.Api.Utils.DrawRectangleView __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Utils.DrawRectangleView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetAlpha (alpha);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.utils']/class[@name='DrawRectangleView']/method[@name='setAlpha' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setAlpha", "(I)V", "GetSetAlpha_IHandler")]
		public virtual unsafe void SetAlpha (int alpha)
		{
			// "(I)V" is one int and a void return. The int is passed as given, with no range check
			// in managed code.
			const string __id = "setAlpha.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (alpha);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Connector for setCameraFrameLineCap, whose parameter is the Java enum-like object
		/// Paint.Cap.
		/// </summary>
		static Delegate GetSetCameraFrameLineCap_Landroid_graphics_Paint_Cap_Handler ()
		{
			if (cb_setCameraFrameLineCap_Landroid_graphics_Paint_Cap_ == null)
				cb_setCameraFrameLineCap_Landroid_graphics_Paint_Cap_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetCameraFrameLineCap_Landroid_graphics_Paint_Cap_);
			return cb_setCameraFrameLineCap_Landroid_graphics_Paint_Cap_;
		}

		/// <summary>
		/// The cap arrives as a Java object reference, not a value, so it has to be wrapped before
		/// use.
		/// </summary>
		static void n_SetCameraFrameLineCap_Landroid_graphics_Paint_Cap_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cap)
		{
			global::Com.Lorbevel.Documentreader.Api.Utils.DrawRectangleView __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Utils.DrawRectangleView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the incoming reference as a managed Paint.Cap. With DoNotTransfer, the wrapper
			// does not own the reference.
			global::Android.Graphics.Paint.Cap cap = global::Java.Lang.Object.GetObject<global::Android.Graphics.Paint.Cap> (native_cap, JniHandleOwnership.DoNotTransfer);
			__this.SetCameraFrameLineCap (cap);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.utils']/class[@name='DrawRectangleView']/method[@name='setCameraFrameLineCap' and count(parameter)=1 and parameter[1][@type='android.graphics.Paint.Cap']]"
		[Register ("setCameraFrameLineCap", "(Landroid/graphics/Paint$Cap;)V", "GetSetCameraFrameLineCap_Landroid_graphics_Paint_Cap_Handler")]
		public virtual unsafe void SetCameraFrameLineCap (global::Android.Graphics.Paint.Cap cap)
		{
			// The try exists so GC.KeepAlive runs after the call and the cap wrapper outlives its
			// use in the JNI call.
			try {
				const string __id = "setCameraFrameLineCap.(Landroid/graphics/Paint$Cap;)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null cap is sent to Java as a null reference. Otherwise the wrapped Java
				// object's handle is passed.
				__args [0] = new JniArgumentValue ((cap == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cap).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps cap reachable until the Java method has returned.
				GC.KeepAlive (cap);
			}
		}

		/// <summary>
		/// Connector for setCameraFrameLineLength(int).
		/// </summary>
		static Delegate GetSetCameraFrameLineLength_IHandler ()
		{
			if (cb_setCameraFrameLineLength_I == null)
				cb_setCameraFrameLineLength_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetCameraFrameLineLength_I);
			return cb_setCameraFrameLineLength_I;
		}

		/// <summary>
		/// Passes the length from Java on to the managed virtual method.
		/// </summary>
		static void n_SetCameraFrameLineLength_I (IntPtr jnienv, IntPtr native__this, int length)
		{
			global::Com.Lorbevel.Documentreader.Api.Utils.DrawRectangleView __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Utils.DrawRectangleView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetCameraFrameLineLength (length);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.utils']/class[@name='DrawRectangleView']/method[@name='setCameraFrameLineLength' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setCameraFrameLineLength", "(I)V", "GetSetCameraFrameLineLength_IHandler")]
		public virtual unsafe void SetCameraFrameLineLength (int length)
		{
			// The length is sent as a raw int, with no validation in managed code.
			const string __id = "setCameraFrameLineLength.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (length);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Connector for setCornerRadius; the _JniMarshal_PPF_V shape carries a single float.
		/// </summary>
		static Delegate GetSetCornerRadius_FHandler ()
		{
			if (cb_setCornerRadius_F == null)
				cb_setCornerRadius_F = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPF_V) n_SetCornerRadius_F);
			return cb_setCornerRadius_F;
		}

		/// <summary>
		/// Receives the radius from Java as a float and calls the managed SetCornerRadius.
		/// </summary>
		static void n_SetCornerRadius_F (IntPtr jnienv, IntPtr native__this, float cornerRadius)
		{
			global::Com.Lorbevel.Documentreader.Api.Utils.DrawRectangleView __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Utils.DrawRectangleView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetCornerRadius (cornerRadius);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.utils']/class[@name='DrawRectangleView']/method[@name='setCornerRadius' and count(parameter)=1 and parameter[1][@type='float']]"
		[Register ("setCornerRadius", "(F)V", "GetSetCornerRadius_FHandler")]
		public virtual unsafe void SetCornerRadius (float cornerRadius)
		{
			// F in "(F)V" marks a float parameter. Passing a double through this id would not
			// match.
			const string __id = "setCornerRadius.(F)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (cornerRadius);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Connector for setCustomDrawable, which takes an Android Drawable object.
		/// </summary>
		static Delegate GetSetCustomDrawable_Landroid_graphics_drawable_Drawable_Handler ()
		{
			if (cb_setCustomDrawable_Landroid_graphics_drawable_Drawable_ == null)
				cb_setCustomDrawable_Landroid_graphics_drawable_Drawable_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetCustomDrawable_Landroid_graphics_drawable_Drawable_);
			return cb_setCustomDrawable_Landroid_graphics_drawable_Drawable_;
		}

		/// <summary>
		/// Wraps the Java Drawable reference without taking ownership, then hands it to the managed
		/// method.
		/// </summary>
		static void n_SetCustomDrawable_Landroid_graphics_drawable_Drawable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_borderBackgroundImage)
		{
			global::Com.Lorbevel.Documentreader.Api.Utils.DrawRectangleView __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Utils.DrawRectangleView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.Drawables.Drawable borderBackgroundImage = global::Java.Lang.Object.GetObject<global::Android.Graphics.Drawables.Drawable> (native_borderBackgroundImage, JniHandleOwnership.DoNotTransfer);
			__this.SetCustomDrawable (borderBackgroundImage);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.utils']/class[@name='DrawRectangleView']/method[@name='setCustomDrawable' and count(parameter)=1 and parameter[1][@type='android.graphics.drawable.Drawable']]"
		[Register ("setCustomDrawable", "(Landroid/graphics/drawable/Drawable;)V", "GetSetCustomDrawable_Landroid_graphics_drawable_Drawable_Handler")]
		public virtual unsafe void SetCustomDrawable (global::Android.Graphics.Drawables.Drawable borderBackgroundImage)
		{
			// The try/finally pairs the JNI call with GC.KeepAlive on the drawable.
			try {
				const string __id = "setCustomDrawable.(Landroid/graphics/drawable/Drawable;)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null drawable becomes a Java null. Otherwise the Drawable wrapper's handle is
				// sent.
				__args [0] = new JniArgumentValue ((borderBackgroundImage == null) ? IntPtr.Zero : ((global::Java.Lang.Object) borderBackgroundImage).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the drawable wrapper alive until Java has received it.
				GC.KeepAlive (borderBackgroundImage);
			}
		}

		/// <summary>
		/// Connector for setDocFrameRatio(double).
		/// </summary>
		static Delegate GetSetDocFrameRatio_DHandler ()
		{
			if (cb_setDocFrameRatio_D == null)
				cb_setDocFrameRatio_D = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPD_V) n_SetDocFrameRatio_D);
			return cb_setDocFrameRatio_D;
		}

		/// <summary>
		/// The double from Java is passed through unchanged.
		/// </summary>
		static void n_SetDocFrameRatio_D (IntPtr jnienv, IntPtr native__this, double docFrameRatio)
		{
			global::Com.Lorbevel.Documentreader.Api.Utils.DrawRectangleView __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Utils.DrawRectangleView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetDocFrameRatio (docFrameRatio);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.utils']/class[@name='DrawRectangleView']/method[@name='setDocFrameRatio' and count(parameter)=1 and parameter[1][@type='double']]"
		[Register ("setDocFrameRatio", "(D)V", "GetSetDocFrameRatio_DHandler")]
		public virtual unsafe void SetDocFrameRatio (double docFrameRatio)
		{
			// D in "(D)V" marks a double. The full 64-bit value reaches Java without narrowing.
			const string __id = "setDocFrameRatio.(D)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (docFrameRatio);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Connector for setDrawingColor(int).
		/// </summary>
		static Delegate GetSetDrawingColor_IHandler ()
		{
			if (cb_setDrawingColor_I == null)
				cb_setDrawingColor_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetDrawingColor_I);
			return cb_setDrawingColor_I;
		}

		/// <summary>
		/// Forwards the color int from Java to the managed override.
		/// </summary>
		static void n_SetDrawingColor_I (IntPtr jnienv, IntPtr native__this, int color)
		{
			global::Com.Lorbevel.Documentreader.Api.Utils.DrawRectangleView __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Utils.DrawRectangleView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetDrawingColor (color);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.utils']/class[@name='DrawRectangleView']/method[@name='setDrawingColor' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setDrawingColor", "(I)V", "GetSetDrawingColor_IHandler")]
		public virtual unsafe void SetDrawingColor (int color)
		{
			// The color is a plain int and is sent as it stands.
			const string __id = "setDrawingColor.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (color);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Connector for setFadeAfter(int).
		/// </summary>
		static Delegate GetSetFadeAfter_IHandler ()
		{
			if (cb_setFadeAfter_I == null)
				cb_setFadeAfter_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetFadeAfter_I);
			return cb_setFadeAfter_I;
		}

		/// <summary>
		/// The timeout arrives as an int and is forwarded unchanged to SetFadeAfter.
		/// </summary>
		static void n_SetFadeAfter_I (IntPtr jnienv, IntPtr native__this, int fadeTimeout)
		{
			global::Com.Lorbevel.Documentreader.Api.Utils.DrawRectangleView __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Utils.DrawRectangleView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetFadeAfter (fadeTimeout);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.utils']/class[@name='DrawRectangleView']/method[@name='setFadeAfter' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setFadeAfter", "(I)V", "GetSetFadeAfter_IHandler")]
		public virtual unsafe void SetFadeAfter (int fadeTimeout)
		{
			// Sends fadeTimeout as one int. Its unit and meaning are decided on the Java side.
			const string __id = "setFadeAfter.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (fadeTimeout);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Connector for setFramePositionMultiplier(double).
		/// </summary>
		static Delegate GetSetFramePositionMultiplier_DHandler ()
		{
			if (cb_setFramePositionMultiplier_D == null)
				cb_setFramePositionMultiplier_D = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPD_V) n_SetFramePositionMultiplier_D);
			return cb_setFramePositionMultiplier_D;
		}

		/// <summary>
		/// Forwards the double multiplier from Java to the managed method.
		/// </summary>
		static void n_SetFramePositionMultiplier_D (IntPtr jnienv, IntPtr native__this, double multiplier)
		{
			global::Com.Lorbevel.Documentreader.Api.Utils.DrawRectangleView __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Utils.DrawRectangleView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetFramePositionMultiplier (multiplier);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.utils']/class[@name='DrawRectangleView']/method[@name='setFramePositionMultiplier' and count(parameter)=1 and parameter[1][@type='double']]"
		[Register ("setFramePositionMultiplier", "(D)V", "GetSetFramePositionMultiplier_DHandler")]
		public virtual unsafe void SetFramePositionMultiplier (double multiplier)
		{
			// One double argument, matching the "(D)V" signature.
			const string __id = "setFramePositionMultiplier.(D)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (multiplier);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Connector for setFrameSize. It shares the _JniMarshal_PPII_V shape with the two-int
		/// drawRect but points at its own callback.
		/// </summary>
		static Delegate GetSetFrameSize_IIHandler ()
		{
			if (cb_setFrameSize_II == null)
				cb_setFrameSize_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_V) n_SetFrameSize_II);
			return cb_setFrameSize_II;
		}

		/// <summary>
		/// Width and height arrive in that order and are forwarded in the same order.
		/// </summary>
		static void n_SetFrameSize_II (IntPtr jnienv, IntPtr native__this, int width, int height)
		{
			global::Com.Lorbevel.Documentreader.Api.Utils.DrawRectangleView __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Utils.DrawRectangleView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetFrameSize (width, height);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.utils']/class[@name='DrawRectangleView']/method[@name='setFrameSize' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("setFrameSize", "(II)V", "GetSetFrameSize_IIHandler")]
		public virtual unsafe void SetFrameSize (int width, int height)
		{
			// "(II)V" on its own would fit drawRect too. The "setFrameSize." name part is what
			// selects this method.
			const string __id = "setFrameSize.(II)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// Width fills slot 0 and height slot 1. For example, SetFrameSize(640, 480) sends 640
			// then 480.
			__args [0] = new JniArgumentValue (width);
			__args [1] = new JniArgumentValue (height);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Connector for setFrameWidthOffset(int).
		/// </summary>
		static Delegate GetSetFrameWidthOffset_IHandler ()
		{
			if (cb_setFrameWidthOffset_I == null)
				cb_setFrameWidthOffset_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetFrameWidthOffset_I);
			return cb_setFrameWidthOffset_I;
		}

		/// <summary>
		/// Passes the width offset from Java to the managed SetFrameWidthOffset.
		/// </summary>
		static void n_SetFrameWidthOffset_I (IntPtr jnienv, IntPtr native__this, int widthOffset)
		{
			global::Com.Lorbevel.Documentreader.Api.Utils.DrawRectangleView __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Utils.DrawRectangleView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetFrameWidthOffset (widthOffset);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.utils']/class[@name='DrawRectangleView']/method[@name='setFrameWidthOffset' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setFrameWidthOffset", "(I)V", "GetSetFrameWidthOffset_IHandler")]
		public virtual unsafe void SetFrameWidthOffset (int widthOffset)
		{
			// A single int argument, sent unchanged.
			const string __id = "setFrameWidthOffset.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (widthOffset);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Connector for setShapeType(int).
		/// </summary>
		static Delegate GetSetShapeType_IHandler ()
		{
			if (cb_setShapeType_I == null)
				cb_setShapeType_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetShapeType_I);
			return cb_setShapeType_I;
		}

		/// <summary>
		/// The shape type travels as a plain int and is forwarded without checking.
		/// </summary>
		static void n_SetShapeType_I (IntPtr jnienv, IntPtr native__this, int shapeType)
		{
			global::Com.Lorbevel.Documentreader.Api.Utils.DrawRectangleView __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Utils.DrawRectangleView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetShapeType (shapeType);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.utils']/class[@name='DrawRectangleView']/method[@name='setShapeType' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setShapeType", "(I)V", "GetSetShapeType_IHandler")]
		public virtual unsafe void SetShapeType ([global::Android.Runtime.IntDefAttribute (Type = "Com.Lorbevel.Documentreader.Api.Enums.FrameShapeType", Fields = new string [] {"Line", "Corner"})] int shapeType)
		{
			// The IntDef attribute on the parameter documents that the accepted ints are the Line
			// and Corner constants of FrameShapeType. Nothing here enforces that.
			const string __id = "setShapeType.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (shapeType);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Connector for setShowLogo(boolean).
		/// </summary>
		static Delegate GetSetShowLogo_ZHandler ()
		{
			if (cb_setShowLogo_Z == null)
				cb_setShowLogo_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetShowLogo_Z);
			return cb_setShowLogo_Z;
		}

		/// <summary>
		/// Forwards the bool from Java to the managed SetShowLogo.
		/// </summary>
		static void n_SetShowLogo_Z (IntPtr jnienv, IntPtr native__this, bool showLogo)
		{
			global::Com.Lorbevel.Documentreader.Api.Utils.DrawRectangleView __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Utils.DrawRectangleView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetShowLogo (showLogo);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.utils']/class[@name='DrawRectangleView']/method[@name='setShowLogo' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setShowLogo", "(Z)V", "GetSetShowLogo_ZHandler")]
		public virtual unsafe void SetShowLogo (bool showLogo)
		{
			// Z in "(Z)V" marks the single boolean argument.
			const string __id = "setShowLogo.(Z)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (showLogo);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Connector for setStrokeWidth(int), the last of the bound methods.
		/// </summary>
		static Delegate GetSetStrokeWidth_IHandler ()
		{
			if (cb_setStrokeWidth_I == null)
				cb_setStrokeWidth_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetStrokeWidth_I);
			return cb_setStrokeWidth_I;
		}

		/// <summary>
		/// Passes the stroke width from Java on to the managed method.
		/// </summary>
		static void n_SetStrokeWidth_I (IntPtr jnienv, IntPtr native__this, int strokeWidth)
		{
			global::Com.Lorbevel.Documentreader.Api.Utils.DrawRectangleView __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Utils.DrawRectangleView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetStrokeWidth (strokeWidth);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.utils']/class[@name='DrawRectangleView']/method[@name='setStrokeWidth' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setStrokeWidth", "(I)V", "GetSetStrokeWidth_IHandler")]
		public virtual unsafe void SetStrokeWidth (int strokeWidth)
		{
			// Sends the stroke width as one int, with no managed-side range check.
			const string __id = "setStrokeWidth.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (strokeWidth);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Shared table that every member above uses for the class handle and method lookups. It
		/// ties the Java class path to typeof(DrawRectangleView), so subclasses still resolve these
		/// methods against this Java class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/lorbevel/documentreader/api/utils/DrawRectangleView", typeof (DrawRectangleView));
	}
}
