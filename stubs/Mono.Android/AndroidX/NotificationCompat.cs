// Stands in for the AndroidX Core binding (not the real one; written from its callers in part 042).
using System;
using Android.Runtime;
using Java.Interop;

namespace AndroidX.Core.App
{
	[Register("androidx/core/app/NotificationCompat", DoNotGenerateAcw = true)]
	public class NotificationCompat : global::Java.Lang.Object
	{
		protected NotificationCompat(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		/// <summary>The builder of a notification, handed to listeners before it is shown.</summary>
		[Register("androidx/core/app/NotificationCompat$Builder", DoNotGenerateAcw = true)]
		public class Builder : global::Java.Lang.Object
		{
			static readonly JniPeerMembers _members = new XAPeerMembers("androidx/core/app/NotificationCompat$Builder", typeof(Builder));

			protected Builder(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
			{
			}

			public override JniPeerMembers JniPeerMembers => _members;
		}
	}
}
