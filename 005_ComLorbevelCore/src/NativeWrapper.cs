/*
 * Binds the Java class com/lorbevel/core/NativeWrapper so managed code can call its methods and a
 * managed subclass can override them for Java callers. Every call goes through the static _members
 * table: each public virtual method puts its arguments in a stackalloc'd JniArgumentValue array,
 * invokes the Java method by a "name.descriptor" id, and converts the returned local reference to
 * a managed value. For calls from Java, the runtime uses the third Register string to call a
 * Get...Handler, which returns a cached delegate over the matching n_ method. Arrays are copied
 * back after each call, so element changes made by the callee reach the caller.
 */
using System;
using System.Text;

using Android.Runtime;
using Java.Interop;

namespace Com.Lorbevel.Core {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.lorbevel.core']/class[@name='NativeWrapper']"
	[global::Android.Runtime.Register ("com/lorbevel/core/NativeWrapper", DoNotGenerateAcw=true)]
	public class NativeWrapper : global::Java.Lang.Object {

		/// <summary>
		/// Raw JNI handle of the bound Java class, read from the shared _members table rather than
		/// looked up again on each access.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the runtime the same _members table the methods below use, so lookups of method
		/// and field ids for this type are cached in one place.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1908:AvoidTypesThatRequireJit", Justification = "Registration is required for marshaling.")]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report the bound Java class and managed type. The
		/// runtime compares them with an instance's actual type when it dispatches calls, so a
		/// managed subclass is dispatched separately from this class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1908:AvoidTypesThatRequireJit", Justification = "Registration is required for marshaling.")]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1908:AvoidTypesThatRequireJit", Justification = "Registration is required for marshaling.")]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java object; transfer tells the base class
		/// whether it takes ownership of javaReference or must leave it to the caller.
		/// </summary>
		protected NativeWrapper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Shared by all instance and static calls in this class. Every id string passed to it must
		/// match the Java method name and JNI descriptor exactly, or the lookup fails at call time.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/lorbevel/core/NativeWrapper", typeof (NativeWrapper));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.lorbevel.core']/class[@name='NativeWrapper']/constructor[@name='NativeWrapper' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe NativeWrapper () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means a Java peer is already attached to this instance, so no
			// second Java object is created.
			if (Handle != IntPtr.Zero)
				return;
			// Allocates the Java object for the runtime type of this instance, which may be a
			// managed subclass rather than NativeWrapper itself.
			global::Java.Interop.JniObjectReference __o = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
			// Attaching the handle before FinishCreateInstance registers this object as the peer,
			// so any callbacks made while the Java constructor runs resolve to this instance.
			// TransferLocalRef hands the local reference over to this object.
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the Java no-argument constructor "()V" on the object allocated above.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Starts null and is filled on the first request from the runtime. Later requests reuse
		/// the same delegate instead of creating a new wrapper each time.
		/// </summary>
		static Delegate? cb_AddPKDCertificates_arrayLcom_lorbevel_core_PKDCertificate_;
#pragma warning disable 0169
		/// <summary>
		/// Named by the third argument of the Register attribute on AddPKDCertificates. It wraps
		/// the n_ method in a _JniMarshal_PPL_V delegate: env and this pointers, one object
		/// argument, and a void return.
		/// </summary>
		static Delegate GetAddPKDCertificates_arrayLcom_lorbevel_core_PKDCertificate_Handler ()
		{
			if (cb_AddPKDCertificates_arrayLcom_lorbevel_core_PKDCertificate_ == null)
				cb_AddPKDCertificates_arrayLcom_lorbevel_core_PKDCertificate_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AddPKDCertificates_arrayLcom_lorbevel_core_PKDCertificate_);
			return cb_AddPKDCertificates_arrayLcom_lorbevel_core_PKDCertificate_;
		}

