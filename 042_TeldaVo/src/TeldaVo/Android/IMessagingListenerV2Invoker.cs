/*
 * Wraps a Java object that implements the native messaging listener so managed code can call it,
 * and also holds the static entry points that native code uses to call a managed implementation of
 * the same listener. Managed calls go outward: each public method resolves its Java method ID once
 * against the wrapped object's runtime class, packs its arguments into a JNI argument array and
 * invokes the Java method. Calls from native code come inward through the static n_ methods: each
 * finds the managed peer for the Java receiver and arguments and forwards to the interface method.
 * The constructor must capture the class reference before any public method runs, because every
 * method-ID lookup depends on it. Dispose releases that class reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace TeldaVo.Android
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.localytics.androidx']/interface[@name='MessagingListenerV2']"
	[global::Android.Runtime.RegisterAttribute("com/localytics/androidx/MessagingListenerV2", DoNotGenerateAcw=true)]
	internal class IMessagingListenerV2Invoker : global::Java.Lang.Object, global::TeldaVo.Android.IMessagingListenerV2 {
		/// <summary>
		/// Shared, static peer metadata keyed on the Java interface name; it backs both the
		/// interface handle used by Validate and the managed peer type reported by ThresholdType.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/localytics/androidx/MessagingListenerV2", typeof (IMessagingListenerV2Invoker));
		/// <summary>
		/// Global reference to the concrete runtime class of the wrapped instance, not the
		/// interface, so method IDs resolve against the class that actually implements them. It is
		/// set once in the constructor and released in Dispose, where it returns to zero.
		/// </summary>
		global::System.IntPtr class_ref;

		/// <summary>
		/// Handle of the Java interface class itself, taken from the shared peer metadata; Validate
		/// uses it to test instances.
		/// </summary>
		static global::System.IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Returns the static metadata so instance members are resolved through the interface's
		/// peer description rather than a per-object one.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the instance's own runtime class reference as the threshold class, so lookups
		/// done by the base type use the concrete Java class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Reports the managed peer type recorded in the static metadata as the threshold type.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Returns the managed object for a raw handle typed as the listener interface; transfer
		/// decides whether the handle's reference is taken over or left with the caller.
		/// </summary>
		public static new global::TeldaVo.Android.IMessagingListenerV2? GetObject (nint handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::TeldaVo.Android.IMessagingListenerV2> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the constructor's base-call argument, so the type check happens before the
		/// base object is built around the handle.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			// Rejects any handle whose Java object does not implement the listener interface,
			// naming the actual Java class in the exception message to make a wrong cast easy to
			// spot.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
				              JNIEnv.GetClassNameFromInstance (handle), "com.localytics.androidx.MessagingListenerV2"));
			return handle;
		}

		/// <summary>
		/// Releases the class reference before base disposal, while the JNI environment is still
		/// usable for this object.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			// The zero check lets Dispose run more than once without deleting the same global
			// reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			// Zeroing marks the reference as released; any later method-ID lookup would then run
			// against a zero class reference.
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Builds the wrapper around an existing Java listener; Validate throws
		/// InvalidCastException for objects of any other type.
		/// </summary>
		public IMessagingListenerV2Invoker (nint handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference, which is only valid in the current JNI
			// frame.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			// Promoting it to a global reference keeps the class usable on later calls and across
			// frames, for as long as this wrapper lives.
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			// The local reference is no longer needed once the global one exists; deleting it
			// keeps the local reference table from growing.
			JNIEnv.DeleteLocalRef (local_ref);
		}


		/// <summary>
		/// Static cache for the inbound dismiss delegate; it is created at most once and shared by
		/// every instance.
		/// </summary>
		static Delegate? cb_localyticsDidDismissInAppMessage;
#pragma warning disable 0169
		/// <summary>
		/// Lazily wraps the inbound dismiss callback in a delegate of the two-pointer,
		/// void-returning marshal shape (JNI environment plus receiver) and caches it. The static
		/// field keeps the delegate reachable for as long as native code may call through it.
		/// </summary>
		static Delegate GetLocalyticsDidDismissInAppMessageHandler ()
		{
			if (cb_localyticsDidDismissInAppMessage == null)
				cb_localyticsDidDismissInAppMessage = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_LocalyticsDidDismissInAppMessage);
			return cb_localyticsDidDismissInAppMessage;
		}

		/// <summary>
		/// Entry point from native code for the finished-dismissal event: it receives only the JNI
		/// environment and the Java receiver.
		/// </summary>
		static void n_LocalyticsDidDismissInAppMessage (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer leaves ownership of the receiver reference with the native caller; the
			// wrapper only looks up or creates the managed peer.
			global::TeldaVo.Android.IMessagingListenerV2? __this = global::Java.Lang.Object.GetObject<global::TeldaVo.Android.IMessagingListenerV2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.LocalyticsDidDismissInAppMessage ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance method-ID cache; zero means the ID has not been looked up yet, and the
		/// first call fills it.
		/// </summary>
		IntPtr id_localyticsDidDismissInAppMessage;
		/// <summary>
		/// Forwards the finished-dismissal event to the wrapped Java listener.
		/// </summary>
		public void LocalyticsDidDismissInAppMessage ()
		{
			// The descriptor "()V" selects the overload that takes no arguments and returns void;
			// the lookup runs against the concrete class reference captured in the constructor.
			if (id_localyticsDidDismissInAppMessage == IntPtr.Zero)
				id_localyticsDidDismissInAppMessage = JNIEnv.GetMethodID (class_ref, "localyticsDidDismissInAppMessage", "()V");
			// Any result is discarded; the call exists only to notify the Java side.
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_localyticsDidDismissInAppMessage);
		}

		static Delegate? cb_localyticsDidDisplayInAppMessage;
#pragma warning disable 0169
		static Delegate GetLocalyticsDidDisplayInAppMessageHandler ()
		{
			if (cb_localyticsDidDisplayInAppMessage == null)
				cb_localyticsDidDisplayInAppMessage = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_LocalyticsDidDisplayInAppMessage);
			return cb_localyticsDidDisplayInAppMessage;
		}

		/// <summary>
		/// Entry point from native code for the message-displayed event; it follows the same
		/// lookup-and-forward steps as the dismiss callback.
		/// </summary>
		static void n_LocalyticsDidDisplayInAppMessage (IntPtr jnienv, IntPtr native__this)
		{
			global::TeldaVo.Android.IMessagingListenerV2? __this = global::Java.Lang.Object.GetObject<global::TeldaVo.Android.IMessagingListenerV2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.LocalyticsDidDisplayInAppMessage ();
		}
#pragma warning restore 0169

		IntPtr id_localyticsDidDisplayInAppMessage;
		/// <summary>
		/// Forwards the message-displayed event to the wrapped Java listener, reusing the cached
		/// method ID after the first call.
		/// </summary>
		public void LocalyticsDidDisplayInAppMessage ()
		{
			if (id_localyticsDidDisplayInAppMessage == IntPtr.Zero)
				id_localyticsDidDisplayInAppMessage = JNIEnv.GetMethodID (class_ref, "localyticsDidDisplayInAppMessage", "()V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_localyticsDidDisplayInAppMessage);
		}

		/// <summary>
		/// Static cache for the inbound delegate that answers whether session-start messages should
		/// wait.
		/// </summary>
		static Delegate? cb_localyticsShouldDelaySessionStartInAppMessages;
#pragma warning disable 0169
		/// <summary>
		/// Uses the bool-returning marshal shape (_JniMarshal_PP_Z), so the managed answer travels
		/// back to native code as the call's result.
		/// </summary>
		static Delegate GetLocalyticsShouldDelaySessionStartInAppMessagesHandler ()
		{
			if (cb_localyticsShouldDelaySessionStartInAppMessages == null)
				cb_localyticsShouldDelaySessionStartInAppMessages = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_LocalyticsShouldDelaySessionStartInAppMessages);
			return cb_localyticsShouldDelaySessionStartInAppMessages;
		}

		/// <summary>
		/// Returns the managed implementation's answer directly to the native caller.
		/// </summary>
		static bool n_LocalyticsShouldDelaySessionStartInAppMessages (IntPtr jnienv, IntPtr native__this)
		{
			global::TeldaVo.Android.IMessagingListenerV2? __this = global::Java.Lang.Object.GetObject<global::TeldaVo.Android.IMessagingListenerV2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.LocalyticsShouldDelaySessionStartInAppMessages ();
		}
#pragma warning restore 0169

		IntPtr id_localyticsShouldDelaySessionStartInAppMessages;
		/// <summary>
		/// Asks the wrapped Java listener whether in-app messages at session start should be
		/// delayed, and returns its boolean.
		/// </summary>
		public bool LocalyticsShouldDelaySessionStartInAppMessages ()
		{
			// "()Z" means no arguments and a boolean return, so CallBooleanMethod is the matching
			// call below.
			if (id_localyticsShouldDelaySessionStartInAppMessages == IntPtr.Zero)
				id_localyticsShouldDelaySessionStartInAppMessages = JNIEnv.GetMethodID (class_ref, "localyticsShouldDelaySessionStartInAppMessages", "()Z");
			return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_localyticsShouldDelaySessionStartInAppMessages);
		}

		/// <summary>
		/// Static cache for the inbound delegate that decides whether a given in-app campaign is
		/// shown.
		/// </summary>
		static Delegate? cb_localyticsShouldShowInAppMessage_Lcom_localytics_androidx_InAppCampaign_;
#pragma warning disable 0169
		/// <summary>
		/// The PPL_Z shape adds one object reference, the campaign, to the environment and
		/// receiver, and returns a bool.
		/// </summary>
		static Delegate GetLocalyticsShouldShowInAppMessage_Lcom_localytics_androidx_InAppCampaign_Handler ()
		{
			if (cb_localyticsShouldShowInAppMessage_Lcom_localytics_androidx_InAppCampaign_ == null)
				cb_localyticsShouldShowInAppMessage_Lcom_localytics_androidx_InAppCampaign_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_LocalyticsShouldShowInAppMessage_Lcom_localytics_androidx_InAppCampaign_);
			return cb_localyticsShouldShowInAppMessage_Lcom_localytics_androidx_InAppCampaign_;
		}

		/// <summary>
		/// Entry point from native code: converts the receiver and the campaign reference to
		/// managed peers, then returns the managed decision.
		/// </summary>
		static bool n_LocalyticsShouldShowInAppMessage_Lcom_localytics_androidx_InAppCampaign_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::TeldaVo.Android.IMessagingListenerV2? __this = global::Java.Lang.Object.GetObject<global::TeldaVo.Android.IMessagingListenerV2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The campaign reference also stays owned by the native caller, so it is wrapped
			// without taking it over.
			global::TeldaVo.Android.InAppCampaign? p0 = global::Java.Lang.Object.GetObject<global::TeldaVo.Android.InAppCampaign> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			return __this.LocalyticsShouldShowInAppMessage (p0);
		}
#pragma warning restore 0169

		IntPtr id_localyticsShouldShowInAppMessage_Lcom_localytics_androidx_InAppCampaign_;
		/// <summary>
		/// Asks the wrapped Java listener whether the given in-app campaign should be shown.
		/// </summary>
		public unsafe bool LocalyticsShouldShowInAppMessage (global::TeldaVo.Android.InAppCampaign? p0)
		{
			// The descriptor "(Lcom/localytics/androidx/InAppCampaign;)Z" names one object
			// argument of the campaign class and a boolean result.
			if (id_localyticsShouldShowInAppMessage_Lcom_localytics_androidx_InAppCampaign_ == IntPtr.Zero)
				id_localyticsShouldShowInAppMessage_Lcom_localytics_androidx_InAppCampaign_ = JNIEnv.GetMethodID (class_ref, "localyticsShouldShowInAppMessage", "(Lcom/localytics/androidx/InAppCampaign;)Z");
			// The argument array lives on the stack and is sized to the Java method's parameter
			// count, here one.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null managed campaign is passed as a zero handle, which JNI treats as a Java null
			// argument.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// The result is held in a local and returned unchanged.
			var __rm = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_localyticsShouldShowInAppMessage_Lcom_localytics_androidx_InAppCampaign_, (JValue*) __args);
			return __rm;
		}

		/// <summary>
		/// Static cache for the inbound delegate that decides whether a places notification is
		/// shown.
		/// </summary>
		static Delegate? cb_localyticsShouldShowPlacesPushNotification_Lcom_localytics_androidx_PlacesCampaign_;
#pragma warning disable 0169
		/// <summary>
		/// Same one-reference, bool-returning shape as the in-app decision, applied to a places
		/// campaign.
		/// </summary>
		static Delegate GetLocalyticsShouldShowPlacesPushNotification_Lcom_localytics_androidx_PlacesCampaign_Handler ()
		{
			if (cb_localyticsShouldShowPlacesPushNotification_Lcom_localytics_androidx_PlacesCampaign_ == null)
				cb_localyticsShouldShowPlacesPushNotification_Lcom_localytics_androidx_PlacesCampaign_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_LocalyticsShouldShowPlacesPushNotification_Lcom_localytics_androidx_PlacesCampaign_);
			return cb_localyticsShouldShowPlacesPushNotification_Lcom_localytics_androidx_PlacesCampaign_;
		}

		/// <summary>
		/// Entry point from native code: wraps the receiver and the places campaign, then returns
		/// the managed decision.
		/// </summary>
		static bool n_LocalyticsShouldShowPlacesPushNotification_Lcom_localytics_androidx_PlacesCampaign_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::TeldaVo.Android.IMessagingListenerV2? __this = global::Java.Lang.Object.GetObject<global::TeldaVo.Android.IMessagingListenerV2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::TeldaVo.Android.PlacesCampaign? p0 = global::Java.Lang.Object.GetObject<global::TeldaVo.Android.PlacesCampaign> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			return __this.LocalyticsShouldShowPlacesPushNotification (p0);
		}
#pragma warning restore 0169

		IntPtr id_localyticsShouldShowPlacesPushNotification_Lcom_localytics_androidx_PlacesCampaign_;
		/// <summary>
		/// Asks the wrapped Java listener whether the notification for a places campaign should be
		/// shown; a null campaign goes across as a zero handle.
		/// </summary>
		public unsafe bool LocalyticsShouldShowPlacesPushNotification (global::TeldaVo.Android.PlacesCampaign? p0)
		{
			if (id_localyticsShouldShowPlacesPushNotification_Lcom_localytics_androidx_PlacesCampaign_ == IntPtr.Zero)
				id_localyticsShouldShowPlacesPushNotification_Lcom_localytics_androidx_PlacesCampaign_ = JNIEnv.GetMethodID (class_ref, "localyticsShouldShowPlacesPushNotification", "(Lcom/localytics/androidx/PlacesCampaign;)Z");
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			var __rm = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_localyticsShouldShowPlacesPushNotification_Lcom_localytics_androidx_PlacesCampaign_, (JValue*) __args);
			return __rm;
		}

		/// <summary>
		/// Static cache for the inbound delegate that decides whether a push notification is shown.
		/// </summary>
		static Delegate? cb_localyticsShouldShowPushNotification_Lcom_localytics_androidx_PushCampaign_;
#pragma warning disable 0169
		static Delegate GetLocalyticsShouldShowPushNotification_Lcom_localytics_androidx_PushCampaign_Handler ()
		{
			if (cb_localyticsShouldShowPushNotification_Lcom_localytics_androidx_PushCampaign_ == null)
				cb_localyticsShouldShowPushNotification_Lcom_localytics_androidx_PushCampaign_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_LocalyticsShouldShowPushNotification_Lcom_localytics_androidx_PushCampaign_);
			return cb_localyticsShouldShowPushNotification_Lcom_localytics_androidx_PushCampaign_;
		}

		/// <summary>
		/// Entry point from native code: wraps the receiver and the push campaign, then returns the
		/// managed decision.
		/// </summary>
		static bool n_LocalyticsShouldShowPushNotification_Lcom_localytics_androidx_PushCampaign_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::TeldaVo.Android.IMessagingListenerV2? __this = global::Java.Lang.Object.GetObject<global::TeldaVo.Android.IMessagingListenerV2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::TeldaVo.Android.PushCampaign? p0 = global::Java.Lang.Object.GetObject<global::TeldaVo.Android.PushCampaign> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			return __this.LocalyticsShouldShowPushNotification (p0);
		}
#pragma warning restore 0169

		IntPtr id_localyticsShouldShowPushNotification_Lcom_localytics_androidx_PushCampaign_;
		/// <summary>
		/// Asks the wrapped Java listener whether the notification for a push campaign should be
		/// shown.
		/// </summary>
		public unsafe bool LocalyticsShouldShowPushNotification (global::TeldaVo.Android.PushCampaign? p0)
		{
			if (id_localyticsShouldShowPushNotification_Lcom_localytics_androidx_PushCampaign_ == IntPtr.Zero)
				id_localyticsShouldShowPushNotification_Lcom_localytics_androidx_PushCampaign_ = JNIEnv.GetMethodID (class_ref, "localyticsShouldShowPushNotification", "(Lcom/localytics/androidx/PushCampaign;)Z");
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			var __rm = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_localyticsShouldShowPushNotification_Lcom_localytics_androidx_PushCampaign_, (JValue*) __args);
			return __rm;
		}

		/// <summary>
		/// Static cache for the inbound delegate that signals an upcoming dismissal.
		/// </summary>
		static Delegate? cb_localyticsWillDismissInAppMessage;
#pragma warning disable 0169
		static Delegate GetLocalyticsWillDismissInAppMessageHandler ()
		{
			if (cb_localyticsWillDismissInAppMessage == null)
				cb_localyticsWillDismissInAppMessage = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_LocalyticsWillDismissInAppMessage);
			return cb_localyticsWillDismissInAppMessage;
		}

		/// <summary>
		/// Entry point from native code for the about-to-dismiss event, which arrives before the
		/// finished-dismissal event handled above.
		/// </summary>
		static void n_LocalyticsWillDismissInAppMessage (IntPtr jnienv, IntPtr native__this)
		{
			global::TeldaVo.Android.IMessagingListenerV2? __this = global::Java.Lang.Object.GetObject<global::TeldaVo.Android.IMessagingListenerV2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.LocalyticsWillDismissInAppMessage ();
		}
#pragma warning restore 0169

		IntPtr id_localyticsWillDismissInAppMessage;
		/// <summary>
		/// Forwards the about-to-dismiss event to the wrapped Java listener; the descriptor again
		/// has no arguments and a void return.
		/// </summary>
		public void LocalyticsWillDismissInAppMessage ()
		{
			if (id_localyticsWillDismissInAppMessage == IntPtr.Zero)
				id_localyticsWillDismissInAppMessage = JNIEnv.GetMethodID (class_ref, "localyticsWillDismissInAppMessage", "()V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_localyticsWillDismissInAppMessage);
		}

		/// <summary>
		/// Static cache for the inbound delegate that lets the listener adjust an in-app message's
		/// configuration before display.
		/// </summary>
		static Delegate? cb_localyticsWillDisplayInAppMessage_Lcom_localytics_androidx_InAppCampaign_Lcom_localytics_androidx_InAppConfiguration_;
#pragma warning disable 0169
		/// <summary>
		/// The PPLL_L shape carries two object references, campaign and configuration, and returns
		/// an object reference.
		/// </summary>
		static Delegate GetLocalyticsWillDisplayInAppMessage_Lcom_localytics_androidx_InAppCampaign_Lcom_localytics_androidx_InAppConfiguration_Handler ()
		{
			if (cb_localyticsWillDisplayInAppMessage_Lcom_localytics_androidx_InAppCampaign_Lcom_localytics_androidx_InAppConfiguration_ == null)
				cb_localyticsWillDisplayInAppMessage_Lcom_localytics_androidx_InAppCampaign_Lcom_localytics_androidx_InAppConfiguration_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_LocalyticsWillDisplayInAppMessage_Lcom_localytics_androidx_InAppCampaign_Lcom_localytics_androidx_InAppConfiguration_);
			return cb_localyticsWillDisplayInAppMessage_Lcom_localytics_androidx_InAppCampaign_Lcom_localytics_androidx_InAppConfiguration_;
		}

		/// <summary>
		/// Entry point from native code: passes campaign and configuration to the managed listener
		/// and returns the configuration it produces.
		/// </summary>
		static IntPtr n_LocalyticsWillDisplayInAppMessage_Lcom_localytics_androidx_InAppCampaign_Lcom_localytics_androidx_InAppConfiguration_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::TeldaVo.Android.IMessagingListenerV2? __this = global::Java.Lang.Object.GetObject<global::TeldaVo.Android.IMessagingListenerV2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::TeldaVo.Android.InAppCampaign? p0 = global::Java.Lang.Object.GetObject<global::TeldaVo.Android.InAppCampaign> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			global::TeldaVo.Android.InAppConfiguration? p1 = global::Java.Lang.Object.GetObject<global::TeldaVo.Android.InAppConfiguration> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			// The returned configuration may be the one passed in or a different object; either
			// way it is turned into a handle below.
			global::TeldaVo.Android.InAppConfiguration? __ret = __this.LocalyticsWillDisplayInAppMessage (p0, p1);
			// ToLocalJniHandle produces a local reference for the native caller to receive as the
			// call's result.
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		IntPtr id_localyticsWillDisplayInAppMessage_Lcom_localytics_androidx_InAppCampaign_Lcom_localytics_androidx_InAppConfiguration_;
		/// <summary>
		/// Passes campaign and configuration to the wrapped Java listener and returns the
		/// configuration it yields.
		/// </summary>
		public unsafe global::TeldaVo.Android.InAppConfiguration? LocalyticsWillDisplayInAppMessage (global::TeldaVo.Android.InAppCampaign? p0, global::TeldaVo.Android.InAppConfiguration? p1)
		{
			// The descriptor takes a campaign and a configuration and returns a configuration,
			// matching the two-argument array built below.
			if (id_localyticsWillDisplayInAppMessage_Lcom_localytics_androidx_InAppCampaign_Lcom_localytics_androidx_InAppConfiguration_ == IntPtr.Zero)
				id_localyticsWillDisplayInAppMessage_Lcom_localytics_androidx_InAppCampaign_Lcom_localytics_androidx_InAppConfiguration_ = JNIEnv.GetMethodID (class_ref, "localyticsWillDisplayInAppMessage", "(Lcom/localytics/androidx/InAppCampaign;Lcom/localytics/androidx/InAppConfiguration;)Lcom/localytics/androidx/InAppConfiguration;");
			// Two slots, filled in the same order as the parameters in the Java descriptor;
			// swapping them would pass the wrong type to each parameter.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			// CallObjectMethod returns a new local reference; TransferLocalRef hands it to the
			// managed wrapper, which takes over freeing it.
			global::TeldaVo.Android.InAppConfiguration __retval = global::Java.Lang.Object.GetObject<global::TeldaVo.Android.InAppConfiguration> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_localyticsWillDisplayInAppMessage_Lcom_localytics_androidx_InAppCampaign_Lcom_localytics_androidx_InAppConfiguration_, (JValue*) __args), JniHandleOwnership.TransferLocalRef)!;
			return __retval;
		}

		/// <summary>
		/// Static cache for the inbound delegate that lets the listener modify a places
		/// notification builder.
		/// </summary>
		static Delegate? cb_localyticsWillShowPlacesPushNotification_Landroidx_core_app_NotificationCompat_Builder_Lcom_localytics_androidx_PlacesCampaign_;
#pragma warning disable 0169
		static Delegate GetLocalyticsWillShowPlacesPushNotification_Landroidx_core_app_NotificationCompat_Builder_Lcom_localytics_androidx_PlacesCampaign_Handler ()
		{
			if (cb_localyticsWillShowPlacesPushNotification_Landroidx_core_app_NotificationCompat_Builder_Lcom_localytics_androidx_PlacesCampaign_ == null)
				cb_localyticsWillShowPlacesPushNotification_Landroidx_core_app_NotificationCompat_Builder_Lcom_localytics_androidx_PlacesCampaign_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_LocalyticsWillShowPlacesPushNotification_Landroidx_core_app_NotificationCompat_Builder_Lcom_localytics_androidx_PlacesCampaign_);
			return cb_localyticsWillShowPlacesPushNotification_Landroidx_core_app_NotificationCompat_Builder_Lcom_localytics_androidx_PlacesCampaign_;
		}

		/// <summary>
		/// Entry point from native code: wraps the builder and the places campaign, calls the
		/// managed listener, and returns the builder it produces.
		/// </summary>
		static IntPtr n_LocalyticsWillShowPlacesPushNotification_Landroidx_core_app_NotificationCompat_Builder_Lcom_localytics_androidx_PlacesCampaign_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::TeldaVo.Android.IMessagingListenerV2? __this = global::Java.Lang.Object.GetObject<global::TeldaVo.Android.IMessagingListenerV2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::AndroidX.Core.App.NotificationCompat.Builder? p0 = global::Java.Lang.Object.GetObject<global::AndroidX.Core.App.NotificationCompat.Builder> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			global::TeldaVo.Android.PlacesCampaign? p1 = global::Java.Lang.Object.GetObject<global::TeldaVo.Android.PlacesCampaign> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			// The builder comes first and the campaign second, the reverse of the in-app
			// configuration hook's order.
			global::AndroidX.Core.App.NotificationCompat.Builder? __ret = __this.LocalyticsWillShowPlacesPushNotification (p0, p1);
			// Returns the chosen builder to native code as a local reference.
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		IntPtr id_localyticsWillShowPlacesPushNotification_Landroidx_core_app_NotificationCompat_Builder_Lcom_localytics_androidx_PlacesCampaign_;
		/// <summary>
		/// Hands a notification builder and places campaign to the wrapped Java listener and
		/// returns the builder it yields.
		/// </summary>
		public unsafe global::AndroidX.Core.App.NotificationCompat.Builder? LocalyticsWillShowPlacesPushNotification (global::AndroidX.Core.App.NotificationCompat.Builder? p0, global::TeldaVo.Android.PlacesCampaign? p1)
		{
			// The "$Builder" in the descriptor names the nested Builder class inside
			// NotificationCompat.
			if (id_localyticsWillShowPlacesPushNotification_Landroidx_core_app_NotificationCompat_Builder_Lcom_localytics_androidx_PlacesCampaign_ == IntPtr.Zero)
				id_localyticsWillShowPlacesPushNotification_Landroidx_core_app_NotificationCompat_Builder_Lcom_localytics_androidx_PlacesCampaign_ = JNIEnv.GetMethodID (class_ref, "localyticsWillShowPlacesPushNotification", "(Landroidx/core/app/NotificationCompat$Builder;Lcom/localytics/androidx/PlacesCampaign;)Landroidx/core/app/NotificationCompat$Builder;");
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			// The returned builder's local reference is taken over by the managed wrapper through
			// TransferLocalRef.
			global::AndroidX.Core.App.NotificationCompat.Builder __retval = global::Java.Lang.Object.GetObject<global::AndroidX.Core.App.NotificationCompat.Builder> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_localyticsWillShowPlacesPushNotification_Landroidx_core_app_NotificationCompat_Builder_Lcom_localytics_androidx_PlacesCampaign_, (JValue*) __args), JniHandleOwnership.TransferLocalRef)!;
			return __retval;
		}

		/// <summary>
		/// Static cache for the inbound delegate that lets the listener modify a push notification
		/// builder.
		/// </summary>
		static Delegate? cb_localyticsWillShowPushNotification_Landroidx_core_app_NotificationCompat_Builder_Lcom_localytics_androidx_PushCampaign_;
#pragma warning disable 0169
		static Delegate GetLocalyticsWillShowPushNotification_Landroidx_core_app_NotificationCompat_Builder_Lcom_localytics_androidx_PushCampaign_Handler ()
		{
			if (cb_localyticsWillShowPushNotification_Landroidx_core_app_NotificationCompat_Builder_Lcom_localytics_androidx_PushCampaign_ == null)
				cb_localyticsWillShowPushNotification_Landroidx_core_app_NotificationCompat_Builder_Lcom_localytics_androidx_PushCampaign_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_LocalyticsWillShowPushNotification_Landroidx_core_app_NotificationCompat_Builder_Lcom_localytics_androidx_PushCampaign_);
			return cb_localyticsWillShowPushNotification_Landroidx_core_app_NotificationCompat_Builder_Lcom_localytics_androidx_PushCampaign_;
		}

		/// <summary>
		/// Entry point from native code: same steps as the places builder hook, with a push
		/// campaign as the second argument.
		/// </summary>
		static IntPtr n_LocalyticsWillShowPushNotification_Landroidx_core_app_NotificationCompat_Builder_Lcom_localytics_androidx_PushCampaign_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::TeldaVo.Android.IMessagingListenerV2? __this = global::Java.Lang.Object.GetObject<global::TeldaVo.Android.IMessagingListenerV2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::AndroidX.Core.App.NotificationCompat.Builder? p0 = global::Java.Lang.Object.GetObject<global::AndroidX.Core.App.NotificationCompat.Builder> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			global::TeldaVo.Android.PushCampaign? p1 = global::Java.Lang.Object.GetObject<global::TeldaVo.Android.PushCampaign> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			global::AndroidX.Core.App.NotificationCompat.Builder? __ret = __this.LocalyticsWillShowPushNotification (p0, p1);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		IntPtr id_localyticsWillShowPushNotification_Landroidx_core_app_NotificationCompat_Builder_Lcom_localytics_androidx_PushCampaign_;
		/// <summary>
		/// Hands a notification builder and push campaign to the wrapped Java listener and returns
		/// the builder it yields.
		/// </summary>
		public unsafe global::AndroidX.Core.App.NotificationCompat.Builder? LocalyticsWillShowPushNotification (global::AndroidX.Core.App.NotificationCompat.Builder? p0, global::TeldaVo.Android.PushCampaign? p1)
		{
			if (id_localyticsWillShowPushNotification_Landroidx_core_app_NotificationCompat_Builder_Lcom_localytics_androidx_PushCampaign_ == IntPtr.Zero)
				id_localyticsWillShowPushNotification_Landroidx_core_app_NotificationCompat_Builder_Lcom_localytics_androidx_PushCampaign_ = JNIEnv.GetMethodID (class_ref, "localyticsWillShowPushNotification", "(Landroidx/core/app/NotificationCompat$Builder;Lcom/localytics/androidx/PushCampaign;)Landroidx/core/app/NotificationCompat$Builder;");
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			// As in the places variant, the result wraps the Java return value and takes ownership
			// of its local reference.
			global::AndroidX.Core.App.NotificationCompat.Builder __retval = global::Java.Lang.Object.GetObject<global::AndroidX.Core.App.NotificationCompat.Builder> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_localyticsWillShowPushNotification_Landroidx_core_app_NotificationCompat_Builder_Lcom_localytics_androidx_PushCampaign_, (JValue*) __args), JniHandleOwnership.TransferLocalRef)!;
			return __retval;
		}

	}
}
