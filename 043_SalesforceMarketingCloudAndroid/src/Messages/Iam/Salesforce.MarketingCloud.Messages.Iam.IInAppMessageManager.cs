/*
 * Lets .NET code drive a Java in-app message manager and receive its listener callbacks. Register
 * attributes map the manager's four methods onto Java methods. IEventListenerInvoker wraps a Java
 * object that implements EventListener, and it works in two directions. Managed calls to
 * DidCloseMessage, DidShowMessage and ShouldShowMessage go to Java through method IDs that are
 * cached for each instance. The static n_ methods take calls from Java, find the managed listener
 * for the JNI handle and pass the wrapped InAppMessage on. Each Get...Handler method creates the
 * delegate the runtime binds to the matching Java method and caches it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Salesforce.MarketingCloud.Android.Messages.Iam;

// Metadata.xml XPath interface reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.iam']/interface[@name='InAppMessageManager']"
[global::Android.Runtime.Register ("com/salesforce/marketingcloud/messages/iam/InAppMessageManager", "", "Salesforce.MarketingCloud.Android.Messages.Iam.IInAppMessageManagerInvoker")]
public partial interface IInAppMessageManager : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

	// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.iam']/interface[@name='InAppMessageManager']/method[@name='setInAppMessageListener' and count(parameter)=1 and parameter[1][@type='com.salesforce.marketingcloud.messages.iam.InAppMessageManager.EventListener']]"
	[global::Android.Runtime.Register ("setInAppMessageListener", "(Lcom/salesforce/marketingcloud/messages/iam/InAppMessageManager$EventListener;)V", "GetSetInAppMessageListener_Lcom_salesforce_marketingcloud_messages_iam_InAppMessageManager_EventListener_Handler:Salesforce.MarketingCloud.Android.Messages.Iam.IInAppMessageManagerInvoker, Salesforce.MarketingCloud.Android")]
	void SetInAppMessageListener (global::Salesforce.MarketingCloud.Android.Messages.Iam.IInAppMessageManager.IEventListener p0);

	// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.iam']/interface[@name='InAppMessageManager']/method[@name='setStatusBarColor' and count(parameter)=1 and parameter[1][@type='int']]"
	[global::Android.Runtime.Register ("setStatusBarColor", "(I)V", "GetSetStatusBarColor_IHandler:Salesforce.MarketingCloud.Android.Messages.Iam.IInAppMessageManagerInvoker, Salesforce.MarketingCloud.Android")]
	void SetStatusBarColor (int p0);

	// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.iam']/interface[@name='InAppMessageManager']/method[@name='setTypeface' and count(parameter)=1 and parameter[1][@type='android.graphics.Typeface']]"
	[global::Android.Runtime.Register ("setTypeface", "(Landroid/graphics/Typeface;)V", "GetSetTypeface_Landroid_graphics_Typeface_Handler:Salesforce.MarketingCloud.Android.Messages.Iam.IInAppMessageManagerInvoker, Salesforce.MarketingCloud.Android")]
	void SetTypeface (global::Android.Graphics.Typeface p0);

	// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.iam']/interface[@name='InAppMessageManager']/method[@name='showMessage' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
	[global::Android.Runtime.Register ("showMessage", "(Ljava/lang/String;)V", "GetShowMessage_Ljava_lang_String_Handler:Salesforce.MarketingCloud.Android.Messages.Iam.IInAppMessageManagerInvoker, Salesforce.MarketingCloud.Android")]
	void ShowMessage (string p0);

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.iam']/interface[@name='InAppMessageManager']/interface[@name='EventListener']"
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/messages/iam/InAppMessageManager$EventListener", DoNotGenerateAcw=true)]
	internal partial class IEventListenerInvoker : global::Java.Lang.Object, global::Salesforce.MarketingCloud.Android.Messages.Iam.IInAppMessageManager.IEventListener {

		/// <summary>
		/// Describes the Java EventListener interface to Java.Interop. It is shared by all invokers
		/// and supplies both the static interface class reference and the managed peer type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/messages/iam/InAppMessageManager$EventListener", typeof (IEventListenerInvoker));

		/// <summary>
		/// Handle to the Java interface class itself, which Validate uses to check an incoming
		/// object before it is wrapped.
		/// </summary>
		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Passes the shared interface description to the base class for its member lookups.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Unlike JniPeerMembers, this reports the wrapped object's concrete Java class, held in
		/// class_ref, rather than the interface.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the wrapped object's runtime Java class. It is taken in the
		/// constructor and released in Dispose, and the instance method IDs below are looked up on
		/// it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns the managed listener already tied to handle, or a new wrapper for it. transfer
		/// says whether the caller's JNI reference is handed over.
		/// </summary>
		public static new global::Salesforce.MarketingCloud.Android.Messages.Iam.IInAppMessageManager.IEventListener GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.Messages.Iam.IInAppMessageManager.IEventListener> (handle, transfer);
		}

		/// <summary>
		/// Rejects any handle whose Java object does not implement EventListener. A wrongly typed
		/// object then fails at construction with an InvalidCastException naming both types,
		/// instead of failing at its first call.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.salesforce.marketingcloud.messages.iam.InAppMessageManager.EventListener"));
			return handle;
		}

		/// <summary>
		/// Deletes the global class reference only while it is non-zero and then zeroes the field,
		/// so a second Dispose skips the delete. The base class then releases the object handle.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validate runs as the base-constructor argument, so the type check happens before the
		/// handle is bound to this peer.
		/// </summary>
		public IEventListenerInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is only valid in the current JNI
			// frame. Turning it into a global reference and deleting the local one keeps class_ref
			// usable for later calls from any thread.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Static, so the delegate is built once per process and stays reachable for as long as
		/// Java may call through it.
		/// </summary>
		static Delegate cb_didCloseMessage_Lcom_salesforce_marketingcloud_messages_iam_InAppMessage_;
		/// <summary>
		/// Named in the Register attribute of IEventListener.DidCloseMessage. The runtime calls it
		/// to get the native entry point for didCloseMessage.
		/// </summary>
		static Delegate GetDidCloseMessage_Lcom_salesforce_marketingcloud_messages_iam_InAppMessage_Handler ()
		{
			if (cb_didCloseMessage_Lcom_salesforce_marketingcloud_messages_iam_InAppMessage_ == null)
				cb_didCloseMessage_Lcom_salesforce_marketingcloud_messages_iam_InAppMessage_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_DidCloseMessage_Lcom_salesforce_marketingcloud_messages_iam_InAppMessage_);
			return cb_didCloseMessage_Lcom_salesforce_marketingcloud_messages_iam_InAppMessage_;
		}

		/// <summary>
		/// Entry point for Java calls to didCloseMessage. Both handles are borrowed
		/// (DoNotTransfer), so neither JNI reference is released here. A zero message handle gives
		/// a null p0.
		/// </summary>
		static void n_DidCloseMessage_Lcom_salesforce_marketingcloud_messages_iam_InAppMessage_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Salesforce.MarketingCloud.Android.Messages.Iam.IInAppMessageManager.IEventListener __this = global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.Messages.Iam.IInAppMessageManager.IEventListener> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Salesforce.MarketingCloud.Android.Messages.Iam.InAppMessage? p0 = global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.Messages.Iam.InAppMessage> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.DidCloseMessage (p0);
		}

		/// <summary>
		/// Method ID cached per invoker after the first call. Zero means it has not been looked up
		/// yet.
		/// </summary>
		IntPtr id_didCloseMessage_Lcom_salesforce_marketingcloud_messages_iam_InAppMessage_;
		/// <summary>
		/// Calls the Java didCloseMessage on the wrapped object, passing the message as the single
		/// object argument in a JValue array allocated on the stack.
		/// </summary>
		public unsafe void DidCloseMessage (global::Salesforce.MarketingCloud.Android.Messages.Iam.InAppMessage? p0)
		{
			if (id_didCloseMessage_Lcom_salesforce_marketingcloud_messages_iam_InAppMessage_ == IntPtr.Zero)
				id_didCloseMessage_Lcom_salesforce_marketingcloud_messages_iam_InAppMessage_ = JNIEnv.GetMethodID (class_ref, "didCloseMessage", "(Lcom/salesforce/marketingcloud/messages/iam/InAppMessage;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_didCloseMessage_Lcom_salesforce_marketingcloud_messages_iam_InAppMessage_, __args);
		}

		/// <summary>
		/// Same caching pattern as the close callback, applied to didShowMessage.
		/// </summary>
		static Delegate cb_didShowMessage_Lcom_salesforce_marketingcloud_messages_iam_InAppMessage_;
		static Delegate GetDidShowMessage_Lcom_salesforce_marketingcloud_messages_iam_InAppMessage_Handler ()
		{
			if (cb_didShowMessage_Lcom_salesforce_marketingcloud_messages_iam_InAppMessage_ == null)
				cb_didShowMessage_Lcom_salesforce_marketingcloud_messages_iam_InAppMessage_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_DidShowMessage_Lcom_salesforce_marketingcloud_messages_iam_InAppMessage_);
			return cb_didShowMessage_Lcom_salesforce_marketingcloud_messages_iam_InAppMessage_;
		}

		/// <summary>
		/// Entry point for Java calls to didShowMessage. The handles are borrowed, as in the close
		/// callback.
		/// </summary>
		static void n_DidShowMessage_Lcom_salesforce_marketingcloud_messages_iam_InAppMessage_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Salesforce.MarketingCloud.Android.Messages.Iam.IInAppMessageManager.IEventListener __this = global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.Messages.Iam.IInAppMessageManager.IEventListener> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Salesforce.MarketingCloud.Android.Messages.Iam.InAppMessage? p0 = global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.Messages.Iam.InAppMessage> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.DidShowMessage (p0);
		}

		IntPtr id_didShowMessage_Lcom_salesforce_marketingcloud_messages_iam_InAppMessage_;
		/// <summary>
		/// Forwards to the Java didShowMessage, looking up the method ID on the first call only.
		/// </summary>
		public unsafe void DidShowMessage (global::Salesforce.MarketingCloud.Android.Messages.Iam.InAppMessage? p0)
		{
			if (id_didShowMessage_Lcom_salesforce_marketingcloud_messages_iam_InAppMessage_ == IntPtr.Zero)
				id_didShowMessage_Lcom_salesforce_marketingcloud_messages_iam_InAppMessage_ = JNIEnv.GetMethodID (class_ref, "didShowMessage", "(Lcom/salesforce/marketingcloud/messages/iam/InAppMessage;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_didShowMessage_Lcom_salesforce_marketingcloud_messages_iam_InAppMessage_, __args);
		}

		/// <summary>
		/// Uses _JniMarshal_PPL_Z because shouldShowMessage returns a Java boolean.
		/// </summary>
		static Delegate cb_shouldShowMessage_Lcom_salesforce_marketingcloud_messages_iam_InAppMessage_;
		static Delegate GetShouldShowMessage_Lcom_salesforce_marketingcloud_messages_iam_InAppMessage_Handler ()
		{
			if (cb_shouldShowMessage_Lcom_salesforce_marketingcloud_messages_iam_InAppMessage_ == null)
				cb_shouldShowMessage_Lcom_salesforce_marketingcloud_messages_iam_InAppMessage_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_ShouldShowMessage_Lcom_salesforce_marketingcloud_messages_iam_InAppMessage_);
			return cb_shouldShowMessage_Lcom_salesforce_marketingcloud_messages_iam_InAppMessage_;
		}

		/// <summary>
		/// The managed listener's answer becomes the return value of shouldShowMessage on the Java
		/// side.
		/// </summary>
		static bool n_ShouldShowMessage_Lcom_salesforce_marketingcloud_messages_iam_InAppMessage_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Salesforce.MarketingCloud.Android.Messages.Iam.IInAppMessageManager.IEventListener __this = global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.Messages.Iam.IInAppMessageManager.IEventListener> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Salesforce.MarketingCloud.Android.Messages.Iam.InAppMessage? p0 = global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.Messages.Iam.InAppMessage> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.ShouldShowMessage (p0);
			return __ret;
		}

		IntPtr id_shouldShowMessage_Lcom_salesforce_marketingcloud_messages_iam_InAppMessage_;
		/// <summary>
		/// Forwards to Java and returns its answer. The signature ends in Z, which is why
		/// CallBooleanMethod is used here instead of CallVoidMethod.
		/// </summary>
		public unsafe bool ShouldShowMessage (global::Salesforce.MarketingCloud.Android.Messages.Iam.InAppMessage? p0)
		{
			if (id_shouldShowMessage_Lcom_salesforce_marketingcloud_messages_iam_InAppMessage_ == IntPtr.Zero)
				id_shouldShowMessage_Lcom_salesforce_marketingcloud_messages_iam_InAppMessage_ = JNIEnv.GetMethodID (class_ref, "shouldShowMessage", "(Lcom/salesforce/marketingcloud/messages/iam/InAppMessage;)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			bool __ret = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_shouldShowMessage_Lcom_salesforce_marketingcloud_messages_iam_InAppMessage_, __args);
			return __ret;
		}

	}
}
