// Stands in for Mono.Android's Android.Runtime.JNIEnv: references, strings, arrays and method calls on the in-memory Java heap.
using System;
using System.Collections.Generic;
using Java.Interop;

namespace Android.Runtime {

	public static class JNIEnv {
		public static IntPtr ToLocalJniHandle (IJavaObject value)
		{
			return value == null || value.Handle == IntPtr.Zero ? IntPtr.Zero : JniHeap.NewRef (JniHeap.Target (value.Handle));
		}

		public static IntPtr NewString (string text)
		{
			return JniHeap.NewRef (text);
		}

		public static string GetString (IntPtr value, JniHandleOwnership transfer)
		{
			var s = JniHeap.Target (value);
			JniHeap.Release (value, transfer);
			return s == null ? null : s as string ?? s.ToString ();
		}

		public static void DeleteLocalRef (IntPtr jobject)
		{
			JniHeap.DeleteRef (jobject, false);
		}

		public static IntPtr NewGlobalRef (IntPtr jobject)
		{
			return JniHeap.NewRef (JniHeap.Target (jobject), true);
		}

		public static void DeleteGlobalRef (IntPtr jobject)
		{
			JniHeap.DeleteRef (jobject, true);
		}

		public static IntPtr NewArray<T> (T [] array)
		{
			return JniHeap.NewRef (JniHeap.ToJava (array));
		}

		public static Array GetArray (IntPtr array_ptr, JniHandleOwnership transfer, Type element_type)
		{
			var a = JniHeap.Target (array_ptr);
			JniHeap.Release (array_ptr, transfer);
			return a == null ? null : (Array) JniHeap.ToManaged (a, element_type.MakeArrayType ());
		}

		public static void CopyArray<T> (IntPtr src, T [] dest)
		{
			var a = (Array) JniHeap.Target (src);
			if (dest == null || a == null)
				return;
			for (int k = 0; k < dest.Length && k < a.Length; k++)
				dest [k] = (T) JniHeap.ToManaged (a.GetValue (k), typeof (T));
		}

		public static void CopyArray<T> (T [] src, IntPtr dest)
		{
			var a = (Array) JniHeap.Target (dest);
			if (src == null || a == null)
				return;
			for (int k = 0; k < src.Length && k < a.Length; k++)
				a.SetValue (JniHeap.ToJava (src [k]), k);
		}

		public static IntPtr GetObjectClass (IntPtr jobject)
		{
			var t = JniHeap.Target (jobject);
			var c = t is JavaInstance i ? i.Class : JniHeap.Class (JniHeap.ClassNameOf (t).Replace ('.', '/'));
			return JniHeap.NewRef (c);
		}

		public static bool IsInstanceOf (IntPtr obj, IntPtr clazz)
		{
			return JniHeap.IsInstanceOf (JniHeap.Target (obj), ((JavaClass) JniHeap.Target (clazz)).Name);
		}

		public static string GetClassNameFromInstance (IntPtr jobject)
		{
			return JniHeap.ClassNameOf (JniHeap.Target (jobject));
		}

		public static IntPtr GetMethodID (IntPtr kls, string name, string signature)
		{
			return JniHeap.MethodId (name, signature);
		}

		static unsafe object Call (IntPtr jobject, IntPtr jmethod, JValue* parms)
		{
			var m = JniHeap.Method (jmethod);
			List<char> types = Signature.Parameters (m [1]);
			var args = new object [types.Count];
			for (int k = 0; k < args.Length; k++)
				args [k] = parms == null ? JniHeap.Default (types [k]) : parms [k].Read (types [k]);
			return JniHeap.Call (JniHeap.Target (jobject), m [0], m [1], args);
		}

		public static unsafe void CallVoidMethod (IntPtr jobject, IntPtr jmethod)
		{
			Call (jobject, jmethod, null);
		}

		public static unsafe void CallVoidMethod (IntPtr jobject, IntPtr jmethod, JValue* parms)
		{
			Call (jobject, jmethod, parms);
		}
	}
}
