// Stands in for Mono.Android (not the real one; written from its callers in parts 022, 042, 043, 044).
using System;
using Android.Runtime;
using Java.Interop;

namespace Kotlin
{
	[Register("kotlin/Pair", DoNotGenerateAcw = true)]
	public sealed class Pair : global::Java.Lang.Object
	{
		static readonly JniPeerMembers _members = new XAPeerMembers("kotlin/Pair", typeof(Pair));

		internal Pair(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		public override JniPeerMembers JniPeerMembers => _members;
	}
}
