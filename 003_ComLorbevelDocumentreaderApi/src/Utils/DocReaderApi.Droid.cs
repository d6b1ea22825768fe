#pragma warning disable 1591

using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Lorbevel.Documentreader.Api.Utils {
	/// <summary>
	/// Binds the existing Java class named here; DoNotGenerateAcw stops the build from producing a
	/// Java-side wrapper class for this type.
	/// </summary>
	[global::Android.Runtime.Register ("com/lorbevel/documentreader/api/utils/Common", DoNotGenerateAcw=true)]
	public class Common : global::Java.Lang.Object {
		/// <summary>
		/// Hides the base member of the same name so that callers get this Java class's JNI handle,
		/// taken from _members.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returns this type's own member table, so that lookups made by the base Java.Lang.Object
		/// resolve against this Java class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer says whether this wrapper takes
		/// ownership of javaReference.
		/// </summary>
		protected Common (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe Common () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";
			
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// The managed runtime type is passed so that a subclass gets created against its own
			// Java class. The handle must be attached before FinishCreateInstance, so the new Java
			// object already has its managed peer when construction completes.
			global::Java.Interop.JniObjectReference o = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <summary>
		/// One table per class caches the JNI class and the method and field IDs, looked up by the
		/// "name.signature" strings that every wrapper below passes.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/lorbevel/documentreader/api/utils/Common", typeof (Common));

		[global::Android.Runtime.Register ("concatenateByteArrays", "([B[B)[B", "")]
		public static unsafe byte[] ConcatenateByteArrays (byte[] mostSignificant, byte[] leastSignificant)
		{
			// Both arrays are copied into new Java arrays. Each becomes a local reference that
			// this method must free.
			IntPtr native_mostSignificant = JNIEnv.NewArray (mostSignificant);
			IntPtr native_leastSignificant = JNIEnv.NewArray (leastSignificant);
			try {
				// The stack buffer holds exactly one slot per parameter in the JNI signature, in
				// signature order.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_mostSignificant);
				__args [1] = new JniArgumentValue (native_leastSignificant);
				// The key must match the Java method's name and descriptor exactly, otherwise the
				// method lookup fails when called.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("concatenateByteArrays.([B[B)[B", __args);
				// Copies the returned Java array into a new managed byte[], and TransferLocalRef
				// releases the returned local reference.
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				// Copies the Java array's current contents back into the caller's array, so any
				// change made on the Java side is visible after the call. The null checks keep
				// copy-back and release off arguments that were passed as null.
				if (mostSignificant != null) {
					JNIEnv.CopyArray (native_mostSignificant, mostSignificant);
					JNIEnv.DeleteLocalRef (native_mostSignificant);
				}
				if (leastSignificant != null) {
					JNIEnv.CopyArray (native_leastSignificant, leastSignificant);
					JNIEnv.DeleteLocalRef (native_leastSignificant);
				}
				// Keeps the managed arrays reachable until the native call and copy-back are done.
				GC.KeepAlive (mostSignificant);
				GC.KeepAlive (leastSignificant);
			}
		}

		[global::Android.Runtime.Register ("convertRect", "(Landroid/graphics/Rect;Landroid/view/View;Landroid/view/View;Z)Landroid/graphics/Rect;", "")]
		public static unsafe global::Android.Graphics.Rect ConvertRect (global::Android.Graphics.Rect fromRect, global::Android.Views.View fromView, global::Android.Views.View toView, bool doFlip)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				// A null managed argument is sent as a zero handle, which Java receives as null. A
				// non-null argument passes its existing handle, so the Java method sees the same
				// Rect object and not a copy.
				__args [0] = new JniArgumentValue (fromRect == null ? IntPtr.Zero : ((global::Java.Lang.Object) fromRect).Handle);
				__args [1] = new JniArgumentValue (fromView == null ? IntPtr.Zero : ((global::Java.Lang.Object) fromView).Handle);
				__args [2] = new JniArgumentValue (toView == null ? IntPtr.Zero : ((global::Java.Lang.Object) toView).Handle);
				__args [3] = new JniArgumentValue (doFlip);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("convertRect.(Landroid/graphics/Rect;Landroid/view/View;Landroid/view/View;Z)Landroid/graphics/Rect;", __args);
				// Wraps the returned Rect and takes ownership of its local reference, so the
				// caller holds a managed peer.
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.Rect> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (fromRect);
				GC.KeepAlive (fromView);
				GC.KeepAlive (toView);
			}
		}

		[global::Android.Runtime.Register ("deleteDirectory", "(Ljava/lang/String;)Z", "")]
		public static unsafe bool DeleteDirectory (string dirPath)
		{
			// Strings are converted one way only: a Java string is created, and it is deleted in
			// finally without any copy-back.
			IntPtr native_dirPath = JNIEnv.NewString (dirPath);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_dirPath);
				// The boolean comes straight from the Java method and is returned unchanged.
				var __rm = _members.StaticMethods.InvokeBooleanMethod ("deleteDirectory.(Ljava/lang/String;)Z", __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_dirPath);
			}
		}

		[global::Android.Runtime.Register ("deleteFile", "(Ljava/lang/String;)Z", "")]
		public static unsafe bool DeleteFile (string path)
		{
			// Same pattern as DeleteDirectory: one local Java string, freed whether or not the
			// call throws.
			IntPtr native_path = JNIEnv.NewString (path);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_path);
				var __rm = _members.StaticMethods.InvokeBooleanMethod ("deleteFile.(Ljava/lang/String;)Z", __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_path);
			}
		}

		[global::Android.Runtime.Register ("encodeYUV420SP", "([B[III)V", "")]
		public static unsafe void EncodeYUV420SP (byte[] yuv420sp, int[] argb, int width, int height)
		{
			// Both arrays are marshalled in, and after the void call both are copied back.
			// Copy-back is the only way the caller sees data that the Java method wrote into
			// either array.
			IntPtr native_yuv420sp = JNIEnv.NewArray (yuv420sp);
			IntPtr native_argb = JNIEnv.NewArray (argb);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_yuv420sp);
				__args [1] = new JniArgumentValue (native_argb);
				// Width and height are passed by value as JNI ints, with no checks here against
				// the array lengths.
				__args [2] = new JniArgumentValue (width);
				__args [3] = new JniArgumentValue (height);
				_members.StaticMethods.InvokeVoidMethod ("encodeYUV420SP.([B[III)V", __args);
			} finally {
				if (yuv420sp != null) {
					JNIEnv.CopyArray (native_yuv420sp, yuv420sp);
					JNIEnv.DeleteLocalRef (native_yuv420sp);
				}
				if (argb != null) {
					JNIEnv.CopyArray (native_argb, argb);
					JNIEnv.DeleteLocalRef (native_argb);
				}
				GC.KeepAlive (yuv420sp);
				GC.KeepAlive (argb);
			}
		}

		[global::Android.Runtime.Register ("getNV21", "(IILandroid/graphics/Bitmap;)[B", "")]
		public static unsafe byte[] GetNV21 (int inputWidth, int inputHeight, global::Android.Graphics.Bitmap scaled)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (inputWidth);
				__args [1] = new JniArgumentValue (inputHeight);
				// Only the Bitmap handle crosses over, so no pixel data is copied on the way in;
				// the result comes back as a new managed byte[].
				__args [2] = new JniArgumentValue (scaled == null ? IntPtr.Zero : ((global::Java.Lang.Object) scaled).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getNV21.(IILandroid/graphics/Bitmap;)[B", __args);
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				GC.KeepAlive (scaled);
			}
		}

		[global::Android.Runtime.Register ("longToByteArray", "(J)[B", "")]
		public static unsafe byte[] LongToByteArray (long value)
		{
			// No local references are created here, so no try/finally block is needed; the long is
			// passed as a JNI long.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (value);
			var __rm = _members.StaticMethods.InvokeObjectMethod ("longToByteArray.(J)[B", __args);
			return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		[global::Android.Runtime.Register ("moveFile", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "")]
		public static unsafe void MoveFile (string inputPath, string inputFile, string outputPath)
		{
			// Three local Java strings are created before the call, and all three are deleted in
			// finally. An exception raised by the Java method reaches the caller only after that
			// cleanup has run.
			IntPtr native_inputPath = JNIEnv.NewString (inputPath);
			IntPtr native_inputFile = JNIEnv.NewString (inputFile);
			IntPtr native_outputPath = JNIEnv.NewString (outputPath);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_inputPath);
				__args [1] = new JniArgumentValue (native_inputFile);
				__args [2] = new JniArgumentValue (native_outputPath);
				_members.StaticMethods.InvokeVoidMethod ("moveFile.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_inputPath);
				JNIEnv.DeleteLocalRef (native_inputFile);
				JNIEnv.DeleteLocalRef (native_outputPath);
			}
		}

		[global::Android.Runtime.Register ("safePutKeyValue", "(Lorg/json/JSONObject;Ljava/lang/String;Ljava/lang/String;)V", "")]
		public static unsafe void SafePutKeyValue (global::Org.Json.JSONObject @object, string key, string value)
		{
			IntPtr native_key = JNIEnv.NewString (key);
			IntPtr native_value = JNIEnv.NewString (value);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// The JSONObject is passed by its handle, so the Java method works on the same
				// object that the caller's wrapper refers to.
				__args [0] = new JniArgumentValue (@object == null ? IntPtr.Zero : ((global::Java.Lang.Object) @object).Handle);
				__args [1] = new JniArgumentValue (native_key);
				__args [2] = new JniArgumentValue (native_value);
				_members.StaticMethods.InvokeVoidMethod ("safePutKeyValue.(Lorg/json/JSONObject;Ljava/lang/String;Ljava/lang/String;)V", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_key);
				JNIEnv.DeleteLocalRef (native_value);
				GC.KeepAlive (@object);
			}
		}

		[global::Android.Runtime.Register ("saveFrame", "(Landroid/content/Context;[BIILjava/lang/String;Z)V", "")]
		public static unsafe void SaveFrame (global::Android.Content.Context context, byte[] frame, int width, int height, string name, bool isNewThread)
		{
			// The frame array is copied into Java and copied back afterwards, like the other array
			// wrappers.
			IntPtr native_frame = JNIEnv.NewArray (frame);
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [6];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (native_frame);
				__args [2] = new JniArgumentValue (width);
				__args [3] = new JniArgumentValue (height);
				__args [4] = new JniArgumentValue (native_name);
				__args [5] = new JniArgumentValue (isNewThread);
				_members.StaticMethods.InvokeVoidMethod ("saveFrame.(Landroid/content/Context;[BIILjava/lang/String;Z)V", __args);
			} finally {
				// Only the frame is guarded by a null check. The name reference is deleted without
				// a check.
				if (frame != null) {
					JNIEnv.CopyArray (native_frame, frame);
					JNIEnv.DeleteLocalRef (native_frame);
				}
				JNIEnv.DeleteLocalRef (native_name);
				GC.KeepAlive (context);
				GC.KeepAlive (frame);
			}
		}

		[global::Android.Runtime.Register ("shiftBitmap", "(Landroid/graphics/Bitmap;FF)Landroid/graphics/Bitmap;", "")]
		public static unsafe global::Android.Graphics.Bitmap ShiftBitmap (global::Android.Graphics.Bitmap originalBitmap, float shiftXFactor, float shiftYFactor)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// Bitmaps pass by handle and the two factors pass by value as JNI floats.
				__args [0] = new JniArgumentValue (originalBitmap == null ? IntPtr.Zero : ((global::Java.Lang.Object) originalBitmap).Handle);
				__args [1] = new JniArgumentValue (shiftXFactor);
				__args [2] = new JniArgumentValue (shiftYFactor);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("shiftBitmap.(Landroid/graphics/Bitmap;FF)Landroid/graphics/Bitmap;", __args);
				// Returns a Bitmap wrapper that owns the returned local reference.
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (originalBitmap);
			}
		}

		[global::Android.Runtime.Register ("toBase64", "(Landroid/graphics/Bitmap;)Ljava/lang/String;", "")]
		public static unsafe string ToBase64 (global::Android.Graphics.Bitmap bitmap)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (bitmap == null ? IntPtr.Zero : ((global::Java.Lang.Object) bitmap).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("toBase64.(Landroid/graphics/Bitmap;)Ljava/lang/String;", __args);
				// Copies the returned Java string into a managed string and releases the local
				// reference.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (bitmap);
			}
		}
	}
}

