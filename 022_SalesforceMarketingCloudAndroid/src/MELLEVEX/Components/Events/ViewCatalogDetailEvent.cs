/*
 * Wraps the Java ViewCatalogDetailEvent, a CatalogEvent that adds no members of its own; CatalogEvent factories return it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events
{
	/// <summary>
	/// The Register path ties this wrapper to its Java class, and DoNotGenerateAcw means the Java
	/// type already exists, so no Java-side wrapper class is generated for it.
	/// </summary>
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/mellevex/components/events/ViewCatalogDetailEvent", DoNotGenerateAcw=true)]
	public sealed class ViewCatalogDetailEvent : global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.CatalogEvent
	{
		/// <summary>
		/// Member table for JNI lookups on this type, keyed by the Java class name and shared by
		/// every instance.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/mellevex/components/events/ViewCatalogDetailEvent", typeof (ViewCatalogDetailEvent));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Only the binding runtime builds these, around an existing Java reference; transfer says
		/// whether that reference now belongs to the wrapper.
		/// </summary>
		internal ViewCatalogDetailEvent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
