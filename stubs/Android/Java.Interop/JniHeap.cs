// Stands in for the Java VM behind JNI: an in-memory heap of Java objects, strings and arrays, reached through handles.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.Runtime;

namespace Java.Interop {

	// One Java class: its name and, found through the managed types registered under that name,
	// its super class and interfaces. Java-side behaviour (an engine of a library that is not
	// rebuilt here) is added by name in Methods.
	internal sealed class JavaClass {
		public readonly string Name;
		public readonly Dictionary<string, Func<JavaInstance, object[], object>> Methods = new Dictionary<string, Func<JavaInstance, object[], object>> ();
		List<string> supers;

		public JavaClass (string name)
		{
			Name = name;
		}

		IEnumerable<string> Supers {
			get {
				if (supers == null) {
					var list = new List<string> ();
					foreach (var type in JniHeap.TypesOf (Name))
						AddSupers (type, list);
					supers = list;
				}
				return supers;
			}
		}

		internal static void AddSupers (Type type, List<string> list)
		{
			for (var t = type.BaseType; t != null; t = t.BaseType) {
				var name = JniHeap.RegisteredName (t);
				if (name != null) {
					list.Add (name);
					break;
				}
			}
			foreach (var i in type.GetInterfaces ()) {
				var name = JniHeap.RegisteredName (i);
				if (name != null)
					list.Add (name);
			}
		}

		internal void SetSupers (List<string> list)
		{
			supers = list;
		}

		public bool IsAssignableTo (string name)
		{
			if (name == Name || name == "java/lang/Object")
				return true;
			foreach (var s in Supers)
				if (JniHeap.Class (s).IsAssignableTo (name))
					return true;
			return false;
		}

		public Func<JavaInstance, object[], object> FindMethod (string nameAndSignature)
		{
			if (Methods.TryGetValue (nameAndSignature, out var m))
				return m;
			foreach (var s in Supers) {
				m = JniHeap.Class (s).FindMethod (nameAndSignature);
				if (m != null)
					return m;
			}
			return null;
		}
	}

	// One Java object. Its fields are kept by "name.signature"; Payload holds what a Java
	// library class carries inside (a list's items, a boxed number, a file's path ...).
	internal sealed class JavaInstance {
		public readonly JavaClass Class;
		public readonly Dictionary<string, object> Fields = new Dictionary<string, object> ();
		public object Payload;
		public IJavaPeerable Peer;

		public JavaInstance (JavaClass javaClass, object payload = null)
		{
			Class = javaClass;
			Payload = payload;
		}
	}

	// The heap. A Java value is null, a boxed primitive, a string, a JavaInstance, a JavaClass or
	// an array (primitive arrays as their managed array, reference arrays as object[] of values).
	internal static class JniHeap {
		sealed class Ref {
			public object Target;
			public bool Global;
		}

		static readonly object gate = new object ();
		static readonly Dictionary<IntPtr, Ref> refs = new Dictionary<IntPtr, Ref> ();
		static readonly Dictionary<string, JavaClass> classes = new Dictionary<string, JavaClass> ();
		static readonly Dictionary<IntPtr, string []> methodIds = new Dictionary<IntPtr, string []> ();
		static Dictionary<string, List<Type>> typeMap;
		static long next = 0x1000;

		static JniHeap ()
		{
			AppDomain.CurrentDomain.AssemblyLoad += (s, e) => { lock (gate) typeMap = null; };
		}

		// --- references

		public static IntPtr NewRef (object target, bool global = false)
		{
			if (target == null)
				return IntPtr.Zero;
			lock (gate) {
				var h = new IntPtr (next += 8);
				refs [h] = new Ref { Target = target, Global = global };
				return h;
			}
		}

		public static object Target (IntPtr handle)
		{
			if (handle == IntPtr.Zero)
				return null;
			lock (gate) {
				if (refs.TryGetValue (handle, out var r))
					return r.Target;
			}
			throw new InvalidOperationException ($"JNI: 0x{handle.ToInt64 ():x} is not a valid reference.");
		}

