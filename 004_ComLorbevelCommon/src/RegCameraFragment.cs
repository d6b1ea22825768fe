/*
 * Exposes an abstract Java camera fragment to managed code and lets managed subclasses implement
 * its abstract members or override its virtual ones. Calls from C# into Java go through the static
 * JniPeerMembers table, keyed by "javaName.signature" strings. Calls from Java into an overriding
 * subclass come through static n_ methods, which the runtime gets from the Get...Handler connector
 * named in each Register attribute. Protected Java fields appear as properties that read or write
 * the Java field on every access. The nested Area wraps a weighted rectangle, and each callback
 * interface has an invoker that wraps Java-side implementations.
 */
#pragma warning disable 1591

using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Lorbevel.Common {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.lorbevel.common']/class[@name='RegCameraFragment']"
	[global::Android.Runtime.Register ("com/lorbevel/common/RegCameraFragment", DoNotGenerateAcw=true)]
	public abstract class RegCameraFragment : global::AndroidX.Fragment.App.Fragment {
		// Metadata.xml XPath class reference: path="/api/package[@name='com.lorbevel.common']/class[@name='RegCameraFragment.Area']"
		[global::Android.Runtime.Register ("com/lorbevel/common/RegCameraFragment$Area", DoNotGenerateAcw=true)]
		public class Area : global::Java.Lang.Object {
			/// <summary>
			/// Member table for the Java Area class. It resolves and caches the field and
			/// constructor IDs that the members below look up by "name.signature" strings. Because
			/// it is static, every Area instance shares it.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/lorbevel/common/RegCameraFragment$Area", typeof (global::Com.Lorbevel.Common.RegCameraFragment.Area));

			/// <summary>
			/// Raw JNI handle of the Java Area class. It is declared new so it hides the class_ref
			/// inherited from Java.Lang.Object, and it is read from the shared member table instead
			/// of being stored per instance.
			/// </summary>
			internal static new global::System.IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Returning the Area table here makes the runtime resolve this object's fields and
			/// constructor against the Java Area class rather than against java.lang.Object.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Java class the runtime checks when it decides how to dispatch calls on this wrapper.
			/// It is the Area class itself, the same for all instances.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Managed counterpart of ThresholdClass. When GetType() differs from this type, the
			/// runtime knows the object is a managed subclass of Area.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps a Java Area that already exists instead of creating one. transfer says whether
			/// the wrapper takes over the given reference (TransferLocalRef) or leaves it with the
			/// caller (DoNotTransfer).
			/// </summary>
			protected Area (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbevel.common']/class[@name='RegCameraFragment.Area']/field[@name='rect']"
			[Register ("rect")]
			public unsafe global::Android.Graphics.Rect? Rect {
				// Reads the Java field on every access and keeps no managed copy, so a Rect
				// replaced on the Java side shows up on the next read.
				get {
					// Field key: the Java field name followed by its JNI type descriptor, here the
					// class android.graphics.Rect.
					const string __id = "rect.Landroid/graphics/Rect;";
					
					var __v = _members.InstanceFields.GetObjectValue (__id, this);
					// The field read returns a local reference. TransferLocalRef hands it to the
					// returned wrapper, so repeated reads do not accumulate local references.
					return global::Java.Lang.Object.GetObject<global::Android.Graphics.Rect> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
				// Stores a Rect into the Java field. After the store, the Java object holds its
				// own reference, independent of the temporary one made here.
				set {
					const string __id = "rect.Landroid/graphics/Rect;";
					
					// Creates a fresh local JNI reference for value so it can be passed to
					// SetValue.
					IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					// try/finally releases the local reference even if SetValue throws.
					try {
						_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
					} finally {
						// Deleting the local reference does not clear the field, because the field
						// keeps its own reference to the Rect.
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbevel.common']/class[@name='RegCameraFragment.Area']/field[@name='weight']"
			[Register ("weight")]
			public unsafe int Weight {
				// Reads the Java int field directly each time. "I" is the JNI descriptor for int.
				get {
					const string __id = "weight.I";
					
					var __v = _members.InstanceFields.GetInt32Value (__id, this);
					return __v;
				}
				set {
					const string __id = "weight.I";
					
					// A primitive travels by value, so unlike the Rect setter there is no
					// reference to create or release.
					_members.InstanceFields.SetValue (__id, this, value);
				}
			}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.lorbevel.common']/class[@name='RegCameraFragment.Area']/constructor[@name='RegCameraFragment.Area' and count(parameter)=2 and parameter[1][@type='android.graphics.Rect'] and parameter[2][@type='int']]"
			[Register (".ctor", "(Landroid/graphics/Rect;I)V", "")]
			public unsafe Area (global::Android.Graphics.Rect? rect, int weight) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// If this wrapper is already bound to a Java object, for instance when the Java
				// side created the object first, the constructor returns without allocating a
				// second Java instance.
				if (Handle != IntPtr.Zero)
					return;

				try {
					// Argument slots follow the Java signature "(Landroid/graphics/Rect;I)V": for
					// new Area(r, 5), slot 0 gets r's handle and slot 1 gets 5. stackalloc keeps
					// them off the heap, so there is nothing to free.
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					// A null rect is passed as a zero handle, which Java receives as null.
					__args [0] = new JniArgumentValue ((rect == null) ? IntPtr.Zero : ((global::Java.Lang.Object) rect).Handle);
					__args [1] = new JniArgumentValue (weight);
					// Allocates the Java object. Passing GetType() lets a managed subclass of Area
					// get an instance of its own Java class rather than a plain Area.
					var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/graphics/Rect;I)V", GetType (), __args);
					// The handle is bound before the Java constructor runs, so any call that
					// constructor makes back into managed code already finds this wrapper.
					// Swapping this line with the next would break that.
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					// Runs the Java constructor with this signature on the object allocated above,
					// with the same two arguments.
					_members.InstanceMethods.FinishCreateInstance ("(Landroid/graphics/Rect;I)V", this, __args);
				} finally {
					// Keeps the rect wrapper reachable until the JNI calls finish, so the raw
					// handle copied into the argument slot stays valid throughout.
					global::System.GC.KeepAlive (rect);
				}
			}

		}

		/// <summary>
		/// Member table for the Java fragment class. Every C#-to-Java method, property and field
		/// wrapper below resolves its Java ID through it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/lorbevel/common/RegCameraFragment", typeof (global::Com.Lorbevel.Common.RegCameraFragment));

		/// <summary>
		/// JNI handle of the Java fragment class. It hides the class_ref of the AndroidX Fragment
		/// base wrapper.
		/// </summary>
		internal static new global::System.IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Points the runtime at this class's member table rather than the table of the Fragment
		/// base.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Java class used in the runtime's dispatch decision for this wrapper and for every
		/// managed subclass of it.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Paired with ThresholdClass. Because the class is abstract, any live instance has a
		/// GetType() that differs from this value.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java fragment. Since the class is abstract, only
		/// a subclass constructor can chain to it.
		/// </summary>
		protected RegCameraFragment (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Maps to the Java no-argument constructor "()V". Because the class is abstract, it only
		/// runs as the base call of a managed subclass constructor.
		/// </summary>
		[Register (".ctor", "()V", "")]
		public unsafe RegCameraFragment () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means the Java object already exists and is bound, so nothing more
			// is created.
			if (Handle != IntPtr.Zero)
				return;

			// GetType() here is always a managed subclass, because the class is abstract. The Java
			// object allocated is therefore of that subclass's Java class, through which Java
			// calls reach the overridden members.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// Binding the handle before the Java constructor runs lets constructor code that calls
			// an overridden member reach this instance.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the Java no-argument constructor. There are no arguments, so null is passed.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Cached delegate for Java calls to getCurrentExposure. It is created once on the first
		/// request and then shared by all instances of all subclasses.
		/// </summary>
		static Delegate? cb_getCurrentExposure;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in the Register attribute of CurrentExposure. The runtime calls it while
		/// registering a managed subclass's native methods, and Java invokes the delegate it
		/// returns.
		/// </summary>
		static Delegate GetGetCurrentExposureHandler ()
		{
			// Lazy creation: the delegate is built only the first time it is needed.
			// JNINativeWrapper.CreateDelegate wraps n_GetCurrentExposure so that a managed
			// exception is handled by the runtime instead of unwinding through Java frames.
			if (cb_getCurrentExposure == null)
				cb_getCurrentExposure = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetCurrentExposure);
			return cb_getCurrentExposure;
		}

		/// <summary>
		/// Entry point from Java. jnienv is the calling thread's JNI environment and native__this
		/// is the Java fragment; both are borrowed for the duration of the call.
		/// </summary>
		static int n_GetCurrentExposure (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer looks up or creates the managed peer without taking ownership of the
			// borrowed this reference. The ! only silences the nullable warning and adds no check.
			global::Com.Lorbevel.Common.RegCameraFragment __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Common.RegCameraFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Dispatches to the subclass implementation. The int becomes the Java int return
			// value.
			return __this.CurrentExposure;
		}
#pragma warning restore 0169

		/// <summary>
		/// Abstract, so there is no Java body to call from C#. Every concrete subclass must supply
		/// the value, and Java gets it only through the callback above.
		/// </summary>
		public abstract int CurrentExposure {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.common']/class[@name='RegCameraFragment']/method[@name='getCurrentExposure' and count(parameter)=0]"
			[Register ("getCurrentExposure", "()I", "GetGetCurrentExposureHandler")]
			get;
		}

		/// <summary>
		/// Non-virtual and without a connector. Managed subclasses cannot override it, and the
		/// empty third Register argument means Java never calls into managed code for it.
		/// </summary>
		public unsafe int CamId {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.common']/class[@name='RegCameraFragment']/method[@name='getCamId' and count(parameter)=0]"
			[Register ("getCamId", "()I", "")]
			get {
				// InvokeNonvirtual runs exactly the fragment's own getCamId, even if a Java
				// subclass overrides it. Each read is a new JNI call.
				var __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method ("getCamId.()I", this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Follows the same non-virtual pattern as CamId: a plain read through JNI with nothing to
		/// override.
		/// </summary>
		public unsafe int CameraFacing {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.common']/class[@name='RegCameraFragment']/method[@name='getCameraFacing' and count(parameter)=0]"
			[Register ("getCameraFacing", "()I", "")]
			get {
				// The key pairs the method name with "()I", meaning no parameters and an int
				// result.
				var __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method ("getCameraFacing.()I", this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Non-virtual orientation getter. Each access is a separate JNI call, so reading it
		/// repeatedly in a loop pays that cost each time.
		/// </summary>
		public unsafe int CameraOrientation {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.common']/class[@name='RegCameraFragment']/method[@name='getCameraOrientation' and count(parameter)=0]"
			[Register ("getCameraOrientation", "()I", "")]
			get {
				var __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method ("getCameraOrientation.()I", this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Delegate cache for getDefaultZoom, filled by the connector below on first use.
		/// </summary>
		static Delegate? cb_getDefaultZoom;
#pragma warning disable 0169
		/// <summary>
		/// Connector for the protected DefaultZoom. The runtime only consults it when a managed
		/// subclass overrides that property.
		/// </summary>
		static Delegate GetGetDefaultZoomHandler ()
		{
			if (cb_getDefaultZoom == null)
				cb_getDefaultZoom = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetDefaultZoom);
			return cb_getDefaultZoom;
		}

		/// <summary>
		/// Java reaches this when getDefaultZoom is called on a fragment whose managed class
		/// overrides DefaultZoom.
		/// </summary>
		static int n_GetDefaultZoom (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Common.RegCameraFragment __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Common.RegCameraFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.DefaultZoom;
		}
#pragma warning restore 0169

		/// <summary>
		/// Protected virtual. A subclass may override it, and Java code calling getDefaultZoom then
		/// receives the override's value through the connector.
		/// </summary>
		protected virtual unsafe int DefaultZoom {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.common']/class[@name='RegCameraFragment']/method[@name='getDefaultZoom' and count(parameter)=0]"
			[Register ("getDefaultZoom", "()I", "GetGetDefaultZoomHandler")]
			get {
				const string __id = "getDefaultZoom.()I";
			
				// InvokeVirtual makes a virtual Java call when the object is exactly the declared
				// type and a non-virtual call when it is a managed subclass. An override that
				// calls base.DefaultZoom therefore reaches the Java implementation instead of
				// looping back into itself.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Delegate cache for getExposureStep. The "F" in its signature marks a float result.
		/// </summary>
		static Delegate? cb_getExposureStep;
#pragma warning disable 0169
		/// <summary>
		/// Connector for ExposureStep. It is used only when a managed subclass overrides that
		/// property.
		/// </summary>
		static Delegate GetGetExposureStepHandler ()
		{
			if (cb_getExposureStep == null)
				cb_getExposureStep = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_F) n_GetExposureStep);
			return cb_getExposureStep;
		}

		/// <summary>
		/// Returns the overriding subclass's float to the Java caller.
		/// </summary>
		static float n_GetExposureStep (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Common.RegCameraFragment __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Common.RegCameraFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ExposureStep;
		}
#pragma warning restore 0169

		/// <summary>
		/// Virtual float getter. Without an override, it returns whatever the Java implementation
		/// computes.
		/// </summary>
		public virtual unsafe float ExposureStep {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.common']/class[@name='RegCameraFragment']/method[@name='getExposureStep' and count(parameter)=0]"
			[Register ("getExposureStep", "()F", "GetGetExposureStepHandler")]
			get {
				const string __id = "getExposureStep.()F";
			
				// InvokeVirtualSingleMethod reads a Java float, which is System.Single in C#.
				var __rm = _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Delegate cache for getFocalLength, shared across all instances once created.
		/// </summary>
		static Delegate? cb_getFocalLength;
#pragma warning disable 0169
		static Delegate GetGetFocalLengthHandler ()
		{
			if (cb_getFocalLength == null)
				cb_getFocalLength = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_F) n_GetFocalLength);
			return cb_getFocalLength;
		}

		/// <summary>
		/// Java-to-managed path for getFocalLength on a subclass that overrides FocalLength.
		/// </summary>
		static float n_GetFocalLength (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Common.RegCameraFragment __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Common.RegCameraFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.FocalLength;
		}
#pragma warning restore 0169

		/// <summary>
		/// Virtual float getter. Its dispatch rule matches DefaultZoom, so an override can safely
		/// call the base getter.
		/// </summary>
		public virtual unsafe float FocalLength {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.common']/class[@name='RegCameraFragment']/method[@name='getFocalLength' and count(parameter)=0]"
			[Register ("getFocalLength", "()F", "GetGetFocalLengthHandler")]
			get {
				const string __id = "getFocalLength.()F";
			
				// The result comes straight from the Java method and is not stored on the managed
				// side.
				var __rm = _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Delegate cache for the abstract getFrameFormat.
		/// </summary>
		static Delegate? cb_getFrameFormat;
#pragma warning disable 0169
		static Delegate GetGetFrameFormatHandler ()
		{
			if (cb_getFrameFormat == null)
				cb_getFrameFormat = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetFrameFormat);
			return cb_getFrameFormat;
		}

		/// <summary>
		/// Java asks the managed subclass for its frame format through this callback.
		/// </summary>
		static int n_GetFrameFormat (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Common.RegCameraFragment __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Common.RegCameraFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.FrameFormat;
		}
#pragma warning restore 0169

		/// <summary>
		/// Abstract int getter. Concrete subclasses must implement it, because Java has no body of
		/// its own to fall back to.
		/// </summary>
		public abstract int FrameFormat {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.common']/class[@name='RegCameraFragment']/method[@name='getFrameFormat' and count(parameter)=0]"
			[Register ("getFrameFormat", "()I", "GetGetFrameFormatHandler")]
			get;
		}

		/// <summary>
		/// Delegate cache for getFrameHeight. Each abstract dimension below has its own cache,
		/// connector and n_ method, and they share no state.
		/// </summary>
		static Delegate? cb_getFrameHeight;
#pragma warning disable 0169
		static Delegate GetGetFrameHeightHandler ()
		{
			if (cb_getFrameHeight == null)
				cb_getFrameHeight = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetFrameHeight);
			return cb_getFrameHeight;
		}

		static int n_GetFrameHeight (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Common.RegCameraFragment __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Common.RegCameraFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.FrameHeight;
		}
#pragma warning restore 0169

		/// <summary>
		/// Abstract frame height. Java reads it only through the callback above.
		/// </summary>
		public abstract int FrameHeight {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.common']/class[@name='RegCameraFragment']/method[@name='getFrameHeight' and count(parameter)=0]"
			[Register ("getFrameHeight", "()I", "GetGetFrameHeightHandler")]
			get;
		}

		/// <summary>
		/// Delegate cache for getFrameWidth, independent of the height one.
		/// </summary>
		static Delegate? cb_getFrameWidth;
#pragma warning disable 0169
		static Delegate GetGetFrameWidthHandler ()
		{
			if (cb_getFrameWidth == null)
				cb_getFrameWidth = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetFrameWidth);
			return cb_getFrameWidth;
		}

		static int n_GetFrameWidth (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Common.RegCameraFragment __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Common.RegCameraFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.FrameWidth;
		}
#pragma warning restore 0169

		/// <summary>
		/// Abstract frame width. Like FrameHeight, every concrete subclass must implement it.
		/// </summary>
		public abstract int FrameWidth {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.common']/class[@name='RegCameraFragment']/method[@name='getFrameWidth' and count(parameter)=0]"
			[Register ("getFrameWidth", "()I", "GetGetFrameWidthHandler")]
			get;
		}

		/// <summary>
		/// Delegate cache for getHorizontalViewAngle.
		/// </summary>
		static Delegate? cb_getHorizontalViewAngle;
#pragma warning disable 0169
		static Delegate GetGetHorizontalViewAngleHandler ()
		{
			if (cb_getHorizontalViewAngle == null)
				cb_getHorizontalViewAngle = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_F) n_GetHorizontalViewAngle);
			return cb_getHorizontalViewAngle;
		}

		/// <summary>
		/// Returns the overriding subclass's angle value to Java as a float.
		/// </summary>
		static float n_GetHorizontalViewAngle (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Common.RegCameraFragment __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Common.RegCameraFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.HorizontalViewAngle;
		}
#pragma warning restore 0169

		/// <summary>
		/// Virtual float getter. Java callers see an override through the connector.
		/// </summary>
		public virtual unsafe float HorizontalViewAngle {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.common']/class[@name='RegCameraFragment']/method[@name='getHorizontalViewAngle' and count(parameter)=0]"
			[Register ("getHorizontalViewAngle", "()F", "GetGetHorizontalViewAngleHandler")]
			get {
				const string __id = "getHorizontalViewAngle.()F";
			
				// Virtual call, or non-virtual when invoked on a managed subclass, as described
				// for DefaultZoom.
				var __rm = _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Delegate cache for isExposureStable. "Z" in the JNI signature means boolean.
		/// </summary>
		static Delegate? cb_isExposureStable;
#pragma warning disable 0169
		static Delegate GetIsExposureStableHandler ()
		{
			if (cb_isExposureStable == null)
				cb_isExposureStable = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsExposureStable);
			return cb_isExposureStable;
		}

		/// <summary>
		/// The returned bool is marshaled to a Java boolean for the caller.
		/// </summary>
		static bool n_IsExposureStable (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Common.RegCameraFragment __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Common.RegCameraFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsExposureStable;
		}
#pragma warning restore 0169

		/// <summary>
		/// Virtual boolean getter. Each read asks Java (or the override) again, so the result is
		/// never stale on the managed side.
		/// </summary>
		public virtual unsafe bool IsExposureStable {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.common']/class[@name='RegCameraFragment']/method[@name='isExposureStable' and count(parameter)=0]"
			[Register ("isExposureStable", "()Z", "GetIsExposureStableHandler")]
			get {
				const string __id = "isExposureStable.()Z";
			
				// InvokeVirtualBooleanMethod returns the Java boolean as a C# bool.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Delegate cache for isFacingCamera.
		/// </summary>
		static Delegate? cb_isFacingCamera;
#pragma warning disable 0169
		static Delegate GetIsFacingCameraHandler ()
		{
			if (cb_isFacingCamera == null)
				cb_isFacingCamera = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsFacingCamera);
			return cb_isFacingCamera;
		}

		/// <summary>
		/// Callback through which Java reads an overriding subclass's IsFacingCamera.
		/// </summary>
		static bool n_IsFacingCamera (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Common.RegCameraFragment __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Common.RegCameraFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsFacingCamera;
		}
#pragma warning restore 0169

		/// <summary>
		/// Virtual boolean getter. It is separate from CameraFacing, which is a non-virtual int
		/// getter, and this code does not relate the two.
		/// </summary>
		public virtual unsafe bool IsFacingCamera {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.common']/class[@name='RegCameraFragment']/method[@name='isFacingCamera' and count(parameter)=0]"
			[Register ("isFacingCamera", "()Z", "GetIsFacingCameraHandler")]
			get {
				const string __id = "isFacingCamera.()Z";
			
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Delegate cache for isFocusMoving.
		/// </summary>
		static Delegate? cb_isFocusMoving;
#pragma warning disable 0169
		static Delegate GetIsFocusMovingHandler ()
		{
			if (cb_isFocusMoving == null)
				cb_isFocusMoving = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsFocusMoving);
			return cb_isFocusMoving;
		}

		/// <summary>
		/// Java-side calls to isFocusMoving on an overriding subclass end up here.
		/// </summary>
		static bool n_IsFocusMoving (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Common.RegCameraFragment __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Common.RegCameraFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsFocusMoving;
		}
#pragma warning restore 0169

		/// <summary>
		/// Virtual boolean getter with the usual base-call-safe dispatch.
		/// </summary>
		public virtual unsafe bool IsFocusMoving {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.common']/class[@name='RegCameraFragment']/method[@name='isFocusMoving' and count(parameter)=0]"
			[Register ("isFocusMoving", "()Z", "GetIsFocusMovingHandler")]
			get {
				const string __id = "isFocusMoving.()Z";
			
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Non-virtual boolean getter with no connector, so it cannot be overridden from managed
		/// code.
		/// </summary>
		public unsafe bool IsFullScreenPreview {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.common']/class[@name='RegCameraFragment']/method[@name='isFullScreenPreview' and count(parameter)=0]"
			[Register ("isFullScreenPreview", "()Z", "")]
			get {
				// Always runs the fragment's own isFullScreenPreview.
				var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("isFullScreenPreview.()Z", this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Delegate cache for the abstract isMaxPreviewSize.
		/// </summary>
		static Delegate? cb_isMaxPreviewSize;
#pragma warning disable 0169
		static Delegate GetIsMaxPreviewSizeHandler ()
		{
			if (cb_isMaxPreviewSize == null)
				cb_isMaxPreviewSize = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsMaxPreviewSize);
			return cb_isMaxPreviewSize;
		}

		/// <summary>
		/// Forwards Java's isMaxPreviewSize query to the subclass implementation.
		/// </summary>
		static bool n_IsMaxPreviewSize (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Common.RegCameraFragment __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Common.RegCameraFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsMaxPreviewSize;
		}
#pragma warning restore 0169

		/// <summary>
		/// Abstract boolean. Every concrete subclass must answer it.
		/// </summary>
		public abstract bool IsMaxPreviewSize {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.common']/class[@name='RegCameraFragment']/method[@name='isMaxPreviewSize' and count(parameter)=0]"
			[Register ("isMaxPreviewSize", "()Z", "GetIsMaxPreviewSizeHandler")]
			get;
		}

		/// <summary>
		/// Delegate cache for the abstract isUpdateResolutionCompleted.
		/// </summary>
		static Delegate? cb_isUpdateResolutionCompleted;
#pragma warning disable 0169
		static Delegate GetIsUpdateResolutionCompletedHandler ()
		{
			if (cb_isUpdateResolutionCompleted == null)
				cb_isUpdateResolutionCompleted = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsUpdateResolutionCompleted);
			return cb_isUpdateResolutionCompleted;
		}

		/// <summary>
		/// Java polls the managed implementation through this callback.
		/// </summary>
		static bool n_IsUpdateResolutionCompleted (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Common.RegCameraFragment __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Common.RegCameraFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsUpdateResolutionCompleted;
		}
#pragma warning restore 0169

		/// <summary>
		/// Abstract boolean status. The code here does not tie it to UpdateFrameResolutionSize,
		/// though both are abstract and must be implemented.
		/// </summary>
		public abstract bool IsUpdateResolutionCompleted {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.common']/class[@name='RegCameraFragment']/method[@name='isUpdateResolutionCompleted' and count(parameter)=0]"
			[Register ("isUpdateResolutionCompleted", "()Z", "GetIsUpdateResolutionCompletedHandler")]
			get;
		}

		/// <summary>
		/// Delegate cache for the abstract isUpdateSettingsCompleted.
		/// </summary>
		static Delegate? cb_isUpdateSettingsCompleted;
#pragma warning disable 0169
		static Delegate GetIsUpdateSettingsCompletedHandler ()
		{
			if (cb_isUpdateSettingsCompleted == null)
				cb_isUpdateSettingsCompleted = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsUpdateSettingsCompleted);
			return cb_isUpdateSettingsCompleted;
		}

		/// <summary>
		/// Forwards Java's isUpdateSettingsCompleted query to the subclass implementation.
		/// </summary>
		static bool n_IsUpdateSettingsCompleted (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Common.RegCameraFragment __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Common.RegCameraFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsUpdateSettingsCompleted;
		}
#pragma warning restore 0169

		/// <summary>
		/// Abstract boolean. Concrete subclasses supply the value, and Java reads it only through
		/// the callback.
		/// </summary>
		public abstract bool IsUpdateSettingsCompleted {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.common']/class[@name='RegCameraFragment']/method[@name='isUpdateSettingsCompleted' and count(parameter)=0]"
			[Register ("isUpdateSettingsCompleted", "()Z", "GetIsUpdateSettingsCompletedHandler")]
			get;
		}

		/// <summary>
		/// Non-virtual boolean getter. It calls the Java method every time and keeps nothing on the
		/// managed side.
		/// </summary>
		public unsafe bool IsZoomSupported {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.common']/class[@name='RegCameraFragment']/method[@name='isZoomSupported' and count(parameter)=0]"
			[Register ("isZoomSupported", "()Z", "")]
			get {
				// Always the fragment's own isZoomSupported, regardless of any Java subclass.
				var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("isZoomSupported.()Z", this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Delegate cache for getMaxExposure.
		/// </summary>
		static Delegate? cb_getMaxExposure;
#pragma warning disable 0169
		static Delegate GetGetMaxExposureHandler ()
		{
			if (cb_getMaxExposure == null)
				cb_getMaxExposure = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetMaxExposure);
			return cb_getMaxExposure;
		}

		/// <summary>
		/// Callback returning an overriding subclass's MaxExposure to Java.
		/// </summary>
		static int n_GetMaxExposure (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Common.RegCameraFragment __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Common.RegCameraFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.MaxExposure;
		}
#pragma warning restore 0169

		/// <summary>
		/// Virtual int getter. The protected MMaxExposure property reads a Java field directly, and
		/// this getter is a method call, so the two are not linked by the code here.
		/// </summary>
		public virtual unsafe int MaxExposure {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.common']/class[@name='RegCameraFragment']/method[@name='getMaxExposure' and count(parameter)=0]"
			[Register ("getMaxExposure", "()I", "GetGetMaxExposureHandler")]
			get {
				const string __id = "getMaxExposure.()I";
			
				// Virtual dispatch, with a non-virtual call on managed subclasses so base calls do
				// not recurse.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Non-virtual int getter. Unlike MaxExposure, managed subclasses cannot override it.
		/// </summary>
		public unsafe int MaxZoom {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.common']/class[@name='RegCameraFragment']/method[@name='getMaxZoom' and count(parameter)=0]"
			[Register ("getMaxZoom", "()I", "")]
			get {
				// Calls the fragment's own getMaxZoom through JNI on each access.
				var __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method ("getMaxZoom.()I", this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Delegate cache for getMinExposure.
		/// </summary>
		static Delegate? cb_getMinExposure;
#pragma warning disable 0169
		static Delegate GetGetMinExposureHandler ()
		{
			if (cb_getMinExposure == null)
				cb_getMinExposure = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetMinExposure);
			return cb_getMinExposure;
		}

		/// <summary>
		/// Forwards Java's getMinExposure to the subclass override.
		/// </summary>
		static int n_GetMinExposure (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Common.RegCameraFragment __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Common.RegCameraFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.MinExposure;
		}
#pragma warning restore 0169

		/// <summary>
		/// Virtual int getter, counterpart of MaxExposure.
		/// </summary>
		public virtual unsafe int MinExposure {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.common']/class[@name='RegCameraFragment']/method[@name='getMinExposure' and count(parameter)=0]"
			[Register ("getMinExposure", "()I", "GetGetMinExposureHandler")]
			get {
				const string __id = "getMinExposure.()I";
			
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Delegate cache for the abstract getPictureHeight.
		/// </summary>
		static Delegate? cb_getPictureHeight;
#pragma warning disable 0169
		static Delegate GetGetPictureHeightHandler ()
		{
			if (cb_getPictureHeight == null)
				cb_getPictureHeight = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetPictureHeight);
			return cb_getPictureHeight;
		}

		/// <summary>
		/// Java obtains the picture height from the subclass through this callback.
		/// </summary>
		static int n_GetPictureHeight (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Common.RegCameraFragment __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Common.RegCameraFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.PictureHeight;
		}
#pragma warning restore 0169

		/// <summary>
		/// Abstract picture height. It is separate from the frame and preview dimensions.
		/// </summary>
		public abstract int PictureHeight {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.common']/class[@name='RegCameraFragment']/method[@name='getPictureHeight' and count(parameter)=0]"
			[Register ("getPictureHeight", "()I", "GetGetPictureHeightHandler")]
			get;
		}

		/// <summary>
		/// Delegate cache for the abstract getPictureWidth.
		/// </summary>
		static Delegate? cb_getPictureWidth;
#pragma warning disable 0169
		static Delegate GetGetPictureWidthHandler ()
		{
			if (cb_getPictureWidth == null)
				cb_getPictureWidth = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetPictureWidth);
			return cb_getPictureWidth;
		}

		/// <summary>
		/// Java obtains the picture width from the subclass here.
		/// </summary>
		static int n_GetPictureWidth (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Common.RegCameraFragment __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Common.RegCameraFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.PictureWidth;
		}
#pragma warning restore 0169

		/// <summary>
		/// Abstract picture width. It must be implemented alongside PictureHeight, because both are
		/// abstract.
		/// </summary>
		public abstract int PictureWidth {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.common']/class[@name='RegCameraFragment']/method[@name='getPictureWidth' and count(parameter)=0]"
			[Register ("getPictureWidth", "()I", "GetGetPictureWidthHandler")]
			get;
		}

		/// <summary>
		/// Non-virtual preview height read from Java. SetPreviewSize is the setter-side method on
		/// the Java class.
		/// </summary>
		public unsafe int PreviewHeight {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.common']/class[@name='RegCameraFragment']/method[@name='getPreviewHeight' and count(parameter)=0]"
			[Register ("getPreviewHeight", "()I", "")]
			get {
				var __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method ("getPreviewHeight.()I", this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Non-virtual preview width. It is a fresh JNI call on each access.
		/// </summary>
		public unsafe int PreviewWidth {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.common']/class[@name='RegCameraFragment']/method[@name='getPreviewWidth' and count(parameter)=0]"
			[Register ("getPreviewWidth", "()I", "")]
			get {
				var __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method ("getPreviewWidth.()I", this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Delegate cache for getSensorExposureTime. "D" in its signature means a double result.
		/// </summary>
		static Delegate? cb_getSensorExposureTime;
#pragma warning disable 0169
		static Delegate GetGetSensorExposureTimeHandler ()
		{
			if (cb_getSensorExposureTime == null)
				cb_getSensorExposureTime = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_D) n_GetSensorExposureTime);
			return cb_getSensorExposureTime;
		}

		/// <summary>
		/// Returns the subclass's double to Java.
		/// </summary>
		static double n_GetSensorExposureTime (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Common.RegCameraFragment __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Common.RegCameraFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.SensorExposureTime;
		}
#pragma warning restore 0169

		/// <summary>
		/// Abstract double. Concrete subclasses must implement it.
		/// </summary>
		public abstract double SensorExposureTime {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.common']/class[@name='RegCameraFragment']/method[@name='getSensorExposureTime' and count(parameter)=0]"
			[Register ("getSensorExposureTime", "()D", "GetGetSensorExposureTimeHandler")]
			get;
		}

		/// <summary>
		/// Delegate cache for the abstract getSensorFrameDuration.
		/// </summary>
		static Delegate? cb_getSensorFrameDuration;
#pragma warning disable 0169
		static Delegate GetGetSensorFrameDurationHandler ()
		{
			if (cb_getSensorFrameDuration == null)
				cb_getSensorFrameDuration = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_D) n_GetSensorFrameDuration);
			return cb_getSensorFrameDuration;
		}

		/// <summary>
		/// Forwards Java's request for the frame duration to the subclass.
		/// </summary>
		static double n_GetSensorFrameDuration (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Common.RegCameraFragment __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Common.RegCameraFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.SensorFrameDuration;
		}
#pragma warning restore 0169

		/// <summary>
		/// Abstract double, like SensorExposureTime.
		/// </summary>
		public abstract double SensorFrameDuration {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.common']/class[@name='RegCameraFragment']/method[@name='getSensorFrameDuration' and count(parameter)=0]"
			[Register ("getSensorFrameDuration", "()D", "GetGetSensorFrameDurationHandler")]
			get;
		}

		/// <summary>
		/// Delegate cache for the abstract getSensorSensitivity.
		/// </summary>
		static Delegate? cb_getSensorSensitivity;
#pragma warning disable 0169
		static Delegate GetGetSensorSensitivityHandler ()
		{
			if (cb_getSensorSensitivity == null)
				cb_getSensorSensitivity = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetSensorSensitivity);
			return cb_getSensorSensitivity;
		}

		/// <summary>
		/// Java reads the subclass's sensitivity value through this callback.
		/// </summary>
		static int n_GetSensorSensitivity (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Common.RegCameraFragment __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Common.RegCameraFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.SensorSensitivity;
		}
#pragma warning restore 0169

		/// <summary>
		/// Abstract int. SetIso is a separate abstract setter, and nothing here links the two.
		/// </summary>
		public abstract int SensorSensitivity {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.common']/class[@name='RegCameraFragment']/method[@name='getSensorSensitivity' and count(parameter)=0]"
			[Register ("getSensorSensitivity", "()I", "GetGetSensorSensitivityHandler")]
			get;
		}

		/// <summary>
		/// Delegate cache for getVerticalViewAngle.
		/// </summary>
		static Delegate? cb_getVerticalViewAngle;
#pragma warning disable 0169
		static Delegate GetGetVerticalViewAngleHandler ()
		{
			if (cb_getVerticalViewAngle == null)
				cb_getVerticalViewAngle = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_F) n_GetVerticalViewAngle);
			return cb_getVerticalViewAngle;
		}

		/// <summary>
		/// Returns the overriding subclass's vertical angle to Java.
		/// </summary>
		static float n_GetVerticalViewAngle (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Common.RegCameraFragment __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Common.RegCameraFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.VerticalViewAngle;
		}
#pragma warning restore 0169

		/// <summary>
		/// Virtual float getter, counterpart of HorizontalViewAngle.
		/// </summary>
		public virtual unsafe float VerticalViewAngle {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.common']/class[@name='RegCameraFragment']/method[@name='getVerticalViewAngle' and count(parameter)=0]"
			[Register ("getVerticalViewAngle", "()F", "GetGetVerticalViewAngleHandler")]
			get {
				const string __id = "getVerticalViewAngle.()F";
			
				var __rm = _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Delegate cache for the abstract getViewResourceId.
		/// </summary>
		static Delegate? cb_getViewResourceId;
#pragma warning disable 0169
		static Delegate GetGetViewResourceIdHandler ()
		{
			if (cb_getViewResourceId == null)
				cb_getViewResourceId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetViewResourceId);
			return cb_getViewResourceId;
		}

		/// <summary>
		/// Java asks the subclass for its view resource id through this callback.
		/// </summary>
		static int n_GetViewResourceId (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Common.RegCameraFragment __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Common.RegCameraFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ViewResourceId;
		}
#pragma warning restore 0169

		/// <summary>
		/// Abstract int. Each concrete subclass must return the id that Java expects.
		/// </summary>
		public abstract int ViewResourceId {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.common']/class[@name='RegCameraFragment']/method[@name='getViewResourceId' and count(parameter)=0]"
			[Register ("getViewResourceId", "()I", "GetGetViewResourceIdHandler")]
			get;
		}

		/// <summary>
		/// Non-virtual int getter for the zoom level. SetZoom is the abstract setter that
		/// subclasses implement.
		/// </summary>
		public unsafe int Zoom {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.common']/class[@name='RegCameraFragment']/method[@name='getZoom' and count(parameter)=0]"
			[Register ("getZoom", "()I", "")]
			get {
				var __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method ("getZoom.()I", this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Non-virtual float getter. SetZoomRation is its virtual setter counterpart.
		/// </summary>
		public unsafe float ZoomRatio {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.common']/class[@name='RegCameraFragment']/method[@name='getZoomRatio' and count(parameter)=0]"
			[Register ("getZoomRatio", "()F", "")]
			get {
				var __rm = _members.InstanceMethods.InvokeNonvirtualSingleMethod ("getZoomRatio.()F", this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Non-virtual getter returning a java.util.List of Integer wrappers, not C# ints.
		/// </summary>
		public unsafe global::System.Collections.Generic.IList<global::Java.Lang.Integer> ZoomRatios {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.common']/class[@name='RegCameraFragment']/method[@name='getZoomRatios' and count(parameter)=0]"
			[Register ("getZoomRatios", "()Ljava/util/List;", "")]
			get {
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getZoomRatios.()Ljava/util/List;", this, null);
				// TransferLocalRef passes the returned list reference to the JavaList wrapper. The
				// ! hides that a Java null list is not checked here.
				return global::Android.Runtime.JavaList<global::Java.Lang.Integer>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.common']/class[@name='RegCameraFragment']/method[@name='autoFocus' and count(parameter)=2 and parameter[1][@type='android.graphics.Point'] and parameter[2][@type='com.lorbevel.common.RegCameraFragment.AutoFocusCallback']]"
		[Register ("autoFocus", "(Landroid/graphics/Point;Lcom/lorbevel/common/RegCameraFragment$AutoFocusCallback;)V", "")]
		public unsafe void AutoFocus (global::Android.Graphics.Point? point, global::Com.Lorbevel.Common.RegCameraFragment.IAutoFocusCallback? callback)
		{
			// try/finally ensures the KeepAlive calls run even if the Java method throws.
			try {
				// Two slots in signature order: the Point first, then the AutoFocusCallback.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null point is sent as a zero handle, which Java sees as null.
				__args [0] = new JniArgumentValue ((point == null) ? IntPtr.Zero : ((global::Java.Lang.Object) point).Handle);
				// The cast to Java.Lang.Object is how the handle is reached. A managed
				// IAutoFocusCallback implementation must therefore derive from Java.Lang.Object,
				// or this cast throws InvalidCastException.
				__args [1] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				// Non-virtual: this is always the fragment's own autoFocus, never an override in a
				// Java subclass.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("autoFocus.(Landroid/graphics/Point;Lcom/lorbevel/common/RegCameraFragment$AutoFocusCallback;)V", this, __args);
			} finally {
				// Keeps point reachable until the call returns, so its handle in the argument slot
				// cannot be released by finalization mid-call.
				global::System.GC.KeepAlive (point);
				// Keeps the callback alive for the same reason as the point.
				global::System.GC.KeepAlive (callback);
			}
		}

		/// <summary>
		/// Delegate cache for autoFocusCompleted, which takes one boolean.
		/// </summary>
		static Delegate? cb_autoFocusCompleted_Z;
#pragma warning disable 0169
		static Delegate GetAutoFocusCompleted_ZHandler ()
		{
			if (cb_autoFocusCompleted_Z == null)
				cb_autoFocusCompleted_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_AutoFocusCompleted_Z);
			return cb_autoFocusCompleted_Z;
		}

		/// <summary>
		/// success carries the Java boolean unchanged to the managed override.
		/// </summary>
		static void n_AutoFocusCompleted_Z (IntPtr jnienv, IntPtr native__this, bool success)
		{
			global::Com.Lorbevel.Common.RegCameraFragment __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Common.RegCameraFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.AutoFocusCompleted (success);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.common']/class[@name='RegCameraFragment']/method[@name='autoFocusCompleted' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("autoFocusCompleted", "(Z)V", "GetAutoFocusCompleted_ZHandler")]
		protected virtual unsafe void AutoFocusCompleted (bool success)
		{
			// "(Z)V" means one boolean parameter and a void result.
			const string __id = "autoFocusCompleted.(Z)V";
			
			// One argument slot holds the success flag.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (success);
			// Virtual dispatch. An override that calls base.AutoFocusCompleted reaches the Java
			// method rather than itself.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Delegate cache for the abstract cameraConfigLocker.
		/// </summary>
		static Delegate? cb_cameraConfigLocker_ZZ;
#pragma warning disable 0169
		static Delegate GetCameraConfigLocker_ZZHandler ()
		{
			if (cb_cameraConfigLocker_ZZ == null)
				cb_cameraConfigLocker_ZZ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZZ_V) n_CameraConfigLocker_ZZ);
			return cb_cameraConfigLocker_ZZ;
		}

		/// <summary>
		/// The two Java booleans arrive in parameter order, white-balance lock first and exposure
		/// lock second, and are passed on unchanged.
		/// </summary>
		static void n_CameraConfigLocker_ZZ (IntPtr jnienv, IntPtr native__this, bool isWhiteBalanceLock, bool isExposureLock)
		{
			global::Com.Lorbevel.Common.RegCameraFragment __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Common.RegCameraFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Calls the subclass implementation. Because the method is abstract, there is no Java
			// body.
			__this.CameraConfigLocker (isWhiteBalanceLock, isExposureLock);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.common']/class[@name='RegCameraFragment']/method[@name='cameraConfigLocker' and count(parameter)=2 and parameter[1][@type='boolean'] and parameter[2][@type='boolean']]"
		[Register ("cameraConfigLocker", "(ZZ)V", "GetCameraConfigLocker_ZZHandler")]
		public abstract void CameraConfigLocker (bool isWhiteBalanceLock, bool isExposureLock);

		/// <summary>
		/// Delegate cache for cancelAutoFocus.
		/// </summary>
		static Delegate? cb_cancelAutoFocus;
#pragma warning disable 0169
		static Delegate GetCancelAutoFocusHandler ()
		{
			if (cb_cancelAutoFocus == null)
				cb_cancelAutoFocus = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_CancelAutoFocus);
			return cb_cancelAutoFocus;
		}

		/// <summary>
		/// Java-side cancelAutoFocus on an overriding subclass is routed here.
		/// </summary>
		static void n_CancelAutoFocus (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Common.RegCameraFragment __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Common.RegCameraFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.CancelAutoFocus ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.common']/class[@name='RegCameraFragment']/method[@name='cancelAutoFocus' and count(parameter)=0]"
		[Register ("cancelAutoFocus", "()V", "GetCancelAutoFocusHandler")]
		public virtual unsafe void CancelAutoFocus ()
		{
			// "()V": no parameters, no result.
			const string __id = "cancelAutoFocus.()V";
			
			// No arguments are passed, hence null.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.common']/class[@name='RegCameraFragment']/method[@name='checkIfTorchAvailable' and count(parameter)=0]"
		[Register ("checkIfTorchAvailable", "()Z", "")]
		public unsafe bool CheckIfTorchAvailable ()
		{
			// A method rather than a property, but non-virtual in the same way. The
			// IsTorchAvailable property further down reads a Java field, and this code does not
			// connect the two.
			const string __id = "checkIfTorchAvailable.()Z";
			
			// Always the fragment's own checkIfTorchAvailable, run through JNI each time.
			var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.common']/class[@name='RegCameraFragment']/method[@name='checkIsAutoFocusAvailable' and count(parameter)=0]"
		[Register ("checkIsAutoFocusAvailable", "()Z", "")]
		public unsafe bool CheckIsAutoFocusAvailable ()
		{
			// Non-virtual check. The IsAutoFocusAvailable property reads a Java field and is
			// separate from this call.
			const string __id = "checkIsAutoFocusAvailable.()Z";
			
			var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			return __rm;
		}

		/// <summary>
		/// Delegate cache for closeCamera.
		/// </summary>
		static Delegate? cb_closeCamera;
#pragma warning disable 0169
		static Delegate GetCloseCameraHandler ()
		{
			if (cb_closeCamera == null)
				cb_closeCamera = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_CloseCamera);
			return cb_closeCamera;
		}

		/// <summary>
		/// Java reaches this when closeCamera is called on an instance whose managed class
		/// overrides CloseCamera.
		/// </summary>
		static void n_CloseCamera (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Common.RegCameraFragment __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Common.RegCameraFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.CloseCamera ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.common']/class[@name='RegCameraFragment']/method[@name='closeCamera' and count(parameter)=0]"
		[Register ("closeCamera", "()V", "GetCloseCameraHandler")]
		public virtual unsafe void CloseCamera ()
		{
			const string __id = "closeCamera.()V";
			
			// Virtual call. Base calls from an override land in the Java implementation.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Delegate cache for the abstract continuousFocusReset.
		/// </summary>
		static Delegate? cb_continuousFocusReset;
#pragma warning disable 0169
		static Delegate GetContinuousFocusResetHandler ()
		{
			if (cb_continuousFocusReset == null)
				cb_continuousFocusReset = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ContinuousFocusReset);
			return cb_continuousFocusReset;
		}

		static void n_ContinuousFocusReset (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Common.RegCameraFragment __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Common.RegCameraFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Calls the subclass implementation, since Java has no body for this method.
			__this.ContinuousFocusReset ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.common']/class[@name='RegCameraFragment']/method[@name='continuousFocusReset' and count(parameter)=0]"
		[Register ("continuousFocusReset", "()V", "GetContinuousFocusResetHandler")]
		public abstract void ContinuousFocusReset ();

		/// <summary>
		/// Delegate cache for the abstract flashLight.
		/// </summary>
		static Delegate? cb_flashLight_Z;
#pragma warning disable 0169
		static Delegate GetFlashLight_ZHandler ()
		{
			if (cb_flashLight_Z == null)
				cb_flashLight_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_FlashLight_Z);
			return cb_flashLight_Z;
		}

		/// <summary>
		/// on is the Java boolean argument, forwarded unchanged.
		/// </summary>
		static void n_FlashLight_Z (IntPtr jnienv, IntPtr native__this, bool on)
		{
			global::Com.Lorbevel.Common.RegCameraFragment __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Common.RegCameraFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.FlashLight (on);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.common']/class[@name='RegCameraFragment']/method[@name='flashLight' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("flashLight", "(Z)V", "GetFlashLight_ZHandler")]
		public abstract void FlashLight (bool on);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.common']/class[@name='RegCameraFragment']/method[@name='getByteBuffer' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("getByteBuffer", "([B)Ljava/nio/ByteBuffer;", "")]
		public unsafe global::Java.Nio.ByteBuffer? GetByteBuffer (byte[]? data)
		{
			// Copies data into a new Java byte array, because JNI cannot hand a managed array to
			// Java directly.
			IntPtr native_data = JNIEnv.NewArray (data);
			// The finally block copies results back and frees the Java array even if the call
			// throws.
			try {
				const string __id = "getByteBuffer.([B)Ljava/nio/ByteBuffer;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The only argument is the Java array reference.
				__args [0] = new JniArgumentValue (native_data);
				// Non-virtual call returning a local ByteBuffer reference.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				// TransferLocalRef gives that reference to the returned wrapper.
				return global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Copy-back and release happen only for a non-null data.
				if (data != null) {
					// Copies the Java array back into data, so any bytes Java wrote become visible
					// to the caller. For example, with a 4-byte array where Java sets index 0 to
					// 7, data[0] is 7 after return.
					JNIEnv.CopyArray (native_data, data);
					// Releases the temporary Java array's local reference once its contents are
					// back in data.
					JNIEnv.DeleteLocalRef (native_data);
				}
				// Keeps data reachable until the copy-back has finished.
				global::System.GC.KeepAlive (data);
			}
		}

		/// <summary>
		/// Delegate cache for getFocusAreas. It takes a Point and returns a java.util.List.
		/// </summary>
		static Delegate? cb_getFocusAreas_Landroid_graphics_Point_;
#pragma warning disable 0169
		static Delegate GetGetFocusAreas_Landroid_graphics_Point_Handler ()
		{
			if (cb_getFocusAreas_Landroid_graphics_Point_ == null)
				cb_getFocusAreas_Landroid_graphics_Point_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetFocusAreas_Landroid_graphics_Point_);
			return cb_getFocusAreas_Landroid_graphics_Point_;
		}

		/// <summary>
		/// Java passes a Point and expects a list of Area objects back.
		/// </summary>
		static IntPtr n_GetFocusAreas_Landroid_graphics_Point_ (IntPtr jnienv, IntPtr native__this, IntPtr native_point)
		{
			global::Com.Lorbevel.Common.RegCameraFragment __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Common.RegCameraFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The point reference is borrowed. The ! hides that it may be null.
			global::Android.Graphics.Point? point = global::Java.Lang.Object.GetObject<global::Android.Graphics.Point> (native_point, JniHandleOwnership.DoNotTransfer)!;
			// Calls the managed override, which may return any IList of Area or null.
			global::System.Collections.Generic.IList<global::Com.Lorbevel.Common.RegCameraFragment.Area?>? __ret = __this.GetFocusAreas (point);
			// Converts the managed list into a local Java list reference that becomes the native
			// method's return value.
			return global::Android.Runtime.JavaList<global::Com.Lorbevel.Common.RegCameraFragment.Area>.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.common']/class[@name='RegCameraFragment']/method[@name='getFocusAreas' and count(parameter)=1 and parameter[1][@type='android.graphics.Point']]"
		[Register ("getFocusAreas", "(Landroid/graphics/Point;)Ljava/util/List;", "GetGetFocusAreas_Landroid_graphics_Point_Handler")]
		protected virtual unsafe global::System.Collections.Generic.IList<global::Com.Lorbevel.Common.RegCameraFragment.Area?>? GetFocusAreas (global::Android.Graphics.Point? point)
		{
			// try/finally keeps point alive through the call.
			try {
				const string __id = "getFocusAreas.(Landroid/graphics/Point;)Ljava/util/List;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null point is sent as Java null.
				__args [0] = new JniArgumentValue ((point == null) ? IntPtr.Zero : ((global::Java.Lang.Object) point).Handle);
				// Virtual dispatch, so a managed override calling the base version gets the Java
				// implementation's list.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The returned list reference goes to a JavaList wrapper whose elements come back
				// as Area wrappers.
				return global::Android.Runtime.JavaList<global::Com.Lorbevel.Common.RegCameraFragment.Area>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Keeps point reachable until the Java call finishes.
				global::System.GC.KeepAlive (point);
			}
		}

		/// <summary>
		/// Delegate cache for getFrameBuffer, which takes two ints and returns a ByteBuffer.
		/// </summary>
		static Delegate? cb_getFrameBuffer_II;
#pragma warning disable 0169
		static Delegate GetGetFrameBuffer_IIHandler ()
		{
			if (cb_getFrameBuffer_II == null)
				cb_getFrameBuffer_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_L) n_GetFrameBuffer_II);
			return cb_getFrameBuffer_II;
		}

		/// <summary>
		/// frameWidth and frameHeight arrive as Java ints in that order.
		/// </summary>
		static IntPtr n_GetFrameBuffer_II (IntPtr jnienv, IntPtr native__this, int frameWidth, int frameHeight)
		{
			global::Com.Lorbevel.Common.RegCameraFragment __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Common.RegCameraFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The ByteBuffer returned by the override is turned into a local reference for Java's
			// return value.
			return JNIEnv.ToLocalJniHandle (__this.GetFrameBuffer (frameWidth, frameHeight));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.common']/class[@name='RegCameraFragment']/method[@name='getFrameBuffer' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("getFrameBuffer", "(II)Ljava/nio/ByteBuffer;", "GetGetFrameBuffer_IIHandler")]
		protected virtual unsafe global::Java.Nio.ByteBuffer GetFrameBuffer (int frameWidth, int frameHeight)
		{
			const string __id = "getFrameBuffer.(II)Ljava/nio/ByteBuffer;";
			
			// Two slots: width first, height second, matching "(II)".
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (frameWidth);
			__args [1] = new JniArgumentValue (frameHeight);
			// Virtual dispatch returning a local ByteBuffer reference.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// The wrapper takes over that reference. The ! suppresses the nullable warning only.
			return global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		/// <summary>
		/// Delegate cache for the abstract makePhoto.
		/// </summary>
		static Delegate? cb_makePhoto_Lcom_lorbevel_common_RegCameraFragment_ShutterCallback_;
#pragma warning disable 0169
		static Delegate GetMakePhoto_Lcom_lorbevel_common_RegCameraFragment_ShutterCallback_Handler ()
		{
			if (cb_makePhoto_Lcom_lorbevel_common_RegCameraFragment_ShutterCallback_ == null)
				cb_makePhoto_Lcom_lorbevel_common_RegCameraFragment_ShutterCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_MakePhoto_Lcom_lorbevel_common_RegCameraFragment_ShutterCallback_);
			return cb_makePhoto_Lcom_lorbevel_common_RegCameraFragment_ShutterCallback_;
		}

		/// <summary>
		/// native_shutterCallback is the Java callback object passed to makePhoto.
		/// </summary>
		static void n_MakePhoto_Lcom_lorbevel_common_RegCameraFragment_ShutterCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_shutterCallback)
		{
			global::Com.Lorbevel.Common.RegCameraFragment __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Common.RegCameraFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A plain Java callback is wrapped in IShutterCallbackInvoker, which the interface's
			// Register attribute names. A managed implementation comes back as itself.
			global::Com.Lorbevel.Common.RegCameraFragment.IShutterCallback? shutterCallback = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Common.RegCameraFragment.IShutterCallback> (native_shutterCallback, JniHandleOwnership.DoNotTransfer)!;
			// Forwards to the subclass. makePhoto has no Java body to fall back on.
			__this.MakePhoto (shutterCallback);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.common']/class[@name='RegCameraFragment']/method[@name='makePhoto' and count(parameter)=1 and parameter[1][@type='com.lorbevel.common.RegCameraFragment.ShutterCallback']]"
		[Register ("makePhoto", "(Lcom/lorbevel/common/RegCameraFragment$ShutterCallback;)V", "GetMakePhoto_Lcom_lorbevel_common_RegCameraFragment_ShutterCallback_Handler")]
		protected abstract void MakePhoto (global::Com.Lorbevel.Common.RegCameraFragment.IShutterCallback? shutterCallback);

		/// <summary>
		/// Delegate cache for makeTorchAvailableManually.
		/// </summary>
		static Delegate? cb_makeTorchAvailableManually_Z;
#pragma warning disable 0169
		static Delegate GetMakeTorchAvailableManually_ZHandler ()
		{
			if (cb_makeTorchAvailableManually_Z == null)
				cb_makeTorchAvailableManually_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_MakeTorchAvailableManually_Z);
			return cb_makeTorchAvailableManually_Z;
		}

		/// <summary>
		/// enabledManually is forwarded unchanged to the override.
		/// </summary>
		static void n_MakeTorchAvailableManually_Z (IntPtr jnienv, IntPtr native__this, bool enabledManually)
		{
			global::Com.Lorbevel.Common.RegCameraFragment __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Common.RegCameraFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.MakeTorchAvailableManually (enabledManually);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.common']/class[@name='RegCameraFragment']/method[@name='makeTorchAvailableManually' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("makeTorchAvailableManually", "(Z)V", "GetMakeTorchAvailableManually_ZHandler")]
		public virtual unsafe void MakeTorchAvailableManually (bool enabledManually)
		{
			// "(Z)V": one boolean, no result.
			const string __id = "makeTorchAvailableManually.(Z)V";
			
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (enabledManually);
			// Virtual dispatch, so base calls from an override reach the Java method.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Delegate cache for notifyAutoFocusCallback.
		/// </summary>
		static Delegate? cb_notifyAutoFocusCallback_Z;
#pragma warning disable 0169
		static Delegate GetNotifyAutoFocusCallback_ZHandler ()
		{
			if (cb_notifyAutoFocusCallback_Z == null)
				cb_notifyAutoFocusCallback_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_NotifyAutoFocusCallback_Z);
			return cb_notifyAutoFocusCallback_Z;
		}

		/// <summary>
		/// Java's notifyAutoFocusCallback on an overriding subclass arrives here.
		/// </summary>
		static void n_NotifyAutoFocusCallback_Z (IntPtr jnienv, IntPtr native__this, bool success)
		{
			global::Com.Lorbevel.Common.RegCameraFragment __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Common.RegCameraFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.NotifyAutoFocusCallback (success);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.common']/class[@name='RegCameraFragment']/method[@name='notifyAutoFocusCallback' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("notifyAutoFocusCallback", "(Z)V", "GetNotifyAutoFocusCallback_ZHandler")]
		protected virtual unsafe void NotifyAutoFocusCallback (bool success)
		{
			const string __id = "notifyAutoFocusCallback.(Z)V";
			
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (success);
			// Virtual call carrying the success flag.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Delegate cache for notifyWithFrame, which takes a byte array.
		/// </summary>
		static Delegate? cb_notifyWithFrame_arrayB;
#pragma warning disable 0169
		static Delegate GetNotifyWithFrame_arrayBHandler ()
		{
			if (cb_notifyWithFrame_arrayB == null)
				cb_notifyWithFrame_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_NotifyWithFrame_arrayB);
			return cb_notifyWithFrame_arrayB;
		}

		/// <summary>
		/// native_data is the Java byte array passed by the caller, borrowed for this call.
		/// </summary>
		static void n_NotifyWithFrame_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_data)
		{
			global::Com.Lorbevel.Common.RegCameraFragment __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Common.RegCameraFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Builds a managed byte[] holding the Java array's contents. The Java reference is not
			// taken over.
			byte[]? data = (byte[]?) JNIEnv.GetArray (native_data, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The override receives the managed array and may modify it.
			__this.NotifyWithFrame (data);
			// Copies the managed array back into the Java array, so the Java caller sees edits the
			// override made. This is skipped when Java passed null.
			if (data != null)
				JNIEnv.CopyArray (data, native_data);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.common']/class[@name='RegCameraFragment']/method[@name='notifyWithFrame' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("notifyWithFrame", "([B)V", "GetNotifyWithFrame_arrayBHandler")]
		protected virtual unsafe void NotifyWithFrame (byte[]? data)
		{
			// Copies data into a new Java byte array for the call.
			IntPtr native_data = JNIEnv.NewArray (data);
			// The finally block copies contents back and releases the array even if the Java
			// method throws.
			try {
				const string __id = "notifyWithFrame.([B)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_data);
				// Virtual dispatch with the Java array as the only argument.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				if (data != null) {
					// Copies Java's view of the array back into data, so changes made on the Java
					// side reach the caller.
					JNIEnv.CopyArray (native_data, data);
					// Frees the temporary Java array's local reference.
					JNIEnv.DeleteLocalRef (native_data);
				}
				// Keeps data alive until copy-back is complete.
				global::System.GC.KeepAlive (data);
			}
		}

		/// <summary>
		/// Delegate cache for onPictureTaken on the fragment itself. It is separate from the one in
		/// IPictureCallbackInvoker.
		/// </summary>
		static Delegate? cb_onPictureTaken_Landroid_graphics_Bitmap_;
#pragma warning disable 0169
		static Delegate GetOnPictureTaken_Landroid_graphics_Bitmap_Handler ()
		{
			if (cb_onPictureTaken_Landroid_graphics_Bitmap_ == null)
				cb_onPictureTaken_Landroid_graphics_Bitmap_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnPictureTaken_Landroid_graphics_Bitmap_);
			return cb_onPictureTaken_Landroid_graphics_Bitmap_;
		}

		/// <summary>
		/// native_bitmap is the Java Bitmap, borrowed for the call.
		/// </summary>
		static void n_OnPictureTaken_Landroid_graphics_Bitmap_ (IntPtr jnienv, IntPtr native__this, IntPtr native_bitmap)
		{
			global::Com.Lorbevel.Common.RegCameraFragment __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Common.RegCameraFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Looks up or creates a Bitmap wrapper without taking the reference. The ! hides a
			// possible null.
			global::Android.Graphics.Bitmap? bitmap = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_bitmap, JniHandleOwnership.DoNotTransfer)!;
			__this.OnPictureTaken (bitmap);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.common']/class[@name='RegCameraFragment']/method[@name='onPictureTaken' and count(parameter)=1 and parameter[1][@type='android.graphics.Bitmap']]"
		[Register ("onPictureTaken", "(Landroid/graphics/Bitmap;)V", "GetOnPictureTaken_Landroid_graphics_Bitmap_Handler")]
		protected virtual unsafe void OnPictureTaken (global::Android.Graphics.Bitmap? bitmap)
		{
			// try/finally keeps bitmap alive through the call.
			try {
				const string __id = "onPictureTaken.(Landroid/graphics/Bitmap;)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null bitmap is sent as Java null.
				__args [0] = new JniArgumentValue ((bitmap == null) ? IntPtr.Zero : ((global::Java.Lang.Object) bitmap).Handle);
				// Virtual dispatch to the fragment's own onPictureTaken.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Prevents the bitmap wrapper from being finalized while Java still uses its
				// handle.
				global::System.GC.KeepAlive (bitmap);
			}
		}

		/// <summary>
		/// Delegate cache for the abstract openCameraAndPreview.
		/// </summary>
		static Delegate? cb_openCameraAndPreview;
#pragma warning disable 0169
		static Delegate GetOpenCameraAndPreviewHandler ()
		{
			if (cb_openCameraAndPreview == null)
				cb_openCameraAndPreview = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OpenCameraAndPreview);
			return cb_openCameraAndPreview;
		}

		static void n_OpenCameraAndPreview (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Common.RegCameraFragment __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Common.RegCameraFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Calls the subclass implementation.
			__this.OpenCameraAndPreview ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.common']/class[@name='RegCameraFragment']/method[@name='openCameraAndPreview' and count(parameter)=0]"
		[Register ("openCameraAndPreview", "()V", "GetOpenCameraAndPreviewHandler")]
		protected abstract void OpenCameraAndPreview ();

		/// <summary>
		/// Delegate cache for the abstract releaseCamera.
		/// </summary>
		static Delegate? cb_releaseCamera;
#pragma warning disable 0169
		static Delegate GetReleaseCameraHandler ()
		{
			if (cb_releaseCamera == null)
				cb_releaseCamera = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ReleaseCamera);
			return cb_releaseCamera;
		}

		static void n_ReleaseCamera (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Common.RegCameraFragment __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Common.RegCameraFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Calls the subclass implementation. There is no Java body.
			__this.ReleaseCamera ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.common']/class[@name='RegCameraFragment']/method[@name='releaseCamera' and count(parameter)=0]"
		[Register ("releaseCamera", "()V", "GetReleaseCameraHandler")]
		protected abstract void ReleaseCamera ();

		/// <summary>
		/// Delegate cache for releaseCameraAndPreview. Unlike releaseCamera, it is virtual with a
		/// Java body.
		/// </summary>
		static Delegate? cb_releaseCameraAndPreview;
#pragma warning disable 0169
		static Delegate GetReleaseCameraAndPreviewHandler ()
		{
			if (cb_releaseCameraAndPreview == null)
				cb_releaseCameraAndPreview = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ReleaseCameraAndPreview);
			return cb_releaseCameraAndPreview;
		}

		static void n_ReleaseCameraAndPreview (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Common.RegCameraFragment __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Common.RegCameraFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Forwards to the managed override.
			__this.ReleaseCameraAndPreview ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.common']/class[@name='RegCameraFragment']/method[@name='releaseCameraAndPreview' and count(parameter)=0]"
		[Register ("releaseCameraAndPreview", "()V", "GetReleaseCameraAndPreviewHandler")]
		protected virtual unsafe void ReleaseCameraAndPreview ()
		{
			const string __id = "releaseCameraAndPreview.()V";
			
			// Virtual call, non-virtual on managed subclasses, so base calls work.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Delegate cache for removePendingContinuousFocusReset.
		/// </summary>
		static Delegate? cb_removePendingContinuousFocusReset;
#pragma warning disable 0169
		static Delegate GetRemovePendingContinuousFocusResetHandler ()
		{
			if (cb_removePendingContinuousFocusReset == null)
				cb_removePendingContinuousFocusReset = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_RemovePendingContinuousFocusReset);
			return cb_removePendingContinuousFocusReset;
		}

		static void n_RemovePendingContinuousFocusReset (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Common.RegCameraFragment __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Common.RegCameraFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Java's call on an overriding subclass is forwarded here.
			__this.RemovePendingContinuousFocusReset ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.common']/class[@name='RegCameraFragment']/method[@name='removePendingContinuousFocusReset' and count(parameter)=0]"
		[Register ("removePendingContinuousFocusReset", "()V", "GetRemovePendingContinuousFocusResetHandler")]
		protected virtual unsafe void RemovePendingContinuousFocusReset ()
		{
			const string __id = "removePendingContinuousFocusReset.()V";
			
			// Virtual void call with no arguments.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Delegate cache for the abstract setExposureCompensation.
		/// </summary>
		static Delegate? cb_setExposureCompensation_I;
#pragma warning disable 0169
		static Delegate GetSetExposureCompensation_IHandler ()
		{
			if (cb_setExposureCompensation_I == null)
				cb_setExposureCompensation_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetExposureCompensation_I);
			return cb_setExposureCompensation_I;
		}

		/// <summary>
		/// newExposure is a Java int, forwarded unchanged.
		/// </summary>
		static void n_SetExposureCompensation_I (IntPtr jnienv, IntPtr native__this, int newExposure)
		{
			global::Com.Lorbevel.Common.RegCameraFragment __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Common.RegCameraFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetExposureCompensation (newExposure);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.common']/class[@name='RegCameraFragment']/method[@name='setExposureCompensation' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setExposureCompensation", "(I)V", "GetSetExposureCompensation_IHandler")]
		public abstract void SetExposureCompensation (int newExposure);

		/// <summary>
		/// Delegate cache for the abstract setExposureTime. "J" is the JNI descriptor for a 64-bit
		/// long.
		/// </summary>
		static Delegate? cb_setExposureTime_J;
#pragma warning disable 0169
		static Delegate GetSetExposureTime_JHandler ()
		{
			if (cb_setExposureTime_J == null)
				cb_setExposureTime_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_SetExposureTime_J);
			return cb_setExposureTime_J;
		}

		/// <summary>
		/// The 64-bit exposure value reaches the override as a C# long with no narrowing.
		/// </summary>
		static void n_SetExposureTime_J (IntPtr jnienv, IntPtr native__this, long exposure)
		{
			global::Com.Lorbevel.Common.RegCameraFragment __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Common.RegCameraFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetExposureTime (exposure);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.common']/class[@name='RegCameraFragment']/method[@name='setExposureTime' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("setExposureTime", "(J)V", "GetSetExposureTime_JHandler")]
		public abstract void SetExposureTime (long exposure);

		/// <summary>
		/// Delegate cache for setFixedFps.
		/// </summary>
		static Delegate? cb_setFixedFps_Z;
#pragma warning disable 0169
		static Delegate GetSetFixedFps_ZHandler ()
		{
			if (cb_setFixedFps_Z == null)
				cb_setFixedFps_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetFixedFps_Z);
			return cb_setFixedFps_Z;
		}

		/// <summary>
		/// isFixedFps is forwarded unchanged to the override.
		/// </summary>
		static void n_SetFixedFps_Z (IntPtr jnienv, IntPtr native__this, bool isFixedFps)
		{
			global::Com.Lorbevel.Common.RegCameraFragment __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Common.RegCameraFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetFixedFps (isFixedFps);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.common']/class[@name='RegCameraFragment']/method[@name='setFixedFps' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setFixedFps", "(Z)V", "GetSetFixedFps_ZHandler")]
		public virtual unsafe void SetFixedFps (bool isFixedFps)
		{
			const string __id = "setFixedFps.(Z)V";
			
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (isFixedFps);
			// Virtual void call. The protected MFixedFps property is a Java field that this code
			// does not link to this method.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Delegate cache for the abstract setIso.
		/// </summary>
		static Delegate? cb_setIso_I;
#pragma warning disable 0169
		static Delegate GetSetIso_IHandler ()
		{
			if (cb_setIso_I == null)
				cb_setIso_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetIso_I);
			return cb_setIso_I;
		}

		/// <summary>
		/// iso is forwarded unchanged to the subclass.
		/// </summary>
		static void n_SetIso_I (IntPtr jnienv, IntPtr native__this, int iso)
		{
			global::Com.Lorbevel.Common.RegCameraFragment __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Common.RegCameraFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetIso (iso);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.common']/class[@name='RegCameraFragment']/method[@name='setIso' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setIso", "(I)V", "GetSetIso_IHandler")]
		public abstract void SetIso (int iso);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.common']/class[@name='RegCameraFragment']/method[@name='setPreviewSize' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("setPreviewSize", "(II)V", "")]
		public unsafe void SetPreviewSize (int previewWidth, int previewHeight)
		{
			// Non-virtual setter for the preview dimensions, with no connector, so it cannot be
			// overridden.
			const string __id = "setPreviewSize.(II)V";
			
			// Slot 0 takes the width and slot 1 the height. SetPreviewSize(1280, 720) sends 1280
			// then 720.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (previewWidth);
			__args [1] = new JniArgumentValue (previewHeight);
			// Always the fragment's own setPreviewSize.
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Delegate cache for setPreviewSizeType.
		/// </summary>
		static Delegate? cb_setPreviewSizeType_I;
#pragma warning disable 0169
		static Delegate GetSetPreviewSizeType_IHandler ()
		{
			if (cb_setPreviewSizeType_I == null)
				cb_setPreviewSizeType_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetPreviewSizeType_I);
			return cb_setPreviewSizeType_I;
		}

		/// <summary>
		/// previewSizeType is the raw int from Java. No range check is done here.
		/// </summary>
		static void n_SetPreviewSizeType_I (IntPtr jnienv, IntPtr native__this, int previewSizeType)
		{
			global::Com.Lorbevel.Common.RegCameraFragment __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Common.RegCameraFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetPreviewSizeType (previewSizeType);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.common']/class[@name='RegCameraFragment']/method[@name='setPreviewSizeType' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setPreviewSizeType", "(I)V", "GetSetPreviewSizeType_IHandler")]
		public virtual unsafe void SetPreviewSizeType ([global::Android.Runtime.IntDefAttribute (Type="Com.Lorbevel.Common.Enums.CameraPreviewSize", Fields=new string [] { "Best", "Worst", "FixedOrFirstBest", "FixedOrFirstWorst" })] int previewSizeType)
		{
			// The IntDef attribute only documents that the int should be one of the four listed
			// constants. Nothing here enforces it.
			const string __id = "setPreviewSizeType.(I)V";
			
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (previewSizeType);
			// Virtual void call with the int argument.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Delegate cache for the abstract setZoom.
		/// </summary>
		static Delegate? cb_setZoom_I;
#pragma warning disable 0169
		static Delegate GetSetZoom_IHandler ()
		{
			if (cb_setZoom_I == null)
				cb_setZoom_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetZoom_I);
			return cb_setZoom_I;
		}

		/// <summary>
		/// modifier is forwarded unchanged to the subclass.
		/// </summary>
		static void n_SetZoom_I (IntPtr jnienv, IntPtr native__this, int modifier)
		{
			global::Com.Lorbevel.Common.RegCameraFragment __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Common.RegCameraFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetZoom (modifier);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.common']/class[@name='RegCameraFragment']/method[@name='setZoom' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setZoom", "(I)V", "GetSetZoom_IHandler")]
		public abstract void SetZoom (int modifier);

		/// <summary>
		/// Delegate cache for setZoomRation, which takes a float ("F").
		/// </summary>
		static Delegate? cb_setZoomRation_F;
#pragma warning disable 0169
		static Delegate GetSetZoomRation_FHandler ()
		{
			if (cb_setZoomRation_F == null)
				cb_setZoomRation_F = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPF_V) n_SetZoomRation_F);
			return cb_setZoomRation_F;
		}

		/// <summary>
		/// ration is the Java float, passed through as is.
		/// </summary>
		static void n_SetZoomRation_F (IntPtr jnienv, IntPtr native__this, float ration)
		{
			global::Com.Lorbevel.Common.RegCameraFragment __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Common.RegCameraFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetZoomRation (ration);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.common']/class[@name='RegCameraFragment']/method[@name='setZoomRation' and count(parameter)=1 and parameter[1][@type='float']]"
		[Register ("setZoomRation", "(F)V", "GetSetZoomRation_FHandler")]
		public virtual unsafe void SetZoomRation (float ration)
		{
			const string __id = "setZoomRation.(F)V";
			
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (ration);
			// Virtual call with one float argument.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Delegate cache for setupFocusFlags.
		/// </summary>
		static Delegate? cb_setupFocusFlags_Z;
#pragma warning disable 0169
		static Delegate GetSetupFocusFlags_ZHandler ()
		{
			if (cb_setupFocusFlags_Z == null)
				cb_setupFocusFlags_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetupFocusFlags_Z);
			return cb_setupFocusFlags_Z;
		}

		/// <summary>
		/// isReady is forwarded unchanged.
		/// </summary>
		static void n_SetupFocusFlags_Z (IntPtr jnienv, IntPtr native__this, bool isReady)
		{
			global::Com.Lorbevel.Common.RegCameraFragment __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Common.RegCameraFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetupFocusFlags (isReady);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.common']/class[@name='RegCameraFragment']/method[@name='setupFocusFlags' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setupFocusFlags", "(Z)V", "GetSetupFocusFlags_ZHandler")]
		protected virtual unsafe void SetupFocusFlags (bool isReady)
		{
			const string __id = "setupFocusFlags.(Z)V";
			
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (isReady);
			// Virtual void call with the boolean.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Delegate cache for setupPreviewLayoutParams, which takes a View and four ints.
		/// </summary>
		static Delegate? cb_setupPreviewLayoutParams_Landroid_view_View_IIII;
#pragma warning disable 0169
		static Delegate GetSetupPreviewLayoutParams_Landroid_view_View_IIIIHandler ()
		{
			if (cb_setupPreviewLayoutParams_Landroid_view_View_IIII == null)
				cb_setupPreviewLayoutParams_Landroid_view_View_IIII = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLIIII_V) n_SetupPreviewLayoutParams_Landroid_view_View_IIII);
			return cb_setupPreviewLayoutParams_Landroid_view_View_IIII;
		}

		/// <summary>
		/// The View comes first, followed by four ints in Java parameter order.
		/// </summary>
		static void n_SetupPreviewLayoutParams_Landroid_view_View_IIII (IntPtr jnienv, IntPtr native__this, IntPtr native_previewView, int cameraViewWidth, int cameraViewHeight, int previewWidth, int previewHeight)
		{
			global::Com.Lorbevel.Common.RegCameraFragment __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Common.RegCameraFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Borrowed View reference. The ! hides that Java may pass null.
			global::Android.Views.View? previewView = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_previewView, JniHandleOwnership.DoNotTransfer)!;
			// The argument order must match the override's parameters exactly, since all four ints
			// share one type.
			__this.SetupPreviewLayoutParams (previewView, cameraViewWidth, cameraViewHeight, previewWidth, previewHeight);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.common']/class[@name='RegCameraFragment']/method[@name='setupPreviewLayoutParams' and count(parameter)=5 and parameter[1][@type='android.view.View'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int']]"
		[Register ("setupPreviewLayoutParams", "(Landroid/view/View;IIII)V", "GetSetupPreviewLayoutParams_Landroid_view_View_IIIIHandler")]
		protected virtual unsafe void SetupPreviewLayoutParams (global::Android.Views.View? previewView, int cameraViewWidth, int cameraViewHeight, int previewWidth, int previewHeight)
		{
			// try/finally keeps the view alive through the call.
			try {
				const string __id = "setupPreviewLayoutParams.(Landroid/view/View;IIII)V";
				// Five slots follow "(Landroid/view/View;IIII)V". For (v, 1080, 1920, 720, 1280),
				// slots 1 to 4 hold 1080, 1920, 720 and 1280, and swapping two of them would not
				// be caught.
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				// A null view is sent as Java null.
				__args [0] = new JniArgumentValue ((previewView == null) ? IntPtr.Zero : ((global::Java.Lang.Object) previewView).Handle);
				__args [1] = new JniArgumentValue (cameraViewWidth);
				__args [2] = new JniArgumentValue (cameraViewHeight);
				__args [3] = new JniArgumentValue (previewWidth);
				__args [4] = new JniArgumentValue (previewHeight);
				// Virtual dispatch for the protected method.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the view wrapper reachable until Java returns.
				global::System.GC.KeepAlive (previewView);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.common']/class[@name='RegCameraFragment']/method[@name='switchCamera' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("switchCamera", "(I)V", "")]
		public unsafe void SwitchCamera (int cameraId)
		{
			// Non-virtual switchCamera with one int argument.
			const string __id = "switchCamera.(I)V";
			
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (cameraId);
			// Always runs the fragment's own implementation.
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Delegate cache for the protected one-argument takePicture. The two-argument overload
		/// below has no connector.
		/// </summary>
		static Delegate? cb_takePicture_Lcom_lorbevel_common_RegCameraFragment_ShutterCallback_;
#pragma warning disable 0169
		static Delegate GetTakePicture_Lcom_lorbevel_common_RegCameraFragment_ShutterCallback_Handler ()
		{
			if (cb_takePicture_Lcom_lorbevel_common_RegCameraFragment_ShutterCallback_ == null)
				cb_takePicture_Lcom_lorbevel_common_RegCameraFragment_ShutterCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_TakePicture_Lcom_lorbevel_common_RegCameraFragment_ShutterCallback_);
			return cb_takePicture_Lcom_lorbevel_common_RegCameraFragment_ShutterCallback_;
		}

		static void n_TakePicture_Lcom_lorbevel_common_RegCameraFragment_ShutterCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_shutterCallback)
		{
			global::Com.Lorbevel.Common.RegCameraFragment __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Common.RegCameraFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A Java-only callback is wrapped in IShutterCallbackInvoker.
			global::Com.Lorbevel.Common.RegCameraFragment.IShutterCallback? shutterCallback = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Common.RegCameraFragment.IShutterCallback> (native_shutterCallback, JniHandleOwnership.DoNotTransfer)!;
			// Calls the managed one-argument override.
			__this.TakePicture (shutterCallback);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.common']/class[@name='RegCameraFragment']/method[@name='takePicture' and count(parameter)=1 and parameter[1][@type='com.lorbevel.common.RegCameraFragment.ShutterCallback']]"
		[Register ("takePicture", "(Lcom/lorbevel/common/RegCameraFragment$ShutterCallback;)V", "GetTakePicture_Lcom_lorbevel_common_RegCameraFragment_ShutterCallback_Handler")]
		protected virtual unsafe void TakePicture (global::Com.Lorbevel.Common.RegCameraFragment.IShutterCallback? shutterCallback)
		{
			// try/finally keeps the callback alive through the call.
			try {
				const string __id = "takePicture.(Lcom/lorbevel/common/RegCameraFragment$ShutterCallback;)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A managed callback must derive from Java.Lang.Object, or this cast throws.
				__args [0] = new JniArgumentValue ((shutterCallback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) shutterCallback).Handle);
				// Virtual dispatch on signature "(ShutterCallback)V", distinct from the
				// two-argument overload.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (shutterCallback);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.common']/class[@name='RegCameraFragment']/method[@name='takePicture' and count(parameter)=2 and parameter[1][@type='com.lorbevel.common.RegCameraFragment.ShutterCallback'] and parameter[2][@type='com.lorbevel.common.RegCameraFragment.PictureCallback']]"
		[Register ("takePicture", "(Lcom/lorbevel/common/RegCameraFragment$ShutterCallback;Lcom/lorbevel/common/RegCameraFragment$PictureCallback;)V", "")]
		public unsafe void TakePicture (global::Com.Lorbevel.Common.RegCameraFragment.IShutterCallback? shutterCallback, global::Com.Lorbevel.Common.RegCameraFragment.IPictureCallback? callback)
		{
			// Public, non-virtual overload taking both a shutter and a picture callback.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((shutterCallback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) shutterCallback).Handle);
				// The picture callback goes in the second slot. A null callback becomes Java null.
				__args [1] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				// Non-virtual, so a managed override of the one-argument TakePicture does not
				// affect this call.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("takePicture.(Lcom/lorbevel/common/RegCameraFragment$ShutterCallback;Lcom/lorbevel/common/RegCameraFragment$PictureCallback;)V", this, __args);
			} finally {
				// Both callback wrappers stay alive until the call returns.
				global::System.GC.KeepAlive (shutterCallback);
				global::System.GC.KeepAlive (callback);
			}
		}

		/// <summary>
		/// Delegate cache for the abstract tryAutoFocus.
		/// </summary>
		static Delegate? cb_tryAutoFocus_Ljava_util_List_;
#pragma warning disable 0169
		static Delegate GetTryAutoFocus_Ljava_util_List_Handler ()
		{
			if (cb_tryAutoFocus_Ljava_util_List_ == null)
				cb_tryAutoFocus_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_TryAutoFocus_Ljava_util_List_);
			return cb_tryAutoFocus_Ljava_util_List_;
		}

		/// <summary>
		/// native_areas is a Java List of Area objects, borrowed for the call.
		/// </summary>
		static void n_TryAutoFocus_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_areas)
		{
			global::Com.Lorbevel.Common.RegCameraFragment __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Common.RegCameraFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The Java list is wrapped without taking its reference, and elements appear as Area
			// wrappers.
			global::System.Collections.Generic.IList<global::Com.Lorbevel.Common.RegCameraFragment.Area?>? areas = global::Android.Runtime.JavaList<global::Com.Lorbevel.Common.RegCameraFragment.Area>.FromJniHandle (native_areas, JniHandleOwnership.DoNotTransfer)!;
			// Forwards the wrapped list to the subclass implementation.
			__this.TryAutoFocus (areas);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.common']/class[@name='RegCameraFragment']/method[@name='tryAutoFocus' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;com.lorbevel.common.RegCameraFragment.Area&gt;']]"
		[Register ("tryAutoFocus", "(Ljava/util/List;)V", "GetTryAutoFocus_Ljava_util_List_Handler")]
		protected abstract void TryAutoFocus (global::System.Collections.Generic.IList<global::Com.Lorbevel.Common.RegCameraFragment.Area?>? areas);

		/// <summary>
		/// Delegate cache for the abstract updateFrameResolutionSize.
		/// </summary>
		static Delegate? cb_updateFrameResolutionSize_Z;
#pragma warning disable 0169
		static Delegate GetUpdateFrameResolutionSize_ZHandler ()
		{
			if (cb_updateFrameResolutionSize_Z == null)
				cb_updateFrameResolutionSize_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_UpdateFrameResolutionSize_Z);
			return cb_updateFrameResolutionSize_Z;
		}

		/// <summary>
		/// isMax is forwarded unchanged.
		/// </summary>
		static void n_UpdateFrameResolutionSize_Z (IntPtr jnienv, IntPtr native__this, bool isMax)
		{
			global::Com.Lorbevel.Common.RegCameraFragment __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Common.RegCameraFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Calls the subclass. There is no Java body.
			__this.UpdateFrameResolutionSize (isMax);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.common']/class[@name='RegCameraFragment']/method[@name='updateFrameResolutionSize' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("updateFrameResolutionSize", "(Z)V", "GetUpdateFrameResolutionSize_ZHandler")]
		public abstract void UpdateFrameResolutionSize (bool isMax);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbevel.common']/class[@name='RegCameraFragment']/field[@name='HANDLER']"
		[Register ("HANDLER")]
		protected global::Android.OS.Handler? Handler {
			// Each read fetches the Java field again, so the returned wrapper reflects the field's
			// current object.
			get {
				const string __id = "HANDLER.Landroid/os/Handler;";
				
				// Returns a local reference, which the next line transfers to the wrapper.
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<global::Android.OS.Handler> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Writes a Handler into the Java field, which keeps its own reference afterwards.
			set {
				const string __id = "HANDLER.Landroid/os/Handler;";
				
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					// Releasing the temporary local reference leaves the field's value in place.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbevel.common']/class[@name='RegCameraFragment']/field[@name='autoFocusCounter']"
		[Register ("autoFocusCounter")]
		protected unsafe int AutoFocusCounter {
			// Direct read of a Java int field. There is no managed cache, so concurrent Java
			// writes are seen at once.
			get {
				const string __id = "autoFocusCounter.I";
				
				var __v = _members.InstanceFields.GetInt32Value (__id, this);
				return __v;
			}
			set {
				const string __id = "autoFocusCounter.I";
				
				// Writes straight into the Java field. The value is not checked.
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbevel.common']/class[@name='RegCameraFragment']/field[@name='isAutoFocusAvailable']"
		[Register ("isAutoFocusAvailable")]
		protected unsafe bool IsAutoFocusAvailable {
			// Reads the Java boolean field on every access.
			get {
				const string __id = "isAutoFocusAvailable.Z";
				
				var __v = _members.InstanceFields.GetBooleanValue (__id, this);
				return __v;
			}
			set {
				const string __id = "isAutoFocusAvailable.Z";
				
				// Writes the Java boolean field directly.
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbevel.common']/class[@name='RegCameraFragment']/field[@name='isAutoFocusReady']"
		[Register ("isAutoFocusReady")]
		protected unsafe bool IsAutoFocusReady {
			// Boolean field read with no managed caching.
			get {
				const string __id = "isAutoFocusReady.Z";
				
				var __v = _members.InstanceFields.GetBooleanValue (__id, this);
				return __v;
			}
			set {
				const string __id = "isAutoFocusReady.Z";
				
				// Direct write to the Java field.
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbevel.common']/class[@name='RegCameraFragment']/field[@name='isCameraOpened']"
		[Register ("isCameraOpened")]
		protected unsafe bool IsCameraOpened {
			// Reads the Java field; no method call is involved.
			get {
				const string __id = "isCameraOpened.Z";
				
				var __v = _members.InstanceFields.GetBooleanValue (__id, this);
				return __v;
			}
			set {
				const string __id = "isCameraOpened.Z";
				
				// Setting this only changes the field. Nothing here opens or closes a camera.
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbevel.common']/class[@name='RegCameraFragment']/field[@name='isPreviewReady']"
		[Register ("isPreviewReady")]
		protected unsafe bool IsPreviewReady {
			// Boolean field read.
			get {
				const string __id = "isPreviewReady.Z";
				
				var __v = _members.InstanceFields.GetBooleanValue (__id, this);
				return __v;
			}
			set {
				const string __id = "isPreviewReady.Z";
				
				// Field write only, with no side effects in this code.
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbevel.common']/class[@name='RegCameraFragment']/field[@name='isTorchAvailable']"
		[Register ("isTorchAvailable")]
		protected unsafe bool IsTorchAvailable {
			// Reads the field itself, not the result of CheckIfTorchAvailable.
			get {
				const string __id = "isTorchAvailable.Z";
				
				var __v = _members.InstanceFields.GetBooleanValue (__id, this);
				return __v;
			}
			set {
				const string __id = "isTorchAvailable.Z";
				
				// Direct boolean field write.
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbevel.common']/class[@name='RegCameraFragment']/field[@name='lock']"
		[Register ("lock")]
		protected unsafe global::Java.Lang.Object? Lock {
			// Reads the Java object stored in the field. Locking the returned wrapper with C# lock
			// uses the managed monitor, which is separate from any Java synchronized block on that
			// object.
			get {
				const string __id = "lock.Ljava/lang/Object;";
				
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				// The local reference from the field read is transferred to the wrapper.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "lock.Ljava/lang/Object;";
				
				// Temporary local reference for storing a new object in the field.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					// Released in finally, so a failing SetValue does not leak it.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbevel.common']/class[@name='RegCameraFragment']/field[@name='mAutoFocusCallback']"
		[Register ("mAutoFocusCallback")]
		protected unsafe global::Com.Lorbevel.Common.RegCameraFragment.IAutoFocusCallback? MAutoFocusCallback {
			// Reads the stored auto-focus callback. A Java-only implementation is wrapped in
			// IAutoFocusCallbackInvoker.
			get {
				const string __id = "mAutoFocusCallback.Lcom/lorbevel/common/RegCameraFragment$AutoFocusCallback;";
				
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				// TransferLocalRef passes the field's local reference to the returned wrapper.
				return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Common.RegCameraFragment.IAutoFocusCallback> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "mAutoFocusCallback.Lcom/lorbevel/common/RegCameraFragment$AutoFocusCallback;";
				
				// A managed callback must be a Java object wrapper to produce this handle.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					// The field keeps its own reference after this temporary one is deleted.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbevel.common']/class[@name='RegCameraFragment']/field[@name='mCallbacks']"
		[Register ("mCallbacks")]
		protected unsafe global::Com.Lorbevel.Common.ICameraCallbacks? MCallbacks {
			// Reads the field typed as the Java CameraCallbacks interface.
			get {
				const string __id = "mCallbacks.Lcom/lorbevel/common/CameraCallbacks;";
				
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				// The wrapper takes ownership of the local reference returned by the read.
				return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Common.ICameraCallbacks> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "mCallbacks.Lcom/lorbevel/common/CameraCallbacks;";
				
				// Temporary local reference used only for this store.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					// Freed even if the store fails.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbevel.common']/class[@name='RegCameraFragment']/field[@name='mCameraId']"
		[Register ("mCameraId")]
		protected unsafe int MCameraId {
			// Int field read. It is separate from the CamId getter method.
			get {
				const string __id = "mCameraId.I";
				
				var __v = _members.InstanceFields.GetInt32Value (__id, this);
				return __v;
			}
			set {
				const string __id = "mCameraId.I";
				
				// Writes the field directly. Nothing here switches cameras the way SwitchCamera
				// might.
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbevel.common']/class[@name='RegCameraFragment']/field[@name='mCurrentZoomFactor']"
		[Register ("mCurrentZoomFactor")]
		protected unsafe float MCurrentZoomFactor {
			// Reads the Java float field on every access.
			get {
				const string __id = "mCurrentZoomFactor.F";
				
				var __v = _members.InstanceFields.GetSingleValue (__id, this);
				return __v;
			}
			set {
				const string __id = "mCurrentZoomFactor.F";
				
				// Float field write with no validation.
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbevel.common']/class[@name='RegCameraFragment']/field[@name='mCurrentZoomValue']"
		[Register ("mCurrentZoomValue")]
		protected unsafe int MCurrentZoomValue {
			// Int field read, distinct from the Zoom getter method.
			get {
				const string __id = "mCurrentZoomValue.I";
				
				var __v = _members.InstanceFields.GetInt32Value (__id, this);
				return __v;
			}
			set {
				const string __id = "mCurrentZoomValue.I";
				
				// Field write only.
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbevel.common']/class[@name='RegCameraFragment']/field[@name='mExposureStep']"
		[Register ("mExposureStep")]
		protected unsafe float MExposureStep {
			// Float field read, distinct from the virtual ExposureStep getter.
			get {
				const string __id = "mExposureStep.F";
				
				var __v = _members.InstanceFields.GetSingleValue (__id, this);
				return __v;
			}
			set {
				const string __id = "mExposureStep.F";
				
				// Direct write to the float field.
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbevel.common']/class[@name='RegCameraFragment']/field[@name='mFixedFps']"
		[Register ("mFixedFps")]
		protected unsafe bool MFixedFps {
			// Boolean field read.
			get {
				const string __id = "mFixedFps.Z";
				
				var __v = _members.InstanceFields.GetBooleanValue (__id, this);
				return __v;
			}
			set {
				const string __id = "mFixedFps.Z";
				
				// Field write only, not a call to setFixedFps.
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbevel.common']/class[@name='RegCameraFragment']/field[@name='mFocalLength']"
		[Register ("mFocalLength")]
		protected unsafe float MFocalLength {
			// Float field read, distinct from FocalLength.
			get {
				const string __id = "mFocalLength.F";
				
				var __v = _members.InstanceFields.GetSingleValue (__id, this);
				return __v;
			}
			set {
				const string __id = "mFocalLength.F";
				
				// Direct float field write.
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbevel.common']/class[@name='RegCameraFragment']/field[@name='mHorizontalViewAngle']"
		[Register ("mHorizontalViewAngle")]
		protected unsafe float MHorizontalViewAngle {
			// Float field read, distinct from HorizontalViewAngle.
			get {
				const string __id = "mHorizontalViewAngle.F";
				
				var __v = _members.InstanceFields.GetSingleValue (__id, this);
				return __v;
			}
			set {
				const string __id = "mHorizontalViewAngle.F";
				
				// Direct float field write.
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbevel.common']/class[@name='RegCameraFragment']/field[@name='mMaxExposure']"
		[Register ("mMaxExposure")]
		protected unsafe int MMaxExposure {
			// Int field read, separate from the MaxExposure getter.
			get {
				const string __id = "mMaxExposure.I";
				
				var __v = _members.InstanceFields.GetInt32Value (__id, this);
				return __v;
			}
			set {
				const string __id = "mMaxExposure.I";
				
				// Int field write.
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbevel.common']/class[@name='RegCameraFragment']/field[@name='mMaxZoom']"
		[Register ("mMaxZoom")]
		protected unsafe int MMaxZoom {
			// Int field read, distinct from the MaxZoom getter.
			get {
				const string __id = "mMaxZoom.I";
				
				var __v = _members.InstanceFields.GetInt32Value (__id, this);
				return __v;
			}
			set {
				const string __id = "mMaxZoom.I";
				
				// Int field write.
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbevel.common']/class[@name='RegCameraFragment']/field[@name='mMinExposure']"
		[Register ("mMinExposure")]
		protected unsafe int MMinExposure {
			// Int field read, distinct from the MinExposure getter.
			get {
				const string __id = "mMinExposure.I";
				
				var __v = _members.InstanceFields.GetInt32Value (__id, this);
				return __v;
			}
			set {
				const string __id = "mMinExposure.I";
				
				// Int field write.
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbevel.common']/class[@name='RegCameraFragment']/field[@name='mResetContinuousFocusHandler']"
		[Register ("mResetContinuousFocusHandler")]
		protected unsafe global::Android.OS.Handler? MResetContinuousFocusHandler {
			// Reads the Handler stored in this field. It is separate from the Handler property
			// backed by the HANDLER field.
			get {
				const string __id = "mResetContinuousFocusHandler.Landroid/os/Handler;";
				
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				// The wrapper takes the local reference.
				return global::Java.Lang.Object.GetObject<global::Android.OS.Handler> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "mResetContinuousFocusHandler.Landroid/os/Handler;";
				
				// Temporary local reference for the store.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					// Freed in finally.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbevel.common']/class[@name='RegCameraFragment']/field[@name='mResetContinuousFocusRunnable']"
		[Register ("mResetContinuousFocusRunnable")]
		protected unsafe global::Java.Lang.IRunnable? MResetContinuousFocusRunnable {
			// Reads the field as a java.lang.Runnable and wraps it as IRunnable.
			get {
				const string __id = "mResetContinuousFocusRunnable.Ljava/lang/Runnable;";
				
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				// The local reference goes to the returned wrapper.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.IRunnable> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "mResetContinuousFocusRunnable.Ljava/lang/Runnable;";
				
				// A managed IRunnable must be a Java object wrapper to produce this handle.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					// Released after the store. The field keeps its own reference.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbevel.common']/class[@name='RegCameraFragment']/field[@name='mVerticalViewAngle']"
		[Register ("mVerticalViewAngle")]
		protected unsafe float MVerticalViewAngle {
			// Float field read, separate from VerticalViewAngle.
			get {
				const string __id = "mVerticalViewAngle.F";
				
				var __v = _members.InstanceFields.GetSingleValue (__id, this);
				return __v;
			}
			set {
				const string __id = "mVerticalViewAngle.F";
				
				// Direct float field write.
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbevel.common']/class[@name='RegCameraFragment']/field[@name='mZoomRatios']"
		[Register ("mZoomRatios")]
		protected unsafe global::System.Collections.IList? MZoomRatios {
			// Reads the java.util.List field and returns it through the non-generic IList, so
			// elements are untyped here.
			get {
				const string __id = "mZoomRatios.Ljava/util/List;";
				
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				// JavaList.FromJniHandle takes over the local reference for the returned list
				// wrapper.
				return global::Android.Runtime.JavaList.FromJniHandle (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "mZoomRatios.Ljava/util/List;";
				
				// Turns the managed IList into a local Java list reference for the field store.
				IntPtr native_value = global::Android.Runtime.JavaList.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					// Releases the temporary list reference after the store.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbevel.common']/class[@name='RegCameraFragment']/field[@name='previewParent']"
		[Register ("previewParent")]
		protected unsafe global::Android.Views.View? PreviewParent {
			// Reads the View stored in this field.
			get {
				const string __id = "previewParent.Landroid/view/View;";
				
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				// The wrapper takes over the local reference from the read.
				return global::Java.Lang.Object.GetObject<global::Android.Views.View> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "previewParent.Landroid/view/View;";
				
				// Temporary local reference for storing the View.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					// Freed in finally, leaving the field set.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbevel.common']/class[@name='RegCameraFragment']/field[@name='previewParentHeight']"
		[Register ("previewParentHeight")]
		protected unsafe int PreviewParentHeight {
			// Int field read, independent of the View in PreviewParent.
			get {
				const string __id = "previewParentHeight.I";
				
				var __v = _members.InstanceFields.GetInt32Value (__id, this);
				return __v;
			}
			set {
				const string __id = "previewParentHeight.I";
				
				// Int field write.
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbevel.common']/class[@name='RegCameraFragment']/field[@name='previewParentWidth']"
		[Register ("previewParentWidth")]
		protected unsafe int PreviewParentWidth {
			// Int field read.
			get {
				const string __id = "previewParentWidth.I";
				
				var __v = _members.InstanceFields.GetInt32Value (__id, this);
				return __v;
			}
			set {
				const string __id = "previewParentWidth.I";
				
				// Int field write.
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbevel.common']/class[@name='RegCameraFragment']/field[@name='previewSizeType']"
		[Register ("previewSizeType")]
		protected unsafe int PreviewSizeType {
			// Reads the raw int field. The previewSizeType IntDef hint on SetPreviewSizeType does
			// not apply to this property.
			get {
				const string __id = "previewSizeType.I";
				
				var __v = _members.InstanceFields.GetInt32Value (__id, this);
				return __v;
			}
			set {
				const string __id = "previewSizeType.I";
				
				// Writes the field directly, without calling setPreviewSizeType.
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbevel.common']/class[@name='RegCameraFragment']/field[@name='takingPicture']"
		[Register ("takingPicture")]
		protected unsafe bool TakingPicture {
			// Boolean field read.
			get {
				const string __id = "takingPicture.Z";
				
				var __v = _members.InstanceFields.GetBooleanValue (__id, this);
				return __v;
			}
			set {
				const string __id = "takingPicture.Z";
				
				// Writes the field only. Nothing here starts or stops a capture.
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.lorbevel.common']/class[@name='RegCameraFragment.AutoFocusCallback']"
		[Register ("com/lorbevel/common/RegCameraFragment$AutoFocusCallback", "", "Com.Lorbevel.Common.RegCameraFragment/IAutoFocusCallbackInvoker")]
		public interface IAutoFocusCallback : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {

			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.common']/class[@name='RegCameraFragment.AutoFocusCallback']/method[@name='onAutoFocus' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("onAutoFocus", "(Z)V", "GetOnAutoFocus_ZHandler:Com.Lorbevel.Common.RegCameraFragment/IAutoFocusCallbackInvoker, DocReaderCommon.Droid")]
			void OnAutoFocus (bool success);
		}

		/// <summary>
		/// Wrapper used when a Java object implementing AutoFocusCallback reaches managed code
		/// without a managed implementation behind it.
		/// </summary>
		[global::Android.Runtime.Register ("com/lorbevel/common/RegCameraFragment$AutoFocusCallback", DoNotGenerateAcw=true)]
		internal class IAutoFocusCallbackInvoker : global::Java.Lang.Object, IAutoFocusCallback {
			/// <summary>
			/// Member table for the interface type, used only for java_class_ref in Validate.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/lorbevel/common/RegCameraFragment$AutoFocusCallback", typeof (IAutoFocusCallbackInvoker));

			/// <summary>
			/// Handle of the interface class itself, used for the instance-of check.
			/// </summary>
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				// Exposes the interface's member table to the runtime.
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				// Returns the wrapped object's actual class, stored per instance, rather than the
				// interface class.
				get { return class_ref; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				// Managed type of this invoker, paired with ThresholdClass.
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Global reference to the runtime class of the wrapped Java object. The constructor
			/// fills it, and Dispose releases it.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Helper that returns the managed view of a handle, reusing the runtime's normal
			/// lookup.
			/// </summary>
			public static new IAutoFocusCallback? GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				// Resolves through the runtime, which creates an invoker only when no managed peer
				// exists.
				return global::Java.Lang.Object.GetObject<IAutoFocusCallback> (handle, transfer);
			}

			/// <summary>
			/// Runs before the base constructor, because it sits in the base argument list, so a
			/// wrong object is rejected before any wrapper state exists.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				// Throws InvalidCastException naming the object's real Java class when it does not
				// implement the interface.
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.lorbevel.common.RegCameraFragment.AutoFocusCallback"));
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				// The zero check plus the reset below make a second Dispose harmless.
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				// Releases the wrapped object's own reference after the class reference.
				base.Dispose (disposing);
			}

			/// <summary>
			/// The handle has already passed Validate by the time this body runs.
			/// </summary>
			public IAutoFocusCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass returns only a local reference, valid within the current JNI
				// frame.
				var lref = JNIEnv.GetObjectClass (Handle);
				// Promotes it to a global reference so method IDs can be looked up later from any
				// call.
				this.class_ref = JNIEnv.NewGlobalRef (lref);
				// The local reference is no longer needed once the global one exists.
				JNIEnv.DeleteLocalRef (lref);
			}
			
			/// <summary>
			/// Delegate cache for onAutoFocus, used when a managed class implements the interface
			/// and Java calls it.
			/// </summary>
			static Delegate? cb_onAutoFocus_Z;
#pragma warning disable 0169
			/// <summary>
			/// Connector named in the interface's Register attribute, shared by all managed
			/// implementations.
			/// </summary>
			static Delegate GetOnAutoFocus_ZHandler ()
			{
				if (cb_onAutoFocus_Z == null)
					cb_onAutoFocus_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_OnAutoFocus_Z);
				return cb_onAutoFocus_Z;
			}

			/// <summary>
			/// Java calls this on a managed IAutoFocusCallback. The peer lookup does not take the
			/// borrowed reference.
			/// </summary>
			static void n_OnAutoFocus_Z (IntPtr jnienv, IntPtr native__this, bool success)
			{
				global::Com.Lorbevel.Common.RegCameraFragment.IAutoFocusCallback __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Common.RegCameraFragment.IAutoFocusCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Forwards the flag to the managed implementation.
				__this.OnAutoFocus (success);
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID cache per invoker instance. It stays zero until the first call.
			/// </summary>
			IntPtr id_onAutoFocus_Z;
			public unsafe void OnAutoFocus (bool success)
			{
				// Looks the ID up once against the concrete class and reuses it afterwards.
				if (id_onAutoFocus_Z == IntPtr.Zero)
					id_onAutoFocus_Z = JNIEnv.GetMethodID (class_ref, "onAutoFocus", "(Z)V");
				// One JValue slot for the boolean argument.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (success);
				// A virtual call on the wrapped Java object, so its own override of onAutoFocus
				// runs.
				JNIEnv.CallVoidMethod (Handle, id_onAutoFocus_Z, __args);
			}
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.lorbevel.common']/class[@name='RegCameraFragment.PictureCallback']"
		[Register ("com/lorbevel/common/RegCameraFragment$PictureCallback", "", "Com.Lorbevel.Common.RegCameraFragment/IPictureCallbackInvoker")]
		public interface IPictureCallback : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {

			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.common']/class[@name='RegCameraFragment.PictureCallback']/method[@name='onPictureTaken' and count(parameter)=1 and parameter[1][@type='android.graphics.Bitmap']]"
			[Register ("onPictureTaken", "(Landroid/graphics/Bitmap;)V", "GetOnPictureTaken_Landroid_graphics_Bitmap_Handler:Com.Lorbevel.Common.RegCameraFragment/IPictureCallbackInvoker, DocReaderCommon.Droid")]
			void OnPictureTaken (global::Android.Graphics.Bitmap? picture);
		}

		/// <summary>
		/// Wrapper for Java objects implementing PictureCallback without a managed implementation.
		/// </summary>
		[global::Android.Runtime.Register ("com/lorbevel/common/RegCameraFragment$PictureCallback", DoNotGenerateAcw=true)]
		internal class IPictureCallbackInvoker : global::Java.Lang.Object, IPictureCallback {
			/// <summary>
			/// Member table for the PictureCallback interface type.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/lorbevel/common/RegCameraFragment$PictureCallback", typeof (IPictureCallbackInvoker));

			/// <summary>
			/// Interface class handle used by Validate.
			/// </summary>
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				// Exposes the interface's member table to the runtime.
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				// The concrete class of the wrapped object, not the interface.
				get { return class_ref; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				// Managed type of this invoker, paired with ThresholdClass.
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Global class reference, created in the constructor and released in Dispose.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Returns the managed view for a handle through the runtime's usual lookup.
			/// </summary>
			public static new IPictureCallback? GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				// The runtime decides whether this returns an existing peer or a new invoker.
				return global::Java.Lang.Object.GetObject<IPictureCallback> (handle, transfer);
			}

			/// <summary>
			/// Rejects objects that are not PictureCallback instances before the base constructor
			/// runs.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				// The exception message names the object's actual Java class.
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.lorbevel.common.RegCameraFragment.PictureCallback"));
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				// Deleting only when non-zero and then zeroing keeps repeated Dispose calls from
				// double-freeing.
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				// Base disposal releases the wrapped object reference.
				base.Dispose (disposing);
			}

			/// <summary>
			/// Validate has already accepted the handle by this point.
			/// </summary>
			public IPictureCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// Local class reference, valid only within this call.
				var lref = JNIEnv.GetObjectClass (Handle);
				// Kept as a global reference so later method lookups can use it.
				this.class_ref = JNIEnv.NewGlobalRef (lref);
				// The local reference is dropped once the global one exists.
				JNIEnv.DeleteLocalRef (lref);
			}
			
			/// <summary>
			/// Delegate cache for onPictureTaken on managed PictureCallback implementations.
			/// </summary>
			static Delegate? cb_onPictureTaken_Landroid_graphics_Bitmap_;
#pragma warning disable 0169
			/// <summary>
			/// Connector that the interface's Register attribute points to.
			/// </summary>
			static Delegate GetOnPictureTaken_Landroid_graphics_Bitmap_Handler ()
			{
				if (cb_onPictureTaken_Landroid_graphics_Bitmap_ == null)
					cb_onPictureTaken_Landroid_graphics_Bitmap_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnPictureTaken_Landroid_graphics_Bitmap_);
				return cb_onPictureTaken_Landroid_graphics_Bitmap_;
			}

			/// <summary>
			/// native_picture is the Java Bitmap passed to the callback.
			/// </summary>
			static void n_OnPictureTaken_Landroid_graphics_Bitmap_ (IntPtr jnienv, IntPtr native__this, IntPtr native_picture)
			{
				global::Com.Lorbevel.Common.RegCameraFragment.IPictureCallback __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Common.RegCameraFragment.IPictureCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// The Bitmap wrapper is looked up without taking the reference. The ! hides a
				// possible null.
				global::Android.Graphics.Bitmap? picture = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_picture, JniHandleOwnership.DoNotTransfer)!;
				// Calls the managed implementation with the picture.
				__this.OnPictureTaken (picture);
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID cached per invoker after the first call.
			/// </summary>
			IntPtr id_onPictureTaken_Landroid_graphics_Bitmap_;
			public unsafe void OnPictureTaken (global::Android.Graphics.Bitmap? picture)
			{
				// First call resolves onPictureTaken on the concrete class, and later calls reuse
				// the ID.
				if (id_onPictureTaken_Landroid_graphics_Bitmap_ == IntPtr.Zero)
					id_onPictureTaken_Landroid_graphics_Bitmap_ = JNIEnv.GetMethodID (class_ref, "onPictureTaken", "(Landroid/graphics/Bitmap;)V");
				JValue* __args = stackalloc JValue [1];
				// A null picture becomes Java null. A non-null one must be a Java object wrapper.
				__args [0] = new JValue ((picture == null) ? IntPtr.Zero : ((global::Java.Lang.Object) picture).Handle);
				// A virtual call on the wrapped Java callback.
				JNIEnv.CallVoidMethod (Handle, id_onPictureTaken_Landroid_graphics_Bitmap_, __args);
			}
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.lorbevel.common']/class[@name='RegCameraFragment.ShutterCallback']"
		[Register ("com/lorbevel/common/RegCameraFragment$ShutterCallback", "", "Com.Lorbevel.Common.RegCameraFragment/IShutterCallbackInvoker")]
		public interface IShutterCallback : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {

			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.common']/class[@name='RegCameraFragment.ShutterCallback']/method[@name='onShutter' and count(parameter)=0]"
			[Register ("onShutter", "()V", "GetOnShutterHandler:Com.Lorbevel.Common.RegCameraFragment/IShutterCallbackInvoker, DocReaderCommon.Droid")]
			void OnShutter ();
		}

		/// <summary>
		/// Wrapper for Java objects implementing ShutterCallback without a managed implementation.
		/// </summary>
		[global::Android.Runtime.Register ("com/lorbevel/common/RegCameraFragment$ShutterCallback", DoNotGenerateAcw=true)]
		internal class IShutterCallbackInvoker : global::Java.Lang.Object, IShutterCallback {
			/// <summary>
			/// Member table for the ShutterCallback interface type.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/lorbevel/common/RegCameraFragment$ShutterCallback", typeof (IShutterCallbackInvoker));

			/// <summary>
			/// Interface class handle used by Validate.
			/// </summary>
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				// Exposes the interface's member table to the runtime.
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				// Concrete class of the wrapped callback.
				get { return class_ref; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				// Managed type of this invoker, paired with ThresholdClass.
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Global class reference owned by this invoker.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Returns the managed view for a handle using the normal runtime lookup.
			/// </summary>
			public static new IShutterCallback? GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				// This may return an existing managed implementation instead of an invoker.
				return global::Java.Lang.Object.GetObject<IShutterCallback> (handle, transfer);
			}

			/// <summary>
			/// Ensures the handle implements ShutterCallback before the wrapper is built.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				// On a mismatch, throws InvalidCastException naming the actual Java class.
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.lorbevel.common.RegCameraFragment.ShutterCallback"));
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				// Freed once. The reset below keeps a later Dispose from freeing it again.
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				// Base disposal releases the wrapped callback reference.
				base.Dispose (disposing);
			}

			/// <summary>
			/// Runs after Validate has accepted the handle.
			/// </summary>
			public IShutterCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// Local class reference of the wrapped callback.
				var lref = JNIEnv.GetObjectClass (Handle);
				// Promoted to a global reference for later method lookups.
				this.class_ref = JNIEnv.NewGlobalRef (lref);
				// The local reference is released right away.
				JNIEnv.DeleteLocalRef (lref);
			}
			
			/// <summary>
			/// Delegate cache for onShutter on managed ShutterCallback implementations.
			/// </summary>
			static Delegate? cb_onShutter;
#pragma warning disable 0169
			/// <summary>
			/// Connector named in the interface's Register attribute.
			/// </summary>
			static Delegate GetOnShutterHandler ()
			{
				if (cb_onShutter == null)
					cb_onShutter = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnShutter);
				return cb_onShutter;
			}

			/// <summary>
			/// Java calls this when onShutter fires on a managed implementation.
			/// </summary>
			static void n_OnShutter (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Lorbevel.Common.RegCameraFragment.IShutterCallback __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Common.RegCameraFragment.IShutterCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Forwards to the managed OnShutter. There are no arguments to marshal.
				__this.OnShutter ();
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID cached per invoker instance.
			/// </summary>
			IntPtr id_onShutter;
			public unsafe void OnShutter ()
			{
				// Resolved lazily on the concrete class the first time.
				if (id_onShutter == IntPtr.Zero)
					id_onShutter = JNIEnv.GetMethodID (class_ref, "onShutter", "()V");
				// Calls the wrapped Java callback's onShutter with no arguments.
				JNIEnv.CallVoidMethod  (Handle, id_onShutter);
			}
		}
	}
}
