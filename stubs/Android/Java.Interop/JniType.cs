// Stands in for Java.Interop's JniType: a Java class, with a global reference to its class object.
using System;

namespace Java.Interop {

	public sealed class JniType {
		public string Name { get; }
		public JniObjectReference PeerReference { get; }

		public JniType (string classname)
		{
			Name = classname;
			PeerReference = new JniObjectReference (JniHeap.NewRef (JniHeap.Class (classname), true), JniObjectReferenceType.Global);
		}

		public override string ToString () => Name;
	}
}