		public static void DeleteRef (IntPtr handle, bool global)
		{
			if (handle == IntPtr.Zero)
				return;
			lock (gate) {
				if (refs.TryGetValue (handle, out var r) && r.Global == global)
					refs.Remove (handle);
			}
		}

		// Ends a local reference handed over with TransferLocalRef.
		public static void Release (IntPtr handle, JniHandleOwnership transfer)
		{
			if ((transfer & JniHandleOwnership.TransferLocalRef) != 0)
				DeleteRef (handle, false);
			else if ((transfer & JniHandleOwnership.TransferGlobalRef) != 0)
				DeleteRef (handle, true);
		}

		public static JavaInstance Instance (IntPtr handle)
		{
			var t = Target (handle);
			if (t is JavaInstance i)
				return i;
			if (t == null)
				throw new Java.Lang.NullPointerException ();
			throw new InvalidOperationException ($"JNI: the reference holds a {t.GetType ().Name}, not an object with fields.");
		}

		public static JavaInstance Instance (IJavaPeerable self)
		{
			if (self == null)
				throw new Java.Lang.NullPointerException ();
			return Instance (self.PeerReference.Handle);
		}

		// --- classes and the managed types registered for them

		public static JavaClass Class (string name)
		{
			JavaClass c;
			lock (gate) {
				if (classes.TryGetValue (name, out c))
					return c;
				classes [name] = c = new JavaClass (name);
			}
			JavaSide.Define (c);
			return c;
		}

		public static string RegisteredName (Type type)
		{
			var reg = type.GetCustomAttribute<RegisterAttribute> (false);
			return reg?.Name;
		}

		// The Java class of an object a managed type creates: its registered class, or for a
		// managed subclass a class of its own under the registered classes it derives from.
		public static JavaClass ClassFor (Type type)
		{
			var name = RegisteredName (type);
			if (name != null)
				return Class (name);
			var c = Class ("crc64/" + type.FullName.Replace ('.', '/').Replace ('+', '_'));
			var supers = new List<string> ();
			JavaClass.AddSupers (type, supers);
			c.SetSupers (supers);
			return c;
		}

		public static IEnumerable<Type> TypesOf (string javaName)
		{
			Dictionary<string, List<Type>> map;
			lock (gate) {
				if (typeMap == null)
					typeMap = BuildTypeMap ();
				map = typeMap;
			}
			return map.TryGetValue (javaName, out var list) ? list : Enumerable.Empty<Type> ();
		}

		static Dictionary<string, List<Type>> BuildTypeMap ()
		{
			var map = new Dictionary<string, List<Type>> ();
			var self = typeof (JniHeap).Assembly;
			foreach (var a in AppDomain.CurrentDomain.GetAssemblies ()) {
				if (a != self && !a.GetReferencedAssemblies ().Any (n => n.Name == self.GetName ().Name))
					continue;
				Type [] types;
				try {
					types = a.GetTypes ();
				} catch (ReflectionTypeLoadException e) {
					types = e.Types.Where (t => t != null).ToArray ();
				}
				foreach (var t in types) {
					var name = RegisteredName (t);
					if (name == null)
						continue;
					if (!map.TryGetValue (name, out var list))
						map [name] = list = new List<Type> ();
					list.Add (t);
				}
			}
			return map;
		}

		public static bool IsInstanceOf (object value, string className)
		{
			switch (value) {
			case null:
				return false;
			case JavaInstance i:
				return i.Class.IsAssignableTo (className);
			case string _:
				return className == "java/lang/String" || className == "java/lang/Object" || className == "java/lang/CharSequence";
			case JavaClass _:
				return className == "java/lang/Class" || className == "java/lang/Object";
			default:
				return className == "java/lang/Object";
			}
		}

		public static string ClassNameOf (object value)
		{
			switch (value) {
			case JavaInstance i:
				return i.Class.Name.Replace ('/', '.');
			case string _:
				return "java.lang.String";
			case JavaClass _:
				return "java.lang.Class";
			case null:
				return null;
			default:
				return value.GetType ().IsArray ? "[" + value.GetType ().GetElementType ().Name : value.GetType ().Name;
			}
		}

