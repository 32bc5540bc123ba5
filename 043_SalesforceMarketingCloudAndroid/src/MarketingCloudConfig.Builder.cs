/*
 * Wraps the Java builder for the configuration so .NET code can fill in settings one call at a
 * time and then produce a MarketingCloudConfig with Build. Each setter turns its argument into a
 * JNI value, calls the Java setter through the shared _members table, and wraps the Builder that
 * Java returns, so calls can be chained, as in
 * InvokeBuilder().SetApplicationId(a).SetAccessToken(t).Build(context). String setters create a
 * Java string and then delete it, object setters pass the wrapper's handle and keep the wrapper
 * alive during the call, and boolean setters pass the value directly. All state lives in the Java
 * builder; this wrapper stores none.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Salesforce.MarketingCloud.Android
{
	public sealed partial class MarketingCloudConfig
	{
		// Metadata.xml XPath class reference: path="/api/package[@name='com.salesforce.marketingcloud']/class[@name='MarketingCloudConfig.Builder']"
		[global::Android.Runtime.Register("com/salesforce/marketingcloud/MarketingCloudConfig$Builder", DoNotGenerateAcw=true)]
		public sealed partial class Builder : global::Java.Lang.Object
		{
			/// <summary>
			/// JNI class handle of the nested Java builder class, named with a $ in the JNI path.
			/// It hides Java.Lang.Object's class_ref for code inside this type.
			/// </summary>
			internal static new IntPtr class_ref
			{
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Points base-class helpers at this builder's own method table rather than the one for
			/// Java.Lang.Object.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers
			{
				get { return _members; }
			}

			/// <summary>
			/// Class handle and, below, managed type for the Java.Interop runtime. Both come from
			/// _members, so they stay consistent with each other.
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
			/// The only constructor. Builder instances come from InvokeBuilder, ToBuilder,
			/// Companion.Builder or a setter's return value, and each wraps a Java object that Java
			/// already created.
			/// </summary>
			internal Builder(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

			/// <summary>
			/// Shared lookup table for the Java builder class. Each setter's "name.signature" key
			/// is resolved through it, and the signature's return type is the builder itself, which
			/// is what allows chaining.
			/// </summary>
			private static readonly global::Java.Interop.JniPeerMembers _members =  new global::Android.Runtime.XAPeerMembers ("com/salesforce/marketingcloud/MarketingCloudConfig$Builder", typeof (global::Salesforce.MarketingCloud.Android.MarketingCloudConfig.Builder));


			/// <summary>
			/// The Obsolete attribute with its diagnostic ID makes every use of this setter a
			/// build-time warning, which can be suppressed by that ID. At run time the method
			/// behaves like the other string setters.
			/// </summary>
			[global::System.Obsolete (@"While this member is 'public', Google considers it internal API and reserves the right to modify or delete it in the future. Use at your own risk.", DiagnosticId = "XAOBS001")]
			[global::Android.Runtime.Register("-setPredictiveIntelligenceServerUrl", "(Ljava/lang/String;)Lcom/salesforce/marketingcloud/MarketingCloudConfig$Builder;", "")]
			public unsafe global::Salesforce.MarketingCloud.Android.MarketingCloudConfig.Builder _setPredictiveIntelligenceServerUrl(string url)
			{
				const string __id = "-setPredictiveIntelligenceServerUrl.(Ljava/lang/String;)Lcom/salesforce/marketingcloud/MarketingCloudConfig$Builder;";
				// NewString creates the Java string, or returns IntPtr.Zero for null, before the
				// try block, so the finally block only deletes a reference that was actually made.
				IntPtr native_url = global::Android.Runtime.JNIEnv.NewString (url);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_url);
					// Java returns a builder, which GetObject wraps. When Java returns the object
					// it was called on, GetObject can return this same managed instance.
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.MarketingCloudConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_url);
				}
			}

			/// <summary>
			/// Ends the chain by passing the Context to the Java build method and wrapping the
			/// config that comes back. A null context is sent as IntPtr.Zero.
			/// </summary>
			[global::Android.Runtime.Register("build", "(Landroid/content/Context;)Lcom/salesforce/marketingcloud/MarketingCloudConfig;", "")]
			public unsafe global::Salesforce.MarketingCloud.Android.MarketingCloudConfig Build(global::Android.Content.Context context)
			{
				const string __id = "build.(Landroid/content/Context;)Lcom/salesforce/marketingcloud/MarketingCloudConfig;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.MarketingCloudConfig> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Keeps the context wrapper alive until Java has returned, so its handle stays
					// valid throughout build.
					GC.KeepAlive (context);
				}
			}

			/// <summary>
			/// Same string pattern as the other string setters: create a Java string, pass it, then
			/// delete the local reference in finally, even if the Java call throws.
			/// </summary>
			[global::Android.Runtime.Register("setAccessToken", "(Ljava/lang/String;)Lcom/salesforce/marketingcloud/MarketingCloudConfig$Builder;", "")]
			public unsafe global::Salesforce.MarketingCloud.Android.MarketingCloudConfig.Builder SetAccessToken(string accessToken)
			{
				const string __id = "setAccessToken.(Ljava/lang/String;)Lcom/salesforce/marketingcloud/MarketingCloudConfig$Builder;";
				IntPtr native_accessToken = global::Android.Runtime.JNIEnv.NewString (accessToken);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_accessToken);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.MarketingCloudConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_accessToken);
				}
			}

			/// <summary>
			/// Boolean setters have no try/finally, because the bool is copied into the argument
			/// slot and no Java reference is created that would need releasing or keeping alive.
			/// </summary>
			[global::Android.Runtime.Register("setAnalyticsEnabled", "(Z)Lcom/salesforce/marketingcloud/MarketingCloudConfig$Builder;", "")]
			public unsafe global::Salesforce.MarketingCloud.Android.MarketingCloudConfig.Builder SetAnalyticsEnabled(bool analyticsEnabled)
			{
				const string __id = "setAnalyticsEnabled.(Z)Lcom/salesforce/marketingcloud/MarketingCloudConfig$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (analyticsEnabled);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.MarketingCloudConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// String setter for the value that ApplicationId and Component readers later return. A
			/// null argument is sent as a Java null rather than being rejected here.
			/// </summary>
			[global::Android.Runtime.Register("setApplicationId", "(Ljava/lang/String;)Lcom/salesforce/marketingcloud/MarketingCloudConfig$Builder;", "")]
			public unsafe global::Salesforce.MarketingCloud.Android.MarketingCloudConfig.Builder SetApplicationId(string applicationId)
			{
				const string __id = "setApplicationId.(Ljava/lang/String;)Lcom/salesforce/marketingcloud/MarketingCloudConfig$Builder;";
				IntPtr native_applicationId = global::Android.Runtime.JNIEnv.NewString (applicationId);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_applicationId);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.MarketingCloudConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_applicationId);
				}
			}

			/// <summary>
			/// The parameter is named delay here, but the Java method it calls is
			/// setDelayRegistrationUntilContactKeyIsSet; DelayRegistrationUntilContactKeyIsSet on
			/// the config reads the value back.
			/// </summary>
			[global::Android.Runtime.Register("setDelayRegistrationUntilContactKeyIsSet", "(Z)Lcom/salesforce/marketingcloud/MarketingCloudConfig$Builder;", "")]
			public unsafe global::Salesforce.MarketingCloud.Android.MarketingCloudConfig.Builder SetDelayRegistrationUntilContactKeyIsSet(bool delay)
			{
				const string __id = "setDelayRegistrationUntilContactKeyIsSet.(Z)Lcom/salesforce/marketingcloud/MarketingCloudConfig$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (delay);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.MarketingCloudConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// The parameter name geofenceEnabled differs from the reader GeofencingEnabled. Only
			/// the position and the Z in the signature matter to Java.
			/// </summary>
			[global::Android.Runtime.Register("setGeofencingEnabled", "(Z)Lcom/salesforce/marketingcloud/MarketingCloudConfig$Builder;", "")]
			public unsafe global::Salesforce.MarketingCloud.Android.MarketingCloudConfig.Builder SetGeofencingEnabled(bool geofenceEnabled)
			{
				const string __id = "setGeofencingEnabled.(Z)Lcom/salesforce/marketingcloud/MarketingCloudConfig$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (geofenceEnabled);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.MarketingCloudConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			[global::Android.Runtime.Register("setInboxEnabled", "(Z)Lcom/salesforce/marketingcloud/MarketingCloudConfig$Builder;", "")]
			public unsafe global::Salesforce.MarketingCloud.Android.MarketingCloudConfig.Builder SetInboxEnabled(bool inboxEnabled)
			{
				const string __id = "setInboxEnabled.(Z)Lcom/salesforce/marketingcloud/MarketingCloudConfig$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (inboxEnabled);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.MarketingCloudConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Passes markRead as the single boolean argument, and
			/// MarkMessageReadOnInboxNotificationOpen on the config reads it back.
			/// </summary>
			[global::Android.Runtime.Register("setMarkMessageReadOnInboxNotificationOpen", "(Z)Lcom/salesforce/marketingcloud/MarketingCloudConfig$Builder;", "")]
			public unsafe global::Salesforce.MarketingCloud.Android.MarketingCloudConfig.Builder SetMarkMessageReadOnInboxNotificationOpen(bool markRead)
			{
				const string __id = "setMarkMessageReadOnInboxNotificationOpen.(Z)Lcom/salesforce/marketingcloud/MarketingCloudConfig$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (markRead);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.MarketingCloudConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// The server URL is sent as a plain Java string. No check or parsing is done on the
			/// managed side before the call.
			/// </summary>
			[global::Android.Runtime.Register("setMarketingCloudServerUrl", "(Ljava/lang/String;)Lcom/salesforce/marketingcloud/MarketingCloudConfig$Builder;", "")]
			public unsafe global::Salesforce.MarketingCloud.Android.MarketingCloudConfig.Builder SetMarketingCloudServerUrl(string marketingCloudServerUrl)
			{
				const string __id = "setMarketingCloudServerUrl.(Ljava/lang/String;)Lcom/salesforce/marketingcloud/MarketingCloudConfig$Builder;";
				IntPtr native_marketingCloudServerUrl = global::Android.Runtime.JNIEnv.NewString (marketingCloudServerUrl);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_marketingCloudServerUrl);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.MarketingCloudConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_marketingCloudServerUrl);
				}
			}

			/// <summary>
			/// Same create, pass and delete pattern as the other string setters; the value comes
			/// back through Mid on the config.
			/// </summary>
			[global::Android.Runtime.Register("setMid", "(Ljava/lang/String;)Lcom/salesforce/marketingcloud/MarketingCloudConfig$Builder;", "")]
			public unsafe global::Salesforce.MarketingCloud.Android.MarketingCloudConfig.Builder SetMid(string mid)
			{
				const string __id = "setMid.(Ljava/lang/String;)Lcom/salesforce/marketingcloud/MarketingCloudConfig$Builder;";
				IntPtr native_mid = global::Android.Runtime.JNIEnv.NewString (mid);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_mid);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.MarketingCloudConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_mid);
				}
			}

			/// <summary>
			/// Passes the options wrapper's existing handle, so no new reference is created and
			/// nothing is deleted. GC.KeepAlive in finally still keeps the wrapper from being
			/// collected before Java returns.
			/// </summary>
			[global::Android.Runtime.Register("setNotificationCustomizationOptions", "(Lcom/salesforce/marketingcloud/notifications/NotificationCustomizationOptions;)Lcom/salesforce/marketingcloud/MarketingCloudConfig$Builder;", "")]
			public unsafe global::Salesforce.MarketingCloud.Android.MarketingCloudConfig.Builder SetNotificationCustomizationOptions(global::Salesforce.MarketingCloud.Android.Notifications.NotificationCustomizationOptions options)
			{
				const string __id = "setNotificationCustomizationOptions.(Lcom/salesforce/marketingcloud/notifications/NotificationCustomizationOptions;)Lcom/salesforce/marketingcloud/MarketingCloudConfig$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The cast to Java.Lang.Object needs the options object to be a Java-backed
					// wrapper; a null argument skips the cast and is sent as IntPtr.Zero.
					__args [0] = new JniArgumentValue ((options == null) ? IntPtr.Zero : ((global::Java.Lang.Object) options).Handle);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.MarketingCloudConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					GC.KeepAlive (options);
				}
			}

			[global::Android.Runtime.Register("setPiAnalyticsEnabled", "(Z)Lcom/salesforce/marketingcloud/MarketingCloudConfig$Builder;", "")]
			public unsafe global::Salesforce.MarketingCloud.Android.MarketingCloudConfig.Builder SetPiAnalyticsEnabled(bool piAnalyticsEnabled)
			{
				const string __id = "setPiAnalyticsEnabled.(Z)Lcom/salesforce/marketingcloud/MarketingCloudConfig$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (piAnalyticsEnabled);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.MarketingCloudConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			[global::Android.Runtime.Register("setProximityEnabled", "(Z)Lcom/salesforce/marketingcloud/MarketingCloudConfig$Builder;", "")]
			public unsafe global::Salesforce.MarketingCloud.Android.MarketingCloudConfig.Builder SetProximityEnabled(bool proximityEnabled)
			{
				const string __id = "setProximityEnabled.(Z)Lcom/salesforce/marketingcloud/MarketingCloudConfig$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (proximityEnabled);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.MarketingCloudConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// The name SetProximityNotificationOptions differs from the reader
			/// ProximityNotificationCustomizationOptions, but both use the same Java options type
			/// in their signatures.
			/// </summary>
			[global::Android.Runtime.Register("setProximityNotificationOptions", "(Lcom/salesforce/marketingcloud/proximity/ProximityNotificationCustomizationOptions;)Lcom/salesforce/marketingcloud/MarketingCloudConfig$Builder;", "")]
			public unsafe global::Salesforce.MarketingCloud.Android.MarketingCloudConfig.Builder SetProximityNotificationOptions(global::Salesforce.MarketingCloud.Android.Proximity.ProximityNotificationCustomizationOptions options)
			{
				const string __id = "setProximityNotificationOptions.(Lcom/salesforce/marketingcloud/proximity/ProximityNotificationCustomizationOptions;)Lcom/salesforce/marketingcloud/MarketingCloudConfig$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((options == null) ? IntPtr.Zero : ((global::Java.Lang.Object) options).Handle);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.MarketingCloudConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					GC.KeepAlive (options);
				}
			}

			/// <summary>
			/// String setter using the usual pattern; SenderId on the config returns the value Java
			/// stored.
			/// </summary>
			[global::Android.Runtime.Register("setSenderId", "(Ljava/lang/String;)Lcom/salesforce/marketingcloud/MarketingCloudConfig$Builder;", "")]
			public unsafe global::Salesforce.MarketingCloud.Android.MarketingCloudConfig.Builder SetSenderId(string senderId)
			{
				const string __id = "setSenderId.(Ljava/lang/String;)Lcom/salesforce/marketingcloud/MarketingCloudConfig$Builder;";
				IntPtr native_senderId = global::Android.Runtime.JNIEnv.NewString (senderId);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_senderId);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.MarketingCloudConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_senderId);
				}
			}

			/// <summary>
			/// The urlHandler is cast to Java.Lang.Object before its handle is read. A non-null
			/// IUrlHandler implementation must therefore derive from Java.Lang.Object, or this line
			/// throws InvalidCastException before Java is called.
			/// </summary>
			[global::Android.Runtime.Register("setUrlHandler", "(Lcom/salesforce/marketingcloud/UrlHandler;)Lcom/salesforce/marketingcloud/MarketingCloudConfig$Builder;", "")]
			public unsafe global::Salesforce.MarketingCloud.Android.MarketingCloudConfig.Builder SetUrlHandler(global::Salesforce.MarketingCloud.Android.IUrlHandler urlHandler)
			{
				const string __id = "setUrlHandler.(Lcom/salesforce/marketingcloud/UrlHandler;)Lcom/salesforce/marketingcloud/MarketingCloudConfig$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((urlHandler == null) ? IntPtr.Zero : ((global::Java.Lang.Object) urlHandler).Handle);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.MarketingCloudConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					GC.KeepAlive (urlHandler);
				}
			}

			/// <summary>
			/// The last boolean setter. It has the same direct-value shape as the others and
			/// returns the builder for further chaining.
			/// </summary>
			[global::Android.Runtime.Register("setUseLegacyPiIdentifier", "(Z)Lcom/salesforce/marketingcloud/MarketingCloudConfig$Builder;", "")]
			public unsafe global::Salesforce.MarketingCloud.Android.MarketingCloudConfig.Builder SetUseLegacyPiIdentifier(bool useLegacyPiIdentifier)
			{
				const string __id = "setUseLegacyPiIdentifier.(Z)Lcom/salesforce/marketingcloud/MarketingCloudConfig$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (useLegacyPiIdentifier);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.MarketingCloudConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
