// Stands in for Mono.Android's Android.Runtime.JavaArray<T>: a managed view of a Java array in the in-memory heap.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Java.Interop;

namespace Android.Runtime {

	public sealed class JavaArray<T> : Java.Lang.Object, IList<T> {
		public JavaArray (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		Array Items => (Array) JniHeap.Target (Handle);

		public static IList<T> FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
		{
			return handle == IntPtr.Zero ? null : new JavaArray<T> (handle, transfer);
		}

		public static IntPtr ToLocalJniHandle (IList<T> value)
		{
			if (value == null)
				return IntPtr.Zero;
			if (value is Java.Lang.Object o)
				return JNIEnv.ToLocalJniHandle (o);
			return JniHeap.NewRef (JniHeap.ToJava (value.ToArray ()));
		}

		public T this [int index] {
			get => (T) JniHeap.ToManaged (Items.GetValue (index), typeof (T));
			set => Items.SetValue (JniHeap.ToJava (value), index);
		}

		public int Count => Items.Length;
		public bool IsReadOnly => false;

		public int IndexOf (T item)
		{
			for (int k = 0; k < Count; k++)
				if (EqualityComparer<T>.Default.Equals (this [k], item))
					return k;
			return -1;
		}

		public bool Contains (T item) => IndexOf (item) >= 0;

		public void CopyTo (T [] array, int index)
		{
			for (int k = 0; k < Count; k++)
				array [index + k] = this [k];
		}

		public IEnumerator<T> GetEnumerator ()
		{
			for (int k = 0; k < Count; k++)
				yield return this [k];
		}

		IEnumerator IEnumerable.GetEnumerator () => GetEnumerator ();

		public void Add (T item) => throw new NotSupportedException ();
		public void Clear () => throw new NotSupportedException ();
		public void Insert (int index, T item) => throw new NotSupportedException ();
		public bool Remove (T item) => throw new NotSupportedException ();
		public void RemoveAt (int index) => throw new NotSupportedException ();
	}
}
