// Stands in for Mono.Android (not the real one; written from its callers in parts 022, 042, 043, 044).
using System;

namespace Java.Interop
{
	/// <summary>The Java members of one bound class or interface (isInterface: the stand-in treats both alike), reached by "name.signature".</summary>
	public partial class JniPeerMembers
	{
		public JniPeerMembers(string jniPeerTypeName, Type managedPeerType, bool isInterface = false)
		{
			JniPeerTypeName = jniPeerTypeName;
			ManagedPeerType = managedPeerType;
			JniPeerType = new JniType(jniPeerTypeName);
			InstanceMethods = new JniInstanceMethods(this);
			StaticMethods = new JniStaticMethods(this);
			InstanceFields = new JniInstanceFields();
			StaticFields = new JniStaticFields(this);
		}

		public string JniPeerTypeName { get; }
		public Type ManagedPeerType { get; }
		public JniType JniPeerType { get; }
		public JniInstanceMethods InstanceMethods { get; }
		public JniStaticMethods StaticMethods { get; }
		public JniInstanceFields InstanceFields { get; }
		public JniStaticFields StaticFields { get; }

		/// <summary>A Java method call: noted; as no Java VM is behind the stand-in, an object return is a new object of the declared class, others nothing.</summary>
		internal T Call<T>(string encodedMember)
		{
			JavaCalls.Note(JniPeerTypeName, encodedMember);
			return typeof(T) == typeof(JniObjectReference) ? (T)(object)new JniObjectReference(JniHandles.NewObject(encodedMember)) : default;
		}
	}
}
