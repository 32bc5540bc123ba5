/*
 * Wraps the Java ShipOrderEvent, a OrderEvent that adds no members of its own; OrderEvent factories return it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events
{
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/mellevex/components/events/ShipOrderEvent", DoNotGenerateAcw=true)]
	public sealed class ShipOrderEvent : global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.OrderEvent
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/mellevex/components/events/ShipOrderEvent", typeof (ShipOrderEvent));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		internal ShipOrderEvent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
