/*
 * Wraps a Java object that implements the RegionMessageManager interface, so managed code can
 * query and toggle geofence and proximity messaging and add or remove three kinds of listeners.
 * The constructor pins the object's Java runtime class as a global reference. Each method looks up
 * its Java method ID against that class on first use, caches it in a per-instance field, and calls
 * it through JNIEnv on the wrapped handle. Calls in the other direction, from Java, arrive at
 * static n_ methods. These find the managed IRegionMessageManager behind the incoming pointer and
 * forward to it, using delegates that are built once and kept in static cb_ fields. Dispose
 * releases the pinned class reference before the base object releases the instance handle.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;


	namespace Salesforce.MarketingCloud.Android.Messages {
	/// <summary>
	/// Binds this managed type to the Java interface name. DoNotGenerateAcw=true means no Java-side
	/// wrapper class is produced for it, because it only wraps Java objects that already exist.
	/// </summary>
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/messages/RegionMessageManager", DoNotGenerateAcw=true)]
	internal class IRegionMessageManagerInvoker : global::Java.Lang.Object, global::Salesforce.MarketingCloud.Android.Messages.IRegionMessageManager {
		/// <summary>
		/// Global JNI reference to the wrapped object's own runtime class, which may be a concrete
		/// implementing class rather than the interface. Every method ID below is resolved against
		/// it, and it stays non-zero from the constructor until Dispose clears it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Handle of the interface's Java type, taken from the static _members table rather than
		/// from an instance, so Validate can use it before any instance state exists.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Types and members the attributes are applied to are never removed because they represent callbacks registered in async callback wrapper classes which are always preserved.")]
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Gives the base class this type's member table, so member lookups made for this object go
		/// through the RegionMessageManager Java type.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the per-instance runtime class, not the interface type, as the threshold class,
		/// so lookups done by the base object target the implementing class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Reports the managed type registered in _members, which is this invoker type, as the
		/// threshold type.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Maps a raw JNI handle to a managed IRegionMessageManager, reusing an existing managed
		/// peer where one is registered. The transfer value says whether the caller's reference is
		/// handed over, to be freed on the managed side later, or only borrowed.
		/// </summary>
		public static global::Salesforce.MarketingCloud.Android.Messages.IRegionMessageManager? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.Messages.IRegionMessageManager>(handle, transfer);
		}


		/// <summary>
		/// Runs as the argument to the base constructor, so an incompatible handle is rejected
		/// before any base state or global reference is created. For example, a handle to a
		/// java.lang.String fails IsInstanceOf and throws an InvalidCastException whose message
		/// names java.lang.String. An instance of any class that implements the interface is
		/// returned unchanged.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (
					$"Unable to convert instance of type '{JNIEnv.GetClassNameFromInstance (handle)}' to type 'com.salesforce.marketingcloud.messages.RegionMessageManager'.");
			return handle;
		}

		/// <summary>
		/// Deletes the class global reference at most once, because zeroing the field after the
		/// delete makes a second Dispose skip it. The class reference is freed before base.Dispose
		/// releases the instance handle, and the cached id_ method IDs are left as they are.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// The base constructor, after Validate, stores the instance handle, so Handle can be used
		/// in this body. The runtime class comes back as a local reference, valid only in the
		/// current JNI frame. It is promoted to a global reference so class_ref works on later
		/// calls and other threads, and the local one is deleted at once so it does not hold a slot
		/// in the local reference table.
		/// </summary>
		public IRegionMessageManagerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Cached delegate for calls from Java to isGeofenceMessagingEnabled, built on the first
		/// request and reused afterwards.
		/// </summary>
		static Delegate? cb_isGeofenceMessagingEnabled;
		/// <summary>
		/// Wraps n_IsGeofenceMessagingEnabled with JNINativeWrapper.CreateDelegate. The cast to
		/// _JniMarshal_PP_Z fixes the native shape as two pointers, the JNI environment and the
		/// Java this, returning a JNI boolean. There is no lock, so two first calls on separate
		/// threads may each build a delegate, and the later store is the one kept.
		/// </summary>
		static Delegate GetIsGeofenceMessagingEnabledHandler ()
		{
			if (cb_isGeofenceMessagingEnabled == null)
				cb_isGeofenceMessagingEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsGeofenceMessagingEnabled);
			return cb_isGeofenceMessagingEnabled;
		}

		/// <summary>
		/// Called from Java with a borrowed reference to the Java object. DoNotTransfer leaves that
		/// reference owned by the caller, so the managed lookup does not delete it. The managed
		/// implementation's property value is returned to Java as a boolean.
		/// </summary>
		static bool n_IsGeofenceMessagingEnabled (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.Messages.IRegionMessageManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.IsGeofenceMessagingEnabled;
		}

#pragma warning disable 0169
		/// <summary>
		/// Same lazily built delegate pattern for isProximityMessagingEnabled, with the same
		/// two-pointer shape returning a boolean.
		/// </summary>
		static Delegate? cb_isProximityMessagingEnabled;
		static Delegate GetIsProximityMessagingEnabledHandler ()
		{
			if (cb_isProximityMessagingEnabled == null)
				cb_isProximityMessagingEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsProximityMessagingEnabled);
			return cb_isProximityMessagingEnabled;
		}

		/// <summary>
		/// Forwards a Java call on the borrowed this pointer to the managed implementation's
		/// IsProximityMessagingEnabled and returns its value.
		/// </summary>
		static bool n_IsProximityMessagingEnabled (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.Messages.IRegionMessageManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.IsProximityMessagingEnabled;
		}
#pragma warning restore 0169

		/// <summary>
		/// Java method ID for isGeofenceMessagingEnabled, zero until the first read. It is kept per
		/// instance because it is resolved against this instance's class_ref.
		/// </summary>
		IntPtr id_isGeofenceMessagingEnabled;
		/// <summary>
		/// "()Z" is the JNI signature for a method that takes no arguments and returns boolean. The
		/// ID is looked up only on the first read, but every read makes a fresh call into Java, so
		/// the flag itself is never cached here.
		/// </summary>
		public unsafe bool IsGeofenceMessagingEnabled {
			get {
				if (id_isGeofenceMessagingEnabled == IntPtr.Zero)
					id_isGeofenceMessagingEnabled = JNIEnv.GetMethodID (class_ref, "isGeofenceMessagingEnabled", "()Z");
				return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_isGeofenceMessagingEnabled);
			}
		}

		/// <summary>
		/// Same per-instance method ID cache, for isProximityMessagingEnabled.
		/// </summary>
		IntPtr id_isProximityMessagingEnabled;
		/// <summary>
		/// Looked up by name and "()Z" on the first read, then called on the wrapped handle on
		/// every read, so each read reflects the Java object's current state.
		/// </summary>
		public unsafe bool IsProximityMessagingEnabled {
			get {
				if (id_isProximityMessagingEnabled == IntPtr.Zero)
					id_isProximityMessagingEnabled = JNIEnv.GetMethodID (class_ref, "isProximityMessagingEnabled", "()Z");
				return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_isProximityMessagingEnabled);
			}
		}

		/// <summary>
		/// Delegate for calls from Java to disableGeofenceMessaging. _JniMarshal_PP_V is the
		/// two-pointer shape with no return value.
		/// </summary>
		static Delegate? cb_disableGeofenceMessaging;
		static Delegate GetDisableGeofenceMessagingHandler ()
		{
			if (cb_disableGeofenceMessaging == null)
				cb_disableGeofenceMessaging = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_DisableGeofenceMessaging);
			return cb_disableGeofenceMessaging;
		}

		/// <summary>
		/// Resolves the borrowed this pointer to its managed implementation and calls
		/// DisableGeofenceMessaging on it. Nothing is returned to Java.
		/// </summary>
		static void n_DisableGeofenceMessaging (IntPtr jnienv, IntPtr native__this)
		{
			global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.Messages.IRegionMessageManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.DisableGeofenceMessaging ();
		}

#pragma warning disable 0169
		/// <summary>
		/// Same lazily built, void-returning delegate pattern for disableProximityMessaging.
		/// </summary>
		static Delegate? cb_disableProximityMessaging;
		static Delegate GetDisableProximityMessagingHandler ()
		{
			if (cb_disableProximityMessaging == null)
				cb_disableProximityMessaging = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_DisableProximityMessaging);
			return cb_disableProximityMessaging;
		}

		/// <summary>
		/// Forwards Java's disableProximityMessaging call to the managed implementation behind the
		/// borrowed handle.
		/// </summary>
		static void n_DisableProximityMessaging (IntPtr jnienv, IntPtr native__this)
		{
			global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.Messages.IRegionMessageManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.DisableProximityMessaging ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for disableGeofenceMessaging. "()V" means no arguments and no result, so the
		/// caller gets no report of whether anything changed.
		/// </summary>
		IntPtr id_disableGeofenceMessaging;
		public unsafe void DisableGeofenceMessaging ()
		{
			if (id_disableGeofenceMessaging == IntPtr.Zero)
				id_disableGeofenceMessaging = JNIEnv.GetMethodID (class_ref, "disableGeofenceMessaging", "()V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_disableGeofenceMessaging);
		}

		/// <summary>
		/// Method ID cache for disableProximityMessaging, filled on the first call and reused on
		/// every later call on this instance.
		/// </summary>
		IntPtr id_disableProximityMessaging;
		public unsafe void DisableProximityMessaging ()
		{
			if (id_disableProximityMessaging == IntPtr.Zero)
				id_disableProximityMessaging = JNIEnv.GetMethodID (class_ref, "disableProximityMessaging", "()V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_disableProximityMessaging);
		}

		/// <summary>
		/// Unlike the disable paths, the enable paths return a JNI boolean, which is why this uses
		/// _JniMarshal_PP_Z rather than PP_V.
		/// </summary>
		static Delegate? cb_enableGeofenceMessaging;
		static Delegate GetEnableGeofenceMessagingHandler ()
		{
			if (cb_enableGeofenceMessaging == null)
				cb_enableGeofenceMessaging = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_EnableGeofenceMessaging);
			return cb_enableGeofenceMessaging;
		}

		/// <summary>
		/// Hands the managed EnableGeofenceMessaging result straight back to the Java caller.
		/// </summary>
		static bool n_EnableGeofenceMessaging (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.Messages.IRegionMessageManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.EnableGeofenceMessaging ();
		}

#pragma warning disable 0169
		/// <summary>
		/// Same boolean-returning delegate pattern for enableProximityMessaging.
		/// </summary>
		static Delegate? cb_enableProximityMessaging;
		static Delegate GetEnableProximityMessagingHandler ()
		{
			if (cb_enableProximityMessaging == null)
				cb_enableProximityMessaging = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_EnableProximityMessaging);
			return cb_enableProximityMessaging;
		}

		/// <summary>
		/// Hands the managed EnableProximityMessaging result straight back to Java.
		/// </summary>
		static bool n_EnableProximityMessaging (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.Messages.IRegionMessageManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.EnableProximityMessaging ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for enableGeofenceMessaging, looked up with the "()Z" signature.
		/// </summary>
		IntPtr id_enableGeofenceMessaging;
		/// <summary>
		/// Returns exactly the boolean the Java method gives, and gives true or false no meaning of
		/// its own.
		/// </summary>
		public unsafe bool EnableGeofenceMessaging ()
		{
			if (id_enableGeofenceMessaging == IntPtr.Zero)
				id_enableGeofenceMessaging = JNIEnv.GetMethodID (class_ref, "enableGeofenceMessaging", "()Z");
			return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_enableGeofenceMessaging);
		}

		/// <summary>
		/// Method ID cache for enableProximityMessaging.
		/// </summary>
		IntPtr id_enableProximityMessaging;
		/// <summary>
		/// Same shape as EnableGeofenceMessaging: the ID is looked up with "()Z" on the first call,
		/// then each call returns a boolean from the wrapped handle.
		/// </summary>
		public unsafe bool EnableProximityMessaging ()
		{
			if (id_enableProximityMessaging == IntPtr.Zero)
				id_enableProximityMessaging = JNIEnv.GetMethodID (class_ref, "enableProximityMessaging", "()Z");
			return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_enableProximityMessaging);
		}

		/// <summary>
		/// Delegate for calls from Java to registerGeofenceMessageResponseListener.
		/// _JniMarshal_PPL_V adds one object-reference argument to the two pointers and returns
		/// nothing. The long name spells out the Java parameter type, which keeps this member apart
		/// from any same-named member with other arguments.
		/// </summary>
		static Delegate? cb_registerGeofenceMessageResponseListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_GeofenceMessageResponseListener_;
		static Delegate GetRegisterGeofenceMessageResponseListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_GeofenceMessageResponseListener_Handler ()
		{
			if (cb_registerGeofenceMessageResponseListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_GeofenceMessageResponseListener_ == null)
				cb_registerGeofenceMessageResponseListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_GeofenceMessageResponseListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_RegisterGeofenceMessageResponseListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_GeofenceMessageResponseListener_);
			return cb_registerGeofenceMessageResponseListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_GeofenceMessageResponseListener_;
		}

		/// <summary>
		/// native_p0 is the listener as a Java reference. Both it and native__this are borrowed, so
		/// both lookups use DoNotTransfer. The listener is turned into its managed interface before
		/// the managed register method receives it.
		/// </summary>
		static void n_RegisterGeofenceMessageResponseListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_GeofenceMessageResponseListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Salesforce.MarketingCloud.Android.Messages.IRegionMessageManager __this = global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.Messages.IRegionMessageManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Salesforce.MarketingCloud.Android.Messages.IRegionMessageManager.IGeofenceMessageResponseListener? p0 = global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.Messages.IRegionMessageManager.IGeofenceMessageResponseListener> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.RegisterGeofenceMessageResponseListener (p0);
		}

		/// <summary>
		/// Same one-argument, void delegate pattern for the proximity message response listener.
		/// </summary>
		static Delegate? cb_registerProximityMessageResponseListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_ProximityMessageResponseListener_;
		static Delegate GetRegisterProximityMessageResponseListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_ProximityMessageResponseListener_Handler ()
		{
			if (cb_registerProximityMessageResponseListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_ProximityMessageResponseListener_ == null)
				cb_registerProximityMessageResponseListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_ProximityMessageResponseListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_RegisterProximityMessageResponseListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_ProximityMessageResponseListener_);
			return cb_registerProximityMessageResponseListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_ProximityMessageResponseListener_;
		}

		/// <summary>
		/// Turns the borrowed this pointer and proximity listener reference into managed objects,
		/// then registers the listener on the managed implementation.
		/// </summary>
		static void n_RegisterProximityMessageResponseListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_ProximityMessageResponseListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Salesforce.MarketingCloud.Android.Messages.IRegionMessageManager __this = global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.Messages.IRegionMessageManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Salesforce.MarketingCloud.Android.Messages.IRegionMessageManager.IProximityMessageResponseListener? p0 = global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.Messages.IRegionMessageManager.IProximityMessageResponseListener> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.RegisterProximityMessageResponseListener (p0);
		}

		/// <summary>
		/// Same one-argument, void delegate pattern for the region transition event listener.
		/// </summary>
		static Delegate? cb_registerRegionTransitionEventListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_RegionTransitionEventListener_;
		static Delegate GetRegisterRegionTransitionEventListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_RegionTransitionEventListener_Handler ()
		{
			if (cb_registerRegionTransitionEventListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_RegionTransitionEventListener_ == null)
				cb_registerRegionTransitionEventListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_RegionTransitionEventListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_RegisterRegionTransitionEventListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_RegionTransitionEventListener_);
			return cb_registerRegionTransitionEventListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_RegionTransitionEventListener_;
		}

		/// <summary>
		/// Turns the borrowed this pointer and region transition listener into managed objects and
		/// forwards the registration.
		/// </summary>
		static void n_RegisterRegionTransitionEventListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_RegionTransitionEventListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Salesforce.MarketingCloud.Android.Messages.IRegionMessageManager __this = global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.Messages.IRegionMessageManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Salesforce.MarketingCloud.Android.Messages.IRegionMessageManager.IRegionTransitionEventListener? p0 = global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.Messages.IRegionMessageManager.IRegionTransitionEventListener> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.RegisterRegionTransitionEventListener (p0);
		}

#pragma warning disable 0169
		/// <summary>
		/// Delegate for calls from Java to unregister a geofence response listener. Its native
		/// shape matches the register path.
		/// </summary>
		static Delegate? cb_unregisterGeofenceMessageResponseListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_GeofenceMessageResponseListener_;
		static Delegate GetUnregisterGeofenceMessageResponseListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_GeofenceMessageResponseListener_Handler ()
		{
			if (cb_unregisterGeofenceMessageResponseListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_GeofenceMessageResponseListener_ == null)
				cb_unregisterGeofenceMessageResponseListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_GeofenceMessageResponseListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_UnregisterGeofenceMessageResponseListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_GeofenceMessageResponseListener_);
			return cb_unregisterGeofenceMessageResponseListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_GeofenceMessageResponseListener_;
		}

		/// <summary>
		/// The listener reference from Java is resolved to its managed object before being passed
		/// to UnregisterGeofenceMessageResponseListener.
		/// </summary>
		static void n_UnregisterGeofenceMessageResponseListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_GeofenceMessageResponseListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Salesforce.MarketingCloud.Android.Messages.IRegionMessageManager __this = global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.Messages.IRegionMessageManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Salesforce.MarketingCloud.Android.Messages.IRegionMessageManager.IGeofenceMessageResponseListener? p0 = global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.Messages.IRegionMessageManager.IGeofenceMessageResponseListener> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.UnregisterGeofenceMessageResponseListener (p0);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Delegate for calls from Java to unregister a proximity response listener, with the same
		/// one-object, void shape.
		/// </summary>
		static Delegate? cb_unregisterProximityMessageResponseListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_ProximityMessageResponseListener_;
		static Delegate GetUnregisterProximityMessageResponseListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_ProximityMessageResponseListener_Handler ()
		{
			if (cb_unregisterProximityMessageResponseListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_ProximityMessageResponseListener_ == null)
				cb_unregisterProximityMessageResponseListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_ProximityMessageResponseListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_UnregisterProximityMessageResponseListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_ProximityMessageResponseListener_);
			return cb_unregisterProximityMessageResponseListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_ProximityMessageResponseListener_;
		}

		/// <summary>
		/// Resolves both borrowed references, then removes the proximity listener from the managed
		/// implementation.
		/// </summary>
		static void n_UnregisterProximityMessageResponseListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_ProximityMessageResponseListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Salesforce.MarketingCloud.Android.Messages.IRegionMessageManager __this = global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.Messages.IRegionMessageManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Salesforce.MarketingCloud.Android.Messages.IRegionMessageManager.IProximityMessageResponseListener? p0 = global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.Messages.IRegionMessageManager.IProximityMessageResponseListener> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.UnregisterProximityMessageResponseListener (p0);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Delegate for calls from Java to unregister a region transition listener.
		/// </summary>
		static Delegate? cb_unregisterRegionTransitionEventListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_RegionTransitionEventListener_;
		static Delegate GetUnregisterRegionTransitionEventListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_RegionTransitionEventListener_Handler ()
		{
			if (cb_unregisterRegionTransitionEventListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_RegionTransitionEventListener_ == null)
				cb_unregisterRegionTransitionEventListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_RegionTransitionEventListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_UnregisterRegionTransitionEventListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_RegionTransitionEventListener_);
			return cb_unregisterRegionTransitionEventListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_RegionTransitionEventListener_;
		}

		/// <summary>
		/// Resolves both borrowed references, then removes the region transition listener from the
		/// managed implementation.
		/// </summary>
		static void n_UnregisterRegionTransitionEventListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_RegionTransitionEventListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Salesforce.MarketingCloud.Android.Messages.IRegionMessageManager __this = global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.Messages.IRegionMessageManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Salesforce.MarketingCloud.Android.Messages.IRegionMessageManager.IRegionTransitionEventListener? p0 = global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.Messages.IRegionMessageManager.IRegionTransitionEventListener> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.UnregisterRegionTransitionEventListener (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for registerGeofenceMessageResponseListener. Its signature names the parameter
		/// type, and the "$" marks GeofenceMessageResponseListener as a type nested inside
		/// RegionMessageManager.
		/// </summary>
		IntPtr id_registerGeofenceMessageResponseListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_GeofenceMessageResponseListener_;
		/// <summary>
		/// Builds a one-element JNI argument array on the stack, where new JValue(p0) carries the
		/// listener's Java object reference. The array lives only for this method, which is enough
		/// because CallVoidMethod returns before it does.
		/// </summary>
		public unsafe void RegisterGeofenceMessageResponseListener (global::Salesforce.MarketingCloud.Android.Messages.IRegionMessageManager.IGeofenceMessageResponseListener? p0)
		{
			if (id_registerGeofenceMessageResponseListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_GeofenceMessageResponseListener_ == IntPtr.Zero)
				id_registerGeofenceMessageResponseListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_GeofenceMessageResponseListener_ = JNIEnv.GetMethodID (class_ref, "registerGeofenceMessageResponseListener", "(Lcom/salesforce/marketingcloud/messages/RegionMessageManager$GeofenceMessageResponseListener;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_registerGeofenceMessageResponseListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_GeofenceMessageResponseListener_, __args);
		}

		/// <summary>
		/// Method ID for registerProximityMessageResponseListener, whose signature names the nested
		/// ProximityMessageResponseListener type.
		/// </summary>
		IntPtr id_registerProximityMessageResponseListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_ProximityMessageResponseListener_;
		/// <summary>
		/// Same one-argument call pattern. The listener travels to Java as an object reference held
		/// in a stack-allocated JValue.
		/// </summary>
		public unsafe void RegisterProximityMessageResponseListener (global::Salesforce.MarketingCloud.Android.Messages.IRegionMessageManager.IProximityMessageResponseListener? p0)
		{
			if (id_registerProximityMessageResponseListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_ProximityMessageResponseListener_ == IntPtr.Zero)
				id_registerProximityMessageResponseListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_ProximityMessageResponseListener_ = JNIEnv.GetMethodID (class_ref, "registerProximityMessageResponseListener", "(Lcom/salesforce/marketingcloud/messages/RegionMessageManager$ProximityMessageResponseListener;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_registerProximityMessageResponseListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_ProximityMessageResponseListener_, __args);
		}

		/// <summary>
		/// Method ID for registerRegionTransitionEventListener, whose signature names the nested
		/// RegionTransitionEventListener type.
		/// </summary>
		IntPtr id_registerRegionTransitionEventListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_RegionTransitionEventListener_;
		/// <summary>
		/// Passes the region transition listener to the Java method as its single object argument.
		/// </summary>
		public unsafe void RegisterRegionTransitionEventListener (global::Salesforce.MarketingCloud.Android.Messages.IRegionMessageManager.IRegionTransitionEventListener? p0)
		{
			if (id_registerRegionTransitionEventListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_RegionTransitionEventListener_ == IntPtr.Zero)
				id_registerRegionTransitionEventListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_RegionTransitionEventListener_ = JNIEnv.GetMethodID (class_ref, "registerRegionTransitionEventListener", "(Lcom/salesforce/marketingcloud/messages/RegionMessageManager$RegionTransitionEventListener;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_registerRegionTransitionEventListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_RegionTransitionEventListener_, __args);
		}

		/// <summary>
		/// Method ID for unregisterGeofenceMessageResponseListener, with the same parameter type as
		/// the matching register method.
		/// </summary>
		IntPtr id_unregisterGeofenceMessageResponseListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_GeofenceMessageResponseListener_;
		/// <summary>
		/// Passes the listener's Java reference so the Java side can match it against one it holds.
		/// Removing a listener that was never registered is left to the Java method to handle.
		/// </summary>
		public unsafe void UnregisterGeofenceMessageResponseListener (global::Salesforce.MarketingCloud.Android.Messages.IRegionMessageManager.IGeofenceMessageResponseListener? p0)
		{
			if (id_unregisterGeofenceMessageResponseListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_GeofenceMessageResponseListener_ == IntPtr.Zero)
				id_unregisterGeofenceMessageResponseListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_GeofenceMessageResponseListener_ = JNIEnv.GetMethodID (class_ref, "unregisterGeofenceMessageResponseListener", "(Lcom/salesforce/marketingcloud/messages/RegionMessageManager$GeofenceMessageResponseListener;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_unregisterGeofenceMessageResponseListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_GeofenceMessageResponseListener_, __args);
		}

		/// <summary>
		/// Method ID for unregisterProximityMessageResponseListener.
		/// </summary>
		IntPtr id_unregisterProximityMessageResponseListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_ProximityMessageResponseListener_;
		/// <summary>
		/// Same one-argument call as the register path, aimed at the unregister method.
		/// </summary>
		public unsafe void UnregisterProximityMessageResponseListener (global::Salesforce.MarketingCloud.Android.Messages.IRegionMessageManager.IProximityMessageResponseListener? p0)
		{
			if (id_unregisterProximityMessageResponseListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_ProximityMessageResponseListener_ == IntPtr.Zero)
				id_unregisterProximityMessageResponseListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_ProximityMessageResponseListener_ = JNIEnv.GetMethodID (class_ref, "unregisterProximityMessageResponseListener", "(Lcom/salesforce/marketingcloud/messages/RegionMessageManager$ProximityMessageResponseListener;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_unregisterProximityMessageResponseListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_ProximityMessageResponseListener_, __args);
		}

		/// <summary>
		/// Method ID for unregisterRegionTransitionEventListener.
		/// </summary>
		IntPtr id_unregisterRegionTransitionEventListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_RegionTransitionEventListener_;
		/// <summary>
		/// Passes the region transition listener's Java reference to the unregister method on the
		/// wrapped handle.
		/// </summary>
		public unsafe void UnregisterRegionTransitionEventListener (global::Salesforce.MarketingCloud.Android.Messages.IRegionMessageManager.IRegionTransitionEventListener? p0)
		{
			if (id_unregisterRegionTransitionEventListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_RegionTransitionEventListener_ == IntPtr.Zero)
				id_unregisterRegionTransitionEventListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_RegionTransitionEventListener_ = JNIEnv.GetMethodID (class_ref, "unregisterRegionTransitionEventListener", "(Lcom/salesforce/marketingcloud/messages/RegionMessageManager$RegionTransitionEventListener;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_unregisterRegionTransitionEventListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_RegionTransitionEventListener_, __args);
		}

		/// <summary>
		/// Static table that names the Java interface and this managed type. It backs
		/// java_class_ref, JniPeerMembers and ThresholdType, and unlike class_ref and the id_
		/// fields it is shared by every instance.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/messages/RegionMessageManager", typeof (IRegionMessageManagerInvoker));
	}
}
