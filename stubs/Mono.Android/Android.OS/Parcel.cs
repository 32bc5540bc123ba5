// Stands in for Mono.Android (not the real one; written from its callers in parts 022, 042, 043, 044).
using System;
using Android.Runtime;
using Java.Interop;

namespace Android.OS
{
	[Register("android/os/Parcel", DoNotGenerateAcw = true)]
	public sealed class Parcel : global::Java.Lang.Object
	{
		static readonly JniPeerMembers _members = new XAPeerMembers("android/os/Parcel", typeof(Parcel));

		internal Parcel(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		public override JniPeerMembers JniPeerMembers => _members;
	}
}
