// Stands in for Mono.Android (not the real one; written from its callers in parts 022, 042, 043, 044).
using System;

namespace Java.Interop
{
	/// <summary>A Java class; its reference is a handle naming the class.</summary>
	public sealed class JniType
	{
		public JniType(string name)
		{
			PeerReference = new JniObjectReference(JniHandles.Add(name));
		}

		public JniObjectReference PeerReference { get; }
	}
}
