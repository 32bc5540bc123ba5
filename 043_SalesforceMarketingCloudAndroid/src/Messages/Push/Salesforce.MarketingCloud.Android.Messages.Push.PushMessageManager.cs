/*
 * Lets C# code and the Java PushMessageManager class call into each other. Calls from C# reach
 * Java in two ways: the static IsMarketingCloudPush turns a dictionary into a java.util.Map and
 * invokes the static Java method, and the abstract members are meant to be overridden by a managed
 * subclass. When Java calls one of those overridden methods, the runtime asks the matching
 * Get…Handler method for a cached delegate, and the n_… method it wraps finds the managed object
 * and forwards the call. Each listener interface has two helpers: an invoker lets C# call a Java
 * listener object, and an implementor lets Java raise a C# event handler. JNI lookups for the
 * outer class go through the static _members table, which is tied to the Java class name.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Salesforce.MarketingCloud.Android.Messages.Push {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.push']/class[@name='PushMessageManager']"
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/messages/push/PushMessageManager", DoNotGenerateAcw=true)]
	public abstract class PushMessageManager : global::Java.Lang.Object {
		/// <summary>
		/// These five constants mirror string fields of the Java class, and the RegisterField
		/// attribute names the Java field each one copies. Because they are C# const, every
		/// assembly that uses them compiles the literal in. If the Java side changes a value, code
		/// built against these constants keeps the old text until it is recompiled.
		/// </summary>
		[global::System.Obsolete ("While this member is 'public', Google considers it internal API and reserves the right to modify or delete it in the future. Use at your own risk.", DiagnosticId = "XAOBS001")]
		[global::Android.Runtime.RegisterField ("e")]
		public const string E = @"com.salesforce.marketingcloud.messages.push.TOKEN_REFRESHED";
		[global::System.Obsolete ("While this member is 'public', Google considers it internal API and reserves the right to modify or delete it in the future. Use at your own risk.", DiagnosticId = "XAOBS001")]
		[global::Android.Runtime.RegisterField ("f")]
		public const string F = @"com.salesforce.marketingcloud.push.TOKEN_REFRESH_SUCCESSFUL";
		[global::System.Obsolete ("While this member is 'public', Google considers it internal API and reserves the right to modify or delete it in the future. Use at your own risk.", DiagnosticId = "XAOBS001")]
		[global::Android.Runtime.RegisterField ("g")]
		public const string G = @"com.salesforce.marketingcloud.push.TOKEN_SENDER_ID";
		[global::System.Obsolete ("While this member is 'public', Google considers it internal API and reserves the right to modify or delete it in the future. Use at your own risk.", DiagnosticId = "XAOBS001")]
		[global::Android.Runtime.RegisterField ("h")]
		public const string H = @"com.salesforce.marketingcloud.notifications.PUSH_ENABLED";
		[global::System.Obsolete ("While this member is 'public', Google considers it internal API and reserves the right to modify or delete it in the future. Use at your own risk.", DiagnosticId = "XAOBS001")]
		[global::Android.Runtime.RegisterField ("i")]
		public const string I = @"com.salesforce.marketingcloud.push.TOKEN";
		/// <summary>
		/// Static cache for the delegate that Java's isPushEnabled reaches. It is shared by every
		/// instance and every subclass, and stays null until the runtime first asks for it.
		/// </summary>
		static Delegate? cb_isPushEnabled;
#pragma warning disable 0169
		/// <summary>
		/// The runtime finds this method through the connector name in the Register attribute on
		/// the IsPushEnabled getter, so the method name must stay exactly as written. It creates
		/// the JNI wrapper delegate once and returns the cached one after that.
		/// </summary>
		static Delegate GetIsPushEnabledHandler ()
		{
			if (cb_isPushEnabled is null)
				cb_isPushEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsPushEnabled);
			return cb_isPushEnabled;
		}

		/// <summary>
		/// Java calls this when a managed subclass overrides isPushEnabled. It maps the Java
		/// this-handle back to its managed object and reads the virtual IsPushEnabled property, so
		/// the subclass override supplies the answer. A JNI boolean return needs no further
		/// marshalling.
		/// </summary>
		static bool n_IsPushEnabled (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because the handle belongs to the current JNI call frame, and
			// the managed side must not delete it. The null-forgiving operator assumes a managed
			// peer already exists for the Java object.
			global::Salesforce.MarketingCloud.Android.Messages.Push.PushMessageManager __this = global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.Messages.Push.PushMessageManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsPushEnabled;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for Java's getPushDebugInfo, created on first request by the handler
		/// below.
		/// </summary>
		static Delegate? cb_getPushDebugInfo;
#pragma warning disable 0169
		/// <summary>
		/// The runtime reaches this through the name GetGetPushDebugInfoHandler in the Register
		/// attribute on the PushDebugInfo getter.
		/// </summary>
		static Delegate GetGetPushDebugInfoHandler ()
		{
			if (cb_getPushDebugInfo is null)
				cb_getPushDebugInfo = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPushDebugInfo);
			return cb_getPushDebugInfo;
		}

		/// <summary>
		/// Reads the subclass's PushDebugInfo and hands the JSONObject back to Java as a new local
		/// reference. Java owns that reference once the native method returns.
		/// </summary>
		static IntPtr n_GetPushDebugInfo (IntPtr jnienv, IntPtr native__this)
		{
			global::Salesforce.MarketingCloud.Android.Messages.Push.PushMessageManager __this = global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.Messages.Push.PushMessageManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.PushDebugInfo);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for Java's getPushToken, built lazily by GetGetPushTokenHandler.
		/// </summary>
		static Delegate? cb_getPushToken;
#pragma warning disable 0169
		/// <summary>
		/// Named by the Register attribute on the PushToken getter, so renaming it breaks the
		/// Java-to-C# link.
		/// </summary>
		static Delegate GetGetPushTokenHandler ()
		{
			if (cb_getPushToken is null)
				cb_getPushToken = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPushToken);
			return cb_getPushToken;
		}

		/// <summary>
		/// Converts the managed token string into a fresh Java string. JNIEnv.NewString creates a
		/// new Java object, so Java sees a copy and not the managed string itself.
		/// </summary>
		static IntPtr n_GetPushToken (IntPtr jnienv, IntPtr native__this)
		{
			global::Salesforce.MarketingCloud.Android.Messages.Push.PushMessageManager __this = global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.Messages.Push.PushMessageManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.PushToken);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for Java's setPushToken, built lazily by the handler below.
		/// </summary>
		static Delegate? cb_setPushToken_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Named by the Register attribute on the PushToken setter.
		/// </summary>
		static Delegate GetSetPushToken_Ljava_lang_String_Handler ()
		{
			if (cb_setPushToken_Ljava_lang_String_ is null)
				cb_setPushToken_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetPushToken_Ljava_lang_String_);
			return cb_setPushToken_Ljava_lang_String_;
		}

		/// <summary>
		/// Java calls this when a managed subclass overrides setPushToken. The Java string is
		/// copied into a managed string before the subclass setter runs.
		/// </summary>
		static void n_SetPushToken_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Salesforce.MarketingCloud.Android.Messages.Push.PushMessageManager __this = global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.Messages.Push.PushMessageManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// GetString copies the characters out of the Java string. DoNotTransfer leaves the
			// argument reference for the JNI frame to release, so it is not deleted here.
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.PushToken = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.push']/class[@name='PushMessageManager']/method[@name='isMarketingCloudPush' and count(parameter)=1 and parameter[1][@type='java.util.Map&lt;java.lang.String, java.lang.String&gt;']]"
		[global::Android.Runtime.Register ("isMarketingCloudPush", "(Ljava/util/Map;)Z", "")]
		public unsafe static bool IsMarketingCloudPush (global::System.Collections.Generic.IDictionary<string, string>? p0)
		{
			// Builds a local java.util.Map reference from the managed dictionary. The finally
			// block must delete that reference even if the Java call throws, or local references
			// pile up in the current JNI frame.
			IntPtr native_p0 = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (p0);
			try {
				// A single JNI argument slot on the stack holds the map handle for the static
				// call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// The lookup string pairs the Java method name with its JNI signature, Map in and
				// boolean out. Both must match the Java method exactly or the call fails to
				// resolve at run time.
				var __rm = _members.StaticMethods.InvokeBooleanMethod ("isMarketingCloudPush.(Ljava/util/Map;)Z", __args);
				return __rm;
			} finally {
				// Releases the local map reference made above, after the Java call has finished
				// with it.
				JNIEnv.DeleteLocalRef (native_p0);
				// Keeps the managed dictionary reachable until after the Java call, so it cannot
				// be collected while Java may still be reading through the handle made from it.
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.push']/class[@name='PushMessageManager']/method[@name='registerSilentPushListener' and count(parameter)=1 and parameter[1][@type='com.salesforce.marketingcloud.messages.push.PushMessageManager.SilentPushListener']]"
		[global::Android.Runtime.Register ("registerSilentPushListener", "(Lcom/salesforce/marketingcloud/messages/push/PushMessageManager$SilentPushListener;)V", "GetRegisterSilentPushListener_Lcom_salesforce_marketingcloud_messages_push_PushMessageManager_SilentPushListener_Handler")]
		public abstract void RegisterSilentPushListener (global::Salesforce.MarketingCloud.Android.Messages.Push.PushMessageManager.ISilentPushListener? p0);

		/// <summary>
		/// Cached delegate for Java's registerSilentPushListener, shared by all instances.
		/// </summary>
		static Delegate? cb_registerSilentPushListener_Lcom_salesforce_marketingcloud_messages_push_PushMessageManager_SilentPushListener_;
		/// <summary>
		/// Named by the third argument of the Register attribute on RegisterSilentPushListener. The
		/// runtime calls it when binding the native method for a managed subclass.
		/// </summary>
		static Delegate GetRegisterSilentPushListener_Lcom_salesforce_marketingcloud_messages_push_PushMessageManager_SilentPushListener_Handler ()
		{
			if (cb_registerSilentPushListener_Lcom_salesforce_marketingcloud_messages_push_PushMessageManager_SilentPushListener_ is null)
				cb_registerSilentPushListener_Lcom_salesforce_marketingcloud_messages_push_PushMessageManager_SilentPushListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_RegisterSilentPushListener_Lcom_salesforce_marketingcloud_messages_push_PushMessageManager_SilentPushListener_);
			return cb_registerSilentPushListener_Lcom_salesforce_marketingcloud_messages_push_PushMessageManager_SilentPushListener_;
		}

		/// <summary>
		/// Java calls this on a managed subclass. The listener handle is turned into a managed
		/// ISilentPushListener before the abstract RegisterSilentPushListener override runs.
		/// </summary>
		static void n_RegisterSilentPushListener_Lcom_salesforce_marketingcloud_messages_push_PushMessageManager_SilentPushListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Salesforce.MarketingCloud.Android.Messages.Push.PushMessageManager __this = global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.Messages.Push.PushMessageManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// GetObject returns the managed peer if the Java listener already has one. Otherwise
			// it wraps the handle in the ISilentPushListenerInvoker named on the interface's
			// Register attribute. A null handle gives a null listener.
			global::Salesforce.MarketingCloud.Android.Messages.Push.PushMessageManager.ISilentPushListener? p0 = global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.Messages.Push.PushMessageManager.ISilentPushListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.RegisterSilentPushListener (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.push']/class[@name='PushMessageManager']/method[@name='registerTokenRefreshListener' and count(parameter)=1 and parameter[1][@type='com.salesforce.marketingcloud.messages.push.PushMessageManager.PushTokenRefreshListener']]"
		[global::Android.Runtime.Register ("registerTokenRefreshListener", "(Lcom/salesforce/marketingcloud/messages/push/PushMessageManager$PushTokenRefreshListener;)V", "GetRegisterTokenRefreshListener_Lcom_salesforce_marketingcloud_messages_push_PushMessageManager_PushTokenRefreshListener_Handler")]
		public abstract void RegisterTokenRefreshListener (global::Salesforce.MarketingCloud.Android.Messages.Push.PushMessageManager.IPushTokenRefreshListener? p0);

		/// <summary>
		/// Cached delegate for Java's registerTokenRefreshListener.
		/// </summary>
		static Delegate? cb_registerTokenRefreshListener_Lcom_salesforce_marketingcloud_messages_push_PushMessageManager_PushTokenRefreshListener_;
		/// <summary>
		/// Named by the Register attribute on RegisterTokenRefreshListener, and built once on first
		/// request.
		/// </summary>
		static Delegate GetRegisterTokenRefreshListener_Lcom_salesforce_marketingcloud_messages_push_PushMessageManager_PushTokenRefreshListener_Handler ()
		{
			if (cb_registerTokenRefreshListener_Lcom_salesforce_marketingcloud_messages_push_PushMessageManager_PushTokenRefreshListener_ is null)
				cb_registerTokenRefreshListener_Lcom_salesforce_marketingcloud_messages_push_PushMessageManager_PushTokenRefreshListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_RegisterTokenRefreshListener_Lcom_salesforce_marketingcloud_messages_push_PushMessageManager_PushTokenRefreshListener_);
			return cb_registerTokenRefreshListener_Lcom_salesforce_marketingcloud_messages_push_PushMessageManager_PushTokenRefreshListener_;
		}

		/// <summary>
		/// Java calls this on a managed subclass. It converts the Java listener to
		/// IPushTokenRefreshListener and forwards it to the override.
		/// </summary>
		static void n_RegisterTokenRefreshListener_Lcom_salesforce_marketingcloud_messages_push_PushMessageManager_PushTokenRefreshListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Salesforce.MarketingCloud.Android.Messages.Push.PushMessageManager __this = global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.Messages.Push.PushMessageManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Resolves to an existing managed peer, or to a new IPushTokenRefreshListenerInvoker
			// if there is none, and borrows the handle without taking ownership.
			global::Salesforce.MarketingCloud.Android.Messages.Push.PushMessageManager.IPushTokenRefreshListener? p0 = global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.Messages.Push.PushMessageManager.IPushTokenRefreshListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.RegisterTokenRefreshListener (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.push']/class[@name='PushMessageManager']/method[@name='unregisterSilentPushListener' and count(parameter)=1 and parameter[1][@type='com.salesforce.marketingcloud.messages.push.PushMessageManager.SilentPushListener']]"
		[global::Android.Runtime.Register ("unregisterSilentPushListener", "(Lcom/salesforce/marketingcloud/messages/push/PushMessageManager$SilentPushListener;)V", "GetUnregisterSilentPushListener_Lcom_salesforce_marketingcloud_messages_push_PushMessageManager_SilentPushListener_Handler")]
		public abstract void UnregisterSilentPushListener (global::Salesforce.MarketingCloud.Android.Messages.Push.PushMessageManager.ISilentPushListener? p0);

		/// <summary>
		/// Cached delegate for Java's unregisterSilentPushListener.
		/// </summary>
		static Delegate? cb_unregisterSilentPushListener_Lcom_salesforce_marketingcloud_messages_push_PushMessageManager_SilentPushListener_;
		/// <summary>
		/// Named by the Register attribute on UnregisterSilentPushListener.
		/// </summary>
		static Delegate GetUnregisterSilentPushListener_Lcom_salesforce_marketingcloud_messages_push_PushMessageManager_SilentPushListener_Handler ()
		{
			if (cb_unregisterSilentPushListener_Lcom_salesforce_marketingcloud_messages_push_PushMessageManager_SilentPushListener_ is null)
				cb_unregisterSilentPushListener_Lcom_salesforce_marketingcloud_messages_push_PushMessageManager_SilentPushListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_UnregisterSilentPushListener_Lcom_salesforce_marketingcloud_messages_push_PushMessageManager_SilentPushListener_);
			return cb_unregisterSilentPushListener_Lcom_salesforce_marketingcloud_messages_push_PushMessageManager_SilentPushListener_;
		}

		/// <summary>
		/// Mirrors the register path: the Java listener is resolved to a managed
		/// ISilentPushListener and handed to the subclass override.
		/// </summary>
		static void n_UnregisterSilentPushListener_Lcom_salesforce_marketingcloud_messages_push_PushMessageManager_SilentPushListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Salesforce.MarketingCloud.Android.Messages.Push.PushMessageManager __this = global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.Messages.Push.PushMessageManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Salesforce.MarketingCloud.Android.Messages.Push.PushMessageManager.ISilentPushListener? p0 = global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.Messages.Push.PushMessageManager.ISilentPushListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.UnregisterSilentPushListener (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.push']/class[@name='PushMessageManager']/method[@name='unregisterTokenRefreshListener' and count(parameter)=1 and parameter[1][@type='com.salesforce.marketingcloud.messages.push.PushMessageManager.PushTokenRefreshListener']]"
		[global::Android.Runtime.Register ("unregisterTokenRefreshListener", "(Lcom/salesforce/marketingcloud/messages/push/PushMessageManager$PushTokenRefreshListener;)V", "GetUnregisterTokenRefreshListener_Lcom_salesforce_marketingcloud_messages_push_PushMessageManager_PushTokenRefreshListener_Handler")]
		public abstract void UnregisterTokenRefreshListener (global::Salesforce.MarketingCloud.Android.Messages.Push.PushMessageManager.IPushTokenRefreshListener? p0);

		/// <summary>
		/// Cached delegate for Java's unregisterTokenRefreshListener.
		/// </summary>
		static Delegate? cb_unregisterTokenRefreshListener_Lcom_salesforce_marketingcloud_messages_push_PushMessageManager_PushTokenRefreshListener_;
		/// <summary>
		/// Named by the Register attribute on UnregisterTokenRefreshListener.
		/// </summary>
		static Delegate GetUnregisterTokenRefreshListener_Lcom_salesforce_marketingcloud_messages_push_PushMessageManager_PushTokenRefreshListener_Handler ()
		{
			if (cb_unregisterTokenRefreshListener_Lcom_salesforce_marketingcloud_messages_push_PushMessageManager_PushTokenRefreshListener_ is null)
				cb_unregisterTokenRefreshListener_Lcom_salesforce_marketingcloud_messages_push_PushMessageManager_PushTokenRefreshListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_UnregisterTokenRefreshListener_Lcom_salesforce_marketingcloud_messages_push_PushMessageManager_PushTokenRefreshListener_);
			return cb_unregisterTokenRefreshListener_Lcom_salesforce_marketingcloud_messages_push_PushMessageManager_PushTokenRefreshListener_;
		}

		/// <summary>
		/// Mirrors the token-refresh register path, forwarding the resolved listener to the
		/// UnregisterTokenRefreshListener override.
		/// </summary>
		static void n_UnregisterTokenRefreshListener_Lcom_salesforce_marketingcloud_messages_push_PushMessageManager_PushTokenRefreshListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Salesforce.MarketingCloud.Android.Messages.Push.PushMessageManager __this = global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.Messages.Push.PushMessageManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Salesforce.MarketingCloud.Android.Messages.Push.PushMessageManager.IPushTokenRefreshListener? p0 = global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.Messages.Push.PushMessageManager.IPushTokenRefreshListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.UnregisterTokenRefreshListener (p0);
		}
#pragma warning disable 0169
		/// <summary>
		/// Cached delegate for Java's disablePush, which takes no arguments and returns nothing.
		/// </summary>
		static Delegate? cb_disablePush;
		/// <summary>
		/// Named by the Register attribute on DisablePush.
		/// </summary>
		static Delegate GetDisablePushHandler ()
		{
			if (cb_disablePush is null)
				cb_disablePush = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_DisablePush);
			return cb_disablePush;
		}

		/// <summary>
		/// Java calls this on a managed subclass. It finds the managed object and runs its
		/// DisablePush override.
		/// </summary>
		static void n_DisablePush (IntPtr jnienv, IntPtr native__this)
		{
			global::Salesforce.MarketingCloud.Android.Messages.Push.PushMessageManager __this = global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.Messages.Push.PushMessageManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.DisablePush ();
		}

		/// <summary>
		/// Cached delegate for Java's enablePush.
		/// </summary>
		static Delegate? cb_enablePush;
		/// <summary>
		/// Named by the Register attribute on EnablePush.
		/// </summary>
		static Delegate GetEnablePushHandler ()
		{
			if (cb_enablePush is null)
				cb_enablePush = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_EnablePush);
			return cb_enablePush;
		}

		/// <summary>
		/// Forwards Java's enablePush to the managed EnablePush override.
		/// </summary>
		static void n_EnablePush (IntPtr jnienv, IntPtr native__this)
		{
			global::Salesforce.MarketingCloud.Android.Messages.Push.PushMessageManager __this = global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.Messages.Push.PushMessageManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.EnablePush ();
		}

		/// <summary>
		/// Cached delegate for Java's handleMessage, which takes a map and returns a boolean.
		/// </summary>
		static Delegate? cb_handleMessage_Ljava_util_Map_;
		/// <summary>
		/// Named by the Register attribute on HandleMessage.
		/// </summary>
		static Delegate GetHandleMessage_Ljava_util_Map_Handler ()
		{
			if (cb_handleMessage_Ljava_util_Map_ is null)
				cb_handleMessage_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_HandleMessage_Ljava_util_Map_);
			return cb_handleMessage_Ljava_util_Map_;
		}

		/// <summary>
		/// Java calls this on a managed subclass. It wraps the incoming java.util.Map as a managed
		/// dictionary, passes it to the HandleMessage override, and returns that override's result
		/// to Java.
		/// </summary>
		static bool n_HandleMessage_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Salesforce.MarketingCloud.Android.Messages.Push.PushMessageManager __this = global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.Messages.Push.PushMessageManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// FromJniHandle wraps the Java map in a managed dictionary. DoNotTransfer leaves the
			// argument reference owned by the JNI frame.
			global::System.Collections.Generic.IDictionary<string, string>? p0 = global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __result = __this.HandleMessage (p0);
			return __result;
		}
#pragma warning restore 0169

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.push']/class[@name='PushMessageManager']/constructor[@name='PushMessageManager' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe PushMessageManager () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means the Java object already exists, for example when Java created
			// it and the runtime is now building the managed peer. Creating a second Java instance
			// here would orphan one of the two.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Starts a Java instance for the object's actual runtime type, not just
			// PushMessageManager, so a managed subclass gets its own Java-side class.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
			// Takes ownership of the local reference from StartCreateInstance. TransferLocalRef
			// lets SetHandle turn it into the reference this object keeps and release the local
			// one.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the Java no-argument constructor only after SetHandle, so the handle is already
			// attached if the Java constructor calls back into managed overrides.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// One lookup table per class binds this type to its Java class name. The static method
		/// call and the constructor both resolve through it, so the name must match the Java class
		/// exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/messages/push/PushMessageManager", typeof (global::Salesforce.MarketingCloud.Android.Messages.Push.PushMessageManager));

		/// <summary>
		/// The JNI class handle for PushMessageManager. It is internal and hides the base class's
		/// member of the same name.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object without creating a new one. The transfer value decides
		/// whether this wrapper takes over the given reference.
		/// </summary>
		protected PushMessageManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Subclasses supply this value. Java's isPushEnabled reaches it through
		/// GetIsPushEnabledHandler.
		/// </summary>
		public abstract bool IsPushEnabled {
			[global::Android.Runtime.Register ("isPushEnabled", "()Z", "GetIsPushEnabledHandler")] get;
		}

		/// <summary>
		/// May be null. When Java calls getPushDebugInfo, the result is returned as a local
		/// reference through n_GetPushDebugInfo.
		/// </summary>
		public abstract global::Org.Json.JSONObject? PushDebugInfo {
			[global::Android.Runtime.Register ("getPushDebugInfo", "()Lorg/json/JSONObject;", "GetGetPushDebugInfoHandler")] get;
		}

		/// <summary>
		/// Each accessor has its own Java method and handler, so a subclass can override getter and
		/// setter separately. Values cross JNI as copied strings.
		/// </summary>
		public abstract string? PushToken {
			[global::Android.Runtime.Register ("getPushToken", "()Ljava/lang/String;", "GetGetPushTokenHandler")] get;
			[global::Android.Runtime.Register ("setPushToken", "(Ljava/lang/String;)V", "GetSetPushToken_Ljava_lang_String_Handler")] set;
		}

		/// <summary>
		/// <para>Disables to push notification feature, and all subsequent messages that are sent to this device will not show Push notifications.</para>
		/// </summary>
		[global::Android.Runtime.Register ("disablePush", "()V", "GetDisablePushHandler")]
		public abstract void DisablePush ();

		/// <summary>
		/// <para>Enables the push notification feature.</para>
		/// </summary>
		[global::Android.Runtime.Register ("enablePush", "()V", "GetEnablePushHandler")]
		public abstract void EnablePush ();

		/// <summary>
		/// Java's handleMessage reaches the override through
		/// GetHandleMessage_Ljava_util_Map_Handler. The map argument arrives as a wrapped managed
		/// dictionary.
		/// </summary>
		[global::Android.Runtime.Register ("handleMessage", "(Ljava/util/Map;)Z", "GetHandleMessage_Ljava_util_Map_Handler")]
		public abstract bool HandleMessage (global::System.Collections.Generic.IDictionary<string, string>? p0);

		/// <summary>
		/// A Java-callable object that turns onTokenRefreshed calls into a C# EventHandler call.
		/// The Register attribute gives it its own Java class name, so Java can hold it as a
		/// PushTokenRefreshListener.
		/// </summary>
		[global::Android.Runtime.Register ("mono/com/salesforce/marketingcloud/messages/push/PushMessageManager_PushTokenRefreshListenerImplementor")]
		internal sealed class IPushTokenRefreshListenerImplementor : global::Java.Lang.Object, global::Salesforce.MarketingCloud.Android.Messages.Push.PushMessageManager.IPushTokenRefreshListener {
			/// <summary>
			/// Passed as the sender argument to every handler call. It is set only when this
			/// constructor creates the Java instance itself.
			/// </summary>
			object sender;

			/// <summary>
			/// A delegate that may hold several handlers. When it is null, OnTokenRefreshed does
			/// nothing.
			/// </summary>
			public EventHandler<global::Salesforce.MarketingCloud.Android.Messages.Push.PushMessageManager.PushTokenRefreshEventArgs>? Handler;

			/// <summary>
			/// Follows the same create-once steps as the outer constructor, then records the sender
			/// used in later events.
			/// </summary>
			public unsafe IPushTokenRefreshListenerImplementor (object sender) : base (
				IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
					return;

				var __r = JniPeerMembers.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				JniPeerMembers.InstanceMethods.FinishCreateInstance ("()V", this, null);
				this.sender = sender;
			}

			/// <summary>
			/// Reads Handler into a local first, so a handler removed on another thread between the
			/// null check and the call cannot cause a null invocation. A token refresh to "abc"
			/// reaches each handler with P0 equal to "abc".
			/// </summary>
			public void OnTokenRefreshed (string? p0)
			{
				EventHandler<global::Salesforce.MarketingCloud.Android.Messages.Push.PushMessageManager.PushTokenRefreshEventArgs>? __h = Handler;
				if (__h != null)
					__h (sender, new global::Salesforce.MarketingCloud.Android.Messages.Push.PushMessageManager.PushTokenRefreshEventArgs (p0));
			}

			/// <summary>
			/// Returns true once every handler has been removed. Code that removes handlers can use
			/// this to tell when the listener has none left.
			/// </summary>
			internal static bool __IsEmpty (global::Salesforce.MarketingCloud.Android.Messages.Push.PushMessageManager.IPushTokenRefreshListenerImplementor value)
			{
				return value.Handler == null;
			}
		}

		/// <summary>
		/// Java-callable object that turns silentPushReceived calls into a C# EventHandler call
		/// carrying the message map.
		/// </summary>
		[global::Android.Runtime.Register ("mono/com/salesforce/marketingcloud/messages/push/PushMessageManager_SilentPushListenerImplementor")]
		internal sealed class ISilentPushListenerImplementor : global::Java.Lang.Object, global::Salesforce.MarketingCloud.Android.Messages.Push.PushMessageManager.ISilentPushListener {
			/// <summary>
			/// Sender passed to every handler, set only when this constructor creates the Java
			/// instance.
			/// </summary>
			object sender;

			/// <summary>
			/// Combined handler delegate. A silent push with no handlers attached is dropped here.
			/// </summary>
			public EventHandler<global::Salesforce.MarketingCloud.Android.Messages.Push.PushMessageManager.SilentPushEventArgs>? Handler;

			/// <summary>
			/// Creates the Java instance unless a handle already exists, then stores the sender.
			/// </summary>
			public unsafe ISilentPushListenerImplementor (object sender) : base (
				IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
					return;

				var __r = JniPeerMembers.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				JniPeerMembers.InstanceMethods.FinishCreateInstance ("()V", this, null);
				this.sender = sender;
			}

			/// <summary>
			/// Snapshots Handler before the null check for the same race reason as
			/// OnTokenRefreshed. The map passes to SilentPushEventArgs as given, and it is not
			/// copied here.
			/// </summary>
			public void SilentPushReceived (global::System.Collections.Generic.IDictionary<string, string>? p0)
			{
				EventHandler<global::Salesforce.MarketingCloud.Android.Messages.Push.PushMessageManager.SilentPushEventArgs>? __h = Handler;
				if (__h != null)
					__h (sender, new global::Salesforce.MarketingCloud.Android.Messages.Push.PushMessageManager.SilentPushEventArgs (p0));
			}

			/// <summary>
			/// True once no handler remains attached.
			/// </summary>
			internal static bool __IsEmpty (global::Salesforce.MarketingCloud.Android.Messages.Push.PushMessageManager.ISilentPushListenerImplementor value)
			{
				return value.Handler == null;
			}
		}

		/// <summary>
		/// Carries the refreshed token string to event handlers. The value can only be set through
		/// the constructor, and it may be null.
		/// </summary>
		public class PushTokenRefreshEventArgs : global::System.EventArgs {

			public PushTokenRefreshEventArgs (string? p0)
			{
				this.p0 = p0;
			}

			string? p0;
			/// <summary>
			/// Read-only access to the token passed when the event was raised.
			/// </summary>
			public string? P0 {
				get { return p0; }
			}
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.push']/class[@name='PushMessageManager']/interface[@name='PushMessageManager.PushTokenRefreshListener']"
		[global::Android.Runtime.Register ("com/salesforce/marketingcloud/messages/push/PushMessageManager$PushTokenRefreshListener", "", "Salesforce.MarketingCloud.Android.Messages.Push.PushMessageManager/IPushTokenRefreshListenerInvoker")]
		public interface IPushTokenRefreshListener : IJavaObject, IDisposable, IJavaPeerable {
			// Metadata.xml XPath interface reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.push']/class[@name='PushMessageManager']/interface[@name='PushMessageManager.PushTokenRefreshListener']/method[@name='onTokenRefreshed' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[global::Android.Runtime.Register ("onTokenRefreshed", "(Ljava/lang/String;)V", "GetOnTokenRefreshed_Ljava_lang_String_Handler:Salesforce.MarketingCloud.Android.Messages.Push.PushMessageManager/IPushTokenRefreshListenerInvoker, Salesforce.MarketingCloud.Android")]
			void OnTokenRefreshed (string? p0);
		}

		/// <summary>
		/// Lets C# call a Java object that implements PushTokenRefreshListener but has no managed
		/// peer. GetObject and the Register attribute on the interface pick this type for such
		/// objects.
		/// </summary>
		[global::Android.Runtime.Register ("com/salesforce/marketingcloud/messages/push/PushMessageManager$PushTokenRefreshListener", DoNotGenerateAcw=true)]
		internal class IPushTokenRefreshListenerInvoker : global::Java.Lang.Object, IPushTokenRefreshListener {

			/// <summary>
			/// Lookup table tied to the Java interface name, separate from the outer class's table.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/messages/push/PushMessageManager$PushTokenRefreshListener", typeof (IPushTokenRefreshListenerInvoker));

			/// <summary>
			/// Handle of the PushTokenRefreshListener interface class itself, used by Validate for
			/// the instance check.
			/// </summary>
			static IntPtr java_class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				// Returns the class of the wrapped Java object, set in the constructor, and not
				// the interface's class.
				get { return class_ref; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Global reference to the wrapped object's concrete Java class. It is created in the
			/// constructor, used for method ID lookups, and released in Dispose.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Returns the managed peer for a handle, or a new invoker if the object has none.
			/// </summary>
			public static IPushTokenRefreshListener? GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return Java.Lang.Object.GetObject<IPushTokenRefreshListener> (handle, transfer);
			}

			/// <summary>
			/// Runs before the base constructor takes the handle. An object that does not implement
			/// the interface throws InvalidCastException naming its Java class, and is never
			/// wrapped.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (
							string.Format ("Unable to convert instance of type '{0}' to type 'com.salesforce.marketingcloud.messages.push.PushMessageManager.PushTokenRefreshListener'.",
								JNIEnv.GetClassNameFromInstance (handle)));
				return handle;
			}

			/// <summary>
			/// Deletes the global class reference and zeroes it, so a second Dispose finds zero and
			/// does not delete it again.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Validate checks the handle before the base constructor stores it.
			/// </summary>
			public IPushTokenRefreshListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass gives a local reference that is valid only in the current JNI
				// frame. It is promoted to a global reference so class_ref stays usable in later
				// calls, and the local one is then deleted.
				IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Cached delegate for Java calls to onTokenRefreshed on a managed implementation of
			/// the interface.
			/// </summary>
			static Delegate? cb_onTokenRefreshed_Ljava_lang_String_;
#pragma warning disable 0169
			/// <summary>
			/// The interface's Register attribute names this method together with this invoker's
			/// type, so the runtime looks it up here when binding a managed implementor.
			/// </summary>
			static Delegate GetOnTokenRefreshed_Ljava_lang_String_Handler ()
			{
				if (cb_onTokenRefreshed_Ljava_lang_String_ is null)
					cb_onTokenRefreshed_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnTokenRefreshed_Ljava_lang_String_);
				return cb_onTokenRefreshed_Ljava_lang_String_;
			}

			/// <summary>
			/// Java calls this on a managed IPushTokenRefreshListener such as
			/// IPushTokenRefreshListenerImplementor. The token is copied into a managed string and
			/// passed to the implementation.
			/// </summary>
			static void n_OnTokenRefreshed_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Salesforce.MarketingCloud.Android.Messages.Push.PushMessageManager.IPushTokenRefreshListener __this = global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.Messages.Push.PushMessageManager.IPushTokenRefreshListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnTokenRefreshed (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// JNI method ID cached per invoker and found on class_ref at first use. It is zero
			/// until the first OnTokenRefreshed call.
			/// </summary>
			IntPtr id_onTokenRefreshed_Ljava_lang_String_;
			/// <summary>
			/// Calls the Java listener's onTokenRefreshed from C#. The managed string becomes a new
			/// Java string, is passed as the only argument, and its local reference is deleted
			/// after the call.
			/// </summary>
			public unsafe void OnTokenRefreshed (string? p0)
			{
				if (id_onTokenRefreshed_Ljava_lang_String_ == IntPtr.Zero)
					id_onTokenRefreshed_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onTokenRefreshed", "(Ljava/lang/String;)V");
				// A null token gives a null Java reference here.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onTokenRefreshed_Ljava_lang_String_, __args);
				JNIEnv.DeleteLocalRef (native_p0);
			}

		}

		/// <summary>
		/// Carries the silent push payload map to event handlers. The map may be null, and it is
		/// not copied.
		/// </summary>
		public class SilentPushEventArgs : global::System.EventArgs {

			public SilentPushEventArgs (global::System.Collections.Generic.IDictionary<string, string>? p0)
			{
				this.p0 = p0;
			}

			/// <summary>
			/// Backing store for P0, set only by the constructor.
			/// </summary>
			global::System.Collections.Generic.IDictionary<string, string>? p0;
			public global::System.Collections.Generic.IDictionary<string, string>? P0 {
				get { return p0; }
			}
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.push']/class[@name='PushMessageManager']/interface[@name='PushMessageManager.SilentPushListener']"
		[global::Android.Runtime.Register ("com/salesforce/marketingcloud/messages/push/PushMessageManager$SilentPushListener", "", "Salesforce.MarketingCloud.Android.Messages.Push.PushMessageManager/ISilentPushListenerInvoker")]
		public interface ISilentPushListener : IJavaObject, IDisposable, IJavaPeerable {
			// Metadata.xml XPath interface reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.push']/class[@name='PushMessageManager']/interface[@name='PushMessageManager.SilentPushListener']/method[@name='silentPushReceived' and count(parameter)=1 and parameter[1][@type='java.util.Map&lt;java.lang.String, java.lang.String&gt;']]"
			[global::Android.Runtime.Register ("silentPushReceived", "(Ljava/util/Map;)V", "GetSilentPushReceived_Ljava_util_Map_Handler:Salesforce.MarketingCloud.Android.Messages.Push.PushMessageManager/ISilentPushListenerInvoker, Salesforce.MarketingCloud.Android")]
			void SilentPushReceived (global::System.Collections.Generic.IDictionary<string, string>? p0);
		}

		/// <summary>
		/// Lets C# call a Java object that implements SilentPushListener. It works the same way as
		/// IPushTokenRefreshListenerInvoker, but the payload is a map.
		/// </summary>
		[global::Android.Runtime.Register ("com/salesforce/marketingcloud/messages/push/PushMessageManager$SilentPushListener", DoNotGenerateAcw=true)]
		internal class ISilentPushListenerInvoker : global::Java.Lang.Object, ISilentPushListener {

			/// <summary>
			/// Lookup table tied to the SilentPushListener interface name.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/messages/push/PushMessageManager$SilentPushListener", typeof (ISilentPushListenerInvoker));

			/// <summary>
			/// Interface class handle that Validate uses for the instance check.
			/// </summary>
			static IntPtr java_class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				// Returns the wrapped object's own class, not the interface class.
				get { return class_ref; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Global reference to the wrapped object's concrete class. It is set in the
			/// constructor and released in Dispose.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Returns the existing managed peer, or wraps the handle in a new invoker.
			/// </summary>
			public static ISilentPushListener? GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return Java.Lang.Object.GetObject<ISilentPushListener> (handle, transfer);
			}

			/// <summary>
			/// Rejects handles whose Java object does not implement SilentPushListener before any
			/// wrapping happens.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (
							string.Format ("Unable to convert instance of type '{0}' to type 'com.salesforce.marketingcloud.messages.push.PushMessageManager.SilentPushListener'.",
								JNIEnv.GetClassNameFromInstance (handle)));
				return handle;
			}

			/// <summary>
			/// Releases the global class reference once and zeroes it before the base object is
			/// disposed.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Takes the object's class as a local reference, keeps a global copy in class_ref, and
			/// drops the local one.
			/// </summary>
			public ISilentPushListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Cached delegate for Java calls to silentPushReceived on a managed implementation.
			/// </summary>
			static Delegate? cb_silentPushReceived_Ljava_util_Map_;
#pragma warning disable 0169
			/// <summary>
			/// Found through the connector string on ISilentPushListener's Register attribute, so
			/// the name must stay unchanged.
			/// </summary>
			static Delegate GetSilentPushReceived_Ljava_util_Map_Handler ()
			{
				if (cb_silentPushReceived_Ljava_util_Map_ is null)
					cb_silentPushReceived_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SilentPushReceived_Ljava_util_Map_);
				return cb_silentPushReceived_Ljava_util_Map_;
			}

			/// <summary>
			/// Java calls this on a managed ISilentPushListener. The Java map is wrapped as a
			/// managed dictionary without taking ownership of the argument reference.
			/// </summary>
			static void n_SilentPushReceived_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Salesforce.MarketingCloud.Android.Messages.Push.PushMessageManager.ISilentPushListener __this = global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.Messages.Push.PushMessageManager.ISilentPushListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::System.Collections.Generic.IDictionary<string, string>? p0 = global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.SilentPushReceived (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID for silentPushReceived, looked up on class_ref the first time it is needed
			/// and reused after that.
			/// </summary>
			IntPtr id_silentPushReceived_Ljava_util_Map_;
			/// <summary>
			/// Calls the Java listener from C#. The dictionary becomes a local java.util.Map
			/// reference that is passed as the argument and deleted once the call returns.
			/// </summary>
			public unsafe void SilentPushReceived (global::System.Collections.Generic.IDictionary<string, string>? p0)
			{
				if (id_silentPushReceived_Ljava_util_Map_ == IntPtr.Zero)
					id_silentPushReceived_Ljava_util_Map_ = JNIEnv.GetMethodID (class_ref, "silentPushReceived", "(Ljava/util/Map;)V");
				IntPtr native_p0 = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (p0);
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_silentPushReceived_Ljava_util_Map_, __args);
				JNIEnv.DeleteLocalRef (native_p0);
			}

		}
	}
}