		public static IntPtr MethodId (string name, string signature)
		{
			lock (gate) {
				var h = new IntPtr (next += 8);
				methodIds [h] = new [] { name, signature };
				return h;
			}
		}

		public static string [] Method (IntPtr id)
		{
			lock (gate)
				return methodIds [id];
		}

		// --- managed peers

		// A wrapper takes over a handle: it keeps a global reference of its own and becomes the
		// peer of the object, unless that object has one already.
		public static IntPtr Adopt (IJavaPeerable peer, IntPtr value, JniHandleOwnership transfer)
		{
			if (value == IntPtr.Zero)
				return IntPtr.Zero;
			var target = Target (value);
			var global = NewRef (target, true);
			Release (value, transfer);
			if (target is JavaInstance i && i.Peer == null)
				i.Peer = peer;
			return global;
		}

		public static object Field (IJavaPeerable self, string encodedMember)
		{
			var fields = Instance (self).Fields;
			lock (fields)
				return fields.TryGetValue (encodedMember, out var v) ? v : Default (Signature.OfField (encodedMember));
		}

		public static void SetField (IJavaPeerable self, string encodedMember, object value)
		{
			var fields = Instance (self).Fields;
			lock (fields)
				fields [encodedMember] = value;
		}

		public static void Unbind (IJavaPeerable peer, IntPtr handle)
		{
			var t = handle == IntPtr.Zero ? null : Target (handle) as JavaInstance;
			if (t != null && t.Peer == peer)
				t.Peer = null;
			DeleteRef (handle, true);
		}

		// The managed object for a Java value: the live peer of the object, or a new peer of the
		// most fitting managed type registered for its class.
		public static object ToManaged (object value, Type type)
		{
			if (value == null)
				return type.IsValueType ? Activator.CreateInstance (type) : null;
			if (type.IsInstanceOfType (value) && !(value is JavaInstance) && !(value is Array))
				return value;
			switch (value) {
			case JavaInstance i:
				if (i.Peer != null && type.IsInstanceOfType (i.Peer))
					return i.Peer;
				if (i.Payload != null && i.Payload.GetType ().IsPrimitive && !typeof (IJavaPeerable).IsAssignableFrom (type) && type.IsInstanceOfType (i.Payload))
					return i.Payload;
				if (i.Payload != null && type.IsPrimitive)
					return Convert.ChangeType (i.Payload, type);
				return NewPeer (i, type);
			case Array a when type.IsArray:
				var et = type.GetElementType ();
				var r = Array.CreateInstance (et, a.Length);
				for (int k = 0; k < a.Length; k++)
					r.SetValue (ToManaged (a.GetValue (k), et), k);
				return r;
			case Array a when type == typeof (object):
				return ToManaged (a, a.GetType ().GetElementType ().IsPrimitive ? a.GetType () : typeof (object []));
			}
			if (type.IsPrimitive || type.IsEnum)
				return Convert.ChangeType (value, type.IsEnum ? Enum.GetUnderlyingType (type) : type);
			if (typeof (IJavaPeerable).IsAssignableFrom (type) && !(value is IJavaPeerable)) {
				var box = Box (value);
				if (box is JavaInstance bi)
					return NewPeer (bi, type);
			}
			return value;
		}

		static object NewPeer (JavaInstance i, Type type)
		{
			var pick = TypesOf (i.Class.Name).FirstOrDefault (t => type.IsAssignableFrom (t) && !t.IsAbstract && !t.IsInterface && !t.ContainsGenericParameters);
			if (pick == null && type != typeof (object) && !type.IsAbstract && !type.IsInterface)
				pick = type;
			if (pick == null)
				pick = FindInvoker (type);
			if (pick == null) {
				if (!type.IsAssignableFrom (typeof (Java.Lang.Object)))
					throw new InvalidCastException ($"No managed type for Java class '{i.Class.Name}' as {type.FullName}.");
				pick = typeof (Java.Lang.Object);
			}
			var h = NewRef (i);
			var ctor = pick.GetConstructor (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new [] { typeof (IntPtr), typeof (JniHandleOwnership) }, null);
			if (ctor == null)
				throw new NotSupportedException ($"{pick.FullName} has no (IntPtr, JniHandleOwnership) constructor.");
			try {
				return ctor.Invoke (new object [] { h, JniHandleOwnership.TransferLocalRef });
			} catch (TargetInvocationException e) {
				throw e.InnerException;
			}
		}

