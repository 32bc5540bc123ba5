/*
 * Gives the runtime a concrete type to create when Java returns a MarketingCloudSdk (Instance),
 * because MarketingCloudSdk itself is abstract. Its members call straight into the Java object.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Salesforce.MarketingCloud.Android
{
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/MarketingCloudSdk", DoNotGenerateAcw=true)]
	internal class MarketingCloudSdkInvoker : MarketingCloudSdk
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/MarketingCloudSdk", typeof (MarketingCloudSdkInvoker));

		/// <summary>
		/// Wraps an existing Java object. The runtime calls this constructor, not app code.
		/// </summary>
		public MarketingCloudSdkInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
	}
}
