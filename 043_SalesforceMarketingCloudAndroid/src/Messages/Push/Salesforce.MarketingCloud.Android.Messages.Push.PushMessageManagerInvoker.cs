/*
 * Exposes a Java push message manager object to .NET by sending each abstract member of the
 * managed PushMessageManager base class to the Java method of the same name through JNI. Every
 * call looks up its Java method by a "name.signature" key in the shared static _members table. It
 * then packs the arguments into a JniArgumentValue array on the stack, invokes the method on the
 * Java instance whose handle this wrapper holds, and converts the result back to a .NET value. JNI
 * local references made for arguments are deleted in finally blocks, and managed arguments are
 * kept reachable until the Java call returns. No state is kept beyond the object handle and the
 * shared member table.
 */
#nullable disable
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Java.Interop;
using Android.Runtime;
using Org.Json;
using Java.Lang;

namespace Salesforce.MarketingCloud.Android.Messages.Push;

// Metadata.xml XPath class reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.push']/class[@name='PushMessageManager']"
[global::Android.Runtime.Register ("com/salesforce/marketingcloud/messages/push/PushMessageManager", DoNotGenerateAcw=true)]
internal class PushMessageManagerInvoker : global::Salesforce.MarketingCloud.Android.Messages.Push.PushMessageManager {

	/// <summary>
	/// The handle points at an existing Java object, and transfer tells the base constructor
	/// whether it takes over a local reference, a global one, or neither, so the reference is
	/// neither leaked nor released twice.
	/// </summary>
	public PushMessageManagerInvoker (nint handle, JniHandleOwnership transfer) : base (handle, transfer)
	{
	}