		static Type FindInvoker (Type type)
		{
			if (type == typeof (object) || type == typeof (IJavaObject) || type == typeof (IJavaPeerable))
				return null;
			var reg = type.GetCustomAttribute<RegisterAttribute> (false);
			var name = !string.IsNullOrEmpty (reg?.Connector) ? reg.Connector : type.FullName + "Invoker";
			var invoker = type.Assembly.GetType (name.Split (',') [0].Trim ()) ?? Type.GetType (name);
			return invoker != null && type.IsAssignableFrom (invoker) ? invoker : null;
		}

		// The Java value of a managed object: the object behind a peer, a copy of an array, a new
		// Java list or map for a managed collection, a box for a number.
		public static object ToJava (object value)
		{
			switch (value) {
			case null:
				return null;
			case IJavaPeerable p:
				return p.PeerReference.Handle == IntPtr.Zero ? null : Target (p.PeerReference.Handle);
			case string _:
				return value;
			case Array a:
				var et = a.GetType ().GetElementType ();
				if (et.IsPrimitive)
					return a.Clone ();
				var r = new object [a.Length];
				for (int k = 0; k < a.Length; k++)
					r [k] = ToJava (a.GetValue (k));
				return r;
			case IDictionary d:
				var map = new Dictionary<object, object> ();
				foreach (DictionaryEntry e in d)
					map [ToJava (e.Key)] = ToJava (e.Value);
				return new JavaInstance (Class ("java/util/HashMap"), map);
			case IEnumerable e when !(value is string):
				return new JavaInstance (Class ("java/util/ArrayList"), e.Cast<object> ().Select (ToJava).ToList ());
			}
			return value;
		}

		// A primitive held where Java keeps an object (a list item, a map value) is a box object.
		public static object Box (object value)
		{
			switch (value) {
			case int _: return new JavaInstance (Class ("java/lang/Integer"), value);
			case long _: return new JavaInstance (Class ("java/lang/Long"), value);
			case float _: return new JavaInstance (Class ("java/lang/Float"), value);
			case double _: return new JavaInstance (Class ("java/lang/Double"), value);
			case bool _: return new JavaInstance (Class ("java/lang/Boolean"), value);
			case short _: return new JavaInstance (Class ("java/lang/Short"), value);
			case sbyte _: return new JavaInstance (Class ("java/lang/Byte"), value);
			case byte b: return new JavaInstance (Class ("java/lang/Byte"), (sbyte) b);
			case char _: return new JavaInstance (Class ("java/lang/Character"), value);
			}
			return value;
		}

		// --- calls made from the Java side

		// Runs a Java method on an object: the Java-side behaviour its class has here, else the
		// managed method registered under that name and signature on its peer, else a default.
		public static object Call (object target, string name, string signature, object [] args)
		{
			if (target is JavaInstance i) {
				var m = i.Class.FindMethod (name + "." + signature);
				if (m != null)
					return m (i, args);
				if (i.Peer != null)
					return CallManaged (i, name, signature, args);
			}
			return Default (Signature.Return (signature));
		}

		// A call a binding makes: the Java-side behaviour of the class, else the default answer.
		public static object CallJava (JavaInstance i, string name, string signature, object [] args)
		{
			var m = i.Class.FindMethod (name + "." + signature);
			return m != null ? m (i, args) : Default (Signature.Return (signature));
		}

		public static object CallStatic (string className, string name, string signature, object [] args)
		{
			var m = Class (className).FindMethod (name + "." + signature);
			return m != null ? m (null, args) : Default (Signature.Return (signature));
		}

