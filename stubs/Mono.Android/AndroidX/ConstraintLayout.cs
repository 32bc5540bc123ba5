// Stands in for the AndroidX ConstraintLayout binding (not the real one; written from its callers in part 043).
using System;
using Android.Runtime;
using Java.Interop;

namespace AndroidX.ConstraintLayout.Widget
{
	[Register("androidx/constraintlayout/widget/ConstraintLayout", DoNotGenerateAcw = true)]
	public class ConstraintLayout : global::Java.Lang.Object
	{
		static readonly JniPeerMembers _members = new XAPeerMembers("androidx/constraintlayout/widget/ConstraintLayout", typeof(ConstraintLayout));

		protected ConstraintLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		public override JniPeerMembers JniPeerMembers => _members;
	}
}
