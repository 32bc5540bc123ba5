/*
 * Gives .NET code access to a Java inbox manager and lets it receive the manager's callbacks. Each
 * getter and method on the interface is tied by its Register attribute to a Java method name and
 * JNI signature, so managed calls reach the Java implementation. Callbacks use two nested listener
 * interfaces, each with two helper classes. An invoker wraps a listener object created in Java so
 * managed code can call it. An implementor is a Java-visible object that turns a Java callback
 * into a .NET EventHandler call with a stored sender. The invokers find Java classes and method
 * IDs on first use, cache them, and delete the JNI references they create.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Salesforce.MarketingCloud.Android.Messages.Inbox
{
    /// <summary>
    /// <para>Provides a full manager for the inbox, which will handle subscribe/unsubscribe, refreshes, message state changes (read/deleted) and any other business logic as defined by requirements. The current implementation will allow for the sending of any custom key value pairs, which is now exposed on InboxMessage.notificationCustomKeys. You can use these key value pairs to filter messages in your inbox view. For example you may wish to show all credit card application related messages under an Offer tab. You can filter these using key value pairs of e.g. ‘Credit Card’:’Offer’ and display them in a separate ‘Offer’ tab.</para>
    /// <para>This manager is the easiest and most performant way you will be able to access and process user's inbox messages. It is important to call <c><see cref="M:Salesforce.MarketingCloud.Android.Messages.Inbox.IInboxMessageManager.RefreshInbox" /></c> as the cache will never show a message that has been expired, which could leave users with a stale inbox.</para>
    /// <para>This manager conveniently exposes getters which should be sufficient for all your inbox needs.</para>
    /// </summary>
    [Register("com/salesforce/marketingcloud/messages/inbox/InboxMessageManager", "", "Salesforce.MarketingCloud.Android.Messages.Inbox.IInboxMessageManagerInvoker")]
    public interface IInboxMessageManager : IJavaObject, IDisposable
    {
        /// <summary>
        /// Peer-member table for the outer Java interface. It is assigned once in the static
        /// constructor and read by Tag. Each nested invoker declares its own _members, which hides
        /// this one inside that class's body.
        /// </summary>
        private static readonly JniPeerMembers _members;

        /// <summary>Reports the number of deleted inbox messages in the deleted messages cache. These are inbox messages that have been expired or where {@link #markAllMessagesDeleted()} or {@link #deleteMessage(InboxMessage)} has been called</summary>
        /// <returns>int</returns>
        int DeletedMessageCount {
            // Register binds this getter to the Java method getDeletedMessageCount with signature
            // ()I, which takes no arguments and returns a Java int. The third string names the
            // invoker's handler method that links the Java method to this member.
            [Register("getDeletedMessageCount", "()I", "GetGetDeletedMessageCountHandler:Salesforce.MarketingCloud.Android.Messages.Inbox.IInboxMessageManagerInvoker, Salesforce.MarketingCloud.Android")]
            get;
        }

        /// <summary>Reports the ${@link InboxMessage} contents of the deleted messages cache. These are inbox messages that have been expired or where {@link #markAllMessagesDeleted()} or {@link #deleteMessage(InboxMessage)} has been called</summary>
        /// <returns>List</returns>
        IList<InboxMessage> DeletedMessages {
            // The signature ()Ljava/util/List; means Java returns a java.util.List, which this
            // member surfaces as IList<InboxMessage>. The other list getters below follow the same
            // pattern.
            [Register("getDeletedMessages", "()Ljava/util/List;", "GetGetDeletedMessagesHandler:Salesforce.MarketingCloud.Android.Messages.Inbox.IInboxMessageManagerInvoker, Salesforce.MarketingCloud.Android")]
            get;
        }

        /// <summary>Indicates whether the inbox is enabled or not.</summary>
        /// <returns>boolean</returns>
        bool IsInboxEnabled {
            // ()Z is the JNI form of a method with no arguments that returns a Java boolean, which
            // maps to bool.
            [Register("isInboxEnabled", "()Z", "GetIsInboxEnabledHandler:Salesforce.MarketingCloud.Android.Messages.Inbox.IInboxMessageManagerInvoker, Salesforce.MarketingCloud.Android")]
            get;
        }

        /// <summary>Reports the number of inbox messages in the cache</summary>
        /// <returns>int</returns>
        int MessageCount {
            // This count and the other count getters report the cached state. RefreshInbox is the
            // member that asks for newer messages.
            [Register("getMessageCount", "()I", "GetGetMessageCountHandler:Salesforce.MarketingCloud.Android.Messages.Inbox.IInboxMessageManagerInvoker, Salesforce.MarketingCloud.Android")]
            get;
        }

        /// <summary>Reports the ${@link InboxMessage} contents of the cache</summary>
        /// <returns>List</returns>
        IList<InboxMessage> Messages {
            [Register("getMessages", "()Ljava/util/List;", "GetGetMessagesHandler:Salesforce.MarketingCloud.Android.Messages.Inbox.IInboxMessageManagerInvoker, Salesforce.MarketingCloud.Android")]
            get;
        }

        /// <summary>Reports the number of read inbox messages in the cache</summary>
        /// <returns>int</returns>
        int ReadMessageCount {
            [Register("getReadMessageCount", "()I", "GetGetReadMessageCountHandler:Salesforce.MarketingCloud.Android.Messages.Inbox.IInboxMessageManagerInvoker, Salesforce.MarketingCloud.Android")]
            get;
        }

        /// <summary>Reports the ${@link InboxMessage} contents of the cache with a {@link InboxMessageStatus#isRead()} of true</summary>
        /// <returns>List</returns>
        IList<InboxMessage> ReadMessages {
            // Read and unread counts and lists are two views of the same cache, split by the read
            // status of each message.
            [Register("getReadMessages", "()Ljava/util/List;", "GetGetReadMessagesHandler:Salesforce.MarketingCloud.Android.Messages.Inbox.IInboxMessageManagerInvoker, Salesforce.MarketingCloud.Android")]
            get;
        }

        /// <summary>Reports the number of unread inbox messages in the cache</summary>
        /// <returns>int</returns>
        int UnreadMessageCount {
            [Register("getUnreadMessageCount", "()I", "GetGetUnreadMessageCountHandler:Salesforce.MarketingCloud.Android.Messages.Inbox.IInboxMessageManagerInvoker, Salesforce.MarketingCloud.Android")]
            get;
        }

        /// <summary>Reports the ${@link InboxMessage} contents of the cache with a {@link InboxMessageStatus#isRead()} of false</summary>
        /// <returns>List</returns>
        IList<InboxMessage> UnreadMessages {
            [Register("getUnreadMessages", "()Ljava/util/List;", "GetGetUnreadMessagesHandler:Salesforce.MarketingCloud.Android.Messages.Inbox.IInboxMessageManagerInvoker, Salesforce.MarketingCloud.Android")]
            get;
        }

        /// <summary>Marks the inbox message as deleted and adds it to the deleted cache and updates the cache. This will trigger InboxResponseListeners registered on InboxMessageManager</summary>
        /// <param name="p0">inboxMessage the inbox message to be flagged as deleted</param>
        [Register("deleteMessage", "(Lcom/salesforce/marketingcloud/messages/inbox/InboxMessage;)V", "GetDeleteMessage_Lcom_salesforce_marketingcloud_messages_inbox_InboxMessage_Handler:Salesforce.MarketingCloud.Android.Messages.Inbox.IInboxMessageManagerInvoker, Salesforce.MarketingCloud.Android")]
        void DeleteMessage(InboxMessage p0);

        /// <summary>Marks the inbox message as deleted and adds it to the deleted cache and updates the cache. This will trigger InboxResponseListeners registered on InboxMessageManager</summary>
        /// <param name="p0">the id of the inbox message to be flagged as deleted</param>
        [Register("deleteMessage", "(Ljava/lang/String;)V", "GetDeleteMessage_Ljava_lang_String_Handler:Salesforce.MarketingCloud.Android.Messages.Inbox.IInboxMessageManagerInvoker, Salesforce.MarketingCloud.Android")]
        void DeleteMessage(string p0);

        /// <summary>Disables the inbox. Your cached inbox messages will be lost</summary>
        [Register("disableInbox", "()V", "GetDisableInboxHandler:Salesforce.MarketingCloud.Android.Messages.Inbox.IInboxMessageManagerInvoker, Salesforce.MarketingCloud.Android")]
        void DisableInbox();

        /// <summary>Enables the inbox. Consumers will need to call <code>#refreshInbox</code> in order to download inbox messages</summary>
        [Register("enableInbox", "()V", "GetEnableInboxHandler:Salesforce.MarketingCloud.Android.Messages.Inbox.IInboxMessageManagerInvoker, Salesforce.MarketingCloud.Android")]
        void EnableInbox();

        /// <summary>Marks all messages as deleted and adds them to the deleted cache and updates the cache. This will trigger InboxResponseListeners registered on InboxMessageManager</summary>
        [Register("markAllMessagesDeleted", "()V", "GetMarkAllMessagesDeletedHandler:Salesforce.MarketingCloud.Android.Messages.Inbox.IInboxMessageManagerInvoker, Salesforce.MarketingCloud.Android")]
        void MarkAllMessagesDeleted();

        /// <summary>Marks all messages as read and updates the cache. This will trigger InboxResponseListeners registered on InboxMessageManager</summary>
        [Register("markAllMessagesRead", "()V", "GetMarkAllMessagesReadHandler:Salesforce.MarketingCloud.Android.Messages.Inbox.IInboxMessageManagerInvoker, Salesforce.MarketingCloud.Android")]
        void MarkAllMessagesRead();

        /// <summary>Update the inbox with the latest messages from the server. Notify the InboxRefreshListener of completion.</summary>
        /// <param name="p0">a callback that will inform the caller of when the refresh is completed</param>
        [Register("refreshInbox", "(Lcom/salesforce/marketingcloud/messages/inbox/InboxMessageManager$InboxRefreshListener;)V", "GetRefreshInbox_Lcom_salesforce_marketingcloud_messages_inbox_InboxMessageManager_InboxRefreshListener_Handler:Salesforce.MarketingCloud.Android.Messages.Inbox.IInboxMessageManagerInvoker, Salesforce.MarketingCloud.Android")]
        void RefreshInbox(IInboxMessageManager.IInboxRefreshListener p0);

        /// <summary>Adds the given InboxResponseListener to the inbox message manager as an observer. The InboxResponseListener will be notified of inbox updates via onInboxMessagesChanged</summary>
        /// <param name="p0">inboxResponseListener the InboxResponseListener to add as an observer</param>
        [Register("registerInboxResponseListener", "(Lcom/salesforce/marketingcloud/messages/inbox/InboxMessageManager$InboxResponseListener;)V", "GetRegisterInboxResponseListener_Lcom_salesforce_marketingcloud_messages_inbox_InboxMessageManager_InboxResponseListener_Handler:Salesforce.MarketingCloud.Android.Messages.Inbox.IInboxMessageManagerInvoker, Salesforce.MarketingCloud.Android")]
        void RegisterInboxResponseListener(IInboxMessageManager.IInboxResponseListener p0);

        /// <summary>Sets the inbox message as read and updates the cache. This will trigger InboxResponseListeners registered on InboxMessageManager</summary>
        /// <param name="p0">inboxMessage the inbox message to be flagged as read</param>
        [Register("setMessageRead", "(Lcom/salesforce/marketingcloud/messages/inbox/InboxMessage;)V", "GetSetMessageRead_Lcom_salesforce_marketingcloud_messages_inbox_InboxMessage_Handler:Salesforce.MarketingCloud.Android.Messages.Inbox.IInboxMessageManagerInvoker, Salesforce.MarketingCloud.Android")]
        void SetMessageRead(InboxMessage p0);

        /// <summary>Sets the inbox message as read and updates the cache. This will trigger InboxResponseListeners registered on InboxMessageManager</summary>
        /// <param name="p0">the id of the inbox message to be flagged as read</param>
        [Register("setMessageRead", "(Ljava/lang/String;)V", "GetSetMessageRead_Ljava_lang_String_Handler:Salesforce.MarketingCloud.Android.Messages.Inbox.IInboxMessageManagerInvoker, Salesforce.MarketingCloud.Android")]
        void SetMessageRead(string p0);

        /// <summary>De-registers a given InboxResponseListener from being notified when inbox updates occur</summary>
        /// <param name="p0">inboxResponseListener the InboxResponseListener to unregister.</param>
        [Register("unregisterInboxResponseListener", "(Lcom/salesforce/marketingcloud/messages/inbox/InboxMessageManager$InboxResponseListener;)V", "GetUnregisterInboxResponseListener_Lcom_salesforce_marketingcloud_messages_inbox_InboxMessageManager_InboxResponseListener_Handler:Salesforce.MarketingCloud.Android.Messages.Inbox.IInboxMessageManagerInvoker, Salesforce.MarketingCloud.Android")]
        void UnregisterInboxResponseListener(IInboxMessageManager.IInboxResponseListener p0);

        /// <summary>
        /// Any use of Tag raises build diagnostic XAOBS001, but the getter still works.
        /// </summary>
        [Obsolete("While this member is 'public', Google considers it internal API and reserves the right to modify or delete it in the future. Use at your own risk.", DiagnosticId = "XAOBS001")]
        [Register("TAG")]
        public static string Tag {
            // The value is not cached, so each access reads the Java static field again.
            get {
                // GetObjectValue fetches the static String field TAG by name and JNI type.
                // TransferLocalRef hands that local reference to GetString, which converts it to a
                // .NET string and takes over releasing the reference.
                return JNIEnv.GetString (_members.StaticFields.GetObjectValue ("TAG.Ljava/lang/String;").Handle, JniHandleOwnership.TransferLocalRef)!;
            }
        }

        /// <summary>
        /// Runs once, before the first static member such as Tag is used, so _members is never read
        /// unset. The final true argument tells XAPeerMembers that the Java type is an interface.
        /// </summary>
        static IInboxMessageManager()
        {
            _members = new XAPeerMembers ("com/salesforce/marketingcloud/messages/inbox/InboxMessageManager", typeof (IInboxMessageManager), true);
        }

        /// <summary>
        /// DoNotGenerateAcw=true keeps a new Java class from being created for this type. It only
        /// wraps listener objects that already exist in Java.
        /// </summary>
        [Register ("com/salesforce/marketingcloud/messages/inbox/InboxMessageManager$InboxRefreshListener", DoNotGenerateAcw=true)]
        internal class IInboxRefreshListenerInvoker : Java.Lang.Object, IInboxMessageManager.IInboxRefreshListener {
            /// <summary>
            /// Global reference to the wrapped object's actual Java class, not to the interface.
            /// The constructor sets it, method IDs are looked up against it, and Dispose frees it.
            /// </summary>
            nint class_ref;

            /// <summary>
            /// Handle of the Java listener interface class, taken from this invoker's own _members.
            /// Validate tests incoming objects against it.
            /// </summary>
            static nint java_class_ref {
                get {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            /// <summary>
            /// Points the base Java.Lang.Object at this invoker's peer table instead of a default
            /// one.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                get { return _members; }
            }

            /// <summary>
            /// Lookups that go through the base class use the object's actual class held in
            /// class_ref.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override nint ThresholdClass {
                get { return class_ref; }
            }

            /// <summary>
            /// The managed type paired with the peer table, which is this invoker type.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override global::System.Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Returns the managed object already linked to the handle, or creates one, typed as
            /// the listener interface. The transfer value says whether the caller gives up its
            /// reference.
            /// </summary>
            public static IInboxMessageManager.IInboxRefreshListener GetObject (nint handle, JniHandleOwnership transfer)
            {
                return global::Java.Lang.Object.GetObject<IInboxMessageManager.IInboxRefreshListener> (handle, transfer)!;
            }

            /// <summary>
            /// Called inside the base-constructor argument, so it runs before the handle is
            /// adopted. A Java object that does not implement the listener interface causes an
            /// InvalidCastException naming both its actual class and the expected interface.
            /// </summary>
            static nint Validate (nint handle)
            {
                if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                    throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                                JNIEnv.GetClassNameFromInstance (handle), "com.salesforce.marketingcloud.messages.inbox.InboxMessageManager.InboxRefreshListener"));
                return handle;
            }

            /// <summary>
            /// Frees class_ref only when it is set and then zeroes it, so a repeated Dispose does
            /// not delete the global reference twice. The base class then handles the object handle
            /// itself.
            /// </summary>
            protected override void Dispose (bool disposing)
            {
                if (this.class_ref != IntPtr.Zero)
                    JNIEnv.DeleteGlobalRef (this.class_ref);
                this.class_ref = IntPtr.Zero;
                base.Dispose (disposing);
            }

            /// <summary>
            /// The object's class comes back from GetObjectClass as a local reference. It is copied
            /// into a global reference so it stays valid after this JNI call returns, and the local
            /// reference is then deleted.
            /// </summary>
            public IInboxRefreshListenerInvoker (nint handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
            {
                IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
                this.class_ref = JNIEnv.NewGlobalRef (local_ref);
                JNIEnv.DeleteLocalRef (local_ref);
            }

            /// <summary>
            /// Static, so the delegate that Java calls into is built once and shared by all
            /// instances.
            /// </summary>
            static Delegate? cb_onRefreshComplete_Z;
            /// <summary>
            /// This handler is named in the Register attribute on
            /// IInboxRefreshListener.OnRefreshComplete. It lazily wraps n_OnRefreshComplete_Z with
            /// JNINativeWrapper.CreateDelegate and returns the cached delegate on every later call.
            /// </summary>
            static Delegate GetOnRefreshComplete_ZHandler ()
            {
                if (cb_onRefreshComplete_Z == null)
                    cb_onRefreshComplete_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_OnRefreshComplete_Z);
                return cb_onRefreshComplete_Z;
            }

            /// <summary>
            /// Entry point for calls from Java. It finds the managed listener for native__this with
            /// DoNotTransfer, because the reference still belongs to the Java caller, and passes
            /// the boolean on unchanged.
            /// </summary>
            static void n_OnRefreshComplete_Z (nint jnienv, nint native__this, bool p0)
            {
                global::Java.Lang.Object.GetObject<IInboxMessageManager.IInboxRefreshListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.OnRefreshComplete (p0);
            }

            /// <summary>
            /// Method ID cached per instance. Zero means it has not been looked up yet.
            /// </summary>
            nint id_onRefreshComplete_Z;
            /// <summary>
            /// Managed-to-Java call. The first call finds onRefreshComplete with signature (Z)V on
            /// class_ref. The boolean goes into a one-slot JValue array on the stack, and
            /// CallVoidMethod invokes the Java method on this object's handle.
            /// </summary>
            public unsafe void OnRefreshComplete (bool p0)
            {
                if (id_onRefreshComplete_Z == IntPtr.Zero)
                    id_onRefreshComplete_Z = JNIEnv.GetMethodID (class_ref, "onRefreshComplete", "(Z)V");
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (p0);
                JNIEnv.CallVoidMethod (Handle, id_onRefreshComplete_Z, __args);
            }

            /// <summary>
            /// Names the nested Java listener type with the $ separator used for inner types and
            /// ties it to this invoker. Inside this class it hides the outer _members.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/messages/inbox/InboxMessageManager$InboxRefreshListener", typeof (IInboxMessageManager.IInboxRefreshListenerInvoker));
        }

        /// <summary>
        /// Carries to EventHandler subscribers, as the read-only P0, the boolean that Java passed
        /// to onRefreshComplete.
        /// </summary>
        public class InboxRefreshEventArgs : global::System.EventArgs
        {

            /// <summary>
            /// The value is fixed at construction and has no setter.
            /// </summary>
            public InboxRefreshEventArgs (bool p0)
            {
                            this.p0 = p0;
            }
            bool p0;
            public bool P0 {
                get { return p0; }
            }
        }

        /// <summary>
        /// Gives this class a Java counterpart under the mono/ package path, so an instance can be
        /// passed to Java wherever an InboxRefreshListener is expected.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute ("mono/com/salesforce/marketingcloud/messages/inbox/InboxMessageManager_InboxRefreshListenerImplementor")]
        internal sealed class IInboxRefreshListenerImplementor :
            global::Java.Lang.Object, IInboxMessageManager.IInboxRefreshListener {

            /// <summary>
            /// Passed as the sender argument each time Handler is raised.
            /// </summary>
            object sender;

            /// <summary>
            /// The base call starts with a zero handle. If no handle is set by then, the Java
            /// object is made with its no-argument constructor ()V: StartCreateInstance creates it,
            /// SetHandle adopts the returned local reference as this object's handle, and
            /// FinishCreateInstance completes the pairing, in that order.
            /// </summary>
            public unsafe IInboxRefreshListenerImplementor (object sender) :
                base (
                          global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
            {
                // Skips creation when a handle is already present, so no second Java object is
                // made for this instance.
                if (Handle != global::System.IntPtr.Zero)
                    return;
                       var __o = JniPeerMembers.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
                       SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
                       JniPeerMembers.InstanceMethods.FinishCreateInstance ("()V", this, null);
                       this.sender = sender;
            }

            /// <summary>
            /// A public delegate field rather than an event. Subscribers are combined directly on
            /// it, and each callback raises whatever the field holds at that moment.
            /// </summary>
            public global::System.EventHandler<IInboxMessageManager.InboxRefreshEventArgs> Handler;

            /// <summary>
            /// Called from Java through the listener interface. With no subscribers the callback is
            /// dropped; otherwise every combined delegate receives a new InboxRefreshEventArgs.
            /// </summary>
            public void OnRefreshComplete (bool p0)
            {
                // Copies the field to a local first, so a removal on another thread between the
                // null check and the call cannot lead to calling null.
                var __h = Handler;
                if (__h != null)
                    __h (sender, new IInboxMessageManager.InboxRefreshEventArgs (p0));
            }

            /// <summary>
            /// True when Handler holds no delegates, for example after the last subscriber is
            /// removed with -= and the field becomes null.
            /// </summary>
            internal static bool __IsEmpty (IInboxMessageManager.IInboxRefreshListenerImplementor value)
            {
                return value.Handler == null;
            }
        }

        /// <summary>
        /// The same wrapper pattern as the refresh invoker, for the Java listener that is told when
        /// inbox messages change.
        /// </summary>
        [Register ("com/salesforce/marketingcloud/messages/inbox/InboxMessageManager$InboxResponseListener", DoNotGenerateAcw=true)]
        internal class IInboxResponseListenerInvoker : Java.Lang.Object, IInboxMessageManager.IInboxResponseListener {
            /// <summary>
            /// Global class reference owned by this invoker. It is released in Dispose.
            /// </summary>
            nint class_ref;

            static nint java_class_ref {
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
            protected override nint ThresholdClass {
                get { return class_ref; }
            }

            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override global::System.Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Same lookup-or-create behaviour as the refresh invoker, typed as
            /// IInboxResponseListener.
            /// </summary>
            public static IInboxMessageManager.IInboxResponseListener GetObject (nint handle, JniHandleOwnership transfer)
            {
                return global::Java.Lang.Object.GetObject<IInboxMessageManager.IInboxResponseListener> (handle, transfer)!;
            }

            /// <summary>
            /// Refuses any Java object that does not implement the response listener interface
            /// before the base class stores its handle.
            /// </summary>
            static nint Validate (nint handle)
            {
                if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                    throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                                JNIEnv.GetClassNameFromInstance (handle), "com.salesforce.marketingcloud.messages.inbox.InboxMessageManager.InboxResponseListener"));
                return handle;
            }

            /// <summary>
            /// Clears class_ref before base disposal, so a second Dispose call skips the delete.
            /// </summary>
            protected override void Dispose (bool disposing)
            {
                if (this.class_ref != IntPtr.Zero)
                    JNIEnv.DeleteGlobalRef (this.class_ref);
                this.class_ref = IntPtr.Zero;
                base.Dispose (disposing);
            }

            /// <summary>
            /// Same three steps as the refresh invoker: get the class as a local reference, make it
            /// global, delete the local one.
            /// </summary>
            public IInboxResponseListenerInvoker (nint handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
            {
                IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
                this.class_ref = JNIEnv.NewGlobalRef (local_ref);
                JNIEnv.DeleteLocalRef (local_ref);
            }

            static Delegate? cb_onInboxMessagesChanged_Ljava_util_List_;
            /// <summary>
            /// Named in the Register attribute on OnInboxMessagesChanged. It builds the delegate
            /// for n_OnInboxMessagesChanged_Ljava_util_List_ on first use and reuses it afterwards.
            /// </summary>
            static Delegate GetOnInboxMessagesChanged_Ljava_util_List_Handler ()
            {
                if (cb_onInboxMessagesChanged_Ljava_util_List_ == null)
                    cb_onInboxMessagesChanged_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnInboxMessagesChanged_Ljava_util_List_);
                return cb_onInboxMessagesChanged_Ljava_util_List_;
            }

            /// <summary>
            /// Java calls this with a java.util.List handle. Both the listener and the list are
            /// taken with DoNotTransfer, because those references stay owned by the Java caller.
            /// </summary>
            static void n_OnInboxMessagesChanged_Ljava_util_List_ (nint jnienv, nint native__this, nint native_p0)
            {
                var __this = global::Java.Lang.Object.GetObject<IInboxMessageManager.IInboxResponseListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                // Surfaces the Java list handle as IList<InboxMessage> through JavaList before it
                // is passed on.
                global::System.Collections.Generic.IList<InboxMessage> p0 = global::Android.Runtime.JavaList<Salesforce.MarketingCloud.Android.Messages.Inbox.InboxMessage>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer)!;
                __this.OnInboxMessagesChanged (p0);
            }

            nint id_onInboxMessagesChanged_Ljava_util_List_;
            /// <summary>
            /// Managed-to-Java call that takes a managed list and needs a Java list reference for
            /// it.
            /// </summary>
            public unsafe void OnInboxMessagesChanged (global::System.Collections.Generic.IList<InboxMessage> p0)
            {
                if (id_onInboxMessagesChanged_Ljava_util_List_ == IntPtr.Zero)
                    id_onInboxMessagesChanged_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "onInboxMessagesChanged", "(Ljava/util/List;)V");
                // ToLocalJniHandle produces a local reference to a Java list for p0. The call
                // below passes it as the only argument.
                IntPtr native_p0 = global::Android.Runtime.JavaList<Salesforce.MarketingCloud.Android.Messages.Inbox.InboxMessage>.ToLocalJniHandle (p0);
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (native_p0);
                JNIEnv.CallVoidMethod (Handle, id_onInboxMessagesChanged_Ljava_util_List_, __args);
                // Deletes the local list reference once the Java method returns, so each call
                // frees the one reference it created.
                JNIEnv.DeleteLocalRef (native_p0);
            }

            static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/messages/inbox/InboxMessageManager$InboxResponseListener", typeof (IInboxMessageManager.IInboxResponseListenerInvoker));
        }

        /// <summary>
        /// Hands subscribers, as P0, the same IList instance that the Java callback produced.
        /// </summary>
        public class InboxResponseEventArgs : global::System.EventArgs
        {

            public InboxResponseEventArgs (global::System.Collections.Generic.IList<InboxMessage> p0)
            {
                            this.p0 = p0;
            }
            global::System.Collections.Generic.IList<InboxMessage> p0;
            public global::System.Collections.Generic.IList<InboxMessage> P0 {
                get { return p0; }
            }
        }

        /// <summary>
        /// Java-visible class under the mono/ package path, so an instance can be registered with
        /// RegisterInboxResponseListener as an InboxResponseListener.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute ("mono/com/salesforce/marketingcloud/messages/inbox/InboxMessageManager_InboxResponseListenerImplementor")]
        internal sealed class IInboxResponseListenerImplementor :
            global::Java.Lang.Object, IInboxMessageManager.IInboxResponseListener {

            /// <summary>
            /// Sender reported to every Handler delegate raised by this implementor.
            /// </summary>
            object sender;

            /// <summary>
            /// Creates the Java counterpart through the no-argument constructor only when no handle
            /// exists yet, using the same start, adopt and finish steps as the refresh implementor.
            /// </summary>
            public unsafe IInboxResponseListenerImplementor (object sender) :
                base (
                          global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
            {
                if (Handle != global::System.IntPtr.Zero)
                    return;
                       var __o = JniPeerMembers.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
                       SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
                       JniPeerMembers.InstanceMethods.FinishCreateInstance ("()V", this, null);
                       this.sender = sender;
            }

            /// <summary>
            /// A public field that subscribers combine onto. OnInboxMessagesChanged raises its
            /// value at the time of the call.
            /// </summary>
            public global::System.EventHandler<IInboxMessageManager.InboxResponseEventArgs> Handler;

            /// <summary>
            /// Copies Handler locally, does nothing when it is null, and otherwise wraps the
            /// incoming list in InboxResponseEventArgs for each subscriber.
            /// </summary>
            public void OnInboxMessagesChanged (global::System.Collections.Generic.IList<InboxMessage> p0)
            {
                var __h = Handler;
                if (__h != null)
                    __h (sender, new IInboxMessageManager.InboxResponseEventArgs (p0));
            }

            /// <summary>
            /// Reports true once no delegate is left on Handler.
            /// </summary>
            internal static bool __IsEmpty (IInboxMessageManager.IInboxResponseListenerImplementor value)
            {
                return value.Handler == null;
            }
        }

        /// <summary>
        /// <para>Classes may implement this listener in order to receive a callback when the refresh has been completed</para>
        /// </summary>
        [Register ("com/salesforce/marketingcloud/messages/inbox/InboxMessageManager$InboxRefreshListener", "", "Salesforce.MarketingCloud.Android.Messages.Inbox.IInboxMessageManager/IInboxRefreshListenerInvoker")]
        public interface IInboxRefreshListener : IJavaObject, IDisposable {

            /// <summary>
            /// Ties Java onRefreshComplete(boolean) to GetOnRefreshComplete_ZHandler in the
            /// invoker. That handler supplies the delegate through which Java calls reach a managed
            /// implementation.
            /// </summary>
            [Register ("onRefreshComplete", "(Z)V", "GetOnRefreshComplete_ZHandler:Salesforce.MarketingCloud.Android.Messages.Inbox.IInboxMessageManager/IInboxRefreshListenerInvoker, Salesforce.MarketingCloud.Android")]
            void OnRefreshComplete (bool p0);

        }

        /// <summary>
        /// <para>Classes may implement this listener in order to receive a callback when the inbox has been updated.</para>
        /// </summary>
        [Register ("com/salesforce/marketingcloud/messages/inbox/InboxMessageManager$InboxResponseListener", "", "Salesforce.MarketingCloud.Android.Messages.Inbox.IInboxMessageManager/IInboxResponseListenerInvoker")]
        public interface IInboxResponseListener : IJavaObject, IDisposable {

            /// <summary>
            /// Ties Java onInboxMessagesChanged(List) to the invoker's handler. Incoming lists
            /// reach implementations as IList&lt;InboxMessage&gt;.
            /// </summary>
            [Register ("onInboxMessagesChanged", "(Ljava/util/List;)V", "GetOnInboxMessagesChanged_Ljava_util_List_Handler:Salesforce.MarketingCloud.Android.Messages.Inbox.IInboxMessageManager/IInboxResponseListenerInvoker, Salesforce.MarketingCloud.Android")]
            void OnInboxMessagesChanged (IList<InboxMessage> p0);

        }
    }
}
