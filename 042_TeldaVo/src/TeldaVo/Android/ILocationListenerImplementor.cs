/*
 * A Java-visible listener whose callbacks become .NET events. Its constructor creates the matching
 * Java instance through JNI. Each listener method reads its handler field once and, if the field
 * is set, calls it with the stored sender and a new argument object. The handlers are public
 * fields that owners combine delegates into, and __IsEmpty reports when none of the three is set.
 */
using System;
using Android.Runtime;
using System.Collections.Generic;

namespace TeldaVo.Android {

	[global::Android.Runtime.Register ("mono/com/localytics/androidx/LocationListenerImplementor")]
	internal sealed class ILocationListenerImplementor : global::Java.Lang.Object, global::TeldaVo.Android.ILocationListener {

		object sender;

		/// <summary>
		/// The Java object is built in two steps around the base constructor. StartCreateInstance
		/// yields a local reference whose ownership passes to this peer, and FinishCreateInstance
		/// completes construction with the no-argument signature once the peer exists.
		/// </summary>
		public ILocationListenerImplementor (object sender) :
			base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/localytics/androidx/LocationListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			// The sender is passed as the first argument of every event raised below.
			this.sender = sender;
		}

		public EventHandler<LocalyticsDidTriggerRegionsEventArgs> LocalyticsDidTriggerRegionsHandler;

		public void LocalyticsDidTriggerRegions (global::System.Collections.Generic.IList<global::TeldaVo.Android.Region> regions, global::TeldaVo.Android.Region.Event regionEvent)
		{
			// The handler is copied into a local first, so a handler removed on another thread
			// between the null check and the call cannot cause a null invocation.
			EventHandler<LocalyticsDidTriggerRegionsEventArgs> handler = this.LocalyticsDidTriggerRegionsHandler;
			if (handler != null)
				handler (this.sender, new LocalyticsDidTriggerRegionsEventArgs (regions, regionEvent));
		}
		public EventHandler<LocalyticsDidUpdateLocationEventArgs> LocalyticsDidUpdateLocationHandler;

		public void LocalyticsDidUpdateLocation (global::Android.Locations.Location location)
		{
			EventHandler<LocalyticsDidUpdateLocationEventArgs> handler = this.LocalyticsDidUpdateLocationHandler;
			if (handler != null)
				handler (this.sender, new LocalyticsDidUpdateLocationEventArgs (location));
		}
		public EventHandler<LocalyticsDidUpdateMonitoredGeofencesEventArgs> LocalyticsDidUpdateMonitoredGeofencesHandler;

		public void LocalyticsDidUpdateMonitoredGeofences (global::System.Collections.Generic.IList<global::TeldaVo.Android.CircularRegion> addedRegions, global::System.Collections.Generic.IList<global::TeldaVo.Android.CircularRegion> removedRegions)
		{
			EventHandler<LocalyticsDidUpdateMonitoredGeofencesEventArgs> handler = this.LocalyticsDidUpdateMonitoredGeofencesHandler;
			if (handler != null)
				handler (this.sender, new LocalyticsDidUpdateMonitoredGeofencesEventArgs (addedRegions, removedRegions));
		}

		/// <summary>
		/// Returns true only when all three handler fields are null; for example, a listener with
		/// just a location handler returns false. A null value throws.
		/// </summary>
		internal static bool __IsEmpty (TeldaVo.Android.ILocationListenerImplementor value)
		{
			return value.LocalyticsDidTriggerRegionsHandler == null && value.LocalyticsDidUpdateLocationHandler == null && value.LocalyticsDidUpdateMonitoredGeofencesHandler == null;
		}
	}
}
