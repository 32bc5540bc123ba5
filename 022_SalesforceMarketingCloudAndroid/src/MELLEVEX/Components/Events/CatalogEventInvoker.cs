/*
 * Concrete subclass of the abstract CatalogEvent, registered under the same Java class name, so
 * the runtime has a type it can create when it must wrap a Java CatalogEvent reference with no
 * more specific managed type.
 */
#pragma warning disable 1591

using System;

namespace Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.events']/class[@name='CatalogEvent']"
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/mellevex/components/events/CatalogEvent", DoNotGenerateAcw=true)]
	internal class CatalogEventInvoker : CatalogEvent {

		/// <summary>
		/// Only forwards to the protected wrapping constructor; transfer decides whether the new
		/// wrapper takes over the handle.
		/// </summary>
		public CatalogEventInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer) {}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Own member table for the same Java class, with CatalogEventInvoker as its managed type,
		/// which ThresholdType reports.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/salesforce/marketingcloud/mellevex/components/events/CatalogEvent", typeof (CatalogEventInvoker));
	}
}
#pragma warning restore 1591
