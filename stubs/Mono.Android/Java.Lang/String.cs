// Stands in for Mono.Android (not the real one; written from its callers in parts 022, 042, 043, 044).
using System;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
	/// <summary>A Java string holding its text.</summary>
	[Register("java/lang/String", DoNotGenerateAcw = true)]
	public sealed class String : Object
	{
		static readonly JniPeerMembers _members = new XAPeerMembers("java/lang/String", typeof(String));
		readonly string _value;

		public unsafe String(string value) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			_value = value;
			var reference = _members.InstanceMethods.StartCreateInstance("(Ljava/lang/String;)V", GetType(), null);
			SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance("(Ljava/lang/String;)V", this, null);
		}

		public override JniPeerMembers JniPeerMembers => _members;
		public override string ToString() => _value;
	}
}
