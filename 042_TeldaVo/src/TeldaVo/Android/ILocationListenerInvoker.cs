/*
 * Lets .NET code call a Java object that implements the SDK's LocationListener interface, and
 * turns Java calls on that interface into calls on a managed ILocationListener. For outgoing
 * calls, each public method looks up its Java method ID once against the per-instance class_ref,
 * turns managed lists into temporary local Java lists, makes the JNI call, and then deletes those
 * temporary references. For incoming calls, each static n_ method resolves the Java receiver to
 * its managed peer, wraps the arguments without taking ownership of them, and forwards the call.
 * Each Get...Handler method creates its callback delegate once and returns that same delegate on
 * every later request. The class_ref global reference is created in the constructor and released
 * in Dispose, so it is valid only between the two.
 */
using System;
using System.Collections.Generic;

using Android.Runtime;

namespace TeldaVo.Android {
	[global::Android.Runtime.Register ("com/localytics/androidx/LocationListener", DoNotGenerateAcw=true)]
	internal class ILocationListenerInvoker : global::Java.Lang.Object, ILocationListener {

		/// <summary>
		/// Static peer-member table for the Java interface type, shared by all instances; it
		/// supplies the class used by Validate and the managed type reported by ThresholdType.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/localytics/androidx/LocationListener", typeof (ILocationListenerInvoker));

		/// <summary>
		/// The interface class, not the wrapped object's concrete class; Validate is its only user.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Returns the concrete runtime class captured in the constructor rather than the
			// interface class, and returns zero after Dispose.
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the wrapped object's runtime class; every GetMethodID lookup below
		/// resolves against it, so those lookups need the constructor to have run and Dispose not
		/// to have run yet.
		/// </summary>
		IntPtr class_ref;

		public 
		unsafe static global::TeldaVo.Android.ILocationListener GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			// Returns the existing managed peer for the handle, or a new one; transfer states
			// whether ownership of the handle passes to that result.
			return global::Java.Lang.Object.GetObject<global::TeldaVo.Android.ILocationListener> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Runs inside the base-constructor argument, so a handle whose object does not
			// implement the interface is rejected before any peer is bound to it, and the message
			// names the actual Java class.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.localytics.androidx.LocationListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The zero check and the reset make a repeated Dispose skip the delete, so the global
			// reference is never freed twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ILocationListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The class arrives as a local reference, which becomes invalid when the current JNI
			// frame ends, so it is promoted to a global reference and the local one is freed at
			// once to keep the local-reference table from growing.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Null until the first request, then holds the one delegate for this callback.
		/// </summary>
		static Delegate cb_localyticsDidTriggerRegions_Ljava_util_List_Lcom_localytics_androidx_Region_Event_;
#pragma warning disable 0169
		static Delegate GetLocalyticsDidTriggerRegions_Ljava_util_List_Lcom_localytics_androidx_Region_Event_Handler ()
		{
			// The check is not synchronized, so two threads asking at the same moment can each
			// create a delegate, and the last assignment wins. The cast fixes the delegate type to
			// match the n_ method's four IntPtr parameters and void return.
			if (cb_localyticsDidTriggerRegions_Ljava_util_List_Lcom_localytics_androidx_Region_Event_ == null)
				cb_localyticsDidTriggerRegions_Ljava_util_List_Lcom_localytics_androidx_Region_Event_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_LocalyticsDidTriggerRegions_Ljava_util_List_Lcom_localytics_androidx_Region_Event_);
			return cb_localyticsDidTriggerRegions_Ljava_util_List_Lcom_localytics_androidx_Region_Event_;
		}

