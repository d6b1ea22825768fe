// Stands in for Mono.Android's Android.Runtime.JavaList and JavaList<T>: a managed view of a java.util.ArrayList in the in-memory heap.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Java.Interop;

namespace Android.Runtime {

	[Register ("java/util/ArrayList", DoNotGenerateAcw = true)]
	public class JavaList : Java.Lang.Object, IList {
		public JavaList ()
		{
		}

		public JavaList (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		internal List<object> Items {
			get {
				var i = JniHeap.Instance (this);
				lock (i)
					return (List<object>) (i.Payload ?? (i.Payload = new List<object> ()));
			}
		}

		public static IList FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
		{
			return handle == IntPtr.Zero ? null : GetObject<JavaList> (handle, transfer);
		}

		public static IntPtr ToLocalJniHandle (IList items)
		{
			if (items == null)
				return IntPtr.Zero;
			if (items is Java.Lang.Object o)
				return JNIEnv.ToLocalJniHandle (o);
			return JniHeap.NewRef (JniHeap.ToJava (items));
		}

		protected static object ToJava (object value) => JniHeap.Box (JniHeap.ToJava (value));

		public object this [int index] {
			get => JniHeap.ToManaged (Items [index], typeof (object));
			set => Items [index] = ToJava (value);
		}

		public int Count => Items.Count;
		public bool IsFixedSize => false;
		public bool IsReadOnly => false;
		public bool IsSynchronized => false;
		public object SyncRoot => this;

		public int Add (object item)
		{
			Items.Add (ToJava (item));
			return Items.Count - 1;
		}

		public void Clear () => Items.Clear ();
		public bool Contains (object item) => IndexOf (item) >= 0;
		public int IndexOf (object item) => Items.FindIndex (v => Equals (JniHeap.ToManaged (v, typeof (object)), item));
		public void Insert (int index, object item) => Items.Insert (index, ToJava (item));

		public void Remove (object item)
		{
			int i = IndexOf (item);
			if (i >= 0)
				Items.RemoveAt (i);
		}

		public void RemoveAt (int index) => Items.RemoveAt (index);

		public void CopyTo (Array array, int index)
		{
			for (int k = 0; k < Count; k++)
				array.SetValue (this [k], index + k);
		}

		public IEnumerator GetEnumerator ()
		{
			for (int k = 0; k < Count; k++)
				yield return this [k];
		}
	}

	[Register ("java/util/ArrayList", DoNotGenerateAcw = true)]
	public class JavaList<T> : JavaList, IList<T> {
		public JavaList ()
		{
		}

		public JavaList (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		public static new IList<T> FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
		{
			if (handle == IntPtr.Zero)
				return null;
			var list = JniHeap.Target (handle) as JavaInstance;
			if (list?.Peer is IList<T> peer) {
				JniHeap.Release (handle, transfer);
				return peer;
			}
			return new JavaList<T> (handle, transfer);
		}

		public static IntPtr ToLocalJniHandle (IList<T> items)
		{
			if (items == null)
				return IntPtr.Zero;
			if (items is Java.Lang.Object o)
				return JNIEnv.ToLocalJniHandle (o);
			return JniHeap.NewRef (JniHeap.ToJava (items));
		}

		public new T this [int index] {
			get => (T) JniHeap.ToManaged (Items [index], typeof (T));
			set => Items [index] = ToJava (value);
		}

		public void Add (T item) => Items.Add (ToJava (item));
		public bool Contains (T item) => IndexOf (item) >= 0;
		public int IndexOf (T item) => IndexOf ((object) item);
		public void Insert (int index, T item) => Insert (index, (object) item);

		public bool Remove (T item)
		{
			int i = IndexOf (item);
			if (i >= 0)
				Items.RemoveAt (i);
			return i >= 0;
		}

		public void CopyTo (T [] array, int index)
		{
			for (int k = 0; k < Count; k++)
				array [index + k] = this [k];
		}

		public new IEnumerator<T> GetEnumerator ()
		{
			for (int k = 0; k < Count; k++)
				yield return this [k];
		}
	}
}
