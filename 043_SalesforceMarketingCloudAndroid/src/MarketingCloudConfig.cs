/*
 * Wraps a Java configuration object so .NET code can read its settings, derive changed copies and
 * hand it to the module through Init. Every member finds a Java method by the name and JNI
 * signature in its Register attribute through the one static _members table, calls it on the Java
 * object behind this wrapper, and converts the result: Java strings become .NET strings, Java
 * objects become managed wrappers, and booleans pass straight through. No values are stored on the
 * managed side, so every reader asks Java again on each call. Instances come from Builder.Build,
 * InvokeBuilder and ToBuilder, or Copy, each wrapping a Java object that Java created, and Init
 * then passes the finished settings on with a context, the shared components and a ready listener.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Salesforce.MarketingCloud.Android
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.salesforce.marketingcloud']/class[@name='MarketingCloudConfig']"
	[global::Android.Runtime.Register("com/salesforce/marketingcloud/MarketingCloudConfig", DoNotGenerateAcw=true)]
	public sealed partial class MarketingCloudConfig : global::Salesforce.MarketingCloud.Android.MELLEVEX.Push.PushModuleConfig
	{
		/// <summary>
		/// JNI class handle for the Java type, read from the shared _members table. The new
		/// modifier hides the parent binding's class_ref, so code in this type that names class_ref
		/// gets this class rather than the base class.
		/// </summary>
		internal static new IntPtr class_ref
		{
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Returning this type's own _members makes any base-class helper that goes through
		/// JniPeerMembers resolve methods against this Java class instead of the parent's table.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers
		{
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType below, this tells the Java.Interop runtime which level of
		/// the class hierarchy this binding covers. Both come from the same _members, so they
		/// always name the same Java class and managed type.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass
		{
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType
		{
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists. GetObject uses this constructor when a Java
		/// method returns a config, and transfer says whether the new wrapper takes over the given
		/// reference or leaves it with the caller. There is no public constructor, so managed code
		/// cannot create the Java object directly through this type.
		/// </summary>
		internal MarketingCloudConfig(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

		/// <summary>
		/// One static lookup table for the Java class named in the string. Every method below finds
		/// its Java method through it by a "name.signature" key, so the key must match the Java
		/// name and JNI signature exactly; a mismatch shows up when that method is called.
		/// </summary>
		private static readonly global::Java.Interop.JniPeerMembers _members =  new global::Android.Runtime.XAPeerMembers ("com/salesforce/marketingcloud/MarketingCloudConfig", typeof (global::Salesforce.MarketingCloud.Android.MarketingCloudConfig));


		/// <summary>
		/// Reader marked Obsolete, so using it produces an obsolete warning at build time. It calls
		/// the Java method literally named -deprecated_accessToken, and it returns the same type as
		/// AccessToken below; the other _deprecated_ readers pair with current readers in the same
		/// way.
		/// </summary>
		[global::Android.Runtime.Register("-deprecated_accessToken", "()Ljava/lang/String;", "")]
		[global::System.Obsolete (@"deprecated")]
		public unsafe string _deprecated_accessToken() {
			const string __id = "-deprecated_accessToken.()Ljava/lang/String;";
			// InvokeNonvirtualObjectMethod runs this exact Java class's method without virtual
			// dispatch and returns a local reference to the Java string, which may be a null
			// reference.
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			// GetString with TransferLocalRef copies the Java string into a .NET string and
			// releases the local reference. A null Java string comes back as a null .NET string,
			// not an exception.
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Boolean readers need no conversion step. The signature ()Z means no arguments and a
		/// boolean result, which arrives directly as a .NET bool and leaves no Java reference to
		/// release.
		/// </summary>
		[global::Android.Runtime.Register("-deprecated_analyticsEnabled", "()Z", "")]
		[global::System.Obsolete (@"deprecated")]
		public unsafe bool _deprecated_analyticsEnabled() {
			const string __id = "-deprecated_analyticsEnabled.()Z";
			return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
		}

		[global::Android.Runtime.Register("-deprecated_applicationId", "()Ljava/lang/String;", "")]
		[global::System.Obsolete (@"deprecated")]
		public unsafe string _deprecated_applicationId() {
			const string __id = "-deprecated_applicationId.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[global::Android.Runtime.Register("-deprecated_delayRegistrationUntilContactKeyIsSet", "()Z", "")]
		[global::System.Obsolete (@"deprecated")]
		public unsafe bool _deprecated_delayRegistrationUntilContactKeyIsSet() {
			const string __id = "-deprecated_delayRegistrationUntilContactKeyIsSet.()Z";
			return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
		}

		[global::Android.Runtime.Register("-deprecated_geofencingEnabled", "()Z", "")]
		[global::System.Obsolete (@"deprecated")]
		public unsafe bool _deprecated_geofencingEnabled() {
			const string __id = "-deprecated_geofencingEnabled.()Z";
			return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
		}

		[global::Android.Runtime.Register("-deprecated_inboxEnabled", "()Z", "")]
		[global::System.Obsolete (@"deprecated")]
		public unsafe bool _deprecated_inboxEnabled() {
			const string __id = "-deprecated_inboxEnabled.()Z";
			return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
		}

		[global::Android.Runtime.Register("-deprecated_markMessageReadOnInboxNotificationOpen", "()Z", "")]
		[global::System.Obsolete (@"deprecated")]
		public unsafe bool _deprecated_markMessageReadOnInboxNotificationOpen() {
			const string __id = "-deprecated_markMessageReadOnInboxNotificationOpen.()Z";
			return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
		}

		/// <summary>
		/// Same string path as the other string readers: a nonvirtual call, then GetString takes
		/// over and frees the local reference.
		/// </summary>
		[global::Android.Runtime.Register("-deprecated_marketingCloudServerUrl", "()Ljava/lang/String;", "")]
		[global::System.Obsolete (@"deprecated")]
		public unsafe string _deprecated_marketingCloudServerUrl() {
			const string __id = "-deprecated_marketingCloudServerUrl.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[global::Android.Runtime.Register("-deprecated_mid", "()Ljava/lang/String;", "")]
		[global::System.Obsolete (@"deprecated")]
		public unsafe string _deprecated_mid() {
			const string __id = "-deprecated_mid.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Object results take a different path from strings: GetObject with TransferLocalRef takes
		/// over the local reference and returns a managed wrapper of the requested type. It returns
		/// null when Java returns null.
		/// </summary>
		[global::Android.Runtime.Register("-deprecated_notificationCustomizationOptions", "()Lcom/salesforce/marketingcloud/notifications/NotificationCustomizationOptions;", "")]
		[global::System.Obsolete (@"deprecated")]
		public unsafe global::Salesforce.MarketingCloud.Android.Notifications.NotificationCustomizationOptions _deprecated_notificationCustomizationOptions() {
			const string __id = "-deprecated_notificationCustomizationOptions.()Lcom/salesforce/marketingcloud/notifications/NotificationCustomizationOptions;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.Notifications.NotificationCustomizationOptions> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[global::Android.Runtime.Register("-deprecated_piAnalyticsEnabled", "()Z", "")]
		[global::System.Obsolete (@"deprecated")]
		public unsafe bool _deprecated_piAnalyticsEnabled() {
			const string __id = "-deprecated_piAnalyticsEnabled.()Z";
			return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
		}

		[global::Android.Runtime.Register("-deprecated_proximityEnabled", "()Z", "")]
		[global::System.Obsolete (@"deprecated")]
		public unsafe bool _deprecated_proximityEnabled() {
			const string __id = "-deprecated_proximityEnabled.()Z";
			return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
		}

		[global::Android.Runtime.Register("-deprecated_proximityNotificationCustomizationOptions", "()Lcom/salesforce/marketingcloud/proximity/ProximityNotificationCustomizationOptions;", "")]
		[global::System.Obsolete (@"deprecated")]
		public unsafe global::Salesforce.MarketingCloud.Android.Proximity.ProximityNotificationCustomizationOptions _deprecated_proximityNotificationCustomizationOptions() {
			const string __id = "-deprecated_proximityNotificationCustomizationOptions.()Lcom/salesforce/marketingcloud/proximity/ProximityNotificationCustomizationOptions;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.Proximity.ProximityNotificationCustomizationOptions> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[global::Android.Runtime.Register("-deprecated_senderId", "()Ljava/lang/String;", "")]
		[global::System.Obsolete (@"deprecated")]
		public unsafe string _deprecated_senderId() {
			const string __id = "-deprecated_senderId.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Java types the result as the UrlHandler interface, so GetObject returns an IUrlHandler.
		/// If the handler is a managed object that was passed in earlier, GetObject can return that
		/// same managed instance instead of a new wrapper.
		/// </summary>
		[global::Android.Runtime.Register("-deprecated_urlHandler", "()Lcom/salesforce/marketingcloud/UrlHandler;", "")]
		[global::System.Obsolete (@"deprecated")]
		public unsafe global::Salesforce.MarketingCloud.Android.IUrlHandler _deprecated_urlHandler() {
			const string __id = "-deprecated_urlHandler.()Lcom/salesforce/marketingcloud/UrlHandler;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.IUrlHandler> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[global::Android.Runtime.Register("-deprecated_useLegacyPiIdentifier", "()Z", "")]
		[global::System.Obsolete (@"deprecated")]
		public unsafe bool _deprecated_useLegacyPiIdentifier() {
			const string __id = "-deprecated_useLegacyPiIdentifier.()Z";
			return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
		}

		/// <summary>
		/// Each call crosses into Java and reads the value again. A token changed on the Java side
		/// is therefore seen on the next call, and nothing here needs refreshing.
		/// </summary>
		[global::Android.Runtime.Register("accessToken", "()Ljava/lang/String;", "")]
		public unsafe string AccessToken()
		{
			const string __id = "accessToken.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[global::Android.Runtime.Register("analyticsEnabled", "()Z", "")]
		public unsafe bool AnalyticsEnabled()
		{
			const string __id = "analyticsEnabled.()Z";
			return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
		}

		/// <summary>
		/// The Builder has no setter for this value. Among the members shown, only Copy takes it as
		/// a parameter (appPackageName, at argument index 16).
		/// </summary>
		[global::Android.Runtime.Register("appPackageName", "()Ljava/lang/String;", "")]
		public unsafe string AppPackageName()
		{
			const string __id = "appPackageName.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Like AppPackageName, this has no Builder setter. Copy supplies it through appVersionName
		/// at argument index 17.
		/// </summary>
		[global::Android.Runtime.Register("appVersionName", "()Ljava/lang/String;", "")]
		public unsafe string AppVersionName()
		{
			const string __id = "appVersionName.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[global::Android.Runtime.Register("applicationId", "()Ljava/lang/String;", "")]
		public unsafe string ApplicationId()
		{
			const string __id = "applicationId.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Static entry point. StaticMethods calls the Java class's static builder method with no
		/// instance, so no this is passed. The returned Builder is where a setter chain that ends
		/// in Build usually starts. The managed name differs from the Java name builder because C#
		/// does not let this class have a member and a nested type that are both named Builder.
		/// </summary>
		[global::Android.Runtime.Register("builder", "()Lcom/salesforce/marketingcloud/MarketingCloudConfig$Builder;", "")]
		public static unsafe global::Salesforce.MarketingCloud.Android.MarketingCloudConfig.Builder InvokeBuilder()
		{
			const string __id = "builder.()Lcom/salesforce/marketingcloud/MarketingCloudConfig$Builder;";
			// The null argument list means the Java method takes no parameters, as the () in its
			// signature states.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			return global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.MarketingCloudConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// The numbered component readers follow the Kotlin data-class pattern used for
		/// destructuring. Each returns the value at its position, with the type given by its JNI
		/// signature: components 1 to 5 return strings.
		/// </summary>
		[global::Android.Runtime.Register("component1", "()Ljava/lang/String;", "")]
		public unsafe string Component1()
		{
			const string __id = "component1.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// In the text the numbers run 1, 10 to 16, then 2 to 9, but the Java positions are
		/// numeric. Components 6 to 13 return booleans (Z), 14 and 15 return option objects, and 16
		/// returns a URL handler.
		/// </summary>
		[global::Android.Runtime.Register("component10", "()Z", "")]
		public unsafe bool Component10()
		{
			const string __id = "component10.()Z";
			return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
		}

		[global::Android.Runtime.Register("component11", "()Z", "")]
		public unsafe bool Component11()
		{
			const string __id = "component11.()Z";
			return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
		}

		[global::Android.Runtime.Register("component12", "()Z", "")]
		public unsafe bool Component12()
		{
			const string __id = "component12.()Z";
			return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
		}

		[global::Android.Runtime.Register("component13", "()Z", "")]
		public unsafe bool Component13()
		{
			const string __id = "component13.()Z";
			return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
		}

		/// <summary>
		/// Object components are converted with GetObject, so a null Java value comes back as null
		/// and a non-null one as a wrapper that owns the reference.
		/// </summary>
		[global::Android.Runtime.Register("component14", "()Lcom/salesforce/marketingcloud/notifications/NotificationCustomizationOptions;", "")]
		public unsafe global::Salesforce.MarketingCloud.Android.Notifications.NotificationCustomizationOptions Component14()
		{
			const string __id = "component14.()Lcom/salesforce/marketingcloud/notifications/NotificationCustomizationOptions;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.Notifications.NotificationCustomizationOptions> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[global::Android.Runtime.Register("component15", "()Lcom/salesforce/marketingcloud/proximity/ProximityNotificationCustomizationOptions;", "")]
		public unsafe global::Salesforce.MarketingCloud.Android.Proximity.ProximityNotificationCustomizationOptions Component15()
		{
			const string __id = "component15.()Lcom/salesforce/marketingcloud/proximity/ProximityNotificationCustomizationOptions;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.Proximity.ProximityNotificationCustomizationOptions> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[global::Android.Runtime.Register("component16", "()Lcom/salesforce/marketingcloud/UrlHandler;", "")]
		public unsafe global::Salesforce.MarketingCloud.Android.IUrlHandler Component16()
		{
			const string __id = "component16.()Lcom/salesforce/marketingcloud/UrlHandler;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.IUrlHandler> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[global::Android.Runtime.Register("component2", "()Ljava/lang/String;", "")]
		public unsafe string Component2()
		{
			const string __id = "component2.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[global::Android.Runtime.Register("component3", "()Ljava/lang/String;", "")]
		public unsafe string Component3()
		{
			const string __id = "component3.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[global::Android.Runtime.Register("component4", "()Ljava/lang/String;", "")]
		public unsafe string Component4()
		{
			const string __id = "component4.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[global::Android.Runtime.Register("component5", "()Ljava/lang/String;", "")]
		public unsafe string Component5()
		{
			const string __id = "component5.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[global::Android.Runtime.Register("component6", "()Z", "")]
		public unsafe bool Component6()
		{
			const string __id = "component6.()Z";
			return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
		}

		[global::Android.Runtime.Register("component7", "()Z", "")]
		public unsafe bool Component7()
		{
			const string __id = "component7.()Z";
			return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
		}

		[global::Android.Runtime.Register("component8", "()Z", "")]
		public unsafe bool Component8()
		{
			const string __id = "component8.()Z";
			return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
		}

		[global::Android.Runtime.Register("component9", "()Z", "")]
		public unsafe bool Component9()
		{
			const string __id = "component9.()Z";
			return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
		}

		/// <summary>
		/// Asks Java for a config object built from this one's class with every value given here.
		/// All 19 arguments must be passed, because the binding has no optional parameters. A null
		/// string or object reaches Java as a Java null. The argument layout must follow the JNI
		/// signature exactly: five strings, eight booleans (the ZZZZZZZZ run), three objects, then
		/// three more strings.
		/// </summary>
		[global::Android.Runtime.Register("copy", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;ZZZZZZZZLcom/salesforce/marketingcloud/notifications/NotificationCustomizationOptions;Lcom/salesforce/marketingcloud/proximity/ProximityNotificationCustomizationOptions;Lcom/salesforce/marketingcloud/UrlHandler;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Lcom/salesforce/marketingcloud/MarketingCloudConfig;", "")]
		public unsafe global::Salesforce.MarketingCloud.Android.MarketingCloudConfig Copy(string applicationId, string accessToken, string senderId, string marketingCloudServerUrl, string mid, bool analyticsEnabled, bool geofencingEnabled, bool inboxEnabled, bool piAnalyticsEnabled, bool proximityEnabled, bool markMessageReadOnInboxNotificationOpen, bool delayRegistrationUntilContactKeyIsSet, bool useLegacyPiIdentifier, global::Salesforce.MarketingCloud.Android.Notifications.NotificationCustomizationOptions notificationCustomizationOptions, global::Salesforce.MarketingCloud.Android.Proximity.ProximityNotificationCustomizationOptions proximityNotificationCustomizationOptions, global::Salesforce.MarketingCloud.Android.IUrlHandler urlHandler, string appPackageName, string appVersionName, string predictiveIntelligenceServerUrl)
		{
			const string __id = "copy.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;ZZZZZZZZLcom/salesforce/marketingcloud/notifications/NotificationCustomizationOptions;Lcom/salesforce/marketingcloud/proximity/ProximityNotificationCustomizationOptions;Lcom/salesforce/marketingcloud/UrlHandler;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Lcom/salesforce/marketingcloud/MarketingCloudConfig;";
			// Each string becomes a new Java string local reference before the try block.
			// NewString returns IntPtr.Zero for a null argument, so a null .NET string is sent to
			// Java as null.
			IntPtr native_applicationId = global::Android.Runtime.JNIEnv.NewString (applicationId);
			IntPtr native_accessToken = global::Android.Runtime.JNIEnv.NewString (accessToken);
			IntPtr native_senderId = global::Android.Runtime.JNIEnv.NewString (senderId);
			IntPtr native_marketingCloudServerUrl = global::Android.Runtime.JNIEnv.NewString (marketingCloudServerUrl);
			IntPtr native_mid = global::Android.Runtime.JNIEnv.NewString (mid);
			IntPtr native_appPackageName = global::Android.Runtime.JNIEnv.NewString (appPackageName);
			IntPtr native_appVersionName = global::Android.Runtime.JNIEnv.NewString (appVersionName);
			IntPtr native_predictiveIntelligenceServerUrl = global::Android.Runtime.JNIEnv.NewString (predictiveIntelligenceServerUrl);
			try {
				// stackalloc puts the 19 argument slots on the stack for the length of the call.
				// The pointer must not outlive this method, which is why the body is unsafe.
				JniArgumentValue* __args = stackalloc JniArgumentValue [19];
				__args [0] = new JniArgumentValue (native_applicationId);
				__args [1] = new JniArgumentValue (native_accessToken);
				__args [2] = new JniArgumentValue (native_senderId);
				__args [3] = new JniArgumentValue (native_marketingCloudServerUrl);
				__args [4] = new JniArgumentValue (native_mid);
				// The booleans sit at indexes 5 to 12, matching the eight Z in the signature.
				// Swapping two of them still compiles, but Java would receive, for example,
				// geofencingEnabled in the first boolean position, where analyticsEnabled is
				// expected.
				__args [5] = new JniArgumentValue (analyticsEnabled);
				__args [6] = new JniArgumentValue (geofencingEnabled);
				__args [7] = new JniArgumentValue (inboxEnabled);
				__args [8] = new JniArgumentValue (piAnalyticsEnabled);
				__args [9] = new JniArgumentValue (proximityEnabled);
				__args [10] = new JniArgumentValue (markMessageReadOnInboxNotificationOpen);
				__args [11] = new JniArgumentValue (delayRegistrationUntilContactKeyIsSet);
				__args [12] = new JniArgumentValue (useLegacyPiIdentifier);
				// A null wrapper is sent as IntPtr.Zero, which Java sees as null. Otherwise the
				// wrapper's existing Handle is passed, so no new reference is made and none has to
				// be deleted.
				__args [13] = new JniArgumentValue ((notificationCustomizationOptions == null) ? IntPtr.Zero : ((global::Java.Lang.Object) notificationCustomizationOptions).Handle);
				__args [14] = new JniArgumentValue ((proximityNotificationCustomizationOptions == null) ? IntPtr.Zero : ((global::Java.Lang.Object) proximityNotificationCustomizationOptions).Handle);
				__args [15] = new JniArgumentValue ((urlHandler == null) ? IntPtr.Zero : ((global::Java.Lang.Object) urlHandler).Handle);
				// The last three strings go at indexes 16 to 18, after the three objects, because
				// that is where the signature places them; they are not grouped with the first
				// five strings.
				__args [16] = new JniArgumentValue (native_appPackageName);
				__args [17] = new JniArgumentValue (native_appVersionName);
				__args [18] = new JniArgumentValue (native_predictiveIntelligenceServerUrl);
				// The nonvirtual call returns a local reference to a config object, and GetObject
				// wraps it and takes over that reference.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.MarketingCloudConfig> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// The finally block deletes all eight string local references whether the call
				// returns normally or throws, so the Java strings made above are not left
				// referenced after Copy ends.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_applicationId);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_accessToken);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_senderId);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_marketingCloudServerUrl);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_mid);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_appPackageName);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_appVersionName);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_predictiveIntelligenceServerUrl);
				// GC.KeepAlive holds the three managed wrappers until the call has finished.
				// Without it the collector could finalize one of them and release its Java
				// reference while Java is still using the handle taken from it.
				GC.KeepAlive (notificationCustomizationOptions);
				GC.KeepAlive (proximityNotificationCustomizationOptions);
				GC.KeepAlive (urlHandler);
			}
		}

		[global::Android.Runtime.Register("delayRegistrationUntilContactKeyIsSet", "()Z", "")]
		public unsafe bool DelayRegistrationUntilContactKeyIsSet()
		{
			const string __id = "delayRegistrationUntilContactKeyIsSet.()Z";
			return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
		}

		[global::Android.Runtime.Register("geofencingEnabled", "()Z", "")]
		public unsafe bool GeofencingEnabled()
		{
			const string __id = "geofencingEnabled.()Z";
			return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
		}

		[global::Android.Runtime.Register("inboxEnabled", "()Z", "")]
		public unsafe bool InboxEnabled()
		{
			const string __id = "inboxEnabled.()Z";
			return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
		}

		/// <summary>
		/// Overrides the base PushModuleConfig method and forwards the context, the components and
		/// the ready listener to the Java init method, which returns nothing (V).
		/// </summary>
		[global::Android.Runtime.Register("init", "(Landroid/content/Context;Lcom/salesforce/marketingcloud/mellevex/MelleVexComponents;Lcom/salesforce/marketingcloud/mellevex/modules/ModuleReadyListener;)V", "")]
		public override unsafe void Init(global::Android.Content.Context context, global::Salesforce.MarketingCloud.Android.MELLEVEX.MelleVexComponents components, global::Salesforce.MarketingCloud.Android.Messages.MELLEVEX.Modules.IModuleReadyListener listener)
		{
			const string __id = "init.(Landroid/content/Context;Lcom/salesforce/marketingcloud/mellevex/MelleVexComponents;Lcom/salesforce/marketingcloud/mellevex/modules/ModuleReadyListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// Each argument is passed by its existing handle, or as IntPtr.Zero when it is
				// null, so no references are created here and only KeepAlive is needed in finally.
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue ((components == null) ? IntPtr.Zero : ((global::Java.Lang.Object) components).Handle);
				__args [2] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				// Unlike the readers, this uses InvokeAbstractVoidMethod, which dispatches
				// virtually on the Java object, so the Java object's own init implementation is
				// the one that runs.
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Keeps the three wrappers reachable until Java returns, for the same reason as in
				// Copy: their handles must stay valid for the whole call.
				GC.KeepAlive (context);
				GC.KeepAlive (components);
				GC.KeepAlive (listener);
			}
		}

		[global::Android.Runtime.Register("markMessageReadOnInboxNotificationOpen", "()Z", "")]
		public unsafe bool MarkMessageReadOnInboxNotificationOpen()
		{
			const string __id = "markMessageReadOnInboxNotificationOpen.()Z";
			return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
		}

		/// <summary>
		/// This value is set through SetMarketingCloudServerUrl on the Builder, or through Copy's
		/// marketingCloudServerUrl argument at index 3.
		/// </summary>
		[global::Android.Runtime.Register("marketingCloudServerUrl", "()Ljava/lang/String;", "")]
		public unsafe string MarketingCloudServerUrl()
		{
			const string __id = "marketingCloudServerUrl.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[global::Android.Runtime.Register("mid", "()Ljava/lang/String;", "")]
		public unsafe string Mid()
		{
			const string __id = "mid.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[global::Android.Runtime.Register("notificationCustomizationOptions", "()Lcom/salesforce/marketingcloud/notifications/NotificationCustomizationOptions;", "")]
		public unsafe global::Salesforce.MarketingCloud.Android.Notifications.NotificationCustomizationOptions NotificationCustomizationOptions()
		{
			const string __id = "notificationCustomizationOptions.()Lcom/salesforce/marketingcloud/notifications/NotificationCustomizationOptions;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.Notifications.NotificationCustomizationOptions> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[global::Android.Runtime.Register("piAnalyticsEnabled", "()Z", "")]
		public unsafe bool PiAnalyticsEnabled()
		{
			const string __id = "piAnalyticsEnabled.()Z";
			return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
		}

		/// <summary>
		/// The only Builder setter for this value is the obsolete-marked
		/// _setPredictiveIntelligenceServerUrl. Copy also supplies it through its last argument, at
		/// index 18.
		/// </summary>
		[global::Android.Runtime.Register("predictiveIntelligenceServerUrl", "()Ljava/lang/String;", "")]
		public unsafe string PredictiveIntelligenceServerUrl()
		{
			const string __id = "predictiveIntelligenceServerUrl.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[global::Android.Runtime.Register("proximityEnabled", "()Z", "")]
		public unsafe bool ProximityEnabled()
		{
			const string __id = "proximityEnabled.()Z";
			return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
		}

		/// <summary>
		/// The Builder sets this value through SetProximityNotificationOptions, whose name differs
		/// from this reader's name.
		/// </summary>
		[global::Android.Runtime.Register("proximityNotificationCustomizationOptions", "()Lcom/salesforce/marketingcloud/proximity/ProximityNotificationCustomizationOptions;", "")]
		public unsafe global::Salesforce.MarketingCloud.Android.Proximity.ProximityNotificationCustomizationOptions ProximityNotificationCustomizationOptions()
		{
			const string __id = "proximityNotificationCustomizationOptions.()Lcom/salesforce/marketingcloud/proximity/ProximityNotificationCustomizationOptions;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.Proximity.ProximityNotificationCustomizationOptions> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[global::Android.Runtime.Register("senderId", "()Ljava/lang/String;", "")]
		public unsafe string SenderId()
		{
			const string __id = "senderId.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Returns the Builder that the Java toBuilder method produces for this object, wrapped
		/// like any other object result. Calling its setters and then Build gives another config
		/// without passing all 19 values that Copy needs.
		/// </summary>
		[global::Android.Runtime.Register("toBuilder", "()Lcom/salesforce/marketingcloud/MarketingCloudConfig$Builder;", "")]
		public unsafe global::Salesforce.MarketingCloud.Android.MarketingCloudConfig.Builder ToBuilder()
		{
			const string __id = "toBuilder.()Lcom/salesforce/marketingcloud/MarketingCloudConfig$Builder;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.MarketingCloudConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Returns the handler given to SetUrlHandler or Copy, if any. It comes back as
		/// IUrlHandler, or null when Java holds none.
		/// </summary>
		[global::Android.Runtime.Register("urlHandler", "()Lcom/salesforce/marketingcloud/UrlHandler;", "")]
		public unsafe global::Salesforce.MarketingCloud.Android.IUrlHandler UrlHandler()
		{
			const string __id = "urlHandler.()Lcom/salesforce/marketingcloud/UrlHandler;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.IUrlHandler> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[global::Android.Runtime.Register("useLegacyPiIdentifier", "()Z", "")]
		public unsafe bool UseLegacyPiIdentifier()
		{
			const string __id = "useLegacyPiIdentifier.()Z";
			return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
		}
	}
}
