/*
 * Wraps a Java geofence response that managed code can only receive: the sole constructor is
 * internal and wraps an existing JNI reference. Each accessor calls the matching Java method
 * through the static _members table and converts the result. Lists become JavaList views of
 * Region, LatLon handles become managed peers, and ints pass through unchanged. RefreshCenter and
 * RefreshRadius are property forms of InvokeRefreshCenter and InvokeRefreshRadius.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.Collections.Generic;

namespace Salesforce.MarketingCloud.Android.Messages.Geofence
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.geofence']/class[@name='GeofenceMessageResponse']"
	[global::Android.Runtime.Register("com/salesforce/marketingcloud/messages/geofence/GeofenceMessageResponse", DoNotGenerateAcw=true)]
	public sealed class GeofenceMessageResponse : global::Java.Lang.Object, global::Salesforce.MarketingCloud.Android.Messages.IMessageResponse {

		/// <summary>
		/// Nothing is cached, so every read makes a fresh JNI call and returns a new peer lookup.
		/// </summary>
		public global::Salesforce.MarketingCloud.Android.Location.LatLon RefreshCenter {
			get {
				return InvokeRefreshCenter ();
			}
		}

		/// <summary>
		/// Also uncached; each read asks Java for the radius again.
		/// </summary>
		public int RefreshRadius {
			get {
				return InvokeRefreshRadius ();
			}
		}
		/// <summary>
		/// JNI class handle resolved by _members, hiding the base member of the same name.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a reference that already exists; transfer decides whether this peer owns it.
		/// </summary>
		internal GeofenceMessageResponse (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.geofence']/class[@name='GeofenceMessageResponse']/method[@name='-deprecated_fences' and count(parameter)=0]"
		[Obsolete ("deprecated")]
		[global::Android.Runtime.Register ("-deprecated_fences", "()Ljava/util/List;", "")]
		public unsafe global::System.Collections.Generic.IList<global::Salesforce.MarketingCloud.Android.Messages.Region>? _deprecated_fences ()
		{
			// The id string joins the Java method name and its JNI signature, and _members uses it
			// as the cache key for the method lookup.
			const string __id = "-deprecated_fences.()Ljava/util/List;";
			// A nonvirtual call runs this class's own implementation without dispatching through
			// the object's runtime class.
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			// FromJniHandle takes ownership of the local reference; a null Java list gives a null
			// result, which the nullable return type allows.
			return global::Android.Runtime.JavaList<global::Salesforce.MarketingCloud.Android.Messages.Region>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.geofence']/class[@name='GeofenceMessageResponse']/method[@name='-deprecated_refreshCenter' and count(parameter)=0]"
		[Obsolete ("deprecated")]
		[global::Android.Runtime.Register ("-deprecated_refreshCenter", "()Lcom/salesforce/marketingcloud/location/LatLon;", "")]
		public unsafe global::Salesforce.MarketingCloud.Android.Location.LatLon _deprecated_refreshCenter ()
		{
			const string __id = "-deprecated_refreshCenter.()Lcom/salesforce/marketingcloud/location/LatLon;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			// GetObject turns the returned local reference into a LatLon peer and takes ownership
			// of it.
			return global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.Location.LatLon> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.geofence']/class[@name='GeofenceMessageResponse']/method[@name='-deprecated_refreshRadius' and count(parameter)=0]"
		[Obsolete ("deprecated")]
		[global::Android.Runtime.Register ("-deprecated_refreshRadius", "()I", "")]
		public unsafe int _deprecated_refreshRadius ()
		{
			const string __id = "-deprecated_refreshRadius.()I";
				// A primitive result, so there is no reference to convert or release.
				return _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.geofence']/class[@name='GeofenceMessageResponse']/method[@name='fences' and count(parameter)=0]"
		[global::Android.Runtime.Register ("fences", "()Ljava/util/List;", "")]
		public unsafe global::System.Collections.Generic.IList<global::Salesforce.MarketingCloud.Android.Messages.Region>? Fences ()
		{
			const string __id = "fences.()Ljava/util/List;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Android.Runtime.JavaList<global::Salesforce.MarketingCloud.Android.Messages.Region>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.geofence']/class[@name='GeofenceMessageResponse']/method[@name='refreshCenter' and count(parameter)=0]"
		[global::Android.Runtime.Register ("refreshCenter", "()Lcom/salesforce/marketingcloud/location/LatLon;", "")]
		public unsafe global::Salesforce.MarketingCloud.Android.Location.LatLon InvokeRefreshCenter ()
		{
			const string __id = "refreshCenter.()Lcom/salesforce/marketingcloud/location/LatLon;";
			// Unlike the deprecated accessors, this call dispatches through the object itself
			// rather than nonvirtually.
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.Location.LatLon> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.geofence']/class[@name='GeofenceMessageResponse']/method[@name='refreshRadius' and count(parameter)=0]"
		[global::Android.Runtime.Register ("refreshRadius", "()I", "")]
		public unsafe int InvokeRefreshRadius ()
		{
			const string __id = "refreshRadius.()I";
			
			// Returns the Java int unchanged; no range is checked here.
			return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
		}

		/// <summary>
		/// Resolves the Java response class by its JNI name and caches method IDs for all
		/// instances.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/messages/geofence/GeofenceMessageResponse", typeof (GeofenceMessageResponse));
	}
}
