// Stands in for Mono.Android (not the real one; written from its callers in parts 022, 042, 043, 044).
using System;

namespace Java.Interop
{
	public partial class JniPeerMembers
	{
		/// <summary>
		/// Each invoke method ignores self and the arguments: it only notes the call and returns
		/// the default value, or for an object return a handle to a new object of the declared
		/// class, whereas Mono.Android runs the Java method on self with those arguments.
		/// </summary>
		public sealed unsafe class JniInstanceMethods
		{
			readonly JniPeerMembers _members;

			internal JniInstanceMethods(JniPeerMembers members)
			{
				_members = members;
			}

			/// <summary>Creates the Java half of a new peer: a fresh handle, which SetHandle ties to the peer.</summary>
			public JniObjectReference StartCreateInstance(string constructorSignature, Type declaringType, JniArgumentValue* parameters)
				=> new JniObjectReference(JniHandles.Add(declaringType));

			public void FinishCreateInstance(string constructorSignature, IJavaPeerable self, JniArgumentValue* parameters)
			{
				JniHandles.Set(self.PeerReference.Handle, self);
				JavaCalls.Note(_members.JniPeerTypeName, "<init>" + constructorSignature);
			}

			public void InvokeVirtualVoidMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => _members.Call<bool>(encodedMember);
			public bool InvokeVirtualBooleanMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => _members.Call<bool>(encodedMember);
			public int InvokeVirtualInt32Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => _members.Call<int>(encodedMember);
			public long InvokeVirtualInt64Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => _members.Call<long>(encodedMember);
			public double InvokeVirtualDoubleMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => _members.Call<double>(encodedMember);
			public JniObjectReference InvokeVirtualObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => _members.Call<JniObjectReference>(encodedMember);
			public void InvokeAbstractVoidMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => _members.Call<bool>(encodedMember);
			public bool InvokeAbstractBooleanMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => _members.Call<bool>(encodedMember);
			public int InvokeAbstractInt32Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => _members.Call<int>(encodedMember);
			public JniObjectReference InvokeAbstractObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => _members.Call<JniObjectReference>(encodedMember);
			public void InvokeNonvirtualVoidMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => _members.Call<bool>(encodedMember);
			public bool InvokeNonvirtualBooleanMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => _members.Call<bool>(encodedMember);
			public int InvokeNonvirtualInt32Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => _members.Call<int>(encodedMember);
			public long InvokeNonvirtualInt64Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => _members.Call<long>(encodedMember);
			public double InvokeNonvirtualDoubleMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => _members.Call<double>(encodedMember);
			public JniObjectReference InvokeNonvirtualObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => _members.Call<JniObjectReference>(encodedMember);
		}
	}
}
