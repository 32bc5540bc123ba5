// Stands in for Mono.Android (not the real one; written from its callers in parts 022, 042, 043, 044).
using System;
using Android.Runtime;
using Java.Interop;

namespace Android.Graphics
{
	[Register("android/graphics/Typeface", DoNotGenerateAcw = true)]
	public class Typeface : global::Java.Lang.Object
	{
		static readonly JniPeerMembers _members = new XAPeerMembers("android/graphics/Typeface", typeof(Typeface));

		protected Typeface(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		public override JniPeerMembers JniPeerMembers => _members;
	}
}
