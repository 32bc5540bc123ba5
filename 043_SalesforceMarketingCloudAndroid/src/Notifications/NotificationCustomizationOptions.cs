/*
 * Wraps the Java NotificationCustomizationOptions that say how push notifications look. Create makes
 * them from the small icon's drawable resource id.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Salesforce.MarketingCloud.Android.Notifications
{
	/// <summary>
	/// Binds to the Java class, which already exists, so the build generates no Java class for this
	/// type.
	/// </summary>
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/notifications/NotificationCustomizationOptions", DoNotGenerateAcw=true)]
	public sealed class NotificationCustomizationOptions : global::Java.Lang.Object
	{
		/// <summary>
		/// Static peer table, which the Create factory uses for its static call.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/notifications/NotificationCustomizationOptions", typeof (NotificationCustomizationOptions));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Internal: outside code gets instances only from Create or from Java.
		/// </summary>
		internal NotificationCustomizationOptions (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Static factory: (I) takes one int, and the Java object it returns is wrapped before
		/// being handed back.
		/// </summary>
		[Register ("create", "(I)Lcom/salesforce/marketingcloud/notifications/NotificationCustomizationOptions;", "")]
		public static unsafe global::Salesforce.MarketingCloud.Android.Notifications.NotificationCustomizationOptions Create (int smallIconResId)
		{
			// The method name and the JNI signature joined by a dot: the key the peer table finds
			// the method by.
			const string __id = "create.(I)Lcom/salesforce/marketingcloud/notifications/NotificationCustomizationOptions;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The int is passed by value; no local reference is created, so nothing has to be
			// freed.
			__args [0] = new JniArgumentValue (smallIconResId);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			// TransferLocalRef gives the returned local reference to the wrapper, which releases
			// it; a null Java result gives null.
			return global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.Notifications.NotificationCustomizationOptions> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}
}
