/*
 * Wraps the Java NotificationMessage, the push message a notification is built from.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Salesforce.MarketingCloud.Android.Notifications
{
	/// <summary>
	/// Binds this class to the named Java class; DoNotGenerateAcw means no Java-side wrapper class
	/// is generated for it, because the Java class already exists.
	/// </summary>
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/notifications/NotificationMessage", DoNotGenerateAcw=true)]
	public sealed class NotificationMessage : global::Java.Lang.Object
	{
		/// <summary>
		/// Static and shared by every instance; JNI member lookups for this Java class go through
		/// it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/notifications/NotificationMessage", typeof (NotificationMessage));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Only the runtime creates instances, around a Java reference it already holds; transfer
		/// says who owns that handle.
		/// </summary>
		internal NotificationMessage (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
