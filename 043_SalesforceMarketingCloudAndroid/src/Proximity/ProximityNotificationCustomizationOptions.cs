/*
 * Wraps the Java options for beacon (proximity) notifications that MarketingCloudConfig carries.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Salesforce.MarketingCloud.Android.Proximity
{
	/// <summary>
	/// Maps this sealed .NET type onto the Java class named here; with DoNotGenerateAcw set, the
	/// build emits no Java-side wrapper class for it.
	/// </summary>
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/proximity/ProximityNotificationCustomizationOptions", DoNotGenerateAcw=true)]
	public sealed class ProximityNotificationCustomizationOptions : global::Java.Lang.Object
	{
		/// <summary>
		/// One static member table per type; it resolves JNI lookups against the Java class string
		/// given here.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/proximity/ProximityNotificationCustomizationOptions", typeof (ProximityNotificationCustomizationOptions));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Internal, so app code cannot construct it; the runtime wraps an existing Java reference,
		/// with transfer stating how ownership of that handle moves.
		/// </summary>
		internal ProximityNotificationCustomizationOptions (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
