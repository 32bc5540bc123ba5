/*
 * Wraps the Java AddToCartEvent, a CartEvent that adds no members of its own; CartEvent factories return it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events
{
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/mellevex/components/events/AddToCartEvent", DoNotGenerateAcw=true)]
	public sealed class AddToCartEvent : global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.CartEvent
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/mellevex/components/events/AddToCartEvent", typeof (AddToCartEvent));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		internal AddToCartEvent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
