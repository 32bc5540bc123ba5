/*
 * Exposes a Java region-messaging manager interface and its three nested listener interfaces to
 * .NET through the Android JNI bridge. For each listener there is an Invoker, a managed wrapper
 * around a Java object that implements the listener, which forwards managed calls to Java through
 * cached method IDs. Each Invoker also has a static native callback that carries Java calls back
 * into a managed implementation. Each Implementor is a managed Java peer that turns every callback
 * into an EventHandler call with an EventArgs object holding the callback arguments. Invokers take
 * a JNI global reference to the wrapped object's class when built and release it in Dispose, so
 * that reference lives exactly as long as the wrapper.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace Salesforce.MarketingCloud.Android.Messages
{
	[Register ("com/salesforce/marketingcloud/messages/RegionMessageManager", "", "Salesforce.MarketingCloud.Android.Messages.IRegionMessageManagerInvoker")]
	public partial interface IRegionMessageManager : IJavaObject, IDisposable, IJavaPeerable
	{

		/// <summary>
		/// Mirrors the Java constant BUNDLE_KEY_MESSAGING_ENABLED as a bundle key string; being a
		/// C# const, its value is compiled into every assembly that reads it.
		/// </summary>
		[Obsolete ("While this member is 'public', Google considers it internal API and reserves the right to modify or delete it in the future. Use at your own risk.", DiagnosticId = "XAOBS001")]
		[global::Android.Runtime.Register ("BUNDLE_KEY_MESSAGING_ENABLED")]
		public const string BundleKeyMessagingEnabled = "com.salesforce.marketingcloud.messaging.ENABLED";

		/// <summary>
		/// Maps to Java isGeofenceMessagingEnabled with JNI signature ()Z, meaning no arguments and
		/// a boolean result; the third Register string names the handler getter on
		/// IRegionMessageManagerInvoker used to bind a managed implementation.
		/// </summary>
		bool IsGeofenceMessagingEnabled {
			[Register ("isGeofenceMessagingEnabled", "()Z", "GetIsGeofenceMessagingEnabledHandler:Salesforce.MarketingCloud.Android.Messages.IRegionMessageManagerInvoker, Salesforce.MarketingCloud.Android")] get;
		}

		bool IsProximityMessagingEnabled {
			[Register ("isProximityMessagingEnabled", "()Z", "GetIsProximityMessagingEnabledHandler:Salesforce.MarketingCloud.Android.Messages.IRegionMessageManagerInvoker, Salesforce.MarketingCloud.Android")] get;
		}

		/// <summary>
		/// Signature ()V: takes nothing and returns nothing, unlike the enable methods, which
		/// return a boolean.
		/// </summary>
		[Register ("disableGeofenceMessaging", "()V", "GetDisableGeofenceMessagingHandler:Salesforce.MarketingCloud.Android.Messages.IRegionMessageManagerInvoker, Salesforce.MarketingCloud.Android")]
		void DisableGeofenceMessaging ();

		[Register ("disableProximityMessaging", "()V", "GetDisableProximityMessagingHandler:Salesforce.MarketingCloud.Android.Messages.IRegionMessageManagerInvoker, Salesforce.MarketingCloud.Android")]
		void DisableProximityMessaging ();

		/// <summary>
		/// Signature ()Z: returns the Java method's boolean result to the caller unchanged.
		/// </summary>
		[Register ("enableGeofenceMessaging", "()Z", "GetEnableGeofenceMessagingHandler:Salesforce.MarketingCloud.Android.Messages.IRegionMessageManagerInvoker, Salesforce.MarketingCloud.Android")]
		bool EnableGeofenceMessaging ();

		[Register ("enableProximityMessaging", "()Z", "GetEnableProximityMessagingHandler:Salesforce.MarketingCloud.Android.Messages.IRegionMessageManagerInvoker, Salesforce.MarketingCloud.Android")]
		bool EnableProximityMessaging ();

		/// <summary>
		/// The Java signature expects a RegionMessageManager$GeofenceMessageResponseListener, so
		/// the argument must be a Java peer of that interface, such as the Implementor or Invoker
		/// declared below.
		/// </summary>
		[Register ("registerGeofenceMessageResponseListener", "(Lcom/salesforce/marketingcloud/messages/RegionMessageManager$GeofenceMessageResponseListener;)V", "GetRegisterGeofenceMessageResponseListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_GeofenceMessageResponseListener_Handler:Salesforce.MarketingCloud.Android.Messages.IRegionMessageManagerInvoker, Salesforce.MarketingCloud.Android")]
		void RegisterGeofenceMessageResponseListener (Salesforce.MarketingCloud.Android.Messages.IRegionMessageManager.IGeofenceMessageResponseListener p0);

		[Register ("registerProximityMessageResponseListener", "(Lcom/salesforce/marketingcloud/messages/RegionMessageManager$ProximityMessageResponseListener;)V", "GetRegisterProximityMessageResponseListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_ProximityMessageResponseListener_Handler:Salesforce.MarketingCloud.Android.Messages.IRegionMessageManagerInvoker, Salesforce.MarketingCloud.Android")]
		void RegisterProximityMessageResponseListener (Salesforce.MarketingCloud.Android.Messages.IRegionMessageManager.IProximityMessageResponseListener p0);

		/// <summary>
		/// Takes a region transition listener; its callback receives an int transition code plus
		/// the Region, compared against TransitionEntered (1) and TransitionExited (2).
		/// </summary>
		[Register ("registerRegionTransitionEventListener", "(Lcom/salesforce/marketingcloud/messages/RegionMessageManager$RegionTransitionEventListener;)V", "GetRegisterRegionTransitionEventListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_RegionTransitionEventListener_Handler:Salesforce.MarketingCloud.Android.Messages.IRegionMessageManagerInvoker, Salesforce.MarketingCloud.Android")]
		void RegisterRegionTransitionEventListener (Salesforce.MarketingCloud.Android.Messages.IRegionMessageManager.IRegionTransitionEventListener p0);

		/// <summary>
		/// Mirrors the register call above and takes the same listener type.
		/// </summary>
		[Register ("unregisterGeofenceMessageResponseListener", "(Lcom/salesforce/marketingcloud/messages/RegionMessageManager$GeofenceMessageResponseListener;)V", "GetUnregisterGeofenceMessageResponseListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_GeofenceMessageResponseListener_Handler:Salesforce.MarketingCloud.Android.Messages.IRegionMessageManagerInvoker, Salesforce.MarketingCloud.Android")]
		void UnregisterGeofenceMessageResponseListener (Salesforce.MarketingCloud.Android.Messages.IRegionMessageManager.IGeofenceMessageResponseListener p0);

		[Register ("unregisterProximityMessageResponseListener", "(Lcom/salesforce/marketingcloud/messages/RegionMessageManager$ProximityMessageResponseListener;)V", "GetUnregisterProximityMessageResponseListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_ProximityMessageResponseListener_Handler:Salesforce.MarketingCloud.Android.Messages.IRegionMessageManagerInvoker, Salesforce.MarketingCloud.Android")]
		void UnregisterProximityMessageResponseListener (Salesforce.MarketingCloud.Android.Messages.IRegionMessageManager.IProximityMessageResponseListener p0);

		[Register ("unregisterRegionTransitionEventListener", "(Lcom/salesforce/marketingcloud/messages/RegionMessageManager$RegionTransitionEventListener;)V", "GetUnregisterRegionTransitionEventListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_RegionTransitionEventListener_Handler:Salesforce.MarketingCloud.Android.Messages.IRegionMessageManagerInvoker, Salesforce.MarketingCloud.Android")]
		void UnregisterRegionTransitionEventListener (Salesforce.MarketingCloud.Android.Messages.IRegionMessageManager.IRegionTransitionEventListener p0);

		[Register ("com/salesforce/marketingcloud/messages/RegionMessageManager$GeofenceMessageResponseListener", DoNotGenerateAcw=true)]
		internal partial class IGeofenceMessageResponseListenerInvoker : global::Java.Lang.Object, IGeofenceMessageResponseListener {

			/// <summary>
			/// Peer member table bound to the Java interface name and this invoker type; it backs
			/// JniPeerMembers, ThresholdType and java_class_ref.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/messages/RegionMessageManager$GeofenceMessageResponseListener", typeof (IGeofenceMessageResponseListenerInvoker));

			/// <summary>
			/// Global reference to the runtime class of the wrapped object, which may be a concrete
			/// implementing class rather than the interface; method IDs are looked up on it, and
			/// Dispose deletes it.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Handle of the listener interface class itself, shared by every instance; Validate
			/// checks incoming handles against it.
			/// </summary>
			static IntPtr java_class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Returns the per-instance class_ref, so after Dispose this reads IntPtr.Zero.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Resolves a raw JNI handle to the managed listener through
			/// Java.Lang.Object.GetObject, applying the given ownership transfer to the handle.
			/// </summary>
			public static IGeofenceMessageResponseListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<Salesforce.MarketingCloud.Android.Messages.IRegionMessageManager.IGeofenceMessageResponseListener> (handle, transfer);
			}

			/// <summary>
			/// Runs inside the constructor initializer, before the base constructor, so a handle
			/// whose object does not implement the Java listener throws InvalidCastException,
			/// naming the actual Java class, before any peer is set up.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.salesforce.marketingcloud.messages.RegionMessageManager.GeofenceMessageResponseListener"));
				return handle;
			}

			/// <summary>
			/// Deletes the global class reference only if it is set and then zeroes it, so a second
			/// Dispose will not delete the same reference twice; base disposal runs last.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (class_ref);
				class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// GetObjectClass returns a local reference that is valid only in the current JNI
			/// frame, so it is promoted to a global reference for use in later calls. The local
			/// reference is then deleted so it does not occupy a slot in the local reference table.
			/// </summary>
			public IGeofenceMessageResponseListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Caches the marshalling delegate for the Java-to-managed callback; it stays null
			/// until the handler getter is first asked for it.
			/// </summary>
			static Delegate? cb_onGeofenceMessageResponse_Lcom_salesforce_marketingcloud_messages_geofence_GeofenceMessageResponse_;
#pragma warning disable 0169
			/// <summary>
			/// The interface method's Register attribute names this getter. It wraps
			/// n_OnGeofenceMessageResponse… in a delegate through JNINativeWrapper.CreateDelegate
			/// on first use and returns the cached delegate afterwards.
			/// </summary>
			static Delegate GetOnGeofenceMessageResponse_Lcom_salesforce_marketingcloud_messages_geofence_GeofenceMessageResponse_Handler ()
			{
				if (cb_onGeofenceMessageResponse_Lcom_salesforce_marketingcloud_messages_geofence_GeofenceMessageResponse_ == null)
					cb_onGeofenceMessageResponse_Lcom_salesforce_marketingcloud_messages_geofence_GeofenceMessageResponse_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnGeofenceMessageResponse_Lcom_salesforce_marketingcloud_messages_geofence_GeofenceMessageResponse_);
				return cb_onGeofenceMessageResponse_Lcom_salesforce_marketingcloud_messages_geofence_GeofenceMessageResponse_;
			}

			/// <summary>
			/// Entry point when Java calls onGeofenceMessageResponse on a managed implementation.
			/// Both the target and the argument are resolved with DoNotTransfer, because the JNI
			/// references belong to the Java caller; the call is then passed to the managed
			/// interface method.
			/// </summary>
			static void n_OnGeofenceMessageResponse_Lcom_salesforce_marketingcloud_messages_geofence_GeofenceMessageResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				var __this = global::Java.Lang.Object.GetObject<Salesforce.MarketingCloud.Android.Messages.IRegionMessageManager.IGeofenceMessageResponseListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				var p0 = global::Java.Lang.Object.GetObject<Salesforce.MarketingCloud.Android.Messages.Geofence.GeofenceMessageResponse> (native_p0, JniHandleOwnership.DoNotTransfer)!;
				__this.OnGeofenceMessageResponse (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// JNI method ID, looked up on class_ref the first time OnGeofenceMessageResponse runs
			/// and kept for the life of this instance.
			/// </summary>
			IntPtr id_onGeofenceMessageResponse_Lcom_salesforce_marketingcloud_messages_geofence_GeofenceMessageResponse_;
			/// <summary>
			/// Calls the Java listener from managed code: one JValue carries the response handle,
			/// and a null response is passed as IntPtr.Zero, a Java null.
			/// </summary>
			public unsafe void OnGeofenceMessageResponse (Salesforce.MarketingCloud.Android.Messages.Geofence.GeofenceMessageResponse p0)
			{
				if (id_onGeofenceMessageResponse_Lcom_salesforce_marketingcloud_messages_geofence_GeofenceMessageResponse_ == IntPtr.Zero)
					id_onGeofenceMessageResponse_Lcom_salesforce_marketingcloud_messages_geofence_GeofenceMessageResponse_ = JNIEnv.GetMethodID (class_ref, "onGeofenceMessageResponse", "(Lcom/salesforce/marketingcloud/messages/geofence/GeofenceMessageResponse;)V");
				// Stack-allocated argument array of one slot, valid only for the duration of this
				// call.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : p0.Handle);
				JNIEnv.CallVoidMethod  (Handle, id_onGeofenceMessageResponse_Lcom_salesforce_marketingcloud_messages_geofence_GeofenceMessageResponse_, __args);
			}

		}

		public partial class GeofenceMessageResponseEventArgs : global::System.EventArgs
	{

			/// <summary>
			/// Carries the single callback argument to EventHandler subscribers; P0 is read-only
			/// once set.
			/// </summary>
			public GeofenceMessageResponseEventArgs (Salesforce.MarketingCloud.Android.Messages.Geofence.GeofenceMessageResponse p0)
			{
				this.p0 = p0;
			}

			Salesforce.MarketingCloud.Android.Messages.Geofence.GeofenceMessageResponse p0;
			public Salesforce.MarketingCloud.Android.Messages.Geofence.GeofenceMessageResponse P0 {
				get { return p0; }
			}
		}

		[global::Android.Runtime.Register ("mono/com/salesforce/marketingcloud/messages/RegionMessageManager_GeofenceMessageResponseListenerImplementor")]
		internal sealed partial class IGeofenceMessageResponseListenerImplementor : global::Java.Lang.Object, IGeofenceMessageResponseListener {
			/// <summary>
			/// Passed as sender to every Handler call; it is assigned only after the Java instance
			/// has been created.
			/// </summary>
			object sender;

			/// <summary>
			/// Multicast subscriber list; a null value means no subscribers, which __IsEmpty
			/// reports.
			/// </summary>
			public EventHandler<GeofenceMessageResponseEventArgs> Handler;

			/// <summary>
			/// The base receives IntPtr.Zero, so normally no Java object exists yet.
			/// StartCreateInstance allocates an instance of the registered mono/... Java class,
			/// SetHandle takes over its local reference, and FinishCreateInstance runs the
			/// no-argument Java constructor. If a handle is already present the constructor returns
			/// early, and in that path sender is never assigned and stays null.
			/// </summary>
			public unsafe IGeofenceMessageResponseListenerImplementor (object sender)
				: base (
					IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				if (Handle != IntPtr.Zero)
					return;

				var o = JniPeerMembers.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				JniPeerMembers.InstanceMethods.FinishCreateInstance ("()V", this, null);

				this.sender = sender;
			}

			/// <summary>
			/// Handler is copied to a local before the null check, so an unsubscribe between the
			/// check and the call cannot leave a null delegate to invoke. Each callback creates a
			/// fresh EventArgs for the response.
			/// </summary>
			public void OnGeofenceMessageResponse (Salesforce.MarketingCloud.Android.Messages.Geofence.GeofenceMessageResponse p0)
			{
				var __h = Handler;
				if (__h != null)
					__h (sender, new GeofenceMessageResponseEventArgs (p0));
			}

			/// <summary>
			/// True once every subscriber has been removed, which tells a caller that the
			/// implementor no longer delivers anything.
			/// </summary>
			internal static bool __IsEmpty (IGeofenceMessageResponseListenerImplementor value)
			{
				return value.Handler == null;
			}
		}

		[Register ("com/salesforce/marketingcloud/messages/RegionMessageManager$ProximityMessageResponseListener", DoNotGenerateAcw=true)]
		internal partial class IProximityMessageResponseListenerInvoker : global::Java.Lang.Object, IProximityMessageResponseListener {

			/// <summary>
			/// Same bridging pattern as the geofence invoker, bound to the
			/// ProximityMessageResponseListener Java interface.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/messages/RegionMessageManager$ProximityMessageResponseListener", typeof (IProximityMessageResponseListenerInvoker));

			/// <summary>
			/// Per-instance global class reference, created in the constructor and released in
			/// Dispose.
			/// </summary>
			IntPtr class_ref;

			static IntPtr java_class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			public static IProximityMessageResponseListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<Salesforce.MarketingCloud.Android.Messages.IRegionMessageManager.IProximityMessageResponseListener> (handle, transfer);
			}

			/// <summary>
			/// Throws InvalidCastException before base construction if the handle does not
			/// implement the proximity listener.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.salesforce.marketingcloud.messages.RegionMessageManager.ProximityMessageResponseListener"));
				return handle;
			}

			/// <summary>
			/// Deletes the global reference once and zeroes it before base disposal.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (class_ref);
				class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Promotes the object's class from a local to a global reference and drops the local
			/// one.
			/// </summary>
			public IProximityMessageResponseListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			static Delegate? cb_onProximityMessageResponse_Lcom_salesforce_marketingcloud_messages_proximity_ProximityMessageResponse_;
#pragma warning disable 0169
			/// <summary>
			/// Lazily builds and caches the delegate the runtime uses to route Java proximity
			/// callbacks to n_OnProximityMessageResponse….
			/// </summary>
			static Delegate GetOnProximityMessageResponse_Lcom_salesforce_marketingcloud_messages_proximity_ProximityMessageResponse_Handler ()
			{
				if (cb_onProximityMessageResponse_Lcom_salesforce_marketingcloud_messages_proximity_ProximityMessageResponse_ == null)
					cb_onProximityMessageResponse_Lcom_salesforce_marketingcloud_messages_proximity_ProximityMessageResponse_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnProximityMessageResponse_Lcom_salesforce_marketingcloud_messages_proximity_ProximityMessageResponse_);
				return cb_onProximityMessageResponse_Lcom_salesforce_marketingcloud_messages_proximity_ProximityMessageResponse_;
			}

			/// <summary>
			/// Resolves the target and the ProximityMessageResponse without taking ownership, then
			/// calls the managed implementation.
			/// </summary>
			static void n_OnProximityMessageResponse_Lcom_salesforce_marketingcloud_messages_proximity_ProximityMessageResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				var __this = global::Java.Lang.Object.GetObject<Salesforce.MarketingCloud.Android.Messages.IRegionMessageManager.IProximityMessageResponseListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				var p0 = global::Java.Lang.Object.GetObject<Salesforce.MarketingCloud.Android.Messages.Proximity.ProximityMessageResponse> (native_p0, JniHandleOwnership.DoNotTransfer)!;
				__this.OnProximityMessageResponse (p0);
			}
#pragma warning restore 0169

			IntPtr id_onProximityMessageResponse_Lcom_salesforce_marketingcloud_messages_proximity_ProximityMessageResponse_;
			/// <summary>
			/// Looks up the method ID on first use; a null response is passed to Java as
			/// IntPtr.Zero.
			/// </summary>
			public unsafe void OnProximityMessageResponse (Salesforce.MarketingCloud.Android.Messages.Proximity.ProximityMessageResponse p0)
			{
				if (id_onProximityMessageResponse_Lcom_salesforce_marketingcloud_messages_proximity_ProximityMessageResponse_ == IntPtr.Zero)
					id_onProximityMessageResponse_Lcom_salesforce_marketingcloud_messages_proximity_ProximityMessageResponse_ = JNIEnv.GetMethodID (class_ref, "onProximityMessageResponse", "(Lcom/salesforce/marketingcloud/messages/proximity/ProximityMessageResponse;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : p0.Handle);
				JNIEnv.CallVoidMethod  (Handle, id_onProximityMessageResponse_Lcom_salesforce_marketingcloud_messages_proximity_ProximityMessageResponse_, __args);
			}

		}

		public partial class ProximityMessageResponseEventArgs : global::System.EventArgs
	{

			/// <summary>
			/// Holds the proximity response for EventHandler subscribers as read-only P0.
			/// </summary>
			public ProximityMessageResponseEventArgs (Salesforce.MarketingCloud.Android.Messages.Proximity.ProximityMessageResponse p0)
			{
				this.p0 = p0;
			}

			Salesforce.MarketingCloud.Android.Messages.Proximity.ProximityMessageResponse p0;
			public Salesforce.MarketingCloud.Android.Messages.Proximity.ProximityMessageResponse P0 {
				get { return p0; }
			}
		}

		[global::Android.Runtime.Register ("mono/com/salesforce/marketingcloud/messages/RegionMessageManager_ProximityMessageResponseListenerImplementor")]
		internal sealed partial class IProximityMessageResponseListenerImplementor : global::Java.Lang.Object, IProximityMessageResponseListener {
			object sender;

			public EventHandler<ProximityMessageResponseEventArgs> Handler;

			/// <summary>
			/// Creates its own Java peer unless a handle already exists; only the creating path
			/// stores sender.
			/// </summary>
			public unsafe IProximityMessageResponseListenerImplementor (object sender)
				: base (
					IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				if (Handle != IntPtr.Zero)
					return;

				var o = JniPeerMembers.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				JniPeerMembers.InstanceMethods.FinishCreateInstance ("()V", this, null);

				this.sender = sender;
			}

			/// <summary>
			/// Reads Handler once into a local so a concurrent unsubscribe cannot cause a null
			/// invocation.
			/// </summary>
			public void OnProximityMessageResponse (Salesforce.MarketingCloud.Android.Messages.Proximity.ProximityMessageResponse p0)
			{
				var __h = Handler;
				if (__h != null)
					__h (sender, new ProximityMessageResponseEventArgs (p0));
			}

			/// <summary>
			/// Reports whether no proximity subscribers remain.
			/// </summary>
			internal static bool __IsEmpty (IProximityMessageResponseListenerImplementor value)
			{
				return value.Handler == null;
			}
		}

		[global::Android.Runtime.Register ("com/salesforce/marketingcloud/messages/RegionMessageManager$RegionTransitionEventListener", DoNotGenerateAcw=true)]
		[Obsolete ("Use the 'Salesforce.MarketingCloud.Android.Messages.IRegionMessageManager.IRegionTransitionEventListener' type. This class will be removed in a future release.")]
		public abstract partial class RegionTransitionEventListener : global::Java.Lang.Object {

			/// <summary>
			/// Transition code 1 means entered; the same value is declared on
			/// IRegionTransitionEventListener, so either constant matches the int passed to
			/// OnTransitionEvent.
			/// </summary>
			[global::Android.Runtime.Register ("TRANSITION_ENTERED")]
			[Obsolete ("Use 'Salesforce.MarketingCloud.Android.Messages.IRegionMessageManager.IRegionTransitionEventListener.TransitionEntered'. This class will be removed in a future release.")]
			public const int TransitionEntered = 1;

			/// <summary>
			/// Transition code 2 means exited, matching
			/// IRegionTransitionEventListener.TransitionExited.
			/// </summary>
			[global::Android.Runtime.Register ("TRANSITION_EXITED")]
			[Obsolete ("Use 'Salesforce.MarketingCloud.Android.Messages.IRegionMessageManager.IRegionTransitionEventListener.TransitionExited'. This class will be removed in a future release.")]
			public const int TransitionExited = 2;

			/// <summary>
			/// The constructor is internal, so code outside this assembly can neither create nor
			/// subclass this class; it is left as a holder for the two constants.
			/// </summary>
			internal RegionTransitionEventListener ()
			{
			}
		}

		[global::Android.Runtime.Register ("com/salesforce/marketingcloud/messages/RegionMessageManager$RegionTransitionEventListener", DoNotGenerateAcw=true)]
		internal partial class IRegionTransitionEventListenerInvoker : global::Java.Lang.Object, IRegionTransitionEventListener {

			/// <summary>
			/// Same bridging pattern again, bound to the RegionTransitionEventListener Java
			/// interface.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/messages/RegionMessageManager$RegionTransitionEventListener", typeof (IRegionTransitionEventListenerInvoker));

			IntPtr class_ref;

			static IntPtr java_class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			public static IRegionTransitionEventListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<Salesforce.MarketingCloud.Android.Messages.IRegionMessageManager.IRegionTransitionEventListener> (handle, transfer);
			}

			/// <summary>
			/// Rejects handles whose Java object is not a RegionTransitionEventListener, before any
			/// peer exists.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.salesforce.marketingcloud.messages.RegionMessageManager.RegionTransitionEventListener"));
				return handle;
			}

			/// <summary>
			/// Releases the global class reference at most once, then disposes the base.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (class_ref);
				class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Keeps a global reference to the object's class so method lookups stay valid beyond
			/// the current JNI frame.
			/// </summary>
			public IRegionTransitionEventListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			static Delegate? cb_onTransitionEvent_ILcom_salesforce_marketingcloud_messages_Region_;
#pragma warning disable 0169
			/// <summary>
			/// Wraps the two-argument native entry point; its delegate type differs from the other
			/// listeners because the first parameter is a Java int.
			/// </summary>
			static Delegate GetOnTransitionEvent_ILcom_salesforce_marketingcloud_messages_Region_Handler ()
			{
				if (cb_onTransitionEvent_ILcom_salesforce_marketingcloud_messages_Region_ == null)
					cb_onTransitionEvent_ILcom_salesforce_marketingcloud_messages_Region_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIL_V) n_OnTransitionEvent_ILcom_salesforce_marketingcloud_messages_Region_);
				return cb_onTransitionEvent_ILcom_salesforce_marketingcloud_messages_Region_;
			}

			/// <summary>
			/// The transition code arrives as a plain int and needs no conversion; only the Region
			/// handle is resolved to a managed object. For example, Java calling
			/// onTransitionEvent(1, region) reaches the managed method with p0 = 1, equal to
			/// TransitionEntered.
			/// </summary>
			static void n_OnTransitionEvent_ILcom_salesforce_marketingcloud_messages_Region_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
			{
				var __this = global::Java.Lang.Object.GetObject<Salesforce.MarketingCloud.Android.Messages.IRegionMessageManager.IRegionTransitionEventListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				var p1 = global::Java.Lang.Object.GetObject<Salesforce.MarketingCloud.Android.Messages.Region> (native_p1, JniHandleOwnership.DoNotTransfer)!;
				__this.OnTransitionEvent (p0, p1);
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID for onTransitionEvent with signature
			/// (ILcom/salesforce/marketingcloud/messages/Region;)V, resolved once per instance.
			/// </summary>
			IntPtr id_onTransitionEvent_ILcom_salesforce_marketingcloud_messages_Region_;
			public unsafe void OnTransitionEvent (int p0, Salesforce.MarketingCloud.Android.Messages.Region p1)
			{
				if (id_onTransitionEvent_ILcom_salesforce_marketingcloud_messages_Region_ == IntPtr.Zero)
					id_onTransitionEvent_ILcom_salesforce_marketingcloud_messages_Region_ = JNIEnv.GetMethodID (class_ref, "onTransitionEvent", "(ILcom/salesforce/marketingcloud/messages/Region;)V");
				// Two argument slots: the int transition code by value, then the Region handle,
				// with IntPtr.Zero for a null region.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1 == null ? IntPtr.Zero : p1.Handle);
				JNIEnv.CallVoidMethod  (Handle, id_onTransitionEvent_ILcom_salesforce_marketingcloud_messages_Region_, __args);
			}

		}

		public partial class RegionTransitionEventEventArgs : global::System.EventArgs
	{

			/// <summary>
			/// Stores the transition code and region exactly as received; no range check is
			/// applied, so values other than 1 or 2 pass through unchanged.
			/// </summary>
			public RegionTransitionEventEventArgs (int p0, Salesforce.MarketingCloud.Android.Messages.Region p1)
			{
				this.p0 = p0;
				this.p1 = p1;
			}

			int p0;
			public int P0 {
				get { return p0; }
			}

			Salesforce.MarketingCloud.Android.Messages.Region p1;
			public Salesforce.MarketingCloud.Android.Messages.Region P1 {
				get { return p1; }
			}
		}

		[global::Android.Runtime.Register ("mono/com/salesforce/marketingcloud/messages/RegionMessageManager_RegionTransitionEventListenerImplementor")]
		internal sealed partial class IRegionTransitionEventListenerImplementor : global::Java.Lang.Object, IRegionTransitionEventListener {
			object sender;

			public EventHandler<RegionTransitionEventEventArgs> Handler;

			public unsafe IRegionTransitionEventListenerImplementor (object sender)
				: base (
					IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				if (Handle != IntPtr.Zero)
					return;

				var o = JniPeerMembers.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				JniPeerMembers.InstanceMethods.FinishCreateInstance ("()V", this, null);

				this.sender = sender;
			}

			/// <summary>
			/// Raises Handler with a new RegionTransitionEventEventArgs. For example, an exit
			/// callback with code 2 reaches subscribers as e.P0 == 2 and e.P1 set to the region.
			/// </summary>
			public void OnTransitionEvent (int p0, Salesforce.MarketingCloud.Android.Messages.Region p1)
			{
				var __h = Handler;
				if (__h != null)
					__h (sender, new RegionTransitionEventEventArgs (p0, p1));
			}

			/// <summary>
			/// Reports whether no transition subscribers remain.
			/// </summary>
			internal static bool __IsEmpty (IRegionTransitionEventListenerImplementor value)
			{
				return value.Handler == null;
			}
		}

		[Register ("com/salesforce/marketingcloud/messages/RegionMessageManager$GeofenceMessageResponseListener", "", "Salesforce.MarketingCloud.Android.Messages.IRegionMessageManager/IGeofenceMessageResponseListenerInvoker")]
		public partial interface IGeofenceMessageResponseListener : IJavaObject, IDisposable, IJavaPeerable
		{

			/// <summary>
			/// The third Register string points the runtime to the invoker's static handler getter,
			/// which connects Java calls to a managed implementation of this method.
			/// </summary>
			[Register ("onGeofenceMessageResponse", "(Lcom/salesforce/marketingcloud/messages/geofence/GeofenceMessageResponse;)V", "GetOnGeofenceMessageResponse_Lcom_salesforce_marketingcloud_messages_geofence_GeofenceMessageResponse_Handler:Salesforce.MarketingCloud.Android.Messages.IRegionMessageManager/IGeofenceMessageResponseListenerInvoker, Salesforce.MarketingCloud.Android")]
			void OnGeofenceMessageResponse (Salesforce.MarketingCloud.Android.Messages.Geofence.GeofenceMessageResponse p0);

		}

		[Register ("com/salesforce/marketingcloud/messages/RegionMessageManager$ProximityMessageResponseListener", "", "Salesforce.MarketingCloud.Android.Messages.IRegionMessageManager/IProximityMessageResponseListenerInvoker")]
		public partial interface IProximityMessageResponseListener : IJavaObject, IDisposable, IJavaPeerable
		{

			/// <summary>
			/// Bound the same way, through the proximity invoker's handler getter.
			/// </summary>
			[Register ("onProximityMessageResponse", "(Lcom/salesforce/marketingcloud/messages/proximity/ProximityMessageResponse;)V", "GetOnProximityMessageResponse_Lcom_salesforce_marketingcloud_messages_proximity_ProximityMessageResponse_Handler:Salesforce.MarketingCloud.Android.Messages.IRegionMessageManager/IProximityMessageResponseListenerInvoker, Salesforce.MarketingCloud.Android")]
			void OnProximityMessageResponse (Salesforce.MarketingCloud.Android.Messages.Proximity.ProximityMessageResponse p0);

		}

		[Register ("com/salesforce/marketingcloud/messages/RegionMessageManager$RegionTransitionEventListener", "", "Salesforce.MarketingCloud.Android.Messages.IRegionMessageManager/IRegionTransitionEventListenerInvoker")]
		public partial interface IRegionTransitionEventListener : IJavaObject, IDisposable, IJavaPeerable
		{

			/// <summary>
			/// Entered code, 1; OnTransitionEvent receives it as p0.
			/// </summary>
			[global::Android.Runtime.Register ("TRANSITION_ENTERED")]
			public const int TransitionEntered = 1;

			/// <summary>
			/// Exited code, 2, the other value OnTransitionEvent's p0 is compared against.
			/// </summary>
			[global::Android.Runtime.Register ("TRANSITION_EXITED")]
			public const int TransitionExited = 2;

			/// <summary>
			/// p0 is the transition code and p1 the region; the handler getter named here is the
			/// one on IRegionTransitionEventListenerInvoker.
			/// </summary>
			[Register ("onTransitionEvent", "(ILcom/salesforce/marketingcloud/messages/Region;)V", "GetOnTransitionEvent_ILcom_salesforce_marketingcloud_messages_Region_Handler:Salesforce.MarketingCloud.Android.Messages.IRegionMessageManager/IRegionTransitionEventListenerInvoker, Salesforce.MarketingCloud.Android")]
			void OnTransitionEvent (int p0, Salesforce.MarketingCloud.Android.Messages.Region p1);

		}
	}
}
