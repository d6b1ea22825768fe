/*
 * Lets C# code call the Java editor class nested in ParamsCustomization and lets Java call back
 * into C# subclasses of it. Each public Set method puts its one argument into a one-slot JNI
 * argument array, calls the Java method of the same name through the shared peer members, and
 * wraps the editor that Java returns so that calls can be chained. Each Get...Handler and n_ pair
 * runs the other way. When Java calls one of these methods on an object whose managed type
 * overrides it, the n_ callback finds the managed peer, converts the Java argument and calls the
 * virtual C# method. String arguments become Java strings that are deleted in finally, object
 * arguments are passed by handle and kept alive until the call returns, and booleans are passed
 * straight in.
 */
using System;
using System.Runtime.CompilerServices;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Lorbevel.Documentreader.Api.Params {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='ParamsCustomization']"
	public partial class ParamsCustomization : global::Java.Lang.Object {

		// Metadata.xml XPath class reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='ParamsCustomization']/class[@name='CustomizationEditor']"
		public partial class CustomizationEditor : global::Java.Lang.Object {

			/// <summary>
			/// Binds this wrapper to the Java class named by the JNI path, where $ marks the nested
			/// class. Its InstanceMethods look up each method ID from an __id string and reuse it,
			/// so every Set method below goes through this one static field.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/lorbevel/documentreader/api/params/ParamsCustomization$CustomizationEditor", typeof (CustomizationEditor));

			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='ParamsCustomization']/class[@name='CustomizationEditor']/method[@name='setShowResultStatusMessages' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setShowResultStatusMessages", "(Z)Lcom/lorbevel/documentreader/api/params/ParamsCustomization$CustomizationEditor;", "GetSetShowResultStatusMessages_ZHandler")]
			public virtual unsafe global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor SetShowResultStatusMessages (bool showResultStatusMessages)
			{
				// The id is the Java method name, a dot, then the JNI signature. (Z) means one
				// boolean parameter, and the type after the closing parenthesis is the return
				// type, the editor itself, which is what lets callers chain setters.
				const string __id = "setShowResultStatusMessages.(Z)Lcom/lorbevel/documentreader/api/params/ParamsCustomization$CustomizationEditor;";
				// The finally block has nothing to release because a boolean crosses JNI by value.
				// The string and object setters below use the same shape to free or keep alive
				// their argument.
				try {
					// The one-slot argument array is allocated on the stack. It costs no heap
					// allocation and stays valid for the length of this call, which is all the JNI
					// invocation needs.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A C# bool maps directly to a JNI boolean, so true or false is copied into
					// the slot without any wrapper object.
					__args [0] = new JniArgumentValue (showResultStatusMessages);
					// The call is virtual, dispatched on this object's Java instance, so a Java
					// override of setShowResultStatusMessages is the one that runs.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					// TransferLocalRef gives the returned local reference to the lookup, which
					// takes ownership of it, so no DeleteLocalRef follows. A Java null gives a
					// zero handle and comes back as null. If the returned Java object already has
					// a managed peer, that peer is returned.
					return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			#pragma warning disable 0169
			/// <summary>
			/// This handler's name appears in the Register attribute of SetShowStatusMessages. The
			/// runtime calls it by that name when a managed subclass overrides the method, to get
			/// the delegate Java will call in place of the Java body.
			/// </summary>
			static Delegate GetSetShowStatusMessages_ZHandler ()
			{
				// The delegate is built once and stored in a static field, so later requests reuse
				// it and it stays reachable while Java may call through it. CreateDelegate wraps
				// n_SetShowStatusMessages_Z so that exceptions are handled at the JNI boundary,
				// and the Func shape matches the JNI environment, the receiver, the boolean
				// argument and the returned reference.
				if (cb_setShowStatusMessages_Z == null)
					cb_setShowStatusMessages_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_SetShowStatusMessages_Z);
				// Hands back the cached delegate whether it was just created or built by an
				// earlier call.
				return cb_setShowStatusMessages_Z;
			}

			/// <summary>
			/// Java calls this with its JNI environment pointer, a reference to the Java receiver
			/// and the boolean argument, which arrives as a plain value needing no conversion.
			/// </summary>
			[MethodImpl (MethodImplOptions.NoInlining)]
			static IntPtr n_SetShowStatusMessages_Z (IntPtr jnienv, IntPtr native__this, bool showStatusMessages)
			{
				// DoNotTransfer is used because the incoming reference belongs to the JNI call
				// frame, and Java frees it when this native method returns; taking ownership would
				// release it a second time. The lookup yields the managed instance bound to that
				// Java object.
				Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor __this = global::Java.Lang.Object.GetObject<Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Calls the virtual C# method, so the managed override runs. Its result is turned
				// into a new local reference that Java receives, or zero if the override returned
				// null.
				return JNIEnv.ToLocalJniHandle (__this.SetShowStatusMessages (showStatusMessages));
			}
			#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='ParamsCustomization']/class[@name='CustomizationEditor']/method[@name='setShowStatusMessages' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setShowStatusMessages", "(Z)Lcom/lorbevel/documentreader/api/params/ParamsCustomization$CustomizationEditor;", "GetSetShowStatusMessages_ZHandler")]
			public virtual unsafe global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor SetShowStatusMessages (bool showStatusMessages)
			{
				// Same boolean signature as the result-status setter. Java reaches a managed
				// override of this method through n_SetShowStatusMessages_Z above, while this body
				// is the path from C# into Java.
				const string __id = "setShowStatusMessages.(Z)Lcom/lorbevel/documentreader/api/params/ParamsCustomization$CustomizationEditor;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The flag is copied by value, so changing the caller's variable after this
					// point has no effect on the Java call.
					__args [0] = new JniArgumentValue (showStatusMessages);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					// Example: editor.SetShowStatusMessages(true).SetStatus(s) works because this
					// returns the editor Java returned, wrapped again for the next call.
					return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			#pragma warning disable 0169
			/// <summary>
			/// Connector for setStatus. All three parameters of the Func are IntPtr because the
			/// string arrives as a Java object reference, not as managed text.
			/// </summary>
			static Delegate GetSetStatus_Ljava_lang_String_Handler ()
			{
				// Same lazy caching as the boolean handler, which keeps one delegate alive for the
				// callback's whole lifetime.
				if (cb_setStatus_Ljava_lang_String_ == null)
					cb_setStatus_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetStatus_Ljava_lang_String_);
				return cb_setStatus_Ljava_lang_String_;
			}

			/// <summary>
			/// native_status is a JNI reference to a java.lang.String owned by the calling Java
			/// frame.
			/// </summary>
			[MethodImpl (MethodImplOptions.NoInlining)]
			static IntPtr n_SetStatus_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_status)
			{
				// The receiver is looked up without taking ownership, for the same reason as in
				// the boolean callback.
				Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor __this = global::Java.Lang.Object.GetObject<Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// GetString copies the Java characters into a new managed string and leaves the
				// reference to its owner. A zero handle becomes null, so an override must cope
				// with a null status.
				string status = JNIEnv.GetString (native_status, JniHandleOwnership.DoNotTransfer);
				// The override's return value goes back to Java as a fresh local reference.
				// Returning this from the override gives Java its own receiver back.
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetStatus (status));
				return __ret;
			}
			#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='ParamsCustomization']/class[@name='CustomizationEditor']/method[@name='setStatus' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setStatus", "(Ljava/lang/String;)Lcom/lorbevel/documentreader/api/params/ParamsCustomization$CustomizationEditor;", "GetSetStatus_Ljava_lang_String_Handler")]
			public virtual unsafe global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor SetStatus (string status)
			{
				// (Ljava/lang/String;) means one String parameter, with the editor again as the
				// return type.
				const string __id = "setStatus.(Ljava/lang/String;)Lcom/lorbevel/documentreader/api/params/ParamsCustomization$CustomizationEditor;";
				// NewString creates a Java string holding a copy of status as a local reference
				// owned by this method, which is why finally deletes it. It is created before the
				// try, so if creation fails there is nothing to delete.
				IntPtr native_status = JNIEnv.NewString (status);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The slot holds the reference, not the characters; Java reads the string
					// through it during the call.
					__args [0] = new JniArgumentValue (native_status);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					// Example: SetStatus(s) passes a copy of s to Java; the wrapper then takes the
					// returned editor reference, and the local string reference is deleted on the
					// next step.
					return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Deleting in finally frees the local reference whether or not the call
					// throws. Local references build up until the enclosing native frame returns,
					// so freeing them here stops repeated setter calls from filling the table.
					JNIEnv.DeleteLocalRef (native_status);
				}
			}

			#pragma warning disable 0169
			/// <summary>
			/// Connector for the background-color setter. It is cached and wrapped exactly like the
			/// status handler, and its delegate shape matches one string reference in and one
			/// editor reference out.
			/// </summary>
			static Delegate GetSetStatusBackgroundColor_Ljava_lang_String_Handler ()
			{
				if (cb_setStatusBackgroundColor_Ljava_lang_String_ == null)
					cb_setStatusBackgroundColor_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetStatusBackgroundColor_Ljava_lang_String_);
				return cb_setStatusBackgroundColor_Ljava_lang_String_;
			}

			/// <summary>
			/// The color arrives from Java as a String reference, not as a number.
			/// </summary>
			[MethodImpl (MethodImplOptions.NoInlining)]
			static IntPtr n_SetStatusBackgroundColor_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_statusBackgroundColor)
			{
				Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor __this = global::Java.Lang.Object.GetObject<Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The text is copied without any parsing or validation. Whatever format Java sent
				// reaches the override unchanged.
				string statusBackgroundColor = JNIEnv.GetString (native_statusBackgroundColor, JniHandleOwnership.DoNotTransfer);
				// Passes the override's returned editor back to Java as a new local reference.
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetStatusBackgroundColor (statusBackgroundColor));
				return __ret;
			}
			#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='ParamsCustomization']/class[@name='CustomizationEditor']/method[@name='setStatusBackgroundColor' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setStatusBackgroundColor", "(Ljava/lang/String;)Lcom/lorbevel/documentreader/api/params/ParamsCustomization$CustomizationEditor;", "GetSetStatusBackgroundColor_Ljava_lang_String_Handler")]
			public virtual unsafe global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor SetStatusBackgroundColor (string statusBackgroundColor)
			{
				// The signature takes a String, so the color stays text across the boundary in
				// both directions.
				const string __id = "setStatusBackgroundColor.(Ljava/lang/String;)Lcom/lorbevel/documentreader/api/params/ParamsCustomization$CustomizationEditor;";
				// The color string is not checked here. Any format check can only happen on the
				// Java side after this copy is made.
				IntPtr native_statusBackgroundColor = JNIEnv.NewString (statusBackgroundColor);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_statusBackgroundColor);
					// One virtual Java call per setter, so each setter is a separate crossing into
					// Java.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Releases the Java copy of the color even if the Java setter threw.
					JNIEnv.DeleteLocalRef (native_statusBackgroundColor);
				}
			}

			#pragma warning disable 0169
			/// <summary>
			/// Connector for the position-multiplier setter, whose Java parameter is a boxed
			/// java.lang.Float.
			/// </summary>
			static Delegate GetSetStatusPositionMultiplier_Ljava_lang_Float_Handler ()
			{
				if (cb_setStatusPositionMultiplier_Ljava_lang_Float_ == null)
					cb_setStatusPositionMultiplier_Ljava_lang_Float_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetStatusPositionMultiplier_Ljava_lang_Float_);
				return cb_setStatusPositionMultiplier_Ljava_lang_Float_;
			}

			/// <summary>
			/// The argument is a reference to a java.lang.Float object, not a primitive float, so
			/// Java may pass null.
			/// </summary>
			[MethodImpl (MethodImplOptions.NoInlining)]
			static IntPtr n_SetStatusPositionMultiplier_Ljava_lang_Float_ (IntPtr jnienv, IntPtr native__this, IntPtr native_statusPositionMultiplier)
			{
				Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor __this = global::Java.Lang.Object.GetObject<Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The boxed Float is wrapped without taking ownership of the frame's reference. A
				// zero handle gives a null Java.Lang.Float to the override.
				global::Java.Lang.Float statusPositionMultiplier = global::Java.Lang.Object.GetObject<global::Java.Lang.Float> (native_statusPositionMultiplier, JniHandleOwnership.DoNotTransfer);
				// The override decides what a null multiplier means. This callback passes it
				// through unchanged.
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetStatusPositionMultiplier (statusPositionMultiplier));
				return __ret;
			}
			#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='ParamsCustomization']/class[@name='CustomizationEditor']/method[@name='setStatusPositionMultiplier' and count(parameter)=1 and parameter[1][@type='java.lang.Float']]"
			[Register ("setStatusPositionMultiplier", "(Ljava/lang/Float;)Lcom/lorbevel/documentreader/api/params/ParamsCustomization$CustomizationEditor;", "GetSetStatusPositionMultiplier_Ljava_lang_Float_Handler")]
			public virtual unsafe global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor SetStatusPositionMultiplier (global::Java.Lang.Float statusPositionMultiplier)
			{
				// (Ljava/lang/Float;) is the boxed type, so C# callers pass a Java.Lang.Float such
				// as new Java.Lang.Float(0.5f), not a plain float.
				const string __id = "setStatusPositionMultiplier.(Ljava/lang/Float;)Lcom/lorbevel/documentreader/api/params/ParamsCustomization$CustomizationEditor;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Null maps to IntPtr.Zero, so Java receives null. Otherwise the wrapper's
					// existing handle is passed without creating a new reference, which is why
					// finally deletes nothing.
					__args [0] = new JniArgumentValue ((statusPositionMultiplier == null) ? IntPtr.Zero : ((global::Java.Lang.Object) statusPositionMultiplier).Handle);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// The slot held only the raw handle, and nothing else kept the wrapper
					// reachable. KeepAlive prevents the collector from finalizing it and releasing
					// its Java reference while Java is still using the handle.
					GC.KeepAlive (statusPositionMultiplier);
				}
			}

			#pragma warning disable 0169
			/// <summary>
			/// Connector for the text-color setter, built and cached on first request like the
			/// other string handlers.
			/// </summary>
			static Delegate GetSetStatusTextColor_Ljava_lang_String_Handler ()
			{
				if (cb_setStatusTextColor_Ljava_lang_String_ == null)
					cb_setStatusTextColor_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetStatusTextColor_Ljava_lang_String_);
				return cb_setStatusTextColor_Ljava_lang_String_;
			}

			/// <summary>
			/// Receives the color as a Java String reference owned by the calling frame.
			/// </summary>
			[MethodImpl (MethodImplOptions.NoInlining)]
			static IntPtr n_SetStatusTextColor_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_statusTextColor)
			{
				Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor __this = global::Java.Lang.Object.GetObject<Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Copies the color text into managed memory; a zero reference yields null.
				string statusTextColor = JNIEnv.GetString (native_statusTextColor, JniHandleOwnership.DoNotTransfer);
				// The override's result becomes the value Java gets back from its
				// setStatusTextColor call.
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetStatusTextColor (statusTextColor));
				return __ret;
			}
			#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='ParamsCustomization']/class[@name='CustomizationEditor']/method[@name='setStatusTextColor' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setStatusTextColor", "(Ljava/lang/String;)Lcom/lorbevel/documentreader/api/params/ParamsCustomization$CustomizationEditor;", "GetSetStatusTextColor_Ljava_lang_String_Handler")]
			public virtual unsafe global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor SetStatusTextColor (string statusTextColor)
			{
				// Same String-in, editor-out signature as setStatus and setStatusBackgroundColor.
				const string __id = "setStatusTextColor.(Ljava/lang/String;)Lcom/lorbevel/documentreader/api/params/ParamsCustomization$CustomizationEditor;";
				// Creates the Java string this method must delete. Its scope is exactly this call.
				IntPtr native_statusTextColor = JNIEnv.NewString (statusTextColor);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_statusTextColor);
					// The editor Java returns may be this same object. The lookup then reuses the
					// existing managed peer instead of making a second wrapper.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Frees the temporary Java string whether the call returned or threw.
					JNIEnv.DeleteLocalRef (native_statusTextColor);
				}
			}

			#pragma warning disable 0169
			/// <summary>
			/// Connector for the font setter, whose parameter is an android.graphics.Typeface
			/// object.
			/// </summary>
			static Delegate GetSetStatusTextFont_Landroid_graphics_Typeface_Handler ()
			{
				if (cb_setStatusTextFont_Landroid_graphics_Typeface_ == null)
					cb_setStatusTextFont_Landroid_graphics_Typeface_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetStatusTextFont_Landroid_graphics_Typeface_);
				return cb_setStatusTextFont_Landroid_graphics_Typeface_;
			}

			/// <summary>
			/// The font arrives as a reference to a Java Typeface, passed by identity rather than
			/// copied.
			/// </summary>
			[MethodImpl (MethodImplOptions.NoInlining)]
			static IntPtr n_SetStatusTextFont_Landroid_graphics_Typeface_ (IntPtr jnienv, IntPtr native__this, IntPtr native_statusTextFont)
			{
				Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor __this = global::Java.Lang.Object.GetObject<Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Wraps the Typeface without taking ownership. If the Java object already has a
				// managed peer, that peer is returned, so the override may get an instance C#
				// created earlier.
				global::Android.Graphics.Typeface statusTextFont = global::Java.Lang.Object.GetObject<global::Android.Graphics.Typeface> (native_statusTextFont, JniHandleOwnership.DoNotTransfer);
				// Returns the override's editor to Java as a new local reference.
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetStatusTextFont (statusTextFont));
				return __ret;
			}
			#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='ParamsCustomization']/class[@name='CustomizationEditor']/method[@name='setStatusTextFont' and count(parameter)=1 and parameter[1][@type='android.graphics.Typeface']]"
			[Register ("setStatusTextFont", "(Landroid/graphics/Typeface;)Lcom/lorbevel/documentreader/api/params/ParamsCustomization$CustomizationEditor;", "GetSetStatusTextFont_Landroid_graphics_Typeface_Handler")]
			public virtual unsafe global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor SetStatusTextFont (global::Android.Graphics.Typeface statusTextFont)
			{
				// (Landroid/graphics/Typeface;) names the platform font class, so C# passes an
				// Android.Graphics.Typeface instance.
				const string __id = "setStatusTextFont.(Landroid/graphics/Typeface;)Lcom/lorbevel/documentreader/api/params/ParamsCustomization$CustomizationEditor;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Example: SetStatusTextFont(null) puts IntPtr.Zero in the slot and Java
					// receives null. A real Typeface sends its own handle, with no copy and no new
					// reference.
					__args [0] = new JniArgumentValue ((statusTextFont == null) ? IntPtr.Zero : ((global::Java.Lang.Object) statusTextFont).Handle);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Keeps the Typeface wrapper reachable until Java has finished with its
					// handle, so finalization cannot release the reference mid-call.
					GC.KeepAlive (statusTextFont);
				}
			}

			#pragma warning disable 0169
			/// <summary>
			/// Connector for the text-size setter, taking a boxed java.lang.Integer.
			/// </summary>
			static Delegate GetSetStatusTextSize_Ljava_lang_Integer_Handler ()
			{
				if (cb_setStatusTextSize_Ljava_lang_Integer_ == null)
					cb_setStatusTextSize_Ljava_lang_Integer_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetStatusTextSize_Ljava_lang_Integer_);
				return cb_setStatusTextSize_Ljava_lang_Integer_;
			}

			/// <summary>
			/// The size comes as an Integer object reference, so null is possible in addition to
			/// any int value.
			/// </summary>
			[MethodImpl (MethodImplOptions.NoInlining)]
			static IntPtr n_SetStatusTextSize_Ljava_lang_Integer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_statusTextSize)
			{
				Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor __this = global::Java.Lang.Object.GetObject<Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Wraps the Integer without owning the reference; zero becomes a null
				// Java.Lang.Integer.
				global::Java.Lang.Integer statusTextSize = global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (native_statusTextSize, JniHandleOwnership.DoNotTransfer);
				// Passes the possibly null size straight to the override and returns its editor to
				// Java.
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetStatusTextSize (statusTextSize));
				return __ret;
			}
			#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='ParamsCustomization']/class[@name='CustomizationEditor']/method[@name='setStatusTextSize' and count(parameter)=1 and parameter[1][@type='java.lang.Integer']]"
			[Register ("setStatusTextSize", "(Ljava/lang/Integer;)Lcom/lorbevel/documentreader/api/params/ParamsCustomization$CustomizationEditor;", "GetSetStatusTextSize_Ljava_lang_Integer_Handler")]
			public virtual unsafe global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor SetStatusTextSize (global::Java.Lang.Integer statusTextSize)
			{
				// (Ljava/lang/Integer;) is the boxed type, so a plain C# int must be wrapped
				// before the call.
				const string __id = "setStatusTextSize.(Ljava/lang/Integer;)Lcom/lorbevel/documentreader/api/params/ParamsCustomization$CustomizationEditor;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Example: SetStatusTextSize(new Java.Lang.Integer(14)) passes that Integer's
					// handle; SetStatusTextSize(null) passes zero and Java sees null.
					__args [0] = new JniArgumentValue ((statusTextSize == null) ? IntPtr.Zero : ((global::Java.Lang.Object) statusTextSize).Handle);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Keeps the caller's Integer wrapper alive until the Java call has returned.
					GC.KeepAlive (statusTextSize);
				}
			}

			#pragma warning disable 0169
			/// <summary>
			/// Connector for the tint-color setter, cached like the other string connectors.
			/// </summary>
			static Delegate GetSetTintColor_Ljava_lang_String_Handler ()
			{
				if (cb_setTintColor_Ljava_lang_String_ == null)
					cb_setTintColor_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetTintColor_Ljava_lang_String_);
				return cb_setTintColor_Ljava_lang_String_;
			}

			/// <summary>
			/// The tint arrives as a Java String reference.
			/// </summary>
			[MethodImpl (MethodImplOptions.NoInlining)]
			static IntPtr n_SetTintColor_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_tintColor)
			{
				Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor __this = global::Java.Lang.Object.GetObject<Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Copies the tint text; a null Java string becomes a null managed string.
				string tintColor = JNIEnv.GetString (native_tintColor, JniHandleOwnership.DoNotTransfer);
				// Sends the override's result back to Java as a new local reference.
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetTintColor (tintColor));
				return __ret;
			}
			#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='ParamsCustomization']/class[@name='CustomizationEditor']/method[@name='setTintColor' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setTintColor", "(Ljava/lang/String;)Lcom/lorbevel/documentreader/api/params/ParamsCustomization$CustomizationEditor;", "GetSetTintColor_Ljava_lang_String_Handler")]
			public virtual unsafe global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor SetTintColor (string tintColor)
			{
				// Same String signature as the other color setters, which keeps colors as text
				// across JNI.
				const string __id = "setTintColor.(Ljava/lang/String;)Lcom/lorbevel/documentreader/api/params/ParamsCustomization$CustomizationEditor;";
				// Owned local reference to the tint text. The finally block below is its only
				// release point.
				IntPtr native_tintColor = JNIEnv.NewString (tintColor);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_tintColor);
					// The returned reference is owned by the wrapper lookup, separate from the
					// argument reference deleted below.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Frees the tint string whether or not the Java setter succeeded.
					JNIEnv.DeleteLocalRef (native_tintColor);
				}
			}

			#pragma warning disable 0169
			/// <summary>
			/// Connector for setToolbarSize, whose boxed Float parameter is named height on both
			/// sides.
			/// </summary>
			static Delegate GetSetToolbarSize_Ljava_lang_Float_Handler ()
			{
				if (cb_setToolbarSize_Ljava_lang_Float_ == null)
					cb_setToolbarSize_Ljava_lang_Float_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetToolbarSize_Ljava_lang_Float_);
				return cb_setToolbarSize_Ljava_lang_Float_;
			}

			/// <summary>
			/// The toolbar size arrives as a java.lang.Float reference, so Java can send null.
			/// </summary>
			[MethodImpl (MethodImplOptions.NoInlining)]
			static IntPtr n_SetToolbarSize_Ljava_lang_Float_ (IntPtr jnienv, IntPtr native__this, IntPtr native_height)
			{
				Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor __this = global::Java.Lang.Object.GetObject<Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Wraps the boxed height without owning it; zero gives null.
				global::Java.Lang.Float height = global::Java.Lang.Object.GetObject<global::Java.Lang.Float> (native_height, JniHandleOwnership.DoNotTransfer);
				// Hands the height to the managed override unchanged and returns its editor to
				// Java.
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetToolbarSize (height));
				return __ret;
			}
			#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='ParamsCustomization']/class[@name='CustomizationEditor']/method[@name='setToolbarSize' and count(parameter)=1 and parameter[1][@type='java.lang.Float']]"
			[Register ("setToolbarSize", "(Ljava/lang/Float;)Lcom/lorbevel/documentreader/api/params/ParamsCustomization$CustomizationEditor;", "GetSetToolbarSize_Ljava_lang_Float_Handler")]
			public virtual unsafe global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor SetToolbarSize (global::Java.Lang.Float height)
			{
				// The method is called setToolbarSize but its one parameter is named height. Both
				// names refer to the same boxed Float.
				const string __id = "setToolbarSize.(Ljava/lang/Float;)Lcom/lorbevel/documentreader/api/params/ParamsCustomization$CustomizationEditor;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null height maps to IntPtr.Zero; otherwise the Float wrapper's handle is
					// passed directly.
					__args [0] = new JniArgumentValue ((height == null) ? IntPtr.Zero : ((global::Java.Lang.Object) height).Handle);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Keeps the height wrapper reachable through the call, because only its raw
					// handle was stored.
					GC.KeepAlive (height);
				}
			}

			#pragma warning disable 0169
			/// <summary>
			/// Connector for the torch-off image setter, whose parameter is an
			/// android.graphics.drawable.Drawable.
			/// </summary>
			static Delegate GetSetTorchImageOff_Landroid_graphics_drawable_Drawable_Handler ()
			{
				if (cb_setTorchImageOff_Landroid_graphics_drawable_Drawable_ == null)
					cb_setTorchImageOff_Landroid_graphics_drawable_Drawable_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetTorchImageOff_Landroid_graphics_drawable_Drawable_);
				return cb_setTorchImageOff_Landroid_graphics_drawable_Drawable_;
			}

			/// <summary>
			/// The image arrives as a Drawable reference; the object is shared with Java, not
			/// copied.
			/// </summary>
			[MethodImpl (MethodImplOptions.NoInlining)]
			static IntPtr n_SetTorchImageOff_Landroid_graphics_drawable_Drawable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_torchImageOff)
			{
				Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor __this = global::Java.Lang.Object.GetObject<Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Wraps the Drawable without taking ownership. Any Drawable subclass comes through
				// as the Drawable wrapper type or its existing managed peer.
				global::Android.Graphics.Drawables.Drawable torchImageOff = global::Java.Lang.Object.GetObject<global::Android.Graphics.Drawables.Drawable> (native_torchImageOff, JniHandleOwnership.DoNotTransfer);
				// Passes the image to the override and returns the editor it gives back.
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetTorchImageOff (torchImageOff));
				return __ret;
			}
			#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='ParamsCustomization']/class[@name='CustomizationEditor']/method[@name='setTorchImageOff' and count(parameter)=1 and parameter[1][@type='android.graphics.drawable.Drawable']]"
			[Register ("setTorchImageOff", "(Landroid/graphics/drawable/Drawable;)Lcom/lorbevel/documentreader/api/params/ParamsCustomization$CustomizationEditor;", "GetSetTorchImageOff_Landroid_graphics_drawable_Drawable_Handler")]
			public virtual unsafe global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor SetTorchImageOff (global::Android.Graphics.Drawables.Drawable torchImageOff)
			{
				// (Landroid/graphics/drawable/Drawable;) accepts any platform Drawable, so callers
				// may pass a subclass instance.
				const string __id = "setTorchImageOff.(Landroid/graphics/drawable/Drawable;)Lcom/lorbevel/documentreader/api/params/ParamsCustomization$CustomizationEditor;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Null sends Java a null image. Otherwise the Drawable's own handle is used,
					// so later changes made to that Drawable are seen by whatever Java keeps.
					__args [0] = new JniArgumentValue ((torchImageOff == null) ? IntPtr.Zero : ((global::Java.Lang.Object) torchImageOff).Handle);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Prevents the Drawable wrapper from being finalized while Java holds only its
					// raw handle during the call.
					GC.KeepAlive (torchImageOff);
				}
			}

			#pragma warning disable 0169
			/// <summary>
			/// Connector for the torch-on image setter. It mirrors the torch-off connector with its
			/// own cached delegate.
			/// </summary>
			static Delegate GetSetTorchImageOn_Landroid_graphics_drawable_Drawable_Handler ()
			{
				if (cb_setTorchImageOn_Landroid_graphics_drawable_Drawable_ == null)
					cb_setTorchImageOn_Landroid_graphics_drawable_Drawable_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetTorchImageOn_Landroid_graphics_drawable_Drawable_);
				return cb_setTorchImageOn_Landroid_graphics_drawable_Drawable_;
			}

			/// <summary>
			/// Receives the torch-on Drawable as a reference owned by the Java frame.
			/// </summary>
			[MethodImpl (MethodImplOptions.NoInlining)]
			static IntPtr n_SetTorchImageOn_Landroid_graphics_drawable_Drawable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_torchImageOn)
			{
				Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor __this = global::Java.Lang.Object.GetObject<Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Wraps the Drawable without ownership; zero gives a null image to the override.
				global::Android.Graphics.Drawables.Drawable torchImageOn = global::Java.Lang.Object.GetObject<global::Android.Graphics.Drawables.Drawable> (native_torchImageOn, JniHandleOwnership.DoNotTransfer);
				// The override's returned editor is converted to a fresh local reference for Java.
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetTorchImageOn (torchImageOn));
				return __ret;
			}
			#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.documentreader.api.params']/class[@name='ParamsCustomization']/class[@name='CustomizationEditor']/method[@name='setTorchImageOn' and count(parameter)=1 and parameter[1][@type='android.graphics.drawable.Drawable']]"
			[Register ("setTorchImageOn", "(Landroid/graphics/drawable/Drawable;)Lcom/lorbevel/documentreader/api/params/ParamsCustomization$CustomizationEditor;", "GetSetTorchImageOn_Landroid_graphics_drawable_Drawable_Handler")]
			public virtual unsafe global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor SetTorchImageOn (global::Android.Graphics.Drawables.Drawable torchImageOn)
			{
				// Same Drawable signature as setTorchImageOff. The two setters give the two torch
				// states separate images.
				const string __id = "setTorchImageOn.(Landroid/graphics/drawable/Drawable;)Lcom/lorbevel/documentreader/api/params/ParamsCustomization$CustomizationEditor;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Passes null as IntPtr.Zero, or the Drawable's existing handle with no new
					// reference to delete.
					__args [0] = new JniArgumentValue ((torchImageOn == null) ? IntPtr.Zero : ((global::Java.Lang.Object) torchImageOn).Handle);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Params.ParamsCustomization.CustomizationEditor> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Last guard in this class against early collection of an argument wrapper:
					// the Drawable stays alive until the Java setter returns.
					GC.KeepAlive (torchImageOn);
				}
			}

		}
	}
}
