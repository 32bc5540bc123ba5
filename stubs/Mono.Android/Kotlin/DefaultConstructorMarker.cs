// Stands in for Mono.Android (not the real one; written from its callers in parts 022, 042, 043, 044).
using System;
using Android.Runtime;
using Java.Interop;

namespace Kotlin.Jvm.Internal
{
	[Register("kotlin/jvm/internal/DefaultConstructorMarker", DoNotGenerateAcw = true)]
	public sealed class DefaultConstructorMarker : global::Java.Lang.Object
	{
		static readonly JniPeerMembers _members = new XAPeerMembers("kotlin/jvm/internal/DefaultConstructorMarker", typeof(DefaultConstructorMarker));

		internal DefaultConstructorMarker(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		public override JniPeerMembers JniPeerMembers => _members;
	}
}
