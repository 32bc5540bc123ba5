/*
 * Wraps the Java ViewCatalogEvent, a CatalogEvent that adds no members of its own; CatalogEvent factories return it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events
{
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/mellevex/components/events/ViewCatalogEvent", DoNotGenerateAcw=true)]
	public sealed class ViewCatalogEvent : global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.CatalogEvent
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/mellevex/components/events/ViewCatalogEvent", typeof (ViewCatalogEvent));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		internal ViewCatalogEvent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
