/*
 * Wraps the Java Campaign, the base of every campaign type the listeners receive. It is a
 * Parcelable whose describeContents each campaign type answers.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace TeldaVo.Android
{
	[global::Android.Runtime.Register ("com/localytics/androidx/Campaign", DoNotGenerateAcw=true)]
	public abstract class Campaign : global::Java.Lang.Object, global::Android.OS.IParcelable
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/localytics/androidx/Campaign", typeof (Campaign));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected Campaign (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register ("describeContents", "()I", "GetDescribeContentsHandler")]
		public abstract int DescribeContents ();
	}
}
