/*
 * Wraps the Java ReplaceCartEvent, a CartEvent that adds no members of its own; CartEvent factories return it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events
{
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/mellevex/components/events/ReplaceCartEvent", DoNotGenerateAcw=true)]
	public sealed class ReplaceCartEvent : global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.CartEvent
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/mellevex/components/events/ReplaceCartEvent", typeof (ReplaceCartEvent));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		internal ReplaceCartEvent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