		/// <summary>
		/// Entry point when Java code calls AddPKDCertificates on an object whose managed type
		/// overrides it. The call is routed to the virtual managed method.
		/// </summary>
		static void n_AddPKDCertificates_arrayLcom_lorbevel_core_PKDCertificate_ (IntPtr jnienv, IntPtr native__this, IntPtr native_certificates)
		{
			// DoNotTransfer is used because jnienv, native__this and native_certificates are
			// borrowed from the Java caller, which keeps ownership of them.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Core.NativeWrapper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var certificates = (global::Com.Lorbevel.Core.PKDCertificate[]?) JNIEnv.GetArray (native_certificates, JniHandleOwnership.DoNotTransfer, typeof (global::Com.Lorbevel.Core.PKDCertificate));
			__this.AddPKDCertificates (certificates!);
			// Writes the managed array back into the caller's Java array, so elements the override
			// replaced are visible to Java. This is skipped when Java passed null.
			if (certificates != null)
				JNIEnv.CopyArray (certificates, native_certificates);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.core']/class[@name='NativeWrapper']/method[@name='AddPKDCertificates' and count(parameter)=1 and parameter[1][@type='com.lorbevel.core.PKDCertificate[]']]"
		[Register ("AddPKDCertificates", "([Lcom/lorbevel/core/PKDCertificate;)V", "GetAddPKDCertificates_arrayLcom_lorbevel_core_PKDCertificate_Handler")]
		public virtual unsafe void AddPKDCertificates (global::Com.Lorbevel.Core.PKDCertificate[] certificates)
		{
			// Builds a Java PKDCertificate[] local reference from the managed array. The finally
			// block below releases it.
			IntPtr native_certificates = JNIEnv.NewArray (certificates);
			try {
				// Stack space for the single JNI argument. It lives only for this call, so nothing
				// needs to free it.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_certificates);
				// The id is the Java name followed by the descriptor. In
				// "([Lcom/lorbevel/core/PKDCertificate;)V", "[L...;" is an array of that class and
				// "V" is a void return.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("AddPKDCertificates.([Lcom/lorbevel/core/PKDCertificate;)V", this, __args);
			} finally {
				// Copies elements back from the Java array, so replacements made on the Java side
				// show up in the caller's managed array. The local reference is then deleted to
				// keep the JNI local reference table from filling during long loops.
				if (certificates != null) {
					JNIEnv.CopyArray (native_certificates, certificates);
					JNIEnv.DeleteLocalRef (native_certificates);
				}
				// Keeps the managed array reachable until the JNI call and the copy-back have
				// finished.
				GC.KeepAlive (certificates);
			}
		}

		/// <summary>
		/// Cached delegate for ClearPKDCertificates. It uses _JniMarshal_PP_V: only the env and
		/// this pointers, no arguments, and a void return.
		/// </summary>
		static Delegate? cb_ClearPKDCertificates;
#pragma warning disable 0169
		static Delegate GetClearPKDCertificatesHandler ()
		{
			if (cb_ClearPKDCertificates == null)
				cb_ClearPKDCertificates = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ClearPKDCertificates);
			return cb_ClearPKDCertificates;
		}

		/// <summary>
		/// Java-to-managed path for ClearPKDCertificates. There are no arguments to unwrap, so it
		/// only resolves the managed peer and calls the virtual method.
		/// </summary>
		static void n_ClearPKDCertificates (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Core.NativeWrapper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ClearPKDCertificates ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.core']/class[@name='NativeWrapper']/method[@name='ClearPKDCertificates' and count(parameter)=0]"
		[Register ("ClearPKDCertificates", "()V", "GetClearPKDCertificatesHandler")]
		public virtual unsafe void ClearPKDCertificates ()
		{
			// A null argument pointer is passed because the descriptor "()V" takes no parameters.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("ClearPKDCertificates.()V", this, null);
		}

		static Delegate? cb_GetDocumentImages_Landroid_content_Context_;
#pragma warning disable 0169
		static Delegate GetGetDocumentImages_Landroid_content_Context_Handler ()
		{
			// _JniMarshal_PPL_L matches the n_ method below: env, this, one object argument (the
			// Context), and an object handle as the return value.
			if (cb_GetDocumentImages_Landroid_content_Context_ == null)
				cb_GetDocumentImages_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetDocumentImages_Landroid_content_Context_);
			return cb_GetDocumentImages_Landroid_content_Context_;
		}

