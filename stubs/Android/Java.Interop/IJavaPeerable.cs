// Stands in for Java.Interop's IJavaPeerable: a managed object with a Java object behind it.
using System;

namespace Java.Interop {

	public interface IJavaPeerable : IDisposable {
		JniObjectReference PeerReference { get; }
		JniPeerMembers JniPeerMembers { get; }
	}
}
