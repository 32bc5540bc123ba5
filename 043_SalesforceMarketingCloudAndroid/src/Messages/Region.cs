/*
 * Wraps the Java Region (a geofence or beacon region) that region messages refer to.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Salesforce.MarketingCloud.Android.Messages
{
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/messages/Region", DoNotGenerateAcw=true)]
	public sealed class Region : global::Java.Lang.Object
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/messages/Region", typeof (Region));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		internal Region (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
