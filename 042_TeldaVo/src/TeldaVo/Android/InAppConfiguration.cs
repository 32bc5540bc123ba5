/*
 * Wraps the Java InAppConfiguration a messaging listener may change before an in-app message shows.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace TeldaVo.Android
{
	[global::Android.Runtime.Register ("com/localytics/androidx/InAppConfiguration", DoNotGenerateAcw=true)]
	public sealed class InAppConfiguration : global::Java.Lang.Object
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/localytics/androidx/InAppConfiguration", typeof (InAppConfiguration));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		internal InAppConfiguration (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
