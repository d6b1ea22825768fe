// Stands in for Mono.Android's Android.Runtime.JavaDictionary: a managed view of a java.util.HashMap in the in-memory heap.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Java.Interop;

namespace Android.Runtime {

	[Register ("java/util/HashMap", DoNotGenerateAcw = true)]
	public class JavaDictionary : Java.Lang.Object, IDictionary {
		public JavaDictionary ()
		{
		}

		public JavaDictionary (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		Dictionary<object, object> Map {
			get {
				var i = JniHeap.Instance (this);
				lock (i)
					return (Dictionary<object, object>) (i.Payload ?? (i.Payload = new Dictionary<object, object> ()));
			}
		}

		public static IDictionary FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
		{
			return handle == IntPtr.Zero ? null : GetObject<JavaDictionary> (handle, transfer);
		}

		public static IntPtr ToLocalJniHandle (IDictionary dictionary)
		{
			if (dictionary == null)
				return IntPtr.Zero;
			if (dictionary is Java.Lang.Object o)
				return JNIEnv.ToLocalJniHandle (o);
			return JniHeap.NewRef (JniHeap.ToJava (dictionary));
		}

		static object ToJava (object value) => JniHeap.Box (JniHeap.ToJava (value));
		static object ToManaged (object value) => JniHeap.ToManaged (value, typeof (object));

		object JavaKey (object key)
		{
			var k = ToJava (key);
			return Map.Keys.FirstOrDefault (x => Equals (ToManaged (x), key)) ?? k;
		}

		public object this [object key] {
			get => Map.TryGetValue (JavaKey (key), out var v) ? ToManaged (v) : null;
			set => Map [JavaKey (key)] = ToJava (value);
		}

		public ICollection Keys => Map.Keys.Select (ToManaged).ToList ();
		public ICollection Values => Map.Values.Select (ToManaged).ToList ();
		public int Count => Map.Count;
		public bool IsFixedSize => false;
		public bool IsReadOnly => false;
		public bool IsSynchronized => false;
		public object SyncRoot => this;

		public void Add (object key, object value) => Map.Add (JavaKey (key), ToJava (value));
		public void Clear () => Map.Clear ();
		public bool Contains (object key) => Map.ContainsKey (JavaKey (key));
		public void Remove (object key) => Map.Remove (JavaKey (key));

		public void CopyTo (Array array, int index)
		{
			foreach (DictionaryEntry e in this)
				array.SetValue (e, index++);
		}

		public IDictionaryEnumerator GetEnumerator () =>
			Map.ToDictionary (e => ToManaged (e.Key), e => ToManaged (e.Value)).GetEnumerator ();

		IEnumerator IEnumerable.GetEnumerator () => GetEnumerator ();
	}
}
