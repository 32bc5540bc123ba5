// Stands in for Mono.Android (not the real one; written from its callers in parts 022, 042, 043, 044).
using System;
using Android.Runtime;
using Java.Interop;

namespace Java.Util
{
	[Register("java/util/EnumSet", DoNotGenerateAcw = true)]
	public abstract class EnumSet : global::Java.Lang.Object
	{
		static readonly JniPeerMembers _members = new XAPeerMembers("java/util/EnumSet", typeof(EnumSet));

		protected EnumSet(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		public override JniPeerMembers JniPeerMembers => _members;
	}
}
