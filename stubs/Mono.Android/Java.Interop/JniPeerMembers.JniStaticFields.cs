// Stands in for Mono.Android (not the real one; written from its callers in parts 022, 042, 043, 044).
using System;

namespace Java.Interop
{
	public partial class JniPeerMembers
	{
		public sealed class JniStaticFields
		{
			readonly JniPeerMembers _members;

			internal JniStaticFields(JniPeerMembers members)
			{
				_members = members;
			}

			/// <summary>Static fields are set by the Java class itself; with no Java class behind the stand-in they hold null.</summary>
			public JniObjectReference GetObjectValue(string encodedMember) => _members.Call<JniObjectReference>(encodedMember);
		}
	}
}
