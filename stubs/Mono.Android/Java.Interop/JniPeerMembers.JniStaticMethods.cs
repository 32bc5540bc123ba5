// Stands in for Mono.Android (not the real one; written from its callers in parts 022, 042, 043, 044).
using System;

namespace Java.Interop
{
	public partial class JniPeerMembers
	{
		public sealed unsafe class JniStaticMethods
		{
			readonly JniPeerMembers _members;

			internal JniStaticMethods(JniPeerMembers members)
			{
				_members = members;
			}

			public void InvokeVoidMethod(string encodedMember, JniArgumentValue* parameters) => _members.Call<bool>(encodedMember);
			public bool InvokeBooleanMethod(string encodedMember, JniArgumentValue* parameters) => _members.Call<bool>(encodedMember);
			public JniObjectReference InvokeObjectMethod(string encodedMember, JniArgumentValue* parameters) => _members.Call<JniObjectReference>(encodedMember);
		}
	}
}
