// Stands in for Mono.Android (not the real one; written from its callers in parts 022, 042, 043, 044).
using System;
using Android.Runtime;
using Java.Interop;

namespace Android.Content
{
	[Register("android/content/Context", DoNotGenerateAcw = true)]
	public abstract class Context : global::Java.Lang.Object
	{
		static readonly JniPeerMembers _members = new XAPeerMembers("android/content/Context", typeof(Context));

		protected Context(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		public override JniPeerMembers JniPeerMembers => _members;
	}
}