		static void n_LocalyticsDidTriggerRegions_Ljava_util_List_Lcom_localytics_androidx_Region_Event_ (IntPtr jnienv, IntPtr native__this, IntPtr native_regions, IntPtr native_regionEvent)
		{
			// DoNotTransfer is used for every handle here because the Java caller still owns these
			// references, and the managed wrappers must not release them.
			global::TeldaVo.Android.ILocationListener __this = global::Java.Lang.Object.GetObject<global::TeldaVo.Android.ILocationListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The Java list is wrapped as an IList<Region>, and the event object is resolved to
			// its managed peer, before both are passed to the managed listener.
			global::System.Collections.Generic.IList<global::TeldaVo.Android.Region> regions = global::Android.Runtime.JavaList<global::TeldaVo.Android.Region>.FromJniHandle (native_regions, JniHandleOwnership.DoNotTransfer)!;
			global::TeldaVo.Android.Region.Event regionEvent = global::Java.Lang.Object.GetObject<global::TeldaVo.Android.Region.Event> (native_regionEvent, JniHandleOwnership.DoNotTransfer)!;
			__this.LocalyticsDidTriggerRegions (regions, regionEvent);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached per instance and zero until the first call; the signature string takes a List and
		/// a Region$Event and returns void.
		/// </summary>
		IntPtr id_localyticsDidTriggerRegions_Ljava_util_List_Lcom_localytics_androidx_Region_Event_;
		public unsafe void LocalyticsDidTriggerRegions (global::System.Collections.Generic.IList<global::TeldaVo.Android.Region> regions, global::TeldaVo.Android.Region.Event regionEvent)
		{
			if (id_localyticsDidTriggerRegions_Ljava_util_List_Lcom_localytics_androidx_Region_Event_ == IntPtr.Zero)
				id_localyticsDidTriggerRegions_Ljava_util_List_Lcom_localytics_androidx_Region_Event_ = JNIEnv.GetMethodID (class_ref, "localyticsDidTriggerRegions", "(Ljava/util/List;Lcom/localytics/androidx/Region$Event;)V");
			// Creates a local Java list for the managed regions. It is deleted only after
			// CallVoidMethod returns, because the Java method reads it during the call.
			IntPtr native_regions = JavaList<global::TeldaVo.Android.Region>.ToLocalJniHandle (regions);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_regions);
			// A null regionEvent is sent to Java as a null reference, that is, a zero handle.
			__args [1] = new JValue (regionEvent == null ? IntPtr.Zero : ((global::Java.Lang.Object) regionEvent).Handle);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_localyticsDidTriggerRegions_Ljava_util_List_Lcom_localytics_androidx_Region_Event_, __args);
			JNIEnv.DeleteLocalRef (native_regions);
		}

		static Delegate cb_localyticsDidUpdateLocation_Landroid_location_Location_;
#pragma warning disable 0169
		static Delegate GetLocalyticsDidUpdateLocation_Landroid_location_Location_Handler ()
		{
			if (cb_localyticsDidUpdateLocation_Landroid_location_Location_ == null)
				cb_localyticsDidUpdateLocation_Landroid_location_Location_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_LocalyticsDidUpdateLocation_Landroid_location_Location_);
			return cb_localyticsDidUpdateLocation_Landroid_location_Location_;
		}

		/// <summary>
		/// Android.Locations.Location is already a Java-backed type, so the location handle only
		/// needs its managed peer looked up, with no list wrapping.
		/// </summary>
		static void n_LocalyticsDidUpdateLocation_Landroid_location_Location_ (IntPtr jnienv, IntPtr native__this, IntPtr native_location)
		{
			global::TeldaVo.Android.ILocationListener __this = global::Java.Lang.Object.GetObject<global::TeldaVo.Android.ILocationListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Locations.Location location = global::Java.Lang.Object.GetObject<global::Android.Locations.Location> (native_location, JniHandleOwnership.DoNotTransfer)!;
			__this.LocalyticsDidUpdateLocation (location);
		}
