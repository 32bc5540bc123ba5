/*
 * Wraps a Java object that implements the AnalyticsManager interface, as MarketingCloudSdk's
 * AnalyticsManager getter returns it. The interface's own members call the Java object.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Salesforce.MarketingCloud.Android.Analytics
{
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/analytics/AnalyticsManager", DoNotGenerateAcw=true)]
	internal class IAnalyticsManagerInvoker : global::Java.Lang.Object, IAnalyticsManager
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/analytics/AnalyticsManager", typeof (IAnalyticsManagerInvoker));

		/// <summary>
		/// Wraps an existing Java object. The runtime calls this constructor, not app code.
		/// </summary>
		public IAnalyticsManagerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
	}
}
