/*
 * Wraps a Java rectangle object whose four int edges are read-write properties backed by Java
 * fields, while Width, Height and ToJson call Java methods instead of computing anything in
 * managed code. Field and method access go through the shared static _members cache, keyed by name
 * plus JNI signature. Width, Height and ToJson are virtual and registered with connector methods,
 * so when a managed subclass overrides them, Java calls arrive through the n_ callbacks, which
 * find the managed peer and run the override.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;
using Com.Lorbevel.Documentreader.Api;

namespace Com.Lorbevel.Documentreader.Api.Results
{
	[Register("com/lorbevel/documentreader/api/results/DocReaderFieldRect", DoNotGenerateAcw = true)]
	public class DocReaderFieldRect : global::Java.Lang.Object
	{

		[Register("bottom")]
		public int Bottom
		{
			get
			{
				return global::Com.Lorbevel.Documentreader.Api.Results.DocReaderFieldRect._members.InstanceFields.GetInt32Value("bottom.I", this);
			}
			set
			{
				global::Com.Lorbevel.Documentreader.Api.Results.DocReaderFieldRect._members.InstanceFields.SetValue("bottom.I", this, value);
			}
		}

		[Register("left")]
		public int Left
		{
			get
			{
				return global::Com.Lorbevel.Documentreader.Api.Results.DocReaderFieldRect._members.InstanceFields.GetInt32Value("left.I", this);
			}
			set
			{
				global::Com.Lorbevel.Documentreader.Api.Results.DocReaderFieldRect._members.InstanceFields.SetValue("left.I", this, value);
			}
		}

		[Register("right")]
		public int Right
		{
			get
			{
				return global::Com.Lorbevel.Documentreader.Api.Results.DocReaderFieldRect._members.InstanceFields.GetInt32Value("right.I", this);
			}
			set
			{
				global::Com.Lorbevel.Documentreader.Api.Results.DocReaderFieldRect._members.InstanceFields.SetValue("right.I", this, value);
			}
		}

		[Register("top")]
		public int Top
		{
			get
			{
				return global::Com.Lorbevel.Documentreader.Api.Results.DocReaderFieldRect._members.InstanceFields.GetInt32Value("top.I", this);
			}
			set
			{
				global::Com.Lorbevel.Documentreader.Api.Results.DocReaderFieldRect._members.InstanceFields.SetValue("top.I", this, value);
			}
		}
		internal static IntPtr class_ref
		{
			get
			{
				return global::Com.Lorbevel.Documentreader.Api.Results.DocReaderFieldRect._members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers
		{
			get
			{
				return global::Com.Lorbevel.Documentreader.Api.Results.DocReaderFieldRect._members;
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType name the Java class and managed type this binding
		/// stands for. This lets the base class tell an instance of this exact type from a managed
		/// subclass when it dispatches calls.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass
		{
			get
			{
				return global::Com.Lorbevel.Documentreader.Api.Results.DocReaderFieldRect._members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType
		{
			get
			{
				return global::Com.Lorbevel.Documentreader.Api.Results.DocReaderFieldRect._members.ManagedPeerType;
			}
		}

		protected DocReaderFieldRect(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		static readonly JniPeerMembers _members = new XAPeerMembers("com/lorbevel/documentreader/api/results/DocReaderFieldRect", typeof(global::Com.Lorbevel.Documentreader.Api.Results.DocReaderFieldRect));
		/// <summary>
		/// This delegate is cached and handed to the runtime when a managed subclass overrides
		/// Height. The connector name GetGetHeightHandler in the Register attribute on the Height
		/// getter points the runtime at the method that returns it.
		/// </summary>
		static global::System.Delegate cb_getHeight;
#pragma warning disable 0169
		static global::System.Delegate GetGetHeightHandler()
		{
			// The delegate is built on first request and reused afterwards. CreateDelegate wraps
			// n_GetHeight for use as a JNI native method, including exception handling across the
			// boundary.
			if (cb_getHeight == null)
				cb_getHeight = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, int>(global::Com.Lorbevel.Documentreader.Api.Results.DocReaderFieldRect.n_GetHeight));
			return cb_getHeight;
		}

		/// <summary>
		/// This is the entry point called from Java. It uses DoNotTransfer because the incoming
		/// reference belongs to the JNI call, so the peer lookup must not free it, and reading the
		/// virtual Height property then runs the managed override.
		/// </summary>
		static int n_GetHeight(IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Documentreader.Api.Results.DocReaderFieldRect __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Results.DocReaderFieldRect>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Height;
		}
#pragma warning restore 0169

		static Delegate cb_getWidth;
#pragma warning disable 0169
		static Delegate GetGetWidthHandler()
		{
			if (cb_getWidth == null)
				cb_getWidth = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, int>(global::Com.Lorbevel.Documentreader.Api.Results.DocReaderFieldRect.n_GetWidth));
			return cb_getWidth;
		}

		static int n_GetWidth(IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorbevel.Documentreader.Api.Results.DocReaderFieldRect __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Results.DocReaderFieldRect>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Width;
		}
#pragma warning restore 0169

		static Delegate cb_toJson;
#pragma warning disable 0169
		static Delegate GetToJsonHandler()
		{
			if (cb_toJson == null)
				cb_toJson = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr>(global::Com.Lorbevel.Documentreader.Api.Results.DocReaderFieldRect.n_ToJson));
			return cb_toJson;
		}

		/// <summary>
		/// This works like n_GetHeight, but the managed string from ToJson is turned into a new
		/// Java string whose local reference is returned to Java as the method result.
		/// </summary>
		static IntPtr n_ToJson(IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Results.DocReaderFieldRect>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.NewString(__this.ToJson());
		}
#pragma warning restore 0169

		[Register(".ctor", "()V", "")]
		public unsafe DocReaderFieldRect() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means Java created the object first and is attaching this peer, so
			// no second Java object is made.
			if (Handle != IntPtr.Zero)
				return;

			try
			{
				var __r = global::Com.Lorbevel.Documentreader.Api.Results.DocReaderFieldRect._members.InstanceMethods.StartCreateInstance("()V", this.GetType(), null);
				SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
				global::Com.Lorbevel.Documentreader.Api.Results.DocReaderFieldRect._members.InstanceMethods.FinishCreateInstance("()V", this, null);
			}
			finally
			{
			}
		}

		/// <summary>
		/// Arguments follow the (IIII)V signature in left, top, right, bottom order. For example,
		/// new DocReaderFieldRect(10, 20, 110, 70) passes 10, 20, 110 and 70 in that order to the
		/// Java constructor, and since these are copied by value nothing is released afterwards.
		/// </summary>
		[Register(".ctor", "(IIII)V", "")]
		public unsafe DocReaderFieldRect(int left, int top, int right, int bottom) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try
			{
				JniArgumentValue* __args = stackalloc JniArgumentValue[4];
				__args[0] = new JniArgumentValue(left);
				__args[1] = new JniArgumentValue(top);
				__args[2] = new JniArgumentValue(right);
				__args[3] = new JniArgumentValue(bottom);
				var __r = global::Com.Lorbevel.Documentreader.Api.Results.DocReaderFieldRect._members.InstanceMethods.StartCreateInstance("(IIII)V", this.GetType(), __args);
				SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
				global::Com.Lorbevel.Documentreader.Api.Results.DocReaderFieldRect._members.InstanceMethods.FinishCreateInstance("(IIII)V", this, __args);
			}
			finally
			{
			}
		}

		/// <summary>
		/// Height and Width have no backing field in managed code. Each read of this base getter
		/// makes a virtual JNI call to the Java getter, so the result comes from the Java
		/// implementation.
		/// </summary>
		public unsafe virtual int Height
		{
			[Register("getHeight", "()I", "GetGetHeightHandler")]
			get
			{
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method("getHeight.()I", this, null);
				return __rm;
			}
		}

		public unsafe virtual int Width
		{
			[Register("getWidth", "()I", "GetGetWidthHandler")]
			get
			{
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method("getWidth.()I", this, null);
				return __rm;
			}
		}

		/// <summary>
		/// The JSON text becomes a temporary Java string, deleted in finally once the static call
		/// returns or throws. The result is wrapped with TransferLocalRef, and a null Java result
		/// comes back as null.
		/// </summary>
		[Register("fromJson", "(Ljava/lang/String;)Lcom/lorbevel/documentreader/api/results/DocReaderFieldRect;", "")]
		public static unsafe global::Com.Lorbevel.Documentreader.Api.Results.DocReaderFieldRect FromJson(string json)
		{
			IntPtr native_json = JNIEnv.NewString(json);
			try
			{
				JniArgumentValue* __args = stackalloc JniArgumentValue[1];
				__args[0] = new JniArgumentValue(native_json);
				var __rm = _members.StaticMethods.InvokeObjectMethod("fromJson.(Ljava/lang/String;)Lcom/lorbevel/documentreader/api/results/DocReaderFieldRect;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Results.DocReaderFieldRect>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			finally
			{
				global::Android.Runtime.JNIEnv.DeleteLocalRef(native_json);
			}
		}

		[Register("fromJson", "(Lorg/json/JSONObject;)Lcom/lorbevel/documentreader/api/results/DocReaderFieldRect;", "")]
		public static unsafe global::Com.Lorbevel.Documentreader.Api.Results.DocReaderFieldRect FromJson(global::Org.Json.JSONObject @object)
		{
			try
			{
				JniArgumentValue* __args = stackalloc JniArgumentValue[1];
				// A null argument is passed as a null Java reference, and how fromJson treats it
				// is decided on the Java side.
				__args[0] = new JniArgumentValue(@object == null ? IntPtr.Zero : ((global::Java.Lang.Object)@object).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod("fromJson.(Lorg/json/JSONObject;)Lcom/lorbevel/documentreader/api/results/DocReaderFieldRect;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Results.DocReaderFieldRect>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			finally
			{
				// KeepAlive keeps the argument reachable until the call ends, so its Java
				// reference is not released while only its raw handle is in use.
				GC.KeepAlive(@object);
			}
		}

		/// <summary>
		/// Java returns a local reference to a string, and TransferLocalRef lets GetString convert
		/// it and delete that reference.
		/// </summary>
		[Register("toJson", "()Ljava/lang/String;", "GetToJsonHandler")]
		public unsafe virtual string ToJson()
		{
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("toJson.()Ljava/lang/String;", this, null);
			return global::Android.Runtime.JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

	}
}
