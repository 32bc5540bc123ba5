/*
 * Gives the abstract CartEvent a concrete managed type, so a Java cart event can be wrapped even
 * when no more specific managed class matches its Java type. Its descriptor points at the same
 * Java class as CartEvent, so every inherited member resolves the same Java methods.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.events']/class[@name='CartEvent']"
[global::Android.Runtime.Register ("com/salesforce/marketingcloud/mellevex/components/events/CartEvent", DoNotGenerateAcw=true)]
internal class CartEventInvoker : global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.CartEvent {

	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Types preserved by the MCW binding generator.")]
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		// Returns the invoker's own descriptor, which points at the same Java CartEvent class that
		// the abstract wrapper uses.
		get { return _members; }
	}

	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Types preserved by the MCW binding generator.")]
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
	protected override global::System.Type ThresholdType {
		// Reports CartEventInvoker as the managed type behind this descriptor.
		get { return _members.ManagedPeerType; }
	}

	/// <summary>
	/// The Java class name is the same as CartEvent's, and only the managed type differs.
	/// </summary>
	private static readonly JniPeerMembers _members =  new XAPeerMembers ("com/salesforce/marketingcloud/mellevex/components/events/CartEvent", typeof (CartEventInvoker));

	/// <summary>
	/// Only wraps an existing Java reference and never creates a Java object itself.
	/// </summary>
	public CartEventInvoker (nint handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer)
	{
	}

}
}