namespace Com.Lorbevel.Documentreader.Api.Utils {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.lorbevel.documentreader.api.utils']/class[@name='DocReaderBitmap']"
	[global::Android.Runtime.Register ("com/lorbevel/documentreader/api/utils/DocReaderBitmap", DoNotGenerateAcw=true)]
	public abstract class DocReaderBitmap : global::Java.Lang.Object {
		/// <summary>
		/// Delegate caches, one for each Java method that a managed subclass can override. The
		/// matching Get...Handler methods fill each one on first use.
		/// </summary>
		static Delegate cb_getBitmap;
		static Delegate cb_getBitmap_Landroid_graphics_Bitmap_CompressFormat_I;
		static Delegate cb_imageBase64;
		// Metadata.xml XPath field reference: path='/api/package[@name="com.lorbevel.documentreader.api.utils"]/class[@name="DocReaderBitmap"]/field[@name="data"]'
		[global::Android.Runtime.Register ("data")]
		protected System.Collections.Generic.IList<byte> Data {
			get {
				return global::Android.Runtime.JavaArray<byte>.FromJniHandle (_members.InstanceFields.GetObjectValue ("data.[B", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// A write converts the list into a new Java array and stores it in the field. The
				// local reference is then deleted, and the field keeps its own reference to the
				// array.
				IntPtr __dest = global::Android.Runtime.JavaArray<byte>.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("data.[B", this, new JniObjectReference (__dest));
				} finally {
					JNIEnv.DeleteLocalRef (__dest);
				}
			}
		}

		/// <summary>
		/// Returns the JNI handle of this abstract Java class.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when the runtime wraps an existing Java instance, for example through
		/// DocReaderBitmapInvoker.
		/// </summary>
		protected DocReaderBitmap (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe DocReaderBitmap () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";
			
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			global::Java.Interop.JniObjectReference o = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <summary>
		/// Named in the Register attribute of the Bitmap getter, so it is called when native
		/// methods for a managed subclass are registered. The delegate is built once and then
		/// reused.
		/// </summary>
		static Delegate GetGetBitmapHandler ()
		{
			if (cb_getBitmap == null)
				cb_getBitmap = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetBitmap);
			return cb_getBitmap;
		}

		/// <summary>
		/// Entry point when Java calls getBitmap. It looks up the managed peer without taking
		/// ownership of the Java reference, then reads the virtual Bitmap property so that a
		/// managed override runs. The result goes back as a new local reference.
		/// </summary>
		static IntPtr n_GetBitmap (IntPtr jnienv, IntPtr native__this)
		{
			DocReaderBitmap __this = global::Java.Lang.Object.GetObject<DocReaderBitmap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Bitmap);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.utils']/class[@name='DocReaderBitmap']/method[@name='getBitmap' and count(parameter)=0]"
		public virtual unsafe global::Android.Graphics.Bitmap Bitmap {
			[global::Android.Runtime.Register ("getBitmap", "()Landroid/graphics/Bitmap;", "GetGetBitmapHandler")]
			get {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getBitmap.()Landroid/graphics/Bitmap;", this, null);
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Lazily builds and caches the delegate that Java uses to call the two-argument getBitmap.
		/// </summary>
		static Delegate GetGetBitmap_Landroid_graphics_Bitmap_CompressFormat_IHandler ()
		{
			if (cb_getBitmap_Landroid_graphics_Bitmap_CompressFormat_I == null)
				cb_getBitmap_Landroid_graphics_Bitmap_CompressFormat_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_L) n_GetBitmap_Landroid_graphics_Bitmap_CompressFormat_I);
			return cb_getBitmap_Landroid_graphics_Bitmap_CompressFormat_I;
		}

		/// <summary>
		/// Wraps the incoming CompressFormat handle without taking ownership, then calls the
		/// virtual managed GetBitmap with the given quality unchanged.
		/// </summary>
		static IntPtr n_GetBitmap_Landroid_graphics_Bitmap_CompressFormat_I (IntPtr jnienv, IntPtr native__this, IntPtr native_compressFormat, int quality)
		{
			DocReaderBitmap __this = global::Java.Lang.Object.GetObject<DocReaderBitmap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Graphics.Bitmap.CompressFormat compressFormat = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap.CompressFormat> (native_compressFormat, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetBitmap (compressFormat, quality));
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.utils']/class[@name='DocReaderBitmap']/method[@name='getBitmap' and count(parameter)=2 and parameter[1][@type='android.graphics.Bitmap.CompressFormat'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register ("getBitmap", "(Landroid/graphics/Bitmap$CompressFormat;I)Landroid/graphics/Bitmap;", "GetGetBitmap_Landroid_graphics_Bitmap_CompressFormat_IHandler")]
		public virtual unsafe global::Android.Graphics.Bitmap GetBitmap (global::Android.Graphics.Bitmap.CompressFormat compressFormat, int quality)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (compressFormat == null ? IntPtr.Zero : ((global::Java.Lang.Object) compressFormat).Handle);
				__args [1] = new JniArgumentValue (quality);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getBitmap.(Landroid/graphics/Bitmap$CompressFormat;I)Landroid/graphics/Bitmap;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (compressFormat);
			}
		}

