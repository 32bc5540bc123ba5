/*
 * Wraps the Java DeliverOrderEvent, a OrderEvent that adds no members of its own; OrderEvent factories return it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events
{
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/mellevex/components/events/DeliverOrderEvent", DoNotGenerateAcw=true)]
	public sealed class DeliverOrderEvent : global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.OrderEvent
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/mellevex/components/events/DeliverOrderEvent", typeof (DeliverOrderEvent));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		internal DeliverOrderEvent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
