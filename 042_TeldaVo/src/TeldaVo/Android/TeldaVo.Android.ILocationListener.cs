using Android.OS;
using Android.Runtime;

namespace TeldaVo.Android;
    /// <summary>
    /// Callback interface for location lifecycle events.
    /// </summary>
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.telladex.androidx']/interface[@name='LocationListener']"
   [Register ("com/localytics/androidx/LocationListener", "", "TeldaVo.Android.ILocationListenerInvoker")]
	public interface ILocationListener : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable
	{
		/// <summary>
		/// This method is called back when the location has occurred on a geofence.
		///
		/// @param regions The region(s) that will be impacted by the event.
		/// @param regionEvent The event that happened on the geofence.
		/// </summary>
		[global::Android.Runtime.Register ("localyticsDidTriggerRegions", "(Ljava/util/List;Lcom/localytics/androidx/Region$Event;)V", "GetLocalyticsDidTriggerRegions_Ljava_util_List_Lcom_localytics_androidx_Region_Event_Handler:TeldaVo.Android.ILocationListenerInvoker, TeldaVo.Android")]
		void LocalyticsDidTriggerRegions (global::System.Collections.Generic.IList<global::TeldaVo.Android.Region>? regions, global::TeldaVo.Android.Region.Event? regionEvent);
		/// <summary>
		/// This is called back after the SDK received a new location.
		/// </summary>
		[global::Android.Runtime.Register ("localyticsDidUpdateLocation", "(Landroid/location/Location;)V", "GetLocalyticsDidUpdateLocation_Landroid_location_Location_Handler:TeldaVo.Android.ILocationListenerInvoker, TeldaVo.Android")]
		void LocalyticsDidUpdateLocation (global::Android.Locations.Location location);
		/// <summary>
		/// This method is called back when the geofences that are being monitored by the SDK has changed.
		///
		/// @param addedRegions The region(s) that will start being monitored.
		/// @param removedRegions The region(s) that will no longer be monitored.
		/// </summary>
		[global::Android.Runtime.Register ("localyticsDidUpdateMonitoredGeofences", "(Ljava/util/List;Ljava/util/List;)V", "GetLocalyticsDidUpdateMonitoredGeofences_Ljava_util_List_Ljava_util_List_Handler:TeldaVo.Android.ILocationListenerInvoker, TeldaVo.Android")]
		void LocalyticsDidUpdateMonitoredGeofences (global::System.Collections.Generic.IList<global::TeldaVo.Android.CircularRegion>? addedRegions, global::System.Collections.Generic.IList<global::TeldaVo.Android.CircularRegion>? removedRegions);
	}