		static object CallManaged (JavaInstance i, string name, string signature, object [] args)
		{
			var method = FindRegistered (i.Peer.GetType (), name, signature, out var handler);
			if (method == null)
				return Default (Signature.Return (signature));
			if (handler == null) {
				// No native entry point: the registered managed method is called as Java would.
				var ps = method.GetParameters ();
				var call = new object [ps.Length];
				for (int k = 0; k < call.Length; k++)
					call [k] = ToManaged (k < args.Length ? args [k] : null, ps [k].ParameterType);
				try {
					return ToJava (method.Invoke (i.Peer, call));
				} catch (TargetInvocationException e) {
					throw e.InnerException;
				}
			}
			var self = NewRef (i);
			var locals = new List<IntPtr> { self };
			try {
				var hs = handler.Method.GetParameters ();
				var native = new object [hs.Length];
				native [0] = IntPtr.Zero;
				native [1] = self;
				for (int k = 0; k < args.Length && k + 2 < native.Length; k++) {
					var pt = hs [k + 2].ParameterType;
					if (pt == typeof (IntPtr)) {
						var h = NewRef (args [k]);
						locals.Add (h);
						native [k + 2] = h;
					} else
						native [k + 2] = args [k] == null ? Activator.CreateInstance (pt) : Convert.ChangeType (args [k], pt);
				}
				object ret;
				try {
					ret = handler.DynamicInvoke (native);
				} catch (TargetInvocationException e) {
					throw e.InnerException;
				}
				if (ret is IntPtr rh) {
					var v = Target (rh);
					DeleteRef (rh, false);
					return v;
				}
				return ret;
			} finally {
				foreach (var h in locals)
					DeleteRef (h, false);
			}
		}

		// The managed method registered under a Java name and signature, with the native entry
		// point its connector names, if it names one.
		static MethodInfo FindRegistered (Type type, string name, string signature, out Delegate handler)
		{
			handler = null;
			var types = new List<Type> ();
			for (var t = type; t != null; t = t.BaseType)
				types.Add (t);
			types.AddRange (type.GetInterfaces ());
			foreach (var t in types) {
				foreach (var m in t.GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					var reg = m.GetCustomAttribute<RegisterAttribute> (false);
					if (reg == null || reg.Name != name || reg.Signature != signature)
						continue;
					if (!string.IsNullOrEmpty (reg.Connector)) {
						var parts = reg.Connector.Split (new [] { ':' }, 2);
						var owner = parts.Length > 1 ? (t.Assembly.GetType (parts [1].Split (',') [0].Trim ()) ?? Type.GetType (parts [1])) : t;
						var getter = owner?.GetMethod (parts [0], BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
						if (getter != null)
							handler = (Delegate) getter.Invoke (null, null);
					}
					return m;
				}
			}
			return null;
		}

		public static object Default (char type)
		{
			switch (type) {
			case 'Z': return false;
			case 'B': return (sbyte) 0;
			case 'C': return '\0';
			case 'S': return (short) 0;
			case 'I': return 0;
			case 'J': return 0L;
			case 'F': return 0f;
			case 'D': return 0d;
			}
			return null;
		}
	}

	// Reads JNI type signatures such as "(ZLjava/lang/String;[I)V".
	internal static class Signature {
		public static char Return (string signature)
		{
			var i = signature.LastIndexOf (')');
			var r = i < 0 ? signature : signature.Substring (i + 1);
			return r.Length == 0 ? 'V' : r [0] == '[' ? 'L' : r [0];
		}

		public static List<char> Parameters (string signature)
		{
			var list = new List<char> ();
			int k = signature.IndexOf ('(') + 1;
			while (k > 0 && k < signature.Length && signature [k] != ')') {
				char c = signature [k];
				bool array = false;
				while (c == '[') {
					array = true;
					c = signature [++k];
				}
				if (c == 'L')
					k = signature.IndexOf (';', k);
				list.Add (array ? 'L' : c);
				k++;
			}
			return list;
		}

		// The type letter of an encoded field "name.signature".
		public static char OfField (string encoded)
		{
			var sig = encoded.Substring (encoded.IndexOf ('.') + 1);
			return sig [0] == '[' ? 'L' : sig [0];
		}
	}
}
