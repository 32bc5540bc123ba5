/*
 * Lets managed code hold and call Java objects that implement the native SDK's call-to-action and
 * inbox-refresh listener interfaces, and lets Java calls reach managed listeners. Each invoker
 * first checks a Java handle's class, then wraps it and keeps a global reference to that object's
 * class; JNI method IDs are resolved against that class on first use. Outbound methods pack their
 * arguments into stack-allocated JValue arrays and call through JNIEnv. The static n_ methods run
 * the other way: they turn the raw JNI pointers of an incoming call into managed objects and
 * forward to the managed listener. Callback delegates are cached statically and shared by all
 * instances, while method IDs and the class reference belong to one instance and are released on
 * Dispose.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using Android.Content;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace TeldaVo.Android;

[Register("com/localytics/androidx/CallToActionListenerV2", DoNotGenerateAcw = true)]
internal class ICallToActionListenerV2Invoker : Java.Lang.Object, ICallToActionListenerV2, ICallToActionListener {
	/// <summary>
	/// Binds the Java class name to this managed type; java_class_ref, JniPeerMembers and
	/// ThresholdType all read from it.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers("com/localytics/androidx/CallToActionListenerV2", typeof(ICallToActionListenerV2Invoker));

	/// <summary>
	/// Global reference to the runtime class of the wrapped object, not of the interface. Method
	/// IDs are looked up against it, and it stays valid across JNI frames until Dispose deletes it.
	/// </summary>
	IntPtr class_ref;

	/// <summary>
	/// Each cb_ field caches the JNI-callable delegate for one callback. Because the field is
	/// static, one delegate serves every instance and stays reachable for the life of the process.
	/// Each id_ field is a per-instance method ID that starts as IntPtr.Zero and is filled on the
	/// first outbound call.
	/// </summary>
	static Delegate cb_localyticsShouldDeeplinkToSettings_Landroid_content_Intent_Lcom_localytics_androidx_Campaign_;
	IntPtr id_localyticsShouldDeeplinkToSettings_Landroid_content_Intent_Lcom_localytics_androidx_Campaign_;
	static Delegate cb_localyticsDidOptOut_ZLcom_localytics_androidx_Campaign_;
	IntPtr id_localyticsDidOptOut_ZLcom_localytics_androidx_Campaign_;
	static Delegate cb_localyticsDidPrivacyOptOut_ZLcom_localytics_androidx_Campaign_;
	IntPtr id_localyticsDidPrivacyOptOut_ZLcom_localytics_androidx_Campaign_;
	static Delegate cb_localyticsShouldDeeplink_Ljava_lang_String_Lcom_localytics_androidx_Campaign_;
	IntPtr id_localyticsShouldDeeplink_Ljava_lang_String_Lcom_localytics_androidx_Campaign_;
	static Delegate cb_localyticsShouldPromptForLocationPermissions_Lcom_localytics_androidx_Campaign_;
	IntPtr id_localyticsShouldPromptForLocationPermissions_Lcom_localytics_androidx_Campaign_;
	static Delegate cb_localyticsShouldPromptForNotificationPermissions_Lcom_localytics_androidx_Campaign_;
	IntPtr id_localyticsShouldPromptForNotificationPermissions_Lcom_localytics_androidx_Campaign_;

	/// <summary>
	/// Handle of the interface class itself. Validate uses it for the instance check before any
	/// object exists.
	/// </summary>
	static IntPtr java_class_ref => _members.JniPeerType.PeerReference.Handle;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	public override JniPeerMembers JniPeerMembers => _members;

	/// <summary>
	/// ThresholdClass and ThresholdType tell the base binding class which Java class and managed
	/// type this peer stands for.
	/// </summary>
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	protected override IntPtr ThresholdClass => class_ref;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	protected override Type ThresholdType => _members.ManagedPeerType;

	/// <summary>
	/// Validate runs inside the base-constructor argument, so a handle of the wrong Java type
	/// throws before the base class takes ownership of it.
	/// </summary>
	public ICallToActionListenerV2Invoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
	{
		// GetObjectClass returns a local reference, which is only valid in the current JNI frame.
		// It is promoted to a global reference for later calls from any thread or frame, and the
		// local one is freed at once.
		IntPtr localClass = JNIEnv.GetObjectClass(Handle);
		class_ref = JNIEnv.NewGlobalRef(localClass);
		JNIEnv.DeleteLocalRef(localClass);
	}

	/// <summary>
	/// Returns the existing managed peer for the handle when there is one. The transfer flag says
	/// whether this call takes over the caller's reference.
	/// </summary>
	public static ICallToActionListenerV2 GetObject(IntPtr handle, JniHandleOwnership transfer)
	{
		return Java.Lang.Object.GetObject<ICallToActionListenerV2>(handle, transfer);
	}

	static IntPtr Validate(IntPtr handle)
	{
		// Throws InvalidCastException that names the actual Java class, e.g. passing a plain Java
		// String handle reports its class name in the message.
		if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
			throw new InvalidCastException("Unable to convert instance of type '" + JNIEnv.GetClassNameFromInstance(handle) + "' to type 'com.localytics.androidx.CallToActionListenerV2'.");
		return handle;
	}

	protected override void Dispose(bool disposing)
	{
		// Deletes the global class reference only once; zeroing it means a second Dispose finds
		// IntPtr.Zero and skips the delete.
		if (class_ref != IntPtr.Zero)
			JNIEnv.DeleteGlobalRef(class_ref);
		class_ref = IntPtr.Zero;
		base.Dispose(disposing);
	}

	/// <summary>
	/// Creates the delegate on first request and returns the cached one after that. The delegate
	/// type has to match the n_ method exactly: the environment and this pointers, then two object
	/// references, returning bool.
	/// </summary>
	static Delegate GetLocalyticsShouldDeeplinkToSettings_Landroid_content_Intent_Lcom_localytics_androidx_Campaign_Handler()
	{
		if (cb_localyticsShouldDeeplinkToSettings_Landroid_content_Intent_Lcom_localytics_androidx_Campaign_ == null)
			cb_localyticsShouldDeeplinkToSettings_Landroid_content_Intent_Lcom_localytics_androidx_Campaign_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLL_Z(n_LocalyticsShouldDeeplinkToSettings_Landroid_content_Intent_Lcom_localytics_androidx_Campaign_));
		return cb_localyticsShouldDeeplinkToSettings_Landroid_content_Intent_Lcom_localytics_androidx_Campaign_;
	}

	/// <summary>
	/// Entry point for a Java call. All incoming pointers use DoNotTransfer because the JNI frame,
	/// not managed code, owns those local references. The Java this is mapped to its managed
	/// listener, and the Intent and Campaign are wrapped before the bool result goes back to Java.
	/// </summary>
	static bool n_LocalyticsShouldDeeplinkToSettings_Landroid_content_Intent_Lcom_localytics_androidx_Campaign_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
	{
		var listener = Java.Lang.Object.GetObject<ICallToActionListenerV2>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		var intent = Java.Lang.Object.GetObject<Intent>(native_p0, JniHandleOwnership.DoNotTransfer);
		var campaign = Java.Lang.Object.GetObject<Campaign>(native_p1, JniHandleOwnership.DoNotTransfer);
		return listener.LocalyticsShouldDeeplinkToSettings(intent, campaign);
	}

	/// <summary>
	/// Calls the Java implementation on the wrapped object. A null managed argument is passed as a
	/// Java null through IntPtr.Zero.
	/// </summary>
	public unsafe bool LocalyticsShouldDeeplinkToSettings(Intent p0, Campaign p1)
	{
		if (id_localyticsShouldDeeplinkToSettings_Landroid_content_Intent_Lcom_localytics_androidx_Campaign_ == IntPtr.Zero)
			id_localyticsShouldDeeplinkToSettings_Landroid_content_Intent_Lcom_localytics_androidx_Campaign_ = JNIEnv.GetMethodID(class_ref, "localyticsShouldDeeplinkToSettings", "(Landroid/content/Intent;Lcom/localytics/androidx/Campaign;)Z");
		// The JValue array lives only for this call; its length must equal the JNI signature's
		// parameter count, which is two here.
		JValue* args = stackalloc JValue[2];
		args[0] = new JValue(p0?.Handle ?? IntPtr.Zero);
		args[1] = new JValue(p1?.Handle ?? IntPtr.Zero);
		return JNIEnv.CallBooleanMethod(Handle, id_localyticsShouldDeeplinkToSettings_Landroid_content_Intent_Lcom_localytics_androidx_Campaign_, args);
	}

	/// <summary>
	/// Same lazy caching as the deep-link handler, but the delegate type takes a bool and an object
	/// reference and returns nothing.
	/// </summary>
	static Delegate GetLocalyticsDidOptOut_ZLcom_localytics_androidx_Campaign_Handler()
	{
		if (cb_localyticsDidOptOut_ZLcom_localytics_androidx_Campaign_ == null)
			cb_localyticsDidOptOut_ZLcom_localytics_androidx_Campaign_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPZL_V(n_LocalyticsDidOptOut_ZLcom_localytics_androidx_Campaign_));
		return cb_localyticsDidOptOut_ZLcom_localytics_androidx_Campaign_;
	}

	/// <summary>
	/// Dispatches through ICallToActionListener, the other interface this invoker implements, so a
	/// managed listener gets the opt-out flag and campaign from the native call.
	/// </summary>
	static void n_LocalyticsDidOptOut_ZLcom_localytics_androidx_Campaign_(IntPtr jnienv, IntPtr native__this, bool p0, IntPtr native_p1)
	{
		var listener = Java.Lang.Object.GetObject<ICallToActionListenerV2>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		var campaign = Java.Lang.Object.GetObject<Campaign>(native_p1, JniHandleOwnership.DoNotTransfer);
		((ICallToActionListener)listener).LocalyticsDidOptOut(p0, campaign);
	}

	/// <summary>
	/// The bool goes straight into a JValue as a JNI boolean; only the Campaign needs a handle
	/// lookup.
	/// </summary>
	public unsafe void LocalyticsDidOptOut(bool p0, Campaign p1)
	{
		if (id_localyticsDidOptOut_ZLcom_localytics_androidx_Campaign_ == IntPtr.Zero)
			id_localyticsDidOptOut_ZLcom_localytics_androidx_Campaign_ = JNIEnv.GetMethodID(class_ref, "localyticsDidOptOut", "(ZLcom/localytics/androidx/Campaign;)V");
		JValue* args = stackalloc JValue[2];
		args[0] = new JValue(p0);
		args[1] = new JValue(p1?.Handle ?? IntPtr.Zero);
		JNIEnv.CallVoidMethod(Handle, id_localyticsDidOptOut_ZLcom_localytics_androidx_Campaign_, args);
	}

	static Delegate GetLocalyticsDidPrivacyOptOut_ZLcom_localytics_androidx_Campaign_Handler()
	{
		if (cb_localyticsDidPrivacyOptOut_ZLcom_localytics_androidx_Campaign_ == null)
			cb_localyticsDidPrivacyOptOut_ZLcom_localytics_androidx_Campaign_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPZL_V(n_LocalyticsDidPrivacyOptOut_ZLcom_localytics_androidx_Campaign_));
		return cb_localyticsDidPrivacyOptOut_ZLcom_localytics_androidx_Campaign_;
	}

	/// <summary>
	/// Same flow as the opt-out callback, for the privacy opt-out flag.
	/// </summary>
	static void n_LocalyticsDidPrivacyOptOut_ZLcom_localytics_androidx_Campaign_(IntPtr jnienv, IntPtr native__this, bool p0, IntPtr native_p1)
	{
		var listener = Java.Lang.Object.GetObject<ICallToActionListenerV2>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		var campaign = Java.Lang.Object.GetObject<Campaign>(native_p1, JniHandleOwnership.DoNotTransfer);
		((ICallToActionListener)listener).LocalyticsDidPrivacyOptOut(p0, campaign);
	}

	/// <summary>
	/// Mirrors LocalyticsDidOptOut with its own cached method ID and method name; the JNI signature
	/// is the same "(ZLcom/localytics/androidx/Campaign;)V".
	/// </summary>
	public unsafe void LocalyticsDidPrivacyOptOut(bool p0, Campaign p1)
	{
		if (id_localyticsDidPrivacyOptOut_ZLcom_localytics_androidx_Campaign_ == IntPtr.Zero)
			id_localyticsDidPrivacyOptOut_ZLcom_localytics_androidx_Campaign_ = JNIEnv.GetMethodID(class_ref, "localyticsDidPrivacyOptOut", "(ZLcom/localytics/androidx/Campaign;)V");
		JValue* args = stackalloc JValue[2];
		args[0] = new JValue(p0);
		args[1] = new JValue(p1?.Handle ?? IntPtr.Zero);
		JNIEnv.CallVoidMethod(Handle, id_localyticsDidPrivacyOptOut_ZLcom_localytics_androidx_Campaign_, args);
	}

	static Delegate GetLocalyticsShouldDeeplink_Ljava_lang_String_Lcom_localytics_androidx_Campaign_Handler()
	{
		if (cb_localyticsShouldDeeplink_Ljava_lang_String_Lcom_localytics_androidx_Campaign_ == null)
			cb_localyticsShouldDeeplink_Ljava_lang_String_Lcom_localytics_androidx_Campaign_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLL_Z(n_LocalyticsShouldDeeplink_Ljava_lang_String_Lcom_localytics_androidx_Campaign_));
		return cb_localyticsShouldDeeplink_Ljava_lang_String_Lcom_localytics_androidx_Campaign_;
	}

	/// <summary>
	/// The Java String is copied into a managed string, so the listener never sees a JNI handle for
	/// the URL. The listener's bool answer is returned to the native caller.
	/// </summary>
	static bool n_LocalyticsShouldDeeplink_Ljava_lang_String_Lcom_localytics_androidx_Campaign_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
	{
		var listener = Java.Lang.Object.GetObject<ICallToActionListenerV2>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		string url = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
		var campaign = Java.Lang.Object.GetObject<Campaign>(native_p1, JniHandleOwnership.DoNotTransfer);
		return ((ICallToActionListener)listener).LocalyticsShouldDeeplink(url, campaign);
	}

	public unsafe bool LocalyticsShouldDeeplink(string p0, Campaign p1)
	{
		if (id_localyticsShouldDeeplink_Ljava_lang_String_Lcom_localytics_androidx_Campaign_ == IntPtr.Zero)
			id_localyticsShouldDeeplink_Ljava_lang_String_Lcom_localytics_androidx_Campaign_ = JNIEnv.GetMethodID(class_ref, "localyticsShouldDeeplink", "(Ljava/lang/String;Lcom/localytics/androidx/Campaign;)Z");
		// NewString creates a local Java string reference that this method owns, unlike the
		// Campaign handle, which belongs to its managed wrapper.
		IntPtr nativeUrl = JNIEnv.NewString(p0);
		JValue* args = stackalloc JValue[2];
		args[0] = new JValue(nativeUrl);
		args[1] = new JValue(p1?.Handle ?? IntPtr.Zero);
		// The result is stored first because the string must stay alive through the call. It is
		// deleted afterwards so repeated calls on a long-lived native thread do not fill the local
		// reference table.
		bool result = JNIEnv.CallBooleanMethod(Handle, id_localyticsShouldDeeplink_Ljava_lang_String_Lcom_localytics_androidx_Campaign_, args);
		JNIEnv.DeleteLocalRef(nativeUrl);
		return result;
	}

	static Delegate GetLocalyticsShouldPromptForLocationPermissions_Lcom_localytics_androidx_Campaign_Handler()
	{
		if (cb_localyticsShouldPromptForLocationPermissions_Lcom_localytics_androidx_Campaign_ == null)
			cb_localyticsShouldPromptForLocationPermissions_Lcom_localytics_androidx_Campaign_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_Z(n_LocalyticsShouldPromptForLocationPermissions_Lcom_localytics_androidx_Campaign_));
		return cb_localyticsShouldPromptForLocationPermissions_Lcom_localytics_androidx_Campaign_;
	}

	/// <summary>
	/// Single-argument callback: native_p0 is the Campaign, and the listener's bool is returned to
	/// Java unchanged.
	/// </summary>
	static bool n_LocalyticsShouldPromptForLocationPermissions_Lcom_localytics_androidx_Campaign_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		var listener = Java.Lang.Object.GetObject<ICallToActionListenerV2>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		var campaign = Java.Lang.Object.GetObject<Campaign>(native_p0, JniHandleOwnership.DoNotTransfer);
		return ((ICallToActionListener)listener).LocalyticsShouldPromptForLocationPermissions(campaign);
	}

	/// <summary>
	/// Uses a one-element JValue array to match the signature
	/// "(Lcom/localytics/androidx/Campaign;)Z".
	/// </summary>
	public unsafe bool LocalyticsShouldPromptForLocationPermissions(Campaign p0)
	{
		if (id_localyticsShouldPromptForLocationPermissions_Lcom_localytics_androidx_Campaign_ == IntPtr.Zero)
			id_localyticsShouldPromptForLocationPermissions_Lcom_localytics_androidx_Campaign_ = JNIEnv.GetMethodID(class_ref, "localyticsShouldPromptForLocationPermissions", "(Lcom/localytics/androidx/Campaign;)Z");
		JValue* args = stackalloc JValue[1];
		args[0] = new JValue(p0?.Handle ?? IntPtr.Zero);
		return JNIEnv.CallBooleanMethod(Handle, id_localyticsShouldPromptForLocationPermissions_Lcom_localytics_androidx_Campaign_, args);
	}

	static Delegate GetLocalyticsShouldPromptForNotificationPermissions_Lcom_localytics_androidx_Campaign_Handler()
	{
		if (cb_localyticsShouldPromptForNotificationPermissions_Lcom_localytics_androidx_Campaign_ == null)
			cb_localyticsShouldPromptForNotificationPermissions_Lcom_localytics_androidx_Campaign_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_Z(n_LocalyticsShouldPromptForNotificationPermissions_Lcom_localytics_androidx_Campaign_));
		return cb_localyticsShouldPromptForNotificationPermissions_Lcom_localytics_androidx_Campaign_;
	}

	/// <summary>
	/// Same as the location-permission callback, but forwards to the notification-permission member
	/// of ICallToActionListener.
	/// </summary>
	static bool n_LocalyticsShouldPromptForNotificationPermissions_Lcom_localytics_androidx_Campaign_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		var listener = Java.Lang.Object.GetObject<ICallToActionListenerV2>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		var campaign = Java.Lang.Object.GetObject<Campaign>(native_p0, JniHandleOwnership.DoNotTransfer);
		return ((ICallToActionListener)listener).LocalyticsShouldPromptForNotificationPermissions(campaign);
	}

	/// <summary>
	/// Like the location-permission call, it resolves its own method ID once per instance and
	/// passes a null Campaign as IntPtr.Zero.
	/// </summary>
	public unsafe bool LocalyticsShouldPromptForNotificationPermissions(Campaign p0)
	{
		if (id_localyticsShouldPromptForNotificationPermissions_Lcom_localytics_androidx_Campaign_ == IntPtr.Zero)
			id_localyticsShouldPromptForNotificationPermissions_Lcom_localytics_androidx_Campaign_ = JNIEnv.GetMethodID(class_ref, "localyticsShouldPromptForNotificationPermissions", "(Lcom/localytics/androidx/Campaign;)Z");
		JValue* args = stackalloc JValue[1];
		args[0] = new JValue(p0?.Handle ?? IntPtr.Zero);
		return JNIEnv.CallBooleanMethod(Handle, id_localyticsShouldPromptForNotificationPermissions_Lcom_localytics_androidx_Campaign_, args);
	}
}

/// <summary>
/// Invoker for the single-method inbox-refresh listener. It follows the same validate, global class
/// reference, lazy method ID and dispose pattern as the call-to-action invoker.
/// </summary>
[Register("com/localytics/androidx/InboxRefreshListener", DoNotGenerateAcw = true)]
internal class IInboxRefreshListenerInvoker : Java.Lang.Object, IInboxRefreshListener {
	static readonly JniPeerMembers _members = new XAPeerMembers("com/localytics/androidx/InboxRefreshListener", typeof(IInboxRefreshListenerInvoker));

	IntPtr class_ref;

	static Delegate cb_localyticsRefreshedInboxCampaigns_Ljava_util_List_;
	IntPtr id_localyticsRefreshedInboxCampaigns_Ljava_util_List_;

	static IntPtr java_class_ref => _members.JniPeerType.PeerReference.Handle;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	public override JniPeerMembers JniPeerMembers => _members;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	protected override IntPtr ThresholdClass => class_ref;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	protected override Type ThresholdType => _members.ManagedPeerType;

	/// <summary>
	/// Validate runs before the base constructor, so a wrong Java type throws before the handle is
	/// wrapped. The class's local reference is promoted to a global reference and then freed.
	/// </summary>
	public IInboxRefreshListenerInvoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
	{
		IntPtr localClass = JNIEnv.GetObjectClass(Handle);
		class_ref = JNIEnv.NewGlobalRef(localClass);
		JNIEnv.DeleteLocalRef(localClass);
	}

	public static IInboxRefreshListener GetObject(IntPtr handle, JniHandleOwnership transfer)
	{
		return Java.Lang.Object.GetObject<IInboxRefreshListener>(handle, transfer);
	}

	static IntPtr Validate(IntPtr handle)
	{
		if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
			throw new InvalidCastException("Unable to convert instance of type '" + JNIEnv.GetClassNameFromInstance(handle) + "' to type 'com.localytics.androidx.InboxRefreshListener'.");
		return handle;
	}

	protected override void Dispose(bool disposing)
	{
		// Same single-release rule as the call-to-action invoker: a second Dispose sees
		// IntPtr.Zero and does nothing.
		if (class_ref != IntPtr.Zero)
			JNIEnv.DeleteGlobalRef(class_ref);
		class_ref = IntPtr.Zero;
		base.Dispose(disposing);
	}

	/// <summary>
	/// Caches one delegate whose type takes the environment and this pointers plus one object
	/// reference and returns nothing.
	/// </summary>
	static Delegate GetLocalyticsRefreshedInboxCampaigns_Ljava_util_List_Handler()
	{
		if (cb_localyticsRefreshedInboxCampaigns_Ljava_util_List_ == null)
			cb_localyticsRefreshedInboxCampaigns_Ljava_util_List_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_LocalyticsRefreshedInboxCampaigns_Ljava_util_List_));
		return cb_localyticsRefreshedInboxCampaigns_Ljava_util_List_;
	}

	static void n_LocalyticsRefreshedInboxCampaigns_Ljava_util_List_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		var listener = Java.Lang.Object.GetObject<IInboxRefreshListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// FromJniHandle presents the incoming java.util.List as an IList of InboxCampaign, and
		// DoNotTransfer leaves the list's local reference with the JNI frame.
		IList<InboxCampaign> campaigns = JavaList<InboxCampaign>.FromJniHandle(native_p0, JniHandleOwnership.DoNotTransfer);
		listener.LocalyticsRefreshedInboxCampaigns(campaigns);
	}

	/// <summary>
	/// Turns the managed list into a Java list before calling the wrapped object's Java method.
	/// </summary>
	public unsafe void LocalyticsRefreshedInboxCampaigns(IList<InboxCampaign> p0)
	{
		if (id_localyticsRefreshedInboxCampaigns_Ljava_util_List_ == IntPtr.Zero)
			id_localyticsRefreshedInboxCampaigns_Ljava_util_List_ = JNIEnv.GetMethodID(class_ref, "localyticsRefreshedInboxCampaigns", "(Ljava/util/List;)V");
		// ToLocalJniHandle yields a local reference owned here. It must outlive CallVoidMethod,
		// and it is deleted afterwards to keep the local reference table from growing.
		IntPtr nativeList = JavaList<InboxCampaign>.ToLocalJniHandle(p0);
		JValue* args = stackalloc JValue[1];
		args[0] = new JValue(nativeList);
		JNIEnv.CallVoidMethod(Handle, id_localyticsRefreshedInboxCampaigns_Ljava_util_List_, args);
		JNIEnv.DeleteLocalRef(nativeList);
	}
}

/// <summary>
/// Event data for an inbox refresh: it holds the campaign list passed to it, unchanged.
/// </summary>
public class InboxRefreshEventArgs : EventArgs {
	IList<InboxCampaign> p0;

	/// <summary>
	/// Stores the reference as given, without a null check or copy, so P0 returns exactly the list
	/// the constructor got, or null if null was passed.
	/// </summary>
	public InboxRefreshEventArgs(IList<InboxCampaign> p0)
	{
		this.p0 = p0;
	}

	public IList<InboxCampaign> P0 => p0;
	
}