		/// <summary>
		/// Lazily builds and caches the delegate for imageBase64 callbacks from Java.
		/// </summary>
		static Delegate GetImageBase64Handler ()
		{
			if (cb_imageBase64 == null)
				cb_imageBase64 = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ImageBase64);
			return cb_imageBase64;
		}

		/// <summary>
		/// Creates a new Java string from the managed override's result, and that string is
		/// returned to the Java caller.
		/// </summary>
		static IntPtr n_ImageBase64 (IntPtr jnienv, IntPtr native__this)
		{
			DocReaderBitmap __this = global::Java.Lang.Object.GetObject<DocReaderBitmap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.ImageBase64 ());
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.utils']/class[@name='DocReaderBitmap']/method[@name='imageBase64' and count(parameter)=0]"
		[global::Android.Runtime.Register ("imageBase64", "()Ljava/lang/String;", "GetImageBase64Handler")]
		public virtual unsafe string ImageBase64 ()
		{
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("imageBase64.()Ljava/lang/String;", this, null);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Member table for the abstract class, shared by its constructor, field access and virtual
		/// calls.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/lorbevel/documentreader/api/utils/DocReaderBitmap", typeof (DocReaderBitmap));

	}

	/// <summary>
	/// A concrete subclass that the runtime can create when it has to wrap a Java DocReaderBitmap
	/// and no managed subclass matches.
	/// </summary>
	[global::Android.Runtime.Register ("com/lorbevel/documentreader/api/utils/DocReaderBitmap", DoNotGenerateAcw=true)]
	internal class DocReaderBitmapInvoker : DocReaderBitmap {
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Uses the same Java class name but records DocReaderBitmapInvoker as the managed type,
		/// which is what ThresholdType reports.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/lorbevel/documentreader/api/utils/DocReaderBitmap", typeof (DocReaderBitmapInvoker));

		/// <summary>
		/// Adopts an existing Java handle; the transfer value decides ownership, as in the base
		/// constructor.
		/// </summary>
		public DocReaderBitmapInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}
	}
}
