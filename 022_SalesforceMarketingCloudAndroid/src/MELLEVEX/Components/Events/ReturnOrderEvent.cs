/*
 * Wraps the Java ReturnOrderEvent, a OrderEvent that adds no members of its own; OrderEvent factories return it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events
{
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/mellevex/components/events/ReturnOrderEvent", DoNotGenerateAcw=true)]
	public sealed class ReturnOrderEvent : global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.OrderEvent
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/mellevex/components/events/ReturnOrderEvent", typeof (ReturnOrderEvent));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		internal ReturnOrderEvent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
