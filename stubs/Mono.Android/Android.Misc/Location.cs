// Stands in for Mono.Android (not the real one; written from its callers in parts 022, 042, 043, 044).
using System;
using Android.Runtime;
using Java.Interop;

namespace Android.Locations
{
	[Register("android/location/Location", DoNotGenerateAcw = true)]
	public class Location : global::Java.Lang.Object
	{
		static readonly JniPeerMembers _members = new XAPeerMembers("android/location/Location", typeof(Location));

		protected Location(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		public override JniPeerMembers JniPeerMembers => _members;
	}
}