		static IntPtr n_GetDocumentImages_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Core.NativeWrapper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			// Turns the managed Bitmap[] returned by the override into a new Java array local
			// reference. The Java caller receives it as the method result.
			IntPtr __ret = JNIEnv.NewArray (__this.GetDocumentImages (context!));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.core']/class[@name='NativeWrapper']/method[@name='GetDocumentImages' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("GetDocumentImages", "(Landroid/content/Context;)[Landroid/graphics/Bitmap;", "GetGetDocumentImages_Landroid_content_Context_Handler")]
		public virtual unsafe global::Android.Graphics.Bitmap[] GetDocumentImages (global::Android.Content.Context context)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null context becomes IntPtr.Zero, which Java receives as null.
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("GetDocumentImages.(Landroid/content/Context;)[Landroid/graphics/Bitmap;", this, __args);
				// The descriptor ends in "[Landroid/graphics/Bitmap;", so the result is a Java
				// Bitmap array. TransferLocalRef lets GetArray take over and release the local
				// reference while it builds the managed Bitmap[].
				return (global::Android.Graphics.Bitmap[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Android.Graphics.Bitmap));
			} finally {
				// Keeps context alive until Java has returned, because only its raw handle was
				// placed in the argument array.
				GC.KeepAlive (context);
			}
		}

		static Delegate? cb_GetImageResults_Landroid_content_Context_;
#pragma warning disable 0169
		static Delegate GetGetImageResults_Landroid_content_Context_Handler ()
		{
			if (cb_GetImageResults_Landroid_content_Context_ == null)
				cb_GetImageResults_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetImageResults_Landroid_content_Context_);
			return cb_GetImageResults_Landroid_content_Context_;
		}

		static IntPtr n_GetImageResults_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Core.NativeWrapper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			// This returns a single Bitmap, not an array, so a local JNI handle to that object is
			// returned instead of a new array.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetImageResults (context!));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.core']/class[@name='NativeWrapper']/method[@name='GetImageResults' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("GetImageResults", "(Landroid/content/Context;)Landroid/graphics/Bitmap;", "GetGetImageResults_Landroid_content_Context_Handler")]
		public virtual unsafe global::Android.Graphics.Bitmap? GetImageResults (global::Android.Content.Context context)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("GetImageResults.(Landroid/content/Context;)Landroid/graphics/Bitmap;", this, __args);
				// GetObject takes ownership of the returned local reference. The result is
				// declared nullable, so a null Java return comes back as null here.
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (context);
			}
		}

		static Delegate? cb_GetRichDocumentImages_Landroid_content_Context_;
#pragma warning disable 0169
		static Delegate GetGetRichDocumentImages_Landroid_content_Context_Handler ()
		{
			if (cb_GetRichDocumentImages_Landroid_content_Context_ == null)
				cb_GetRichDocumentImages_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetRichDocumentImages_Landroid_content_Context_);
			return cb_GetRichDocumentImages_Landroid_content_Context_;
		}

		static IntPtr n_GetRichDocumentImages_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Core.NativeWrapper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.NewArray (__this.GetRichDocumentImages (context!));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.core']/class[@name='NativeWrapper']/method[@name='GetRichDocumentImages' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("GetRichDocumentImages", "(Landroid/content/Context;)[Lcom/lorbevel/core/ImageResult;", "GetGetRichDocumentImages_Landroid_content_Context_Handler")]
		public virtual unsafe global::Com.Lorbevel.Core.ImageResult[] GetRichDocumentImages (global::Android.Content.Context context)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("GetRichDocumentImages.(Landroid/content/Context;)[Lcom/lorbevel/core/ImageResult;", this, __args);
				// Same pattern as GetDocumentImages, but the descriptor's
				// "[Lcom/lorbevel/core/ImageResult;" makes the elements ImageResult peers.
				return (global::Com.Lorbevel.Core.ImageResult[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Lorbevel.Core.ImageResult));
			} finally {
				GC.KeepAlive (context);
			}
		}

		static Delegate? cb_Process_Landroid_content_Context_IarrayBLjava_lang_String_;
