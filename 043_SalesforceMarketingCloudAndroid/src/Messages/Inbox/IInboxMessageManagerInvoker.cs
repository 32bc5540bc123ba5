/*
 * Wraps a Java object that implements the inbox message manager interface so managed code can call
 * it through JNI, and also supplies static callbacks through which Java can call into a managed
 * implementation of the same interface. Construction checks the handle against the interface
 * class, then keeps a global reference to the object's runtime class. Each member looks up its
 * Java method ID on that class the first time it is used, caches the ID in a per-instance field,
 * and invokes it. Lists come back as managed wrappers that own the returned local reference, and
 * string arguments are turned into Java strings that are released after the call. Each cb_ field
 * caches one delegate, built on first request, around an n_ callback that resolves the managed
 * peer and forwards to the matching interface member.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Android.Runtime;

namespace Salesforce.MarketingCloud.Android.Messages.Inbox
{
	/// <summary>
	/// Binds this class to the Java interface name. DoNotGenerateAcw stops the build from emitting
	/// a Java callable wrapper, because instances wrap Java objects that already exist rather than
	/// being created from Java.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute("com/salesforce/marketingcloud/messages/inbox/InboxMessageManager", DoNotGenerateAcw=true)]
	internal class IInboxMessageManagerInvoker : global::Java.Lang.Object, global::Salesforce.MarketingCloud.Android.Messages.Inbox.IInboxMessageManager {
		/// <summary>
		/// Shared by all instances: the peer member table keyed on the Java interface name. It
		/// resolves the interface class, not the runtime class of any wrapped object, and backs
		/// java_class_ref, JniPeerMembers and ThresholdType.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/salesforce/marketingcloud/messages/inbox/InboxMessageManager", typeof (IInboxMessageManagerInvoker));

		/// <summary>
		/// Handle of the interface class itself. Validate uses it for the instance check, while the
		/// per-instance class_ref holds each object's concrete class.
		/// </summary>
		static IntPtr java_class_ref => _members.JniPeerType.PeerReference.Handle;

		/// <summary>
		/// Hands the shared member table to the base class. It is hidden from the debugger and from
		/// editor completion because callers have no use for it.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

		/// <summary>
		/// Returns the concrete runtime class captured in the constructor rather than the interface
		/// class, so lookups made by the base class resolve against the object's actual class. It
		/// becomes IntPtr.Zero once Dispose has run.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get {
				return class_ref;
			}
		}

		/// <summary>
		/// Managed type that the base class links to this peer, read from the shared member table.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// Global reference to the wrapped object's runtime class, owned by this instance. It is
		/// created in the constructor, released in Dispose, and used for every GetMethodID lookup
		/// below.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Maps a raw JNI handle to a managed IInboxMessageManager, reusing a registered peer for
		/// that handle when one exists. transfer states whether the caller's reference is handed
		/// over to the wrapper or only borrowed.
		/// </summary>
		public static global::Salesforce.MarketingCloud.Android.Messages.Inbox.IInboxMessageManager? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.Messages.Inbox.IInboxMessageManager> (handle, transfer);
		}

		/// <summary>
		/// Static because it runs in the constructor's base initializer, before the instance
		/// exists. It rejects any object that does not implement the Java interface and names the
		/// object's actual class in the InvalidCastException. Otherwise it returns the handle
		/// unchanged so it can go straight to the base constructor.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException ("Unable to convert instance of type '" + JNIEnv.GetClassNameFromInstance (handle) + "' to type 'com.salesforce.marketingcloud.messages.inbox.InboxMessageManager'.");
			return handle;
		}

		/// <summary>
		/// Releases the class global reference before the base class releases the object handle.
		/// Zeroing the field makes a second Dispose skip the delete, so the same global reference
		/// is not freed twice.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Handle is read only after the base constructor has stored the validated handle.
		/// GetObjectClass returns a local reference that is valid only for the current native
		/// frame, so it is promoted to a global reference that outlives this call. The local
		/// reference is deleted at once so that many constructions do not fill the local reference
		/// table.
		/// </summary>
		public IInboxMessageManagerInvoker (global::System.IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Static cache of the delegate Java would call for getDeletedMessageCount on a managed
		/// implementation. It stays null until its handler method first runs and is then reused by
		/// every instance.
		/// </summary>
		static Delegate cb_getDeletedMessageCount;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate on the first request and returns the cached one after that. The null
		/// check and the assignment are not synchronized, so concurrent first calls may each build
		/// a delegate; every such delegate wraps the same static method.
		/// </summary>
		static Delegate GetGetDeletedMessageCountHandler ()
		{
			if (cb_getDeletedMessageCount == null)
				cb_getDeletedMessageCount = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetDeletedMessageCount));
			return cb_getDeletedMessageCount;
		}

		/// <summary>
		/// Entry point from Java into managed code. It resolves the managed object for native__this
		/// with DoNotTransfer, because the reference belongs to the Java caller, and returns the
		/// count as a JNI int. The null-forgiving operator performs no check, so a handle that
		/// cannot be resolved surfaces as a NullReferenceException on the next line.
		/// </summary>
		static int n_GetDeletedMessageCount (IntPtr jnienv, IntPtr native__this)
		{
			global::Salesforce.MarketingCloud.Android.Messages.Inbox.IInboxMessageManager __this = global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.Messages.Inbox.IInboxMessageManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.DeletedMessageCount;
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance cache of the Java method ID; IntPtr.Zero means it has not been looked up
		/// yet.
		/// </summary>
		IntPtr id_getDeletedMessageCount;
		public int DeletedMessageCount {
			get {
				// Looks up the ID once on the concrete class using the descriptor "()I", which
				// means no arguments and an int result. The Java getter is then called on every
				// read, so the count is never cached and reflects the Java state at that moment.
				if (id_getDeletedMessageCount == IntPtr.Zero)
					id_getDeletedMessageCount = JNIEnv.GetMethodID (class_ref, "getDeletedMessageCount", "()I");
				return JNIEnv.CallIntMethod (Handle, id_getDeletedMessageCount);
			}
		}

		static Delegate cb_getDeletedMessages;
#pragma warning disable 0169
		/// <summary>
		/// Same lazy delegate cache as the count handler, but the delegate type returns a JNI
		/// object handle instead of an int.
		/// </summary>
		static Delegate GetGetDeletedMessagesHandler ()
		{
			if (cb_getDeletedMessages == null)
				cb_getDeletedMessages = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetDeletedMessages));
			return cb_getDeletedMessages;
		}

		/// <summary>
		/// Converts the managed list into a Java list and returns it as a local JNI handle, which
		/// becomes the Java method's return value.
		/// </summary>
		static IntPtr n_GetDeletedMessages (IntPtr jnienv, IntPtr native__this)
		{
			global::Salesforce.MarketingCloud.Android.Messages.Inbox.IInboxMessageManager __this = global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.Messages.Inbox.IInboxMessageManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JavaList<global::Salesforce.MarketingCloud.Android.Messages.Inbox.InboxMessage>.ToLocalJniHandle (__this.DeletedMessages);
		}
#pragma warning restore 0169

		IntPtr id_getDeletedMessages;
		public global::System.Collections.Generic.IList<global::Salesforce.MarketingCloud.Android.Messages.Inbox.InboxMessage> DeletedMessages {
			get {
				// The descriptor "()Ljava/util/List;" selects the no-argument getter that returns
				// a java.util.List.
				if (id_getDeletedMessages == IntPtr.Zero)
					id_getDeletedMessages = JNIEnv.GetMethodID (class_ref, "getDeletedMessages", "()Ljava/util/List;");
				// TransferLocalRef gives the returned local reference to the JavaList wrapper,
				// which is why no DeleteLocalRef follows. Each read creates a new wrapper over
				// whatever list Java returns at that moment.
				return JavaList<global::Salesforce.MarketingCloud.Android.Messages.Inbox.InboxMessage>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getDeletedMessages), JniHandleOwnership.TransferLocalRef)!;
			}
		}

		static Delegate cb_isInboxEnabled;
#pragma warning disable 0169
		/// <summary>
		/// Handler for isInboxEnabled; its delegate type returns a JNI boolean.
		/// </summary>
		static Delegate GetIsInboxEnabledHandler ()
		{
			if (cb_isInboxEnabled == null)
				cb_isInboxEnabled = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_Z (n_IsInboxEnabled));
			return cb_isInboxEnabled;
		}

		/// <summary>
		/// Forwards to IsInboxEnabled on the managed peer and returns the result as a JNI boolean.
		/// </summary>
		static bool n_IsInboxEnabled (IntPtr jnienv, IntPtr native__this)
		{
			global::Salesforce.MarketingCloud.Android.Messages.Inbox.IInboxMessageManager __this = global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.Messages.Inbox.IInboxMessageManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsInboxEnabled;
		}
#pragma warning restore 0169

		IntPtr id_isInboxEnabled;
		public bool IsInboxEnabled {
			get {
				// In JNI descriptors, Z stands for boolean, so "()Z" matches a no-argument method
				// returning boolean. CallBooleanMethod below has to agree with that return type.
				if (id_isInboxEnabled == IntPtr.Zero)
					id_isInboxEnabled = JNIEnv.GetMethodID (class_ref, "isInboxEnabled", "()Z");
				return JNIEnv.CallBooleanMethod (Handle, id_isInboxEnabled);
			}
		}

		static Delegate cb_getMessageCount;
#pragma warning disable 0169
		static Delegate GetGetMessageCountHandler ()
		{
			if (cb_getMessageCount == null)
				cb_getMessageCount = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetMessageCount));
			return cb_getMessageCount;
		}

		/// <summary>
		/// Forwards getMessageCount from Java to the managed MessageCount in the same way as the
		/// other count callbacks.
		/// </summary>
		static int n_GetMessageCount (IntPtr jnienv, IntPtr native__this)
		{
			global::Salesforce.MarketingCloud.Android.Messages.Inbox.IInboxMessageManager __this = global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.Messages.Inbox.IInboxMessageManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.MessageCount;
		}
#pragma warning restore 0169

		IntPtr id_getMessageCount;
		public int MessageCount {
			get {
				// Same lazy lookup as DeletedMessageCount, but it has its own cache field, so each
				// Java method's ID is resolved independently of the others.
				if (id_getMessageCount == IntPtr.Zero)
					id_getMessageCount = JNIEnv.GetMethodID (class_ref, "getMessageCount", "()I");
				return JNIEnv.CallIntMethod (Handle, id_getMessageCount);
			}
		}

		static Delegate cb_getMessages;
#pragma warning disable 0169
		static Delegate GetGetMessagesHandler ()
		{
			if (cb_getMessages == null)
				cb_getMessages = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetMessages));
			return cb_getMessages;
		}

		/// <summary>
		/// Forwards getMessages from Java, turning the managed Messages list into a local Java list
		/// handle.
		/// </summary>
		static IntPtr n_GetMessages (IntPtr jnienv, IntPtr native__this)
		{
			global::Salesforce.MarketingCloud.Android.Messages.Inbox.IInboxMessageManager __this = global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.Messages.Inbox.IInboxMessageManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JavaList<global::Salesforce.MarketingCloud.Android.Messages.Inbox.InboxMessage>.ToLocalJniHandle (__this.Messages);
		}
#pragma warning restore 0169

		IntPtr id_getMessages;
		public global::System.Collections.Generic.IList<global::Salesforce.MarketingCloud.Android.Messages.Inbox.InboxMessage> Messages {
			get {
				if (id_getMessages == IntPtr.Zero)
					id_getMessages = JNIEnv.GetMethodID (class_ref, "getMessages", "()Ljava/util/List;");
				// As with DeletedMessages, the wrapper takes over the returned local reference, so
				// ownership moves to the managed list.
				return JavaList<global::Salesforce.MarketingCloud.Android.Messages.Inbox.InboxMessage>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getMessages), JniHandleOwnership.TransferLocalRef)!;
			}
		}

		static Delegate cb_getReadMessageCount;
#pragma warning disable 0169
		static Delegate GetGetReadMessageCountHandler ()
		{
			if (cb_getReadMessageCount == null)
				cb_getReadMessageCount = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetReadMessageCount));
			return cb_getReadMessageCount;
		}

		/// <summary>
		/// Forwards getReadMessageCount from Java to the managed ReadMessageCount.
		/// </summary>
		static int n_GetReadMessageCount (IntPtr jnienv, IntPtr native__this)
		{
			global::Salesforce.MarketingCloud.Android.Messages.Inbox.IInboxMessageManager __this = global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.Messages.Inbox.IInboxMessageManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ReadMessageCount;
		}
#pragma warning restore 0169

		IntPtr id_getReadMessageCount;
		public int ReadMessageCount {
			get {
				// Reading ReadMessageCount and then ReadMessages makes two separate JNI calls. If
				// the Java inbox changes between them, the count and the list length can differ.
				if (id_getReadMessageCount == IntPtr.Zero)
					id_getReadMessageCount = JNIEnv.GetMethodID (class_ref, "getReadMessageCount", "()I");
				return JNIEnv.CallIntMethod (Handle, id_getReadMessageCount);
			}
		}

		static Delegate cb_getReadMessages;
#pragma warning disable 0169
		static Delegate GetGetReadMessagesHandler ()
		{
			if (cb_getReadMessages == null)
				cb_getReadMessages = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetReadMessages));
			return cb_getReadMessages;
		}

		/// <summary>
		/// Forwards getReadMessages from Java, converting the managed list to a local Java list
		/// handle.
		/// </summary>
		static IntPtr n_GetReadMessages (IntPtr jnienv, IntPtr native__this)
		{
			global::Salesforce.MarketingCloud.Android.Messages.Inbox.IInboxMessageManager __this = global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.Messages.Inbox.IInboxMessageManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JavaList<global::Salesforce.MarketingCloud.Android.Messages.Inbox.InboxMessage>.ToLocalJniHandle (__this.ReadMessages);
		}
#pragma warning restore 0169

		IntPtr id_getReadMessages;
		public global::System.Collections.Generic.IList<global::Salesforce.MarketingCloud.Android.Messages.Inbox.InboxMessage> ReadMessages {
			get {
				if (id_getReadMessages == IntPtr.Zero)
					id_getReadMessages = JNIEnv.GetMethodID (class_ref, "getReadMessages", "()Ljava/util/List;");
				// Each read returns a fresh wrapper, so holding on to a list does not keep it in
				// step with later Java changes unless Java returns the same list object.
				return JavaList<global::Salesforce.MarketingCloud.Android.Messages.Inbox.InboxMessage>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getReadMessages), JniHandleOwnership.TransferLocalRef)!;
			}
		}

		static Delegate cb_getUnreadMessageCount;
#pragma warning disable 0169
		static Delegate GetGetUnreadMessageCountHandler ()
		{
			if (cb_getUnreadMessageCount == null)
				cb_getUnreadMessageCount = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetUnreadMessageCount));
			return cb_getUnreadMessageCount;
		}

		/// <summary>
		/// Forwards getUnreadMessageCount from Java to the managed UnreadMessageCount.
		/// </summary>
		static int n_GetUnreadMessageCount (IntPtr jnienv, IntPtr native__this)
		{
			global::Salesforce.MarketingCloud.Android.Messages.Inbox.IInboxMessageManager __this = global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.Messages.Inbox.IInboxMessageManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.UnreadMessageCount;
		}
#pragma warning restore 0169

		IntPtr id_getUnreadMessageCount;
		public int UnreadMessageCount {
			get {
				// The ID is looked up on class_ref, the object's concrete class; a lookup against
				// a disposed instance would pass IntPtr.Zero as the class.
				if (id_getUnreadMessageCount == IntPtr.Zero)
					id_getUnreadMessageCount = JNIEnv.GetMethodID (class_ref, "getUnreadMessageCount", "()I");
				return JNIEnv.CallIntMethod (Handle, id_getUnreadMessageCount);
			}
		}

		static Delegate cb_getUnreadMessages;
#pragma warning disable 0169
		static Delegate GetGetUnreadMessagesHandler ()
		{
			if (cb_getUnreadMessages == null)
				cb_getUnreadMessages = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetUnreadMessages));
			return cb_getUnreadMessages;
		}

		/// <summary>
		/// Forwards getUnreadMessages from Java, converting the managed list to a local Java list
		/// handle.
		/// </summary>
		static IntPtr n_GetUnreadMessages (IntPtr jnienv, IntPtr native__this)
		{
			global::Salesforce.MarketingCloud.Android.Messages.Inbox.IInboxMessageManager __this = global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.Messages.Inbox.IInboxMessageManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JavaList<global::Salesforce.MarketingCloud.Android.Messages.Inbox.InboxMessage>.ToLocalJniHandle (__this.UnreadMessages);
		}
#pragma warning restore 0169

		IntPtr id_getUnreadMessages;
		public global::System.Collections.Generic.IList<global::Salesforce.MarketingCloud.Android.Messages.Inbox.InboxMessage> UnreadMessages {
			get {
				if (id_getUnreadMessages == IntPtr.Zero)
					id_getUnreadMessages = JNIEnv.GetMethodID (class_ref, "getUnreadMessages", "()Ljava/util/List;");
				// The descriptor, the cache field and the Call variant must all describe the same
				// Java method; changing one without the others binds the wrong method or return
				// type.
				return JavaList<global::Salesforce.MarketingCloud.Android.Messages.Inbox.InboxMessage>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getUnreadMessages), JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// The field name carries the Java parameter type so that the two deleteMessage overloads
		/// each keep their own delegate cache.
		/// </summary>
		static Delegate cb_deleteMessage_Lcom_salesforce_marketingcloud_messages_inbox_InboxMessage_;
#pragma warning disable 0169
		static Delegate GetDeleteMessage_Lcom_salesforce_marketingcloud_messages_inbox_InboxMessage_Handler ()
		{
			// Uses the delegate type for one object argument and a void result, shared by every
			// single-argument void method in this class.
			if (cb_deleteMessage_Lcom_salesforce_marketingcloud_messages_inbox_InboxMessage_ == null)
				cb_deleteMessage_Lcom_salesforce_marketingcloud_messages_inbox_InboxMessage_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_DeleteMessage_Lcom_salesforce_marketingcloud_messages_inbox_InboxMessage_));
			return cb_deleteMessage_Lcom_salesforce_marketingcloud_messages_inbox_InboxMessage_;
		}

		/// <summary>
		/// Resolves both the manager and the message argument with DoNotTransfer, since Java still
		/// owns both references during the call. A null message from Java turns into a null managed
		/// argument despite the null-forgiving operator.
		/// </summary>
		static void n_DeleteMessage_Lcom_salesforce_marketingcloud_messages_inbox_InboxMessage_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Salesforce.MarketingCloud.Android.Messages.Inbox.IInboxMessageManager __this = global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.Messages.Inbox.IInboxMessageManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Salesforce.MarketingCloud.Android.Messages.Inbox.InboxMessage p0 = global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.Messages.Inbox.InboxMessage> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.DeleteMessage (p0);
		}
#pragma warning restore 0169

		IntPtr id_deleteMessage_Lcom_salesforce_marketingcloud_messages_inbox_InboxMessage_;
		public unsafe void DeleteMessage (global::Salesforce.MarketingCloud.Android.Messages.Inbox.InboxMessage p0)
		{
			// The descriptor takes one InboxMessage and returns void. It must stay different from
			// the String overload's descriptor, or both managed overloads would bind to the same
			// Java method.
			if (id_deleteMessage_Lcom_salesforce_marketingcloud_messages_inbox_InboxMessage_ == IntPtr.Zero)
				id_deleteMessage_Lcom_salesforce_marketingcloud_messages_inbox_InboxMessage_ = JNIEnv.GetMethodID (class_ref, "deleteMessage", "(Lcom/salesforce/marketingcloud/messages/inbox/InboxMessage;)V");
			// A one-slot argument array on the stack, valid only during this method. That is
			// enough because CallVoidMethod uses it synchronously, and it avoids a heap allocation
			// per call.
			JValue* __args = stackalloc JValue [1];
			// JValue is built from the message wrapper so that its JNI handle is what Java
			// receives.
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_deleteMessage_Lcom_salesforce_marketingcloud_messages_inbox_InboxMessage_, __args);
		}

		static Delegate cb_deleteMessage_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetDeleteMessage_Ljava_lang_String_Handler ()
		{
			if (cb_deleteMessage_Ljava_lang_String_ == null)
				cb_deleteMessage_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_DeleteMessage_Ljava_lang_String_));
			return cb_deleteMessage_Ljava_lang_String_;
		}

		/// <summary>
		/// GetString copies the Java string into a managed string without taking ownership of
		/// native_p0, which Java still holds.
		/// </summary>
		static void n_DeleteMessage_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Salesforce.MarketingCloud.Android.Messages.Inbox.IInboxMessageManager __this = global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.Messages.Inbox.IInboxMessageManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.DeleteMessage (p0);
		}
#pragma warning restore 0169

		IntPtr id_deleteMessage_Ljava_lang_String_;
		public unsafe void DeleteMessage (string? p0)
		{
			if (id_deleteMessage_Ljava_lang_String_ == IntPtr.Zero)
				id_deleteMessage_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "deleteMessage", "(Ljava/lang/String;)V");
			// NewString creates a local reference that this method owns. It is deleted after the
			// Java call returns, by which point Java has finished using the argument.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod (Handle, id_deleteMessage_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

		static Delegate cb_disableInbox;
#pragma warning disable 0169
		static Delegate GetDisableInboxHandler ()
		{
			if (cb_disableInbox == null)
				cb_disableInbox = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_V (n_DisableInbox));
			return cb_disableInbox;
		}

		/// <summary>
		/// Forwards disableInbox from Java; with no arguments or result, only the managed peer has
		/// to be resolved.
		/// </summary>
		static void n_DisableInbox (IntPtr jnienv, IntPtr native__this)
		{
			global::Salesforce.MarketingCloud.Android.Messages.Inbox.IInboxMessageManager __this = global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.Messages.Inbox.IInboxMessageManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.DisableInbox ();
		}
#pragma warning restore 0169

		IntPtr id_disableInbox;
		public void DisableInbox ()
		{
			// "()V" means no arguments and no result, so CallVoidMethod is called without an
			// argument array.
			if (id_disableInbox == IntPtr.Zero)
				id_disableInbox = JNIEnv.GetMethodID (class_ref, "disableInbox", "()V");
			JNIEnv.CallVoidMethod (Handle, id_disableInbox);
		}

		static Delegate cb_enableInbox;
#pragma warning disable 0169
		static Delegate GetEnableInboxHandler ()
		{
			if (cb_enableInbox == null)
				cb_enableInbox = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_V (n_EnableInbox));
			return cb_enableInbox;
		}

		static void n_EnableInbox (IntPtr jnienv, IntPtr native__this)
		{
			global::Salesforce.MarketingCloud.Android.Messages.Inbox.IInboxMessageManager __this = global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.Messages.Inbox.IInboxMessageManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.EnableInbox ();
		}
#pragma warning restore 0169

		IntPtr id_enableInbox;
		/// <summary>
		/// Mirror of DisableInbox. No enabled flag is kept on the managed side, so IsInboxEnabled
		/// reports only what the Java object returns.
		/// </summary>
		public void EnableInbox ()
		{
			if (id_enableInbox == IntPtr.Zero)
				id_enableInbox = JNIEnv.GetMethodID (class_ref, "enableInbox", "()V");
			JNIEnv.CallVoidMethod (Handle, id_enableInbox);
		}

		static Delegate cb_markAllMessagesDeleted;
#pragma warning disable 0169
		static Delegate GetMarkAllMessagesDeletedHandler ()
		{
			if (cb_markAllMessagesDeleted == null)
				cb_markAllMessagesDeleted = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_V (n_MarkAllMessagesDeleted));
			return cb_markAllMessagesDeleted;
		}

		/// <summary>
		/// Forwards markAllMessagesDeleted from Java to the managed peer.
		/// </summary>
		static void n_MarkAllMessagesDeleted (IntPtr jnienv, IntPtr native__this)
		{
			global::Salesforce.MarketingCloud.Android.Messages.Inbox.IInboxMessageManager __this = global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.Messages.Inbox.IInboxMessageManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.MarkAllMessagesDeleted ();
		}
#pragma warning restore 0169

		IntPtr id_markAllMessagesDeleted;
		/// <summary>
		/// Makes a single Java call with no arguments; any effect on DeletedMessageCount or the
		/// lists shows up only through later getter calls.
		/// </summary>
		public void MarkAllMessagesDeleted ()
		{
			if (id_markAllMessagesDeleted == IntPtr.Zero)
				id_markAllMessagesDeleted = JNIEnv.GetMethodID (class_ref, "markAllMessagesDeleted", "()V");
			JNIEnv.CallVoidMethod (Handle, id_markAllMessagesDeleted);
		}

		static Delegate cb_markAllMessagesRead;
#pragma warning disable 0169
		static Delegate GetMarkAllMessagesReadHandler ()
		{
			if (cb_markAllMessagesRead == null)
				cb_markAllMessagesRead = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_V (n_MarkAllMessagesRead));
			return cb_markAllMessagesRead;
		}

		/// <summary>
		/// Forwards markAllMessagesRead from Java to the managed peer.
		/// </summary>
		static void n_MarkAllMessagesRead (IntPtr jnienv, IntPtr native__this)
		{
			global::Salesforce.MarketingCloud.Android.Messages.Inbox.IInboxMessageManager __this = global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.Messages.Inbox.IInboxMessageManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.MarkAllMessagesRead ();
		}
#pragma warning restore 0169

		IntPtr id_markAllMessagesRead;
		public void MarkAllMessagesRead ()
		{
			// Same lazy ID lookup as the other void methods, with its own cache field.
			if (id_markAllMessagesRead == IntPtr.Zero)
				id_markAllMessagesRead = JNIEnv.GetMethodID (class_ref, "markAllMessagesRead", "()V");
			JNIEnv.CallVoidMethod (Handle, id_markAllMessagesRead);
		}

		/// <summary>
		/// Delegate cache for refreshInbox, whose single argument is a listener rather than a
		/// message.
		/// </summary>
		static Delegate cb_refreshInbox_Lcom_salesforce_marketingcloud_messages_inbox_InboxMessageManager_InboxRefreshListener_;
#pragma warning disable 0169
		static Delegate GetRefreshInbox_Lcom_salesforce_marketingcloud_messages_inbox_InboxMessageManager_InboxRefreshListener_Handler ()
		{
			if (cb_refreshInbox_Lcom_salesforce_marketingcloud_messages_inbox_InboxMessageManager_InboxRefreshListener_ == null)
				cb_refreshInbox_Lcom_salesforce_marketingcloud_messages_inbox_InboxMessageManager_InboxRefreshListener_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_RefreshInbox_Lcom_salesforce_marketingcloud_messages_inbox_InboxMessageManager_InboxRefreshListener_));
			return cb_refreshInbox_Lcom_salesforce_marketingcloud_messages_inbox_InboxMessageManager_InboxRefreshListener_;
		}

		static void n_RefreshInbox_Lcom_salesforce_marketingcloud_messages_inbox_InboxMessageManager_InboxRefreshListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Salesforce.MarketingCloud.Android.Messages.Inbox.IInboxMessageManager __this = global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.Messages.Inbox.IInboxMessageManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The listener is resolved with DoNotTransfer as a borrowed reference, because Java
			// keeps ownership of it for the call.
			global::Salesforce.MarketingCloud.Android.Messages.Inbox.IInboxMessageManager.IInboxRefreshListener p0 = global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.Messages.Inbox.IInboxMessageManager.IInboxRefreshListener> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.RefreshInbox (p0);
		}
#pragma warning restore 0169

		IntPtr id_refreshInbox_Lcom_salesforce_marketingcloud_messages_inbox_InboxMessageManager_InboxRefreshListener_;
		public unsafe void RefreshInbox (Salesforce.MarketingCloud.Android.Messages.Inbox.IInboxMessageManager.IInboxRefreshListener? p0)
		{
			if (id_refreshInbox_Lcom_salesforce_marketingcloud_messages_inbox_InboxMessageManager_InboxRefreshListener_ == IntPtr.Zero)
				id_refreshInbox_Lcom_salesforce_marketingcloud_messages_inbox_InboxMessageManager_InboxRefreshListener_ = JNIEnv.GetMethodID (class_ref, "refreshInbox", "(Lcom/salesforce/marketingcloud/messages/inbox/InboxMessageManager$InboxRefreshListener;)V");
			JValue* __args = stackalloc JValue [1];
			// JValue takes the listener's JNI handle, so Java receives and calls the Java side of
			// the listener.
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_refreshInbox_Lcom_salesforce_marketingcloud_messages_inbox_InboxMessageManager_InboxRefreshListener_, __args);
		}

		static Delegate cb_registerInboxResponseListener_Lcom_salesforce_marketingcloud_messages_inbox_InboxMessageManager_InboxResponseListener_;
#pragma warning disable 0169
		static Delegate GetRegisterInboxResponseListener_Lcom_salesforce_marketingcloud_messages_inbox_InboxMessageManager_InboxResponseListener_Handler ()
		{
			if (cb_registerInboxResponseListener_Lcom_salesforce_marketingcloud_messages_inbox_InboxMessageManager_InboxResponseListener_ == null)
				cb_registerInboxResponseListener_Lcom_salesforce_marketingcloud_messages_inbox_InboxMessageManager_InboxResponseListener_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_RegisterInboxResponseListener_Lcom_salesforce_marketingcloud_messages_inbox_InboxMessageManager_InboxResponseListener_));
			return cb_registerInboxResponseListener_Lcom_salesforce_marketingcloud_messages_inbox_InboxMessageManager_InboxResponseListener_;
		}

		/// <summary>
		/// Forwards registerInboxResponseListener from Java, resolving the listener argument as a
		/// borrowed reference.
		/// </summary>
		static void n_RegisterInboxResponseListener_Lcom_salesforce_marketingcloud_messages_inbox_InboxMessageManager_InboxResponseListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Salesforce.MarketingCloud.Android.Messages.Inbox.IInboxMessageManager __this = global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.Messages.Inbox.IInboxMessageManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Salesforce.MarketingCloud.Android.Messages.Inbox.IInboxMessageManager.IInboxResponseListener p0 = global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.Messages.Inbox.IInboxMessageManager.IInboxResponseListener> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.RegisterInboxResponseListener (p0);
		}
#pragma warning restore 0169

		IntPtr id_registerInboxResponseListener_Lcom_salesforce_marketingcloud_messages_inbox_InboxMessageManager_InboxResponseListener_;
		/// <summary>
		/// Nothing is recorded on the managed side. The registration lives entirely in the Java
		/// object, so only UnregisterInboxResponseListener on the same manager can undo it.
		/// </summary>
		public unsafe void RegisterInboxResponseListener (Salesforce.MarketingCloud.Android.Messages.Inbox.IInboxMessageManager.IInboxResponseListener? p0)
		{
			if (id_registerInboxResponseListener_Lcom_salesforce_marketingcloud_messages_inbox_InboxMessageManager_InboxResponseListener_ == IntPtr.Zero)
				id_registerInboxResponseListener_Lcom_salesforce_marketingcloud_messages_inbox_InboxMessageManager_InboxResponseListener_ = JNIEnv.GetMethodID (class_ref, "registerInboxResponseListener", "(Lcom/salesforce/marketingcloud/messages/inbox/InboxMessageManager$InboxResponseListener;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_registerInboxResponseListener_Lcom_salesforce_marketingcloud_messages_inbox_InboxMessageManager_InboxResponseListener_, __args);
		}

		static Delegate cb_setMessageRead_Lcom_salesforce_marketingcloud_messages_inbox_InboxMessage_;
#pragma warning disable 0169
		static Delegate GetSetMessageRead_Lcom_salesforce_marketingcloud_messages_inbox_InboxMessage_Handler ()
		{
			if (cb_setMessageRead_Lcom_salesforce_marketingcloud_messages_inbox_InboxMessage_ == null)
				cb_setMessageRead_Lcom_salesforce_marketingcloud_messages_inbox_InboxMessage_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetMessageRead_Lcom_salesforce_marketingcloud_messages_inbox_InboxMessage_));
			return cb_setMessageRead_Lcom_salesforce_marketingcloud_messages_inbox_InboxMessage_;
		}

		/// <summary>
		/// Forwards setMessageRead with an InboxMessage argument, borrowing both the manager and
		/// the message references.
		/// </summary>
		static void n_SetMessageRead_Lcom_salesforce_marketingcloud_messages_inbox_InboxMessage_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Salesforce.MarketingCloud.Android.Messages.Inbox.IInboxMessageManager __this = global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.Messages.Inbox.IInboxMessageManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Salesforce.MarketingCloud.Android.Messages.Inbox.InboxMessage p0 = global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.Messages.Inbox.InboxMessage> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.SetMessageRead (p0);
		}
#pragma warning restore 0169

		IntPtr id_setMessageRead_Lcom_salesforce_marketingcloud_messages_inbox_InboxMessage_;
		public unsafe void SetMessageRead (global::Salesforce.MarketingCloud.Android.Messages.Inbox.InboxMessage p0)
		{
			// This descriptor must stay different from the String overload's descriptor, just as
			// with deleteMessage.
			if (id_setMessageRead_Lcom_salesforce_marketingcloud_messages_inbox_InboxMessage_ == IntPtr.Zero)
				id_setMessageRead_Lcom_salesforce_marketingcloud_messages_inbox_InboxMessage_ = JNIEnv.GetMethodID (class_ref, "setMessageRead", "(Lcom/salesforce/marketingcloud/messages/inbox/InboxMessage;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_setMessageRead_Lcom_salesforce_marketingcloud_messages_inbox_InboxMessage_, __args);
		}

		static Delegate cb_setMessageRead_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetMessageRead_Ljava_lang_String_Handler ()
		{
			if (cb_setMessageRead_Ljava_lang_String_ == null)
				cb_setMessageRead_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetMessageRead_Ljava_lang_String_));
			return cb_setMessageRead_Ljava_lang_String_;
		}

		/// <summary>
		/// Copies the Java string argument into a managed string and forwards it to the string
		/// overload of SetMessageRead.
		/// </summary>
		static void n_SetMessageRead_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Salesforce.MarketingCloud.Android.Messages.Inbox.IInboxMessageManager __this = global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.Messages.Inbox.IInboxMessageManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetMessageRead (p0);
		}
#pragma warning restore 0169

		IntPtr id_setMessageRead_Ljava_lang_String_;
		public unsafe void SetMessageRead (string? p0)
		{
			if (id_setMessageRead_Ljava_lang_String_ == IntPtr.Zero)
				id_setMessageRead_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setMessageRead", "(Ljava/lang/String;)V");
			// The Java string made here is a local reference owned by this method and is deleted
			// right after the call, matching the pattern in the string DeleteMessage overload.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod (Handle, id_setMessageRead_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

		static Delegate cb_unregisterInboxResponseListener_Lcom_salesforce_marketingcloud_messages_inbox_InboxMessageManager_InboxResponseListener_;
#pragma warning disable 0169
		static Delegate GetUnregisterInboxResponseListener_Lcom_salesforce_marketingcloud_messages_inbox_InboxMessageManager_InboxResponseListener_Handler ()
		{
			if (cb_unregisterInboxResponseListener_Lcom_salesforce_marketingcloud_messages_inbox_InboxMessageManager_InboxResponseListener_ == null)
				cb_unregisterInboxResponseListener_Lcom_salesforce_marketingcloud_messages_inbox_InboxMessageManager_InboxResponseListener_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_UnregisterInboxResponseListener_Lcom_salesforce_marketingcloud_messages_inbox_InboxMessageManager_InboxResponseListener_));
			return cb_unregisterInboxResponseListener_Lcom_salesforce_marketingcloud_messages_inbox_InboxMessageManager_InboxResponseListener_;
		}

		/// <summary>
		/// Forwards unregisterInboxResponseListener from Java, resolving the listener as a borrowed
		/// reference.
		/// </summary>
		static void n_UnregisterInboxResponseListener_Lcom_salesforce_marketingcloud_messages_inbox_InboxMessageManager_InboxResponseListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Salesforce.MarketingCloud.Android.Messages.Inbox.IInboxMessageManager __this = global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.Messages.Inbox.IInboxMessageManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Salesforce.MarketingCloud.Android.Messages.Inbox.IInboxMessageManager.IInboxResponseListener p0 = global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.Messages.Inbox.IInboxMessageManager.IInboxResponseListener> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.UnregisterInboxResponseListener (p0);
		}
#pragma warning restore 0169

		IntPtr id_unregisterInboxResponseListener_Lcom_salesforce_marketingcloud_messages_inbox_InboxMessageManager_InboxResponseListener_;
		public unsafe void UnregisterInboxResponseListener (Salesforce.MarketingCloud.Android.Messages.Inbox.IInboxMessageManager.IInboxResponseListener? p0)
		{
			// Uses the same listener descriptor as registration, so both methods take the same
			// nested Java listener type.
			if (id_unregisterInboxResponseListener_Lcom_salesforce_marketingcloud_messages_inbox_InboxMessageManager_InboxResponseListener_ == IntPtr.Zero)
				id_unregisterInboxResponseListener_Lcom_salesforce_marketingcloud_messages_inbox_InboxMessageManager_InboxResponseListener_ = JNIEnv.GetMethodID (class_ref, "unregisterInboxResponseListener", "(Lcom/salesforce/marketingcloud/messages/inbox/InboxMessageManager$InboxResponseListener;)V");
			JValue* __args = stackalloc JValue [1];
			// Passes the listener's JNI handle to Java, so the Java side receives the same Java
			// object that was given at registration.
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_unregisterInboxResponseListener_Lcom_salesforce_marketingcloud_messages_inbox_InboxMessageManager_InboxResponseListener_, __args);
		}
	}
}
