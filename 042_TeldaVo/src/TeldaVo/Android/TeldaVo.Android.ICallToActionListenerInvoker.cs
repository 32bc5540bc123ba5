/*
 * Wraps a Java object that implements the call-to-action listener interface so .NET code can call
 * it, and routes calls made from Java to the .NET interface methods. The constructor first checks
 * that the handle is an instance of the Java interface, then holds the object's runtime class
 * through a global reference that Dispose releases. Each callback has two halves. A static n_
 * method is the entry point from Java: it turns raw handles into managed objects and forwards the
 * call, and its delegate is built once by the matching Get...Handler method. An instance method
 * looks up the Java method ID on class_ref the first time, packs the arguments into a
 * stack-allocated JValue array and calls the method on Handle.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace TeldaVo.Android
{
#pragma warning disable CA1416, CA1417, CA1418
	[global::Android.Runtime.Register("com/localytics/androidx/CallToActionListener", DoNotGenerateAcw=true)]
	internal class ICallToActionListenerInvoker : global::Java.Lang.Object, ICallToActionListener
	{
		/// <summary>
		/// Peer-member table keyed by the Java interface name. It supplies the Java type for
		/// java_class_ref and the managed type reported by ThresholdType.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/localytics/androidx/CallToActionListener", typeof (ICallToActionListenerInvoker));

		/// <summary>
		/// Class reference of the interface itself, used only by Validate's instance check. It
		/// differs from class_ref, which is the concrete runtime class of the wrapped object.
		/// </summary>
		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get {
				return class_ref;
			}
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// Global reference to the wrapped object's runtime class. It is set in the constructor and
		/// zeroed in Dispose, and every GetMethodID call below looks methods up on it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns the managed peer for the handle, handling the reference according to the given
		/// ownership.
		/// </summary>
		public static ICallToActionListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<ICallToActionListener> (handle, transfer);
		}

		/// <summary>
		/// Runs as the base-constructor argument, so a handle of the wrong Java type is rejected
		/// with InvalidCastException before the base class takes the reference.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.localytics.androidx.CallToActionListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Deletes the global reference only while it is non-zero, and zeroing it afterwards
			// makes a repeated Dispose skip the delete. Base disposal runs last.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ICallToActionListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is valid only in the current JNI
			// frame. It is promoted to a global reference that lives as long as this object, and
			// the local one is released right away.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Per-type cache for the opt-out callback delegate. It stays null until the Get...Handler
		/// method first runs.
		/// </summary>
		static Delegate? cb_localyticsDidOptOut_ZLcom_localytics_androidx_Campaign_;
#pragma warning disable 0169
		static Delegate GetLocalyticsDidOptOut_ZLcom_localytics_androidx_Campaign_Handler ()
		{
			// Builds the delegate only once. The cast's delegate type matches the static method
			// below: the env and this pointers, a bool and an object handle, with a void return.
			if (cb_localyticsDidOptOut_ZLcom_localytics_androidx_Campaign_ == null)
				cb_localyticsDidOptOut_ZLcom_localytics_androidx_Campaign_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZL_V) n_LocalyticsDidOptOut_ZLcom_localytics_androidx_Campaign_);
			return cb_localyticsDidOptOut_ZLcom_localytics_androidx_Campaign_;
		}

		/// <summary>
		/// Looks up managed peers for both this and the campaign with DoNotTransfer, so neither JNI
		/// handle passes to .NET ownership. It then calls the interface method on whatever object
		/// implements it.
		/// </summary>
		static void n_LocalyticsDidOptOut_ZLcom_localytics_androidx_Campaign_ (IntPtr jnienv, IntPtr native__this, bool p0, IntPtr native_p1)
		{
			global::TeldaVo.Android.ICallToActionListener __this = global::Java.Lang.Object.GetObject<global::TeldaVo.Android.ICallToActionListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::TeldaVo.Android.Campaign p1 = global::Java.Lang.Object.GetObject<global::TeldaVo.Android.Campaign> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			__this.LocalyticsDidOptOut (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance method ID cache, where IntPtr.Zero means the lookup has not run yet.
		/// </summary>
		IntPtr id_localyticsDidOptOut_ZLcom_localytics_androidx_Campaign_;
		public unsafe void LocalyticsDidOptOut (bool p0, global::TeldaVo.Android.Campaign p1)
		{
			// Resolves the Java method by name and JNI signature on class_ref. The signature
			// describes a boolean and a Campaign parameter with a void return.
			if (id_localyticsDidOptOut_ZLcom_localytics_androidx_Campaign_ == IntPtr.Zero)
				id_localyticsDidOptOut_ZLcom_localytics_androidx_Campaign_ = JNIEnv.GetMethodID (class_ref, "localyticsDidOptOut", "(ZLcom/localytics/androidx/Campaign;)V");
			// Arguments go on the stack in Java parameter order, and the JValue built from p1
			// carries the Campaign's Java reference.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod  (Handle, id_localyticsDidOptOut_ZLcom_localytics_androidx_Campaign_, __args);
		}

		/// <summary>
		/// Delegate cache for the privacy opt-out callback, which follows the same pattern as the
		/// plain opt-out and differs only in the Java method name.
		/// </summary>
		static Delegate? cb_localyticsDidPrivacyOptOut_ZLcom_localytics_androidx_Campaign_;
#pragma warning disable 0169
		static Delegate GetLocalyticsDidPrivacyOptOut_ZLcom_localytics_androidx_Campaign_Handler ()
		{
			if (cb_localyticsDidPrivacyOptOut_ZLcom_localytics_androidx_Campaign_ == null)
				cb_localyticsDidPrivacyOptOut_ZLcom_localytics_androidx_Campaign_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZL_V) n_LocalyticsDidPrivacyOptOut_ZLcom_localytics_androidx_Campaign_);
			return cb_localyticsDidPrivacyOptOut_ZLcom_localytics_androidx_Campaign_;
		}

		/// <summary>
		/// Converts the handles the same way as the opt-out entry point and forwards to the privacy
		/// opt-out method.
		/// </summary>
		static void n_LocalyticsDidPrivacyOptOut_ZLcom_localytics_androidx_Campaign_ (IntPtr jnienv, IntPtr native__this, bool p0, IntPtr native_p1)
		{
			global::TeldaVo.Android.ICallToActionListener __this = global::Java.Lang.Object.GetObject<global::TeldaVo.Android.ICallToActionListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::TeldaVo.Android.Campaign p1 = global::Java.Lang.Object.GetObject<global::TeldaVo.Android.Campaign> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			__this.LocalyticsDidPrivacyOptOut (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cache for the privacy opt-out, filled on first call.
		/// </summary>
		IntPtr id_localyticsDidPrivacyOptOut_ZLcom_localytics_androidx_Campaign_;
		public unsafe void LocalyticsDidPrivacyOptOut (bool p0, global::TeldaVo.Android.Campaign p1)
		{
			if (id_localyticsDidPrivacyOptOut_ZLcom_localytics_androidx_Campaign_ == IntPtr.Zero)
				id_localyticsDidPrivacyOptOut_ZLcom_localytics_androidx_Campaign_ = JNIEnv.GetMethodID (class_ref, "localyticsDidPrivacyOptOut", "(ZLcom/localytics/androidx/Campaign;)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod  (Handle, id_localyticsDidPrivacyOptOut_ZLcom_localytics_androidx_Campaign_, __args);
		}

		/// <summary>
		/// Delegate cache for the deep-link callback. Its cast's delegate type matches two
		/// pointers, two object handles and a boolean return.
		/// </summary>
		static Delegate? cb_localyticsShouldDeeplink_Ljava_lang_String_Lcom_localytics_androidx_Campaign_;
#pragma warning disable 0169
		static Delegate GetLocalyticsShouldDeeplink_Ljava_lang_String_Lcom_localytics_androidx_Campaign_Handler ()
		{
			if (cb_localyticsShouldDeeplink_Ljava_lang_String_Lcom_localytics_androidx_Campaign_ == null)
				cb_localyticsShouldDeeplink_Ljava_lang_String_Lcom_localytics_androidx_Campaign_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_Z) n_LocalyticsShouldDeeplink_Ljava_lang_String_Lcom_localytics_androidx_Campaign_);
			return cb_localyticsShouldDeeplink_Ljava_lang_String_Lcom_localytics_androidx_Campaign_;
		}

		/// <summary>
		/// Converts the Java string handle to a .NET string (possibly null) and the campaign handle
		/// to its peer. The listener's bool answer goes back to Java as the return value.
		/// </summary>
		static bool n_LocalyticsShouldDeeplink_Ljava_lang_String_Lcom_localytics_androidx_Campaign_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::TeldaVo.Android.ICallToActionListener __this = global::Java.Lang.Object.GetObject<global::TeldaVo.Android.ICallToActionListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::TeldaVo.Android.Campaign p1 = global::Java.Lang.Object.GetObject<global::TeldaVo.Android.Campaign> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			bool __ret = __this.LocalyticsShouldDeeplink (p0, p1);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_localyticsShouldDeeplink_Ljava_lang_String_Lcom_localytics_androidx_Campaign_;
		public unsafe bool LocalyticsShouldDeeplink (string? p0, global::TeldaVo.Android.Campaign p1)
		{
			if (id_localyticsShouldDeeplink_Ljava_lang_String_Lcom_localytics_androidx_Campaign_ == IntPtr.Zero)
				id_localyticsShouldDeeplink_Ljava_lang_String_Lcom_localytics_androidx_Campaign_ = JNIEnv.GetMethodID (class_ref, "localyticsShouldDeeplink", "(Ljava/lang/String;Lcom/localytics/androidx/Campaign;)Z");
			// Creates a Java string for the first argument as a local reference, which this method
			// owns and must delete.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (p1);
			// The result is read before the string reference is deleted, because Java reads that
			// string during the call.
			bool __ret = JNIEnv.CallBooleanMethod (Handle, id_localyticsShouldDeeplink_Ljava_lang_String_Lcom_localytics_androidx_Campaign_, __args);
			// Frees the local string reference so repeated calls from a long-running thread do not
			// build up local references.
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		static Delegate? cb_localyticsShouldPromptForLocationPermissions_Lcom_localytics_androidx_Campaign_;
#pragma warning disable 0169
		/// <summary>
		/// Location-prompt delegate cache. Its cast's delegate type matches two pointers, one
		/// object handle and a boolean return, since the Java method takes only the campaign.
		/// </summary>
		static Delegate GetLocalyticsShouldPromptForLocationPermissions_Lcom_localytics_androidx_Campaign_Handler ()
		{
			if (cb_localyticsShouldPromptForLocationPermissions_Lcom_localytics_androidx_Campaign_ == null)
				cb_localyticsShouldPromptForLocationPermissions_Lcom_localytics_androidx_Campaign_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_LocalyticsShouldPromptForLocationPermissions_Lcom_localytics_androidx_Campaign_);
			return cb_localyticsShouldPromptForLocationPermissions_Lcom_localytics_androidx_Campaign_;
		}

		/// <summary>
		/// Converts the single campaign handle and returns the listener's answer to Java.
		/// </summary>
		static bool n_LocalyticsShouldPromptForLocationPermissions_Lcom_localytics_androidx_Campaign_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::TeldaVo.Android.ICallToActionListener __this = global::Java.Lang.Object.GetObject<global::TeldaVo.Android.ICallToActionListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::TeldaVo.Android.Campaign p0 = global::Java.Lang.Object.GetObject<global::TeldaVo.Android.Campaign> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			bool __ret = __this.LocalyticsShouldPromptForLocationPermissions (p0);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_localyticsShouldPromptForLocationPermissions_Lcom_localytics_androidx_Campaign_;
		/// <summary>
		/// Resolves the single-argument Java method on first use and returns the boolean it
		/// produces.
		/// </summary>
		public unsafe bool LocalyticsShouldPromptForLocationPermissions (global::TeldaVo.Android.Campaign p0)
		{
			if (id_localyticsShouldPromptForLocationPermissions_Lcom_localytics_androidx_Campaign_ == IntPtr.Zero)
				id_localyticsShouldPromptForLocationPermissions_Lcom_localytics_androidx_Campaign_ = JNIEnv.GetMethodID (class_ref, "localyticsShouldPromptForLocationPermissions", "(Lcom/localytics/androidx/Campaign;)Z");
			// A one-slot array is enough, since the campaign is the only argument.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			bool __ret = JNIEnv.CallBooleanMethod (Handle, id_localyticsShouldPromptForLocationPermissions_Lcom_localytics_androidx_Campaign_, __args);
			return __ret;
		}

		static Delegate? cb_localyticsShouldPromptForNotificationPermissions_Lcom_localytics_androidx_Campaign_;
#pragma warning disable 0169
		/// <summary>
		/// Notification-prompt delegate cache, shaped like the location prompt except for the Java
		/// method name.
		/// </summary>
		static Delegate GetLocalyticsShouldPromptForNotificationPermissions_Lcom_localytics_androidx_Campaign_Handler ()
		{
			if (cb_localyticsShouldPromptForNotificationPermissions_Lcom_localytics_androidx_Campaign_ == null)
				cb_localyticsShouldPromptForNotificationPermissions_Lcom_localytics_androidx_Campaign_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_LocalyticsShouldPromptForNotificationPermissions_Lcom_localytics_androidx_Campaign_);
			return cb_localyticsShouldPromptForNotificationPermissions_Lcom_localytics_androidx_Campaign_;
		}

		/// <summary>
		/// Same conversion and forwarding as the location-prompt entry point, for the notification
		/// prompt.
		/// </summary>
		static bool n_LocalyticsShouldPromptForNotificationPermissions_Lcom_localytics_androidx_Campaign_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::TeldaVo.Android.ICallToActionListener __this = global::Java.Lang.Object.GetObject<global::TeldaVo.Android.ICallToActionListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::TeldaVo.Android.Campaign p0 = global::Java.Lang.Object.GetObject<global::TeldaVo.Android.Campaign> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			bool __ret = __this.LocalyticsShouldPromptForNotificationPermissions (p0);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_localyticsShouldPromptForNotificationPermissions_Lcom_localytics_androidx_Campaign_;
		/// <summary>
		/// Mirrors the location-prompt call with a different Java method name and its own cached
		/// method ID.
		/// </summary>
		public unsafe bool LocalyticsShouldPromptForNotificationPermissions (global::TeldaVo.Android.Campaign p0)
		{
			if (id_localyticsShouldPromptForNotificationPermissions_Lcom_localytics_androidx_Campaign_ == IntPtr.Zero)
				id_localyticsShouldPromptForNotificationPermissions_Lcom_localytics_androidx_Campaign_ = JNIEnv.GetMethodID (class_ref, "localyticsShouldPromptForNotificationPermissions", "(Lcom/localytics/androidx/Campaign;)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			bool __ret = JNIEnv.CallBooleanMethod (Handle, id_localyticsShouldPromptForNotificationPermissions_Lcom_localytics_androidx_Campaign_, __args);
			return __ret;
		}

	}
#pragma warning restore CA1416, CA1417, CA1418
}
