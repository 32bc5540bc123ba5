/*
 * Gives .NET a typed wrapper for the Java FavoriteCatalogEvent, a subtype of CatalogEvent that
 * adds no members of its own here. It only binds its Java class to the managed type, so an event
 * returned from Java can be wrapped as this type while still offering everything CatalogEvent
 * exposes.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
namespace Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.events']/class[@name='FavoriteCatalogEvent']"
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/mellevex/components/events/FavoriteCatalogEvent", DoNotGenerateAcw=true)]
	public sealed partial class FavoriteCatalogEvent : global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.CatalogEvent {

		/// <summary>
		/// Per-type member table keyed by the Java class name; JniPeerMembers, ThresholdClass and
		/// ThresholdType below all return or read it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/salesforce/marketingcloud/mellevex/components/events/FavoriteCatalogEvent", typeof (FavoriteCatalogEvent));
		internal static new nint class_ref {
			get => _members.JniPeerType.PeerReference.Handle;
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override nint ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The only constructor, used when wrapping an existing Java object; code outside this
		/// assembly cannot create one, and CatalogEvent receives the handle and ownership
		/// unchanged.
		/// </summary>
		internal FavoriteCatalogEvent (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