#pragma warning disable 0169
		static Delegate GetProcess_Landroid_content_Context_IarrayBLjava_lang_String_Handler ()
		{
			// _JniMarshal_PPLILL_L lines up with the n_ signature: env, this, Context (L), command
			// (I), byte[] (L), String (L), and a String handle (L) as the return.
			if (cb_Process_Landroid_content_Context_IarrayBLjava_lang_String_ == null)
				cb_Process_Landroid_content_Context_IarrayBLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLILL_L) n_Process_Landroid_content_Context_IarrayBLjava_lang_String_);
			return cb_Process_Landroid_content_Context_IarrayBLjava_lang_String_;
		}

		/// <summary>
		/// The parameter order follows the descriptor
		/// "(Landroid/content/Context;I[BLjava/lang/String;)". The int command arrives as a plain
		/// value, and the three object arguments arrive as borrowed handles.
		/// </summary>
		static IntPtr n_Process_Landroid_content_Context_IarrayBLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, int command, IntPtr native_data, IntPtr native__params)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Core.NativeWrapper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			// Converts the Java byte[] to a managed byte[]. The result is null when Java passed
			// null.
			var data = (byte[]?) JNIEnv.GetArray (native_data, JniHandleOwnership.DoNotTransfer, typeof (byte));
			string? p1 = JNIEnv.GetString (native__params, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.NewString (__this.Process (context!, command, data!, p1!));
			// After the override returns, the managed bytes are written back to the Java array, so
			// in-place changes reach the Java caller. The result string was already created before
			// this step.
			if (data != null)
				JNIEnv.CopyArray (data, native_data);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.core']/class[@name='NativeWrapper']/method[@name='Process' and count(parameter)=4 and parameter[1][@type='android.content.Context'] and parameter[2][@type='int'] and parameter[3][@type='byte[]'] and parameter[4][@type='java.lang.String']]"
		[Register ("Process", "(Landroid/content/Context;I[BLjava/lang/String;)Ljava/lang/String;", "GetProcess_Landroid_content_Context_IarrayBLjava_lang_String_Handler")]
		public virtual unsafe string? Process (global::Android.Content.Context context, int command, byte[] data, string @params)
		{
			// Both the Java byte[] and the Java String are created before the try block. The
			// finally block releases them after the call, whether it succeeds or throws.
			IntPtr native_data = JNIEnv.NewArray (data);
			IntPtr native__params = JNIEnv.NewString (@params);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (command);
				__args [2] = new JniArgumentValue (native_data);
				__args [3] = new JniArgumentValue (native__params);
				// The descriptor
				// "(Landroid/content/Context;I[BLjava/lang/String;)Ljava/lang/String;" reads as
				// Context, int, byte[], String returning String. This is what tells this Process
				// apart from the five-argument overload.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("Process.(Landroid/content/Context;I[BLjava/lang/String;)Ljava/lang/String;", this, __args);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Any bytes the Java method changed are copied back into data before the native
				// array's local reference is deleted.
				if (data != null) {
					JNIEnv.CopyArray (native_data, data);
					JNIEnv.DeleteLocalRef (native_data);
				}
				// The params string is released in all cases, because it was only an input.
				JNIEnv.DeleteLocalRef (native__params);
				GC.KeepAlive (context);
				GC.KeepAlive (data);
			}
		}

		static Delegate? cb_Process_Landroid_content_Context_IarrayLcom_lorbevel_core_ImageResult_Ljava_lang_String_arrayB;