#pragma warning restore 0169

		IntPtr id_localyticsDidUpdateLocation_Landroid_location_Location_;
		public unsafe void LocalyticsDidUpdateLocation (global::Android.Locations.Location location)
		{
			// The lookup is cached in the same way as for the regions callback, but with the
			// signature (Landroid/location/Location;)V.
			if (id_localyticsDidUpdateLocation_Landroid_location_Location_ == IntPtr.Zero)
				id_localyticsDidUpdateLocation_Landroid_location_Location_ = JNIEnv.GetMethodID (class_ref, "localyticsDidUpdateLocation", "(Landroid/location/Location;)V");
			JValue* __args = stackalloc JValue [1];
			// The location's existing handle is passed directly, so no temporary reference is
			// created and nothing has to be deleted after the call.
			__args [0] = new JValue (location == null ? IntPtr.Zero : ((global::Java.Lang.Object) location).Handle);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_localyticsDidUpdateLocation_Landroid_location_Location_, __args);
		}

		static Delegate cb_localyticsDidUpdateMonitoredGeofences_Ljava_util_List_Ljava_util_List_;
#pragma warning disable 0169
		static Delegate GetLocalyticsDidUpdateMonitoredGeofences_Ljava_util_List_Ljava_util_List_Handler ()
		{
			if (cb_localyticsDidUpdateMonitoredGeofences_Ljava_util_List_Ljava_util_List_ == null)
				cb_localyticsDidUpdateMonitoredGeofences_Ljava_util_List_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_LocalyticsDidUpdateMonitoredGeofences_Ljava_util_List_Ljava_util_List_);
			return cb_localyticsDidUpdateMonitoredGeofences_Ljava_util_List_Ljava_util_List_;
		}

		static void n_LocalyticsDidUpdateMonitoredGeofences_Ljava_util_List_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_addedRegions, IntPtr native_removedRegions)
		{
			global::TeldaVo.Android.ILocationListener __this = global::Java.Lang.Object.GetObject<global::TeldaVo.Android.ILocationListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The added and removed lists are wrapped separately, each without taking ownership,
			// and are forwarded in that same order.
			global::System.Collections.Generic.IList<global::TeldaVo.Android.CircularRegion> addedRegions = global::Android.Runtime.JavaList<global::TeldaVo.Android.CircularRegion>.FromJniHandle (native_addedRegions, JniHandleOwnership.DoNotTransfer)!;
			global::System.Collections.Generic.IList<global::TeldaVo.Android.CircularRegion> removedRegions = global::Android.Runtime.JavaList<global::TeldaVo.Android.CircularRegion>.FromJniHandle (native_removedRegions, JniHandleOwnership.DoNotTransfer)!;
			__this.LocalyticsDidUpdateMonitoredGeofences (addedRegions, removedRegions);
		}
#pragma warning restore 0169

		IntPtr id_localyticsDidUpdateMonitoredGeofences_Ljava_util_List_Ljava_util_List_;
		public unsafe void LocalyticsDidUpdateMonitoredGeofences (global::System.Collections.Generic.IList<global::TeldaVo.Android.CircularRegion> addedRegions, global::System.Collections.Generic.IList<global::TeldaVo.Android.CircularRegion> removedRegions)
		{
			if (id_localyticsDidUpdateMonitoredGeofences_Ljava_util_List_Ljava_util_List_ == IntPtr.Zero)
				id_localyticsDidUpdateMonitoredGeofences_Ljava_util_List_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "localyticsDidUpdateMonitoredGeofences", "(Ljava/util/List;Ljava/util/List;)V");
			// Two temporary local Java lists are created here, one for the added geofences and one
			// for the removed ones; both stay alive through the call and are freed afterwards.
			IntPtr native_addedRegions = JavaList<global::TeldaVo.Android.CircularRegion>.ToLocalJniHandle (addedRegions);
			IntPtr native_removedRegions = JavaList<global::TeldaVo.Android.CircularRegion>.ToLocalJniHandle (removedRegions);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_addedRegions);
			__args [1] = new JValue (native_removedRegions);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_localyticsDidUpdateMonitoredGeofences_Ljava_util_List_Ljava_util_List_, __args);
			JNIEnv.DeleteLocalRef (native_addedRegions);
			JNIEnv.DeleteLocalRef (native_removedRegions);
		}

	}
}