	/// <summary>
	/// A single table shared by all instances, bound to the Java class named here; every member
	/// below resolves its Java method or field through it by key string.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/messages/push/PushMessageManager", typeof (PushMessageManagerInvoker));

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[EditorBrowsable (EditorBrowsableState.Never)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		// Returning this table makes calls on the object resolve against the Java
		// PushMessageManager class.
		get { return _members; }
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[EditorBrowsable (EditorBrowsableState.Never)]
	protected override global::System.Type ThresholdType {
		// Reports the type recorded in _members, that is PushMessageManagerInvoker, as the peer
		// type the base class checks against.
		get { return _members.ManagedPeerType; }
	}

	public override unsafe bool IsPushEnabled {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.push']/class[@name='PushMessageManager']/method[@name='isPushEnabled' and count(parameter)=0]"
		[Register ("isPushEnabled", "()Z", "GetIsPushEnabledHandler")]
		get {
			// The key is the method name, a dot, then the JNI signature: "()Z" means no arguments
			// and a Java boolean result, which comes back as a .NET bool.
			return _members.InstanceMethods.InvokeAbstractBooleanMethod ("isPushEnabled.()Z", this, null);
		}
	}

	public override unsafe global::Org.Json.JSONObject PushDebugInfo {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.push']/class[@name='PushMessageManager']/method[@name='getPushDebugInfo' and count(parameter)=0]"
		[Register ("getPushDebugInfo", "()Lorg/json/JSONObject;", "GetGetPushDebugInfoHandler")]
		get {
			// Java hands back a local reference, and TransferLocalRef gives ownership of it to
			// GetObject, which wraps it as a JSONObject so no local reference is left behind.
			return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (_members.InstanceMethods.InvokeAbstractObjectMethod ("getPushDebugInfo.()Lorg/json/JSONObject;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	public override unsafe string PushToken {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.push']/class[@name='PushMessageManager']/method[@name='getPushToken' and count(parameter)=0]"
		[Register ("getPushToken", "()Ljava/lang/String;", "GetGetPushTokenHandler")]
		get {
			// GetString copies the Java string into a .NET string, and TransferLocalRef makes it
			// delete the local reference once the copy is made.
			return JNIEnv.GetString (_members.InstanceMethods.InvokeAbstractObjectMethod ("getPushToken.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.push']/class[@name='PushMessageManager']/method[@name='setPushToken' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setPushToken", "(Ljava/lang/String;)V", "GetSetPushToken_Ljava_lang_String_Handler")]
		set {
			// NewString builds a Java string from value and returns a local reference that this
			// setter owns and must delete.
			IntPtr native_value = JNIEnv.NewString (value);
			try {
				// The one-slot argument buffer lives on the stack only for this call, so the
				// invoke has to run inside this block.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("setPushToken.(Ljava/lang/String;)V", this, __args);
			} finally {
				// This runs even when the Java call throws, so repeated sets do not pile up local
				// references from NewString.
				JNIEnv.DeleteLocalRef (native_value);
			}
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.push']/class[@name='PushMessageManager']/method[@name='disablePush' and count(parameter)=0]"
	[Register ("disablePush", "()V", "GetDisablePushHandler")]
	public override unsafe void DisablePush ()
	{
		_members.InstanceMethods.InvokeAbstractVoidMethod ("disablePush.()V", this, null);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.push']/class[@name='PushMessageManager']/method[@name='enablePush' and count(parameter)=0]"
	[Register ("enablePush", "()V", "GetEnablePushHandler")]
	public override unsafe void EnablePush ()
	{
		_members.InstanceMethods.InvokeAbstractVoidMethod ("enablePush.()V", this, null);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.push']/class[@name='PushMessageManager']/method[@name='handleMessage' and count(parameter)=1 and parameter[1][@type='java.util.Map&lt;java.lang.String, java.lang.String&gt;']]"
	[Register ("handleMessage", "(Ljava/util/Map;)Z", "GetHandleMessage_Ljava_util_Map_Handler")]
	public override unsafe bool HandleMessage (global::System.Collections.Generic.IDictionary<string, string> p0)
	{
		// Produces a Java Map for p0 and returns a local reference that this method owns, deleted
		// in the finally block below.
		IntPtr native_p0 = JavaDictionary<string, string>.ToLocalJniHandle (p0);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_p0);
			// The Java boolean result is held here and returned only after the finally block has
			// released the map reference.
			var __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod ("handleMessage.(Ljava/util/Map;)Z", this, __args);
			return __rm;
		} finally {
			JNIEnv.DeleteLocalRef (native_p0);
			// Keeps p0 reachable until the Java call has returned, so the collector cannot reclaim
			// it while the Java side may still be reading the map built from it.
			global::System.GC.KeepAlive (p0);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.push']/class[@name='PushMessageManager']/method[@name='registerSilentPushListener' and count(parameter)=1 and parameter[1][@type='com.salesforce.marketingcloud.messages.push.PushMessageManager.SilentPushListener']]"
	[Register ("registerSilentPushListener", "(Lcom/salesforce/marketingcloud/messages/push/PushMessageManager$SilentPushListener;)V", "GetRegisterSilentPushListener_Lcom_salesforce_marketingcloud_messages_push_PushMessageManager_SilentPushListener_Handler")]
	public override unsafe void RegisterSilentPushListener (global::Salesforce.MarketingCloud.Android.Messages.Push.PushMessageManager.ISilentPushListener p0)
	{
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null listener reaches Java as a null reference. Any other listener must be a
			// Java.Lang.Object, or the cast throws InvalidCastException before Java is called. Its
			// existing handle is passed directly, so no local reference is created here.
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeAbstractVoidMethod ("registerSilentPushListener.(Lcom/salesforce/marketingcloud/messages/push/PushMessageManager$SilentPushListener;)V", this, __args);
		} finally {
			// No local reference was made, so the only cleanup is keeping the listener reachable
			// until Java has stored or used its handle.
			global::System.GC.KeepAlive (p0);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.push']/class[@name='PushMessageManager']/method[@name='registerTokenRefreshListener' and count(parameter)=1 and parameter[1][@type='com.salesforce.marketingcloud.messages.push.PushMessageManager.PushTokenRefreshListener']]"
	[Register ("registerTokenRefreshListener", "(Lcom/salesforce/marketingcloud/messages/push/PushMessageManager$PushTokenRefreshListener;)V", "GetRegisterTokenRefreshListener_Lcom_salesforce_marketingcloud_messages_push_PushMessageManager_PushTokenRefreshListener_Handler")]
	public override unsafe void RegisterTokenRefreshListener (global::Salesforce.MarketingCloud.Android.Messages.Push.PushMessageManager.IPushTokenRefreshListener p0)
	{
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// This follows the same pattern as the silent push listener: null becomes a Java null,
			// and anything that is not a Java.Lang.Object fails at the cast.
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeAbstractVoidMethod ("registerTokenRefreshListener.(Lcom/salesforce/marketingcloud/messages/push/PushMessageManager$PushTokenRefreshListener;)V", this, __args);
		} finally {
			global::System.GC.KeepAlive (p0);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.push']/class[@name='PushMessageManager']/method[@name='unregisterSilentPushListener' and count(parameter)=1 and parameter[1][@type='com.salesforce.marketingcloud.messages.push.PushMessageManager.SilentPushListener']]"
	[Register ("unregisterSilentPushListener", "(Lcom/salesforce/marketingcloud/messages/push/PushMessageManager$SilentPushListener;)V", "GetUnregisterSilentPushListener_Lcom_salesforce_marketingcloud_messages_push_PushMessageManager_SilentPushListener_Handler")]
	public override unsafe void UnregisterSilentPushListener (global::Salesforce.MarketingCloud.Android.Messages.Push.PushMessageManager.ISilentPushListener p0)
	{
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Unregistering passes the handle of the listener's Java peer, so the same managed
			// object that was registered should be passed here for Java to match it.
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeAbstractVoidMethod ("unregisterSilentPushListener.(Lcom/salesforce/marketingcloud/messages/push/PushMessageManager$SilentPushListener;)V", this, __args);
		} finally {
			global::System.GC.KeepAlive (p0);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.push']/class[@name='PushMessageManager']/method[@name='unregisterTokenRefreshListener' and count(parameter)=1 and parameter[1][@type='com.salesforce.marketingcloud.messages.push.PushMessageManager.PushTokenRefreshListener']]"
	[Register ("unregisterTokenRefreshListener", "(Lcom/salesforce/marketingcloud/messages/push/PushMessageManager$PushTokenRefreshListener;)V", "GetUnregisterTokenRefreshListener_Lcom_salesforce_marketingcloud_messages_push_PushMessageManager_PushTokenRefreshListener_Handler")]
	public override unsafe void UnregisterTokenRefreshListener (global::Salesforce.MarketingCloud.Android.Messages.Push.PushMessageManager.IPushTokenRefreshListener p0)
	{
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// This uses the same handle conversion as registration, so passing the managed
			// listener given to RegisterTokenRefreshListener yields the same Java peer for
			// removal.
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeAbstractVoidMethod ("unregisterTokenRefreshListener.(Lcom/salesforce/marketingcloud/messages/push/PushMessageManager$PushTokenRefreshListener;)V", this, __args);
		} finally {
			global::System.GC.KeepAlive (p0);
		}
	}
}