#pragma warning disable 0169
		static Delegate GetProcess_Landroid_content_Context_IarrayLcom_lorbevel_core_ImageResult_Ljava_lang_String_arrayBHandler ()
		{
			if (cb_Process_Landroid_content_Context_IarrayLcom_lorbevel_core_ImageResult_Ljava_lang_String_arrayB == null)
				cb_Process_Landroid_content_Context_IarrayLcom_lorbevel_core_ImageResult_Ljava_lang_String_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLILLL_L) n_Process_Landroid_content_Context_IarrayLcom_lorbevel_core_ImageResult_Ljava_lang_String_arrayB);
			return cb_Process_Landroid_content_Context_IarrayLcom_lorbevel_core_ImageResult_Ljava_lang_String_arrayB;
		}

		/// <summary>
		/// Handles Java calls to the five-argument Process. The values are unwrapped in descriptor
		/// order: Context, int, ImageResult[], String, and byte[].
		/// </summary>
		static IntPtr n_Process_Landroid_content_Context_IarrayLcom_lorbevel_core_ImageResult_Ljava_lang_String_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_context, int command, IntPtr native_imgData, IntPtr native__params, IntPtr native_data)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Core.NativeWrapper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			var imgData = (global::Com.Lorbevel.Core.ImageResult[]?) JNIEnv.GetArray (native_imgData, JniHandleOwnership.DoNotTransfer, typeof (global::Com.Lorbevel.Core.ImageResult));
			string? p2 = JNIEnv.GetString (native__params, JniHandleOwnership.DoNotTransfer);
			var data = (byte[]?) JNIEnv.GetArray (native_data, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// Both arrays are passed to the override first. The copy-backs below then push any
			// element changes to the two Java arrays.
			IntPtr __ret = JNIEnv.NewString (__this.Process (context!, command, imgData!, p2!, data!));
			if (imgData != null)
				JNIEnv.CopyArray (imgData, native_imgData);
			if (data != null)
				JNIEnv.CopyArray (data, native_data);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.core']/class[@name='NativeWrapper']/method[@name='Process' and count(parameter)=5 and parameter[1][@type='android.content.Context'] and parameter[2][@type='int'] and parameter[3][@type='com.lorbevel.core.ImageResult[]'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='byte[]']]"
		[Register ("Process", "(Landroid/content/Context;I[Lcom/lorbevel/core/ImageResult;Ljava/lang/String;[B)Ljava/lang/String;", "GetProcess_Landroid_content_Context_IarrayLcom_lorbevel_core_ImageResult_Ljava_lang_String_arrayBHandler")]
		public virtual unsafe string? Process (global::Android.Content.Context context, int command, global::Com.Lorbevel.Core.ImageResult[] imgData, string @params, byte[] data)
		{
			// Three local references are created up front: the ImageResult array, the params
			// string, and the byte array. Each one is released in the finally block.
			IntPtr native_imgData = JNIEnv.NewArray (imgData);
			IntPtr native__params = JNIEnv.NewString (@params);
			IntPtr native_data = JNIEnv.NewArray (data);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (command);
				__args [2] = new JniArgumentValue (native_imgData);
				__args [3] = new JniArgumentValue (native__params);
				__args [4] = new JniArgumentValue (native_data);
				// Java picks the overload from the full descriptor. Here
				// "[Lcom/lorbevel/core/ImageResult;" and a trailing "[B" select the five-argument
				// Process.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("Process.(Landroid/content/Context;I[Lcom/lorbevel/core/ImageResult;Ljava/lang/String;[B)Ljava/lang/String;", this, __args);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// The two arrays are each copied back and released only when their managed side is
				// non-null. The params string is always released.
				if (imgData != null) {
					JNIEnv.CopyArray (native_imgData, imgData);
					JNIEnv.DeleteLocalRef (native_imgData);
				}
				JNIEnv.DeleteLocalRef (native__params);
				if (data != null) {
					JNIEnv.CopyArray (native_data, data);
					JNIEnv.DeleteLocalRef (native_data);
				}
				// All three managed references stay reachable until the copy-backs are done,
				// because only raw handles were passed to Java.
				GC.KeepAlive (context);
				GC.KeepAlive (imgData);
				GC.KeepAlive (data);
			}
		}

		static Delegate? cb_ReadRFID_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetReadRFID_Ljava_lang_String_Handler ()
		{
			if (cb_ReadRFID_Ljava_lang_String_ == null)
				cb_ReadRFID_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_ReadRFID_Ljava_lang_String_);
			return cb_ReadRFID_Ljava_lang_String_;
		}

		static IntPtr n_ReadRFID_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native__params)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Core.NativeWrapper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native__params, JniHandleOwnership.DoNotTransfer);
			// The managed result string is converted to a new Java String local reference, which
			// becomes the return value seen by Java.
			IntPtr __ret = JNIEnv.NewString (__this.ReadRFID (p0!));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.core']/class[@name='NativeWrapper']/method[@name='ReadRFID' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("ReadRFID", "(Ljava/lang/String;)Ljava/lang/String;", "GetReadRFID_Ljava_lang_String_Handler")]
		public virtual unsafe string? ReadRFID (string @params)
		{
			// Creates a Java String local reference for the call. The finally block deletes it
			// even if the Java method throws.
			IntPtr native__params = JNIEnv.NewString (@params);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native__params);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("ReadRFID.(Ljava/lang/String;)Ljava/lang/String;", this, __args);
				// TransferLocalRef lets GetString release the returned local reference after
				// reading the characters.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native__params);
			}
		}

		static Delegate? cb_SetSender_Ljava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetSetSender_Ljava_lang_Object_Handler ()
		{
			if (cb_SetSender_Ljava_lang_Object_ == null)
				cb_SetSender_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetSender_Ljava_lang_Object_);
			return cb_SetSender_Ljava_lang_Object_;
		}

		static void n_SetSender_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_requestDataTransceiver)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Core.NativeWrapper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The argument is typed as plain java.lang.Object, so it is wrapped as a generic
			// Java.Lang.Object rather than a more specific peer.
			var requestDataTransceiver = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_requestDataTransceiver, JniHandleOwnership.DoNotTransfer);
			__this.SetSender (requestDataTransceiver!);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.core']/class[@name='NativeWrapper']/method[@name='SetSender' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
		[Register ("SetSender", "(Ljava/lang/Object;)V", "GetSetSender_Ljava_lang_Object_Handler")]
		public virtual unsafe void SetSender (global::Java.Lang.Object requestDataTransceiver)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null requestDataTransceiver becomes a Java null. KeepAlive in finally keeps
				// the managed peer alive until Java has returned.
				__args [0] = new JniArgumentValue ((requestDataTransceiver == null) ? IntPtr.Zero : ((global::Java.Lang.Object) requestDataTransceiver).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("SetSender.(Ljava/lang/Object;)V", this, __args);
			} finally {
				GC.KeepAlive (requestDataTransceiver);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.core']/class[@name='NativeWrapper']/method[@name='getNativeWrapper' and count(parameter)=0]"
		[Register ("getNativeWrapper", "()Lcom/lorbevel/core/NativeWrapper;", "")]
		public static unsafe global::Com.Lorbevel.Core.NativeWrapper? GetNativeWrapper ()
		{
			// This is a static method, and its Register attribute has an empty connector, so there
			// is no handler and Java calls to it never reach managed code.
			const string __id = "getNativeWrapper.()Lcom/lorbevel/core/NativeWrapper;";
			// Passes null arguments, matching the "()" in the descriptor, and returns a
			// NativeWrapper local reference. GetObject either maps it to an existing managed peer
			// or wraps it.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Core.NativeWrapper> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.core']/class[@name='NativeWrapper']/method[@name='initNativeWrapper' and count(parameter)=0]"
		[Register ("initNativeWrapper", "()Lcom/lorbevel/core/NativeWrapper;", "")]
		public static unsafe global::Com.Lorbevel.Core.NativeWrapper? InitNativeWrapper ()
		{
			// Same static-call pattern as GetNativeWrapper, but it invokes the Java method named
			// initNativeWrapper.
			const string __id = "initNativeWrapper.()Lcom/lorbevel/core/NativeWrapper;";
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Core.NativeWrapper> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate? cb_setEnableLogs_Z;
#pragma warning disable 0169
		static Delegate GetSetEnableLogs_ZHandler ()
		{
			// _JniMarshal_PPZ_V takes env, this, a JNI boolean (Z), and returns void.
			if (cb_setEnableLogs_Z == null)
				cb_setEnableLogs_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetEnableLogs_Z);
			return cb_setEnableLogs_Z;
		}

		/// <summary>
		/// The boolean arrives directly as a value, so only the this pointer needs converting to a
		/// managed peer.
		/// </summary>
		static void n_SetEnableLogs_Z (IntPtr jnienv, IntPtr native__this, bool enableLogs)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Core.NativeWrapper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetEnableLogs (enableLogs);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.core']/class[@name='NativeWrapper']/method[@name='setEnableLogs' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setEnableLogs", "(Z)V", "GetSetEnableLogs_ZHandler")]
		public virtual unsafe void SetEnableLogs (bool enableLogs)
		{
			// The Java method name here is lowercase setEnableLogs. The id must keep that exact
			// spelling, together with the descriptor "(Z)V", for the method lookup to succeed.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (enableLogs);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setEnableLogs.(Z)V", this, __args);
		}

	}
}
