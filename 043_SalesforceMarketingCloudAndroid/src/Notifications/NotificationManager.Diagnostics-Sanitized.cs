/*
 * Exposes a Java notification manager class and its nested callback interfaces to .NET through
 * JNI. Static helpers pack arguments into stack-allocated JNI arrays, call the Java static method
 * found through the shared _members lookup, and wrap the returned reference. Abstract members run
 * in whatever subclass backs the instance; Java reaches a managed override through the static n_
 * methods, whose delegates the Get…Handler connectors create once and cache. Invokers wrap Java
 * objects that implement the callback interfaces. Implementors turn Java callbacks into .NET
 * events, and the ShouldShowNotification event installs one shared implementor through
 * SetShouldShowNotificationListener.
 */
using System;
using Java.Interop;

namespace Salesforce.MarketingCloud.Android.Notifications {
    /// <summary>
    /// Ties this managed type to an existing Java class by its JNI name. DoNotGenerateAcw = true
    /// means no Java wrapper class is produced for this type itself, because the Java class already
    /// exists; managed subclasses still get their own wrappers.
    /// </summary>
    [global::Android.Runtime.Register ("com/salesforce/marketingcloud/notifications/NotificationManager", DoNotGenerateAcw = true)]
    public abstract class NotificationManager : global::Java.Lang.Object {
        /// <summary>
        /// The constants repeat Java string constants so .NET code can compare intent actions and
        /// pass channel ids without a JNI field lookup. The Register name records which Java field
        /// each one mirrors, but the values are not read from Java at run time.
        /// </summary>
        [global::Android.Runtime.Register ("ACTION_NOTIFICATION_CLICKED")]
        public const string ActionNotificationClicked = "com.salesforce.marketingcloud.NOTIFICATION_CLICKED";
        [global::Android.Runtime.Register ("DEFAULT_CHANNEL_ID")]
        public const string DefaultChannelId = "com.salesforce.marketingcloud.DEFAULT_CHANNEL";
        [global::Android.Runtime.Register ("DEFAULT_FOREGROUND_CHANNEL_ID")]
        public const string DefaultForegroundChannelId = "com.salesforce.marketingcloud.DEFAULT_FOREGROUND_CHANNEL";

        /// <summary>
        /// Used by the runtime when a Java instance already exists and needs a managed peer. The
        /// transfer argument says whether this wrapper takes over the JNI reference or only borrows
        /// it (DoNotTransfer).
        /// </summary>
        protected NotificationManager(global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) { }

        /// <summary>
        /// "()V" is the JNI signature of the Java no-argument constructor. The empty connector
        /// string means Java has no route from this constructor into managed code.
        /// </summary>
        [global::Android.Runtime.Register (".ctor", "()V", "")]
        public unsafe NotificationManager() : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer) {
            // The base call passed IntPtr.Zero, so normally no Java object is bound yet. A nonzero
            // Handle means the runtime is building this peer for a Java object that was
            // constructed first, and creating a second Java object would orphan one of them.
            if (Handle != IntPtr.Zero)
                return;
            // The Java object is allocated for GetType() rather than for this abstract type. A
            // managed subclass therefore gets an instance of its own Java wrapper class, and that
            // is what lets Java calls reach its overrides.
            JniObjectReference instance = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
            // The handle is stored before the Java constructor body runs, so any call the
            // constructor makes into an overridden method can already find this managed peer.
            // TransferLocalRef makes the wrapper take over the local reference returned by
            // StartCreateInstance.
            SetHandle (instance.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            // Runs the Java constructor on the object allocated above. Swapping this with
            // SetHandle would run Java code on an object whose managed peer is not yet registered.
            _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
        }

        /// <summary>
        /// The connector name points at GetAreNotificationsEnabledHandler below, which gives Java
        /// the delegate to call when a managed subclass overrides this method.
        /// </summary>
        [global::Android.Runtime.Register ("areNotificationsEnabled", "()Z", "GetAreNotificationsEnabledHandler")]
        public abstract bool AreNotificationsEnabled();

        /// <summary>
        /// Static Java call with no instance and no override path, so the connector string is
        /// empty.
        /// </summary>
        [global::Android.Runtime.Register ("cancelNotificationMessage", "(Landroid/content/Context;Lcom/salesforce/marketingcloud/notifications/NotificationMessage;)V", "")]
        public static unsafe void CancelNotificationMessage(global::Android.Content.Context p0, NotificationMessage p1) {
            try {
                // Two JNI argument slots live on the stack, so no managed allocation happens per
                // call. The buffer only has to outlive the Java call, which returns before this
                // method does.
                JniArgumentValue* args = stackalloc JniArgumentValue [2];
                // A null Context becomes IntPtr.Zero and reaches Java as a null reference; how the
                // Java method treats null is decided on the Java side.
                args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : p1.Handle);
                // The lookup key is "name.signature". The peer members resolve the Java method ID
                // on first use and reuse it afterwards, so the string must match the Java
                // declaration exactly or the first call fails.
                _members.StaticMethods.InvokeVoidMethod ("cancelNotificationMessage.(Landroid/content/Context;Lcom/salesforce/marketingcloud/notifications/NotificationMessage;)V", args);
            } finally {
                // KeepAlive holds both wrappers until the Java call has returned. Without it the
                // collector could finalize p0 or p1 right after their raw handles were copied into
                // args, releasing references Java is still using.
                GC.KeepAlive (p0);
                GC.KeepAlive (p1);
            }
        }

        [global::Android.Runtime.Register ("createDefaultNotificationChannel", "(Landroid/content/Context;)Ljava/lang/String;", "")]
        public static unsafe string CreateDefaultNotificationChannel(global::Android.Content.Context p0) {
            try {
                // One slot, holding the context handle or IntPtr.Zero for null.
                JniArgumentValue* args = stackalloc JniArgumentValue [1];
                args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                // Returns a JNI local reference to a Java String, or a null reference.
                JniObjectReference result = _members.StaticMethods.InvokeObjectMethod ("createDefaultNotificationChannel.(Landroid/content/Context;)Ljava/lang/String;", args);
                // GetString copies the Java string into a .NET string and, because of
                // TransferLocalRef, releases the local reference afterwards. A null Java result
                // comes back as a null .NET string.
                return global::Android.Runtime.JNIEnv.GetString (result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            } finally {
                GC.KeepAlive (p0);
            }
        }

        /// <summary>
        /// Same marshaling as the one-argument overload, plus a bool that selects a different Java
        /// overload by its "(Landroid/content/Context;Z)" signature.
        /// </summary>
        [global::Android.Runtime.Register ("createDefaultNotificationChannel", "(Landroid/content/Context;Z)Ljava/lang/String;", "")]
        public static unsafe string CreateDefaultNotificationChannel(global::Android.Content.Context p0, bool p1) {
            try {
                JniArgumentValue* args = stackalloc JniArgumentValue [2];
                args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                // The bool travels by value as a JNI boolean, so there is no reference to release
                // or keep alive for it.
                args [1] = new JniArgumentValue (p1);
                JniObjectReference result = _members.StaticMethods.InvokeObjectMethod ("createDefaultNotificationChannel.(Landroid/content/Context;Z)Ljava/lang/String;", args);
                return global::Android.Runtime.JNIEnv.GetString (result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            } finally {
                GC.KeepAlive (p0);
            }
        }

        /// <summary>
        /// Same steps as CreateDefaultNotificationChannel; only the Java method differs. The
        /// returned id is whatever that Java method returns.
        /// </summary>
        [global::Android.Runtime.Register ("createForegroundNotificationChannel", "(Landroid/content/Context;)Ljava/lang/String;", "")]
        public static unsafe string CreateForegroundNotificationChannel(global::Android.Content.Context p0) {
            try {
                JniArgumentValue* args = stackalloc JniArgumentValue [1];
                args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                JniObjectReference result = _members.StaticMethods.InvokeObjectMethod ("createForegroundNotificationChannel.(Landroid/content/Context;)Ljava/lang/String;", args);
                return global::Android.Runtime.JNIEnv.GetString (result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            } finally {
                GC.KeepAlive (p0);
            }
        }

        /// <summary>
        /// Abstract: a Java implementation is reached through the instance handle, and a managed
        /// override is reached from Java through GetDisableNotificationsHandler.
        /// </summary>
        [global::Android.Runtime.Register ("disableNotifications", "()V", "GetDisableNotificationsHandler")]
        public abstract void DisableNotifications();

        /// <summary>
        /// Paired with DisableNotifications and AreNotificationsEnabled; all three are abstract, so
        /// their behaviour belongs entirely to the concrete subclass.
        /// </summary>
        [global::Android.Runtime.Register ("enableNotifications", "()V", "GetEnableNotificationsHandler")]
        public abstract void EnableNotifications();

        /// <summary>
        /// Reads a message out of an Intent on the Java side and returns it as a managed
        /// NotificationMessage.
        /// </summary>
        [global::Android.Runtime.Register ("extractMessage", "(Landroid/content/Intent;)Lcom/salesforce/marketingcloud/notifications/NotificationMessage;", "")]
        public static unsafe NotificationMessage ExtractMessage(global::Android.Content.Intent p0) {
            try {
                JniArgumentValue* args = stackalloc JniArgumentValue [1];
                args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                JniObjectReference result = _members.StaticMethods.InvokeObjectMethod ("extractMessage.(Landroid/content/Intent;)Lcom/salesforce/marketingcloud/notifications/NotificationMessage;", args);
                // GetObject returns the managed peer already registered for that Java object, or
                // wraps it in a new NotificationMessage. If the Java method returns null, the
                // result is null, so callers must check before using it.
                return global::Java.Lang.Object.GetObject<NotificationMessage> (result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            } finally {
                GC.KeepAlive (p0);
            }
        }

        /// <summary>
        /// Takes context, message, a string and an int, and returns an AndroidX
        /// NotificationCompat.Builder created by Java.
        /// </summary>
        [global::Android.Runtime.Register ("getDefaultNotificationBuilder", "(Landroid/content/Context;Lcom/salesforce/marketingcloud/notifications/NotificationMessage;Ljava/lang/String;I)Landroidx/core/app/NotificationCompat$Builder;", "")]
        public static unsafe global::AndroidX.Core.App.NotificationCompat.Builder GetDefaultNotificationBuilder(global::Android.Content.Context p0, NotificationMessage p1, string p2, int p3) {
            // The .NET string must become a Java string before the call. NewString runs outside
            // the try, so if it throws there is nothing to delete; once it succeeds, the finally
            // always releases it.
            IntPtr native_p2 = global::Android.Runtime.JNIEnv.NewString (p2);
            try {
                JniArgumentValue* args = stackalloc JniArgumentValue [4];
                args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : p1.Handle);
                // The raw Java string reference goes directly into the argument slot; unlike p0
                // and p1 it has no managed wrapper, which is why it is released by DeleteLocalRef
                // rather than kept alive.
                args [2] = new JniArgumentValue (native_p2);
                // p3 is passed by value as a Java int.
                args [3] = new JniArgumentValue (p3);
                JniObjectReference result = _members.StaticMethods.InvokeObjectMethod ("getDefaultNotificationBuilder.(Landroid/content/Context;Lcom/salesforce/marketingcloud/notifications/NotificationMessage;Ljava/lang/String;I)Landroidx/core/app/NotificationCompat$Builder;", args);
                // The builder is wrapped through GetObject with TransferLocalRef, so the local
                // reference returned by Java is taken over by the wrapper rather than leaked.
                return global::Java.Lang.Object.GetObject<global::AndroidX.Core.App.NotificationCompat.Builder> (result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            } finally {
                // Releasing the string's local reference keeps the JNI local reference table from
                // growing when this helper is called many times within one native frame, for
                // example in a loop inside a Java callback.
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
                GC.KeepAlive (p0);
                GC.KeepAlive (p1);
            }
        }

        /// <summary>
        /// Takes context, an existing PendingIntent, a message and a bool, and returns the
        /// PendingIntent produced by Java. Three managed wrappers are passed, so all three are kept
        /// alive in the finally.
        /// </summary>
        [global::Android.Runtime.Register ("redirectIntentForAnalytics", "(Landroid/content/Context;Landroid/app/PendingIntent;Lcom/salesforce/marketingcloud/notifications/NotificationMessage;Z)Landroid/app/PendingIntent;", "")]
        public static unsafe global::Android.App.PendingIntent RedirectIntentForAnalytics(global::Android.Content.Context p0, global::Android.App.PendingIntent p1, NotificationMessage p2, bool p3) {
            try {
                JniArgumentValue* args = stackalloc JniArgumentValue [4];
                args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
                args [2] = new JniArgumentValue (p2 == null ? IntPtr.Zero : p2.Handle);
                // The bool is passed by value as a JNI boolean.
                args [3] = new JniArgumentValue (p3);
                JniObjectReference result = _members.StaticMethods.InvokeObjectMethod ("redirectIntentForAnalytics.(Landroid/content/Context;Landroid/app/PendingIntent;Lcom/salesforce/marketingcloud/notifications/NotificationMessage;Z)Landroid/app/PendingIntent;", args);
                // A null Java result gives null; otherwise the existing peer or a new
                // PendingIntent wrapper is returned.
                return global::Java.Lang.Object.GetObject<global::Android.App.PendingIntent> (result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            } finally {
                GC.KeepAlive (p0);
                GC.KeepAlive (p1);
                GC.KeepAlive (p2);
            }
        }

        /// <summary>
        /// Abstract listener registration. The connector string names the static handler below that
        /// Java calls when a managed subclass overrides it.
        /// </summary>
        [global::Android.Runtime.Register ("registerNotificationMessageDisplayedListener", "(Lcom/salesforce/marketingcloud/notifications/NotificationManager$NotificationMessageDisplayedListener;)V", "GetRegisterNotificationMessageDisplayedListener_Lcom_salesforce_marketingcloud_notifications_NotificationManager_NotificationMessageDisplayedListener_Handler")]
        public abstract void RegisterNotificationMessageDisplayedListener(INotificationMessageDisplayedListener p0);
        /// <summary>
        /// Unlike the register/unregister pair, this setter takes a single listener. The
        /// ShouldShowNotification event below is built on it and passes null to clear it.
        /// </summary>
        [global::Android.Runtime.Register ("setShouldShowNotificationListener", "(Lcom/salesforce/marketingcloud/notifications/NotificationManager$ShouldShowNotificationListener;)V", "GetSetShouldShowNotificationListener_Lcom_salesforce_marketingcloud_notifications_NotificationManager_ShouldShowNotificationListener_Handler")]
        public abstract void SetShouldShowNotificationListener(IShouldShowNotificationListener p0);
        [global::Android.Runtime.Register ("unregisterNotificationMessageDisplayedListener", "(Lcom/salesforce/marketingcloud/notifications/NotificationManager$NotificationMessageDisplayedListener;)V", "GetUnregisterNotificationMessageDisplayedListener_Lcom_salesforce_marketingcloud_notifications_NotificationManager_NotificationMessageDisplayedListener_Handler")]
        public abstract void UnregisterNotificationMessageDisplayedListener(INotificationMessageDisplayedListener p0);

        /// <summary>
        /// Turns the single Java listener slot into a .NET event. All subscribers share one
        /// implementor object, and that implementor is the listener Java actually holds.
        /// </summary>
        public event EventHandler<ShouldShowNotificationEventArgs> ShouldShowNotification {
            add {
                // As used here, EventHelper reuses the implementor in
                // weak_implementor_SetShouldShowNotificationListener when it is still alive.
                // Otherwise it builds one with __CreateIShouldShowNotificationListenerImplementor,
                // installs it through SetShouldShowNotificationListener and records it. Then it
                // adds value to the implementor's Handler, so a second subscriber joins the
                // existing implementor without calling the setter again.
                global::Java.Interop.EventHelper.AddEventHandler<IShouldShowNotificationListener, IShouldShowNotificationListenerImplementor> (
                    ref weak_implementor_SetShouldShowNotificationListener,
                    __CreateIShouldShowNotificationListenerImplementor,
                    SetShouldShowNotificationListener,
                    __h => __h.Handler += value);
            }
            remove {
                // Removes value from the live implementor's Handler. When __IsEmpty then reports
                // no handlers left, SetShouldShowNotificationListener(null) clears the Java
                // listener and the weak reference is dropped, so the next subscription installs a
                // fresh implementor.
                global::Java.Interop.EventHelper.RemoveEventHandler<IShouldShowNotificationListener, IShouldShowNotificationListenerImplementor> (
                    ref weak_implementor_SetShouldShowNotificationListener,
                    IShouldShowNotificationListenerImplementor.__IsEmpty,
                    __v => SetShouldShowNotificationListener (null),
                    __h => __h.Handler -= value);
            }
        }

        /// <summary>
        /// Factory passed to AddEventHandler; the implementor reports this manager as the sender of
        /// every event it raises.
        /// </summary>
        private global::Salesforce.MarketingCloud.Android.Notifications.NotificationManager.IShouldShowNotificationListenerImplementor __CreateIShouldShowNotificationListenerImplementor() { return new IShouldShowNotificationListenerImplementor (this); }

        /// <summary>
        /// Shared JNI lookup for the Java class: it caches the class reference and the method IDs
        /// used by the static helpers, and it is also what JniPeerMembers returns for this type.
        /// </summary>
        static readonly JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/salesforce/marketingcloud/notifications/NotificationManager", typeof (NotificationManager));
        /// <summary>
        /// The cb_ fields cache the delegates handed to Java for each overridable method. Each is
        /// created on first request and then reused; the static field keeps the delegate reachable
        /// for as long as Java may call through it.
        /// </summary>
        static Delegate? cb_areNotificationsEnabled;
        static Delegate? cb_disableNotifications;
        static Delegate? cb_enableNotifications;
        static Delegate? cb_registerNotificationMessageDisplayedListener_Lcom_salesforce_marketingcloud_notifications_NotificationManager_NotificationMessageDisplayedListener_;
        static Delegate? cb_setShouldShowNotificationListener_Lcom_salesforce_marketingcloud_notifications_NotificationManager_ShouldShowNotificationListener_;
        static Delegate? cb_unregisterNotificationMessageDisplayedListener_Lcom_salesforce_marketingcloud_notifications_NotificationManager_NotificationMessageDisplayedListener_;
        /// <summary>
        /// Weak, so this field by itself does not keep the ShouldShowNotification implementor
        /// alive; the add and remove accessors check whether it still has a target before using it.
        /// </summary>
        WeakReference? weak_implementor_SetShouldShowNotificationListener;

        /// <summary>
        /// The JNI class reference for this Java class, taken from the shared _members lookup.
        /// </summary>
        internal static nint class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override nint ThresholdClass {
            // The runtime uses ThresholdClass with ThresholdType to pick the Java class for calls
            // that must bypass managed overrides. Both here refer to this binding's own Java class
            // and managed type.
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override Type ThresholdType {
            // The managed type registered with _members, that is, NotificationManager itself
            // rather than any subclass.
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Connector named in the Register attribute of AreNotificationsEnabled. It wraps
        /// n_AreNotificationsEnabled with JNINativeWrapper.CreateDelegate, which lets managed
        /// exceptions be handed over to the Java caller instead of crossing the native boundary
        /// unhandled.
        /// </summary>
        static Delegate GetAreNotificationsEnabledHandler() {
            if (cb_areNotificationsEnabled == null)
                cb_areNotificationsEnabled = global::Android.Runtime.JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_Z (n_AreNotificationsEnabled));
            return cb_areNotificationsEnabled;
        }

        /// <summary>
        /// Entry point Java calls for a managed override. DoNotTransfer is used because
        /// native__this belongs to the JNI caller's frame; GetObject finds the managed peer, and
        /// the virtual call reaches the subclass override.
        /// </summary>
        static bool n_AreNotificationsEnabled(nint jnienv, nint native__this) {
            var __this = global::Java.Lang.Object.GetObject<NotificationManager> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            return __this.AreNotificationsEnabled ();
        }

        /// <summary>
        /// Same lazy creation as GetAreNotificationsEnabledHandler, for a void method with no
        /// arguments besides the environment and the instance.
        /// </summary>
        static Delegate GetDisableNotificationsHandler() {
            if (cb_disableNotifications == null)
                cb_disableNotifications = global::Android.Runtime.JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_V (n_DisableNotifications));
            return cb_disableNotifications;
        }

        /// <summary>
        /// Borrows the caller's reference to find the managed peer, then dispatches to its
        /// override.
        /// </summary>
        static void n_DisableNotifications(nint jnienv, nint native__this) {
            var __this = global::Java.Lang.Object.GetObject<NotificationManager> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            __this.DisableNotifications ();
        }

        /// <summary>
        /// Same pattern as GetDisableNotificationsHandler.
        /// </summary>
        static Delegate GetEnableNotificationsHandler() {
            if (cb_enableNotifications == null)
                cb_enableNotifications = global::Android.Runtime.JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_V (n_EnableNotifications));
            return cb_enableNotifications;
        }

        /// <summary>
        /// Same borrowing and dispatch as n_DisableNotifications.
        /// </summary>
        static void n_EnableNotifications(nint jnienv, nint native__this) {
            var __this = global::Java.Lang.Object.GetObject<NotificationManager> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            __this.EnableNotifications ();
        }

        /// <summary>
        /// Connector for the register method. Its delegate takes one extra object reference, the
        /// listener, in addition to the environment and this.
        /// </summary>
        static Delegate GetRegisterNotificationMessageDisplayedListener_Lcom_salesforce_marketingcloud_notifications_NotificationManager_NotificationMessageDisplayedListener_Handler() {
            if (cb_registerNotificationMessageDisplayedListener_Lcom_salesforce_marketingcloud_notifications_NotificationManager_NotificationMessageDisplayedListener_ == null)
                cb_registerNotificationMessageDisplayedListener_Lcom_salesforce_marketingcloud_notifications_NotificationManager_NotificationMessageDisplayedListener_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_RegisterNotificationMessageDisplayedListener_Lcom_salesforce_marketingcloud_notifications_NotificationManager_NotificationMessageDisplayedListener_));
            return cb_registerNotificationMessageDisplayedListener_Lcom_salesforce_marketingcloud_notifications_NotificationManager_NotificationMessageDisplayedListener_;
        }

        /// <summary>
        /// Both references belong to the Java caller, so both are borrowed with DoNotTransfer.
        /// </summary>
        static void n_RegisterNotificationMessageDisplayedListener_Lcom_salesforce_marketingcloud_notifications_NotificationManager_NotificationMessageDisplayedListener_(nint jnienv, nint native__this, nint native_p0) {
            var __this = global::Java.Lang.Object.GetObject<NotificationManager> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // A listener that has no managed peer gets wrapped in the invoker named by the
            // interface's Register attribute, so the override receives a usable
            // INotificationMessageDisplayedListener.
            var listener = global::Java.Lang.Object.GetObject<INotificationMessageDisplayedListener> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            __this.RegisterNotificationMessageDisplayedListener (listener);
        }

        /// <summary>
        /// Same lazy pattern as the register connector.
        /// </summary>
        static Delegate GetSetShouldShowNotificationListener_Lcom_salesforce_marketingcloud_notifications_NotificationManager_ShouldShowNotificationListener_Handler() {
            if (cb_setShouldShowNotificationListener_Lcom_salesforce_marketingcloud_notifications_NotificationManager_ShouldShowNotificationListener_ == null)
                cb_setShouldShowNotificationListener_Lcom_salesforce_marketingcloud_notifications_NotificationManager_ShouldShowNotificationListener_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetShouldShowNotificationListener_Lcom_salesforce_marketingcloud_notifications_NotificationManager_ShouldShowNotificationListener_));
            return cb_setShouldShowNotificationListener_Lcom_salesforce_marketingcloud_notifications_NotificationManager_ShouldShowNotificationListener_;
        }

        /// <summary>
        /// A null Java listener stays null after GetObject, so an override is also called with null
        /// when Java clears the listener.
        /// </summary>
        static void n_SetShouldShowNotificationListener_Lcom_salesforce_marketingcloud_notifications_NotificationManager_ShouldShowNotificationListener_(nint jnienv, nint native__this, nint native_p0) {
            var __this = global::Java.Lang.Object.GetObject<NotificationManager> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            var listener = global::Java.Lang.Object.GetObject<IShouldShowNotificationListener> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            __this.SetShouldShowNotificationListener (listener);
        }

        /// <summary>
        /// Same lazy pattern as the register connector.
        /// </summary>
        static Delegate GetUnregisterNotificationMessageDisplayedListener_Lcom_salesforce_marketingcloud_notifications_NotificationManager_NotificationMessageDisplayedListener_Handler() {
            if (cb_unregisterNotificationMessageDisplayedListener_Lcom_salesforce_marketingcloud_notifications_NotificationManager_NotificationMessageDisplayedListener_ == null)
                cb_unregisterNotificationMessageDisplayedListener_Lcom_salesforce_marketingcloud_notifications_NotificationManager_NotificationMessageDisplayedListener_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_UnregisterNotificationMessageDisplayedListener_Lcom_salesforce_marketingcloud_notifications_NotificationManager_NotificationMessageDisplayedListener_));
            return cb_unregisterNotificationMessageDisplayedListener_Lcom_salesforce_marketingcloud_notifications_NotificationManager_NotificationMessageDisplayedListener_;
        }

        /// <summary>
        /// Mirrors the register entry point with the same borrowing of both references.
        /// </summary>
        static void n_UnregisterNotificationMessageDisplayedListener_Lcom_salesforce_marketingcloud_notifications_NotificationManager_NotificationMessageDisplayedListener_(nint jnienv, nint native__this, nint native_p0) {
            var __this = global::Java.Lang.Object.GetObject<NotificationManager> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            var listener = global::Java.Lang.Object.GetObject<INotificationMessageDisplayedListener> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            __this.UnregisterNotificationMessageDisplayedListener (listener);
        }

        /// <summary>
        /// Invoker: wraps a Java object that implements the builder interface but has no managed
        /// class, so .NET code can call it through INotificationBuilder. DoNotGenerateAcw holds
        /// because the Java side already implements the interface.
        /// </summary>
        [global::Android.Runtime.Register ("com/salesforce/marketingcloud/notifications/NotificationManager$NotificationBuilder", DoNotGenerateAcw = true)]
        internal class INotificationBuilderInvoker : global::Java.Lang.Object, INotificationBuilder {
            /// <summary>
            /// Lookup for the Java interface type; unlike the outer _members it is used here only
            /// for the type check and peer bookkeeping, not for method calls.
            /// </summary>
            static readonly JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/salesforce/marketingcloud/notifications/NotificationManager$NotificationBuilder", typeof (INotificationBuilderInvoker));
            static Delegate? cb_setupNotificationBuilder_Landroid_content_Context_Lcom_salesforce_marketingcloud_notifications_NotificationMessage_;
            /// <summary>
            /// Global reference to the concrete Java class of this particular object, taken in the
            /// constructor; method IDs are looked up on it.
            /// </summary>
            IntPtr class_ref;
            /// <summary>
            /// Per-instance cache of the Java method ID; zero means not looked up yet.
            /// </summary>
            IntPtr id_setupNotificationBuilder_Landroid_content_Context_Lcom_salesforce_marketingcloud_notifications_NotificationMessage_;

            /// <summary>
            /// The Java interface class itself, which Validate uses for the instance-of check.
            /// </summary>
            static IntPtr java_class_ref {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            public override JniPeerMembers JniPeerMembers {
                get { return _members; }
            }

            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override IntPtr ThresholdClass {
                // Returns the wrapped object's concrete class instead of the interface class.
                get { return class_ref; }
            }

            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Returns the existing peer for the handle, or a new wrapper; transfer decides whether
            /// the wrapper takes over the reference.
            /// </summary>
            public static INotificationBuilder GetObject(IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) {
                return global::Java.Lang.Object.GetObject<INotificationBuilder> (handle, transfer);
            }

            /// <summary>
            /// Runs inside the constructor initializer, so a wrong object type throws before the
            /// base constructor takes ownership of the handle. The message names the actual Java
            /// class of the object.
            /// </summary>
            static IntPtr Validate(IntPtr handle) {
                if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
                    throw new InvalidCastException ("Unable to convert instance of type '" + global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle) + "' to type 'com.salesforce.marketingcloud.notifications.NotificationManager.NotificationBuilder'.");
                return handle;
            }

            /// <summary>
            /// Releases the global class reference before the base disposal. Zeroing the field
            /// makes a second Dispose skip the delete instead of releasing the same global
            /// reference twice.
            /// </summary>
            protected override void Dispose(bool disposing) {
                if (class_ref != IntPtr.Zero)
                    global::Android.Runtime.JNIEnv.DeleteGlobalRef (class_ref);
                class_ref = IntPtr.Zero;
                base.Dispose (disposing);
            }

            /// <summary>
            /// After Validate, the object's class is fetched as a local reference, promoted to a
            /// global reference that lives as long as this wrapper, and the local one is deleted at
            /// once so it does not pile up in the caller's frame.
            /// </summary>
            public INotificationBuilderInvoker(IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer) {
                IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (Handle);
                class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
                global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
            }

            /// <summary>
            /// Connector named in the interface's Register attribute. It is used when a managed
            /// class implements INotificationBuilder and Java calls setupNotificationBuilder on its
            /// Java wrapper.
            /// </summary>
            static Delegate GetSetupNotificationBuilder_Landroid_content_Context_Lcom_salesforce_marketingcloud_notifications_NotificationMessage_Handler() {
                if (cb_setupNotificationBuilder_Landroid_content_Context_Lcom_salesforce_marketingcloud_notifications_NotificationMessage_ == null)
                    cb_setupNotificationBuilder_Landroid_content_Context_Lcom_salesforce_marketingcloud_notifications_NotificationMessage_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_L (n_SetupNotificationBuilder_Landroid_content_Context_Lcom_salesforce_marketingcloud_notifications_NotificationMessage_));
                return cb_setupNotificationBuilder_Landroid_content_Context_Lcom_salesforce_marketingcloud_notifications_NotificationMessage_;
            }

            /// <summary>
            /// Java calls this for a managed implementation. All three incoming references are
            /// borrowed from the Java caller, and the context and message are wrapped before the
            /// managed method runs.
            /// </summary>
            static IntPtr n_SetupNotificationBuilder_Landroid_content_Context_Lcom_salesforce_marketingcloud_notifications_NotificationMessage_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1) {
                var __this = global::Java.Lang.Object.GetObject<INotificationBuilder> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
                var context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
                var message = global::Java.Lang.Object.GetObject<NotificationMessage> (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
                // ToLocalJniHandle hands Java a fresh local reference to the returned builder, so
                // Java owns what it receives; a null builder goes back as a null reference.
                return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.SetupNotificationBuilder (context, message));
            }

            /// <summary>
            /// Called from .NET on a Java implementation. The method ID is looked up lazily on the
            /// object's own class, then the call goes through the JValue argument array.
            /// </summary>
            public unsafe global::AndroidX.Core.App.NotificationCompat.Builder SetupNotificationBuilder(global::Android.Content.Context p0, NotificationMessage p1) {
                if (id_setupNotificationBuilder_Landroid_content_Context_Lcom_salesforce_marketingcloud_notifications_NotificationMessage_ == IntPtr.Zero)
                    id_setupNotificationBuilder_Landroid_content_Context_Lcom_salesforce_marketingcloud_notifications_NotificationMessage_ = global::Android.Runtime.JNIEnv.GetMethodID (class_ref, "setupNotificationBuilder", "(Landroid/content/Context;Lcom/salesforce/marketingcloud/notifications/NotificationMessage;)Landroidx/core/app/NotificationCompat$Builder;");
                global::Android.Runtime.JValue* args = stackalloc global::Android.Runtime.JValue [2];
                args [0] = new global::Android.Runtime.JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                args [1] = new global::Android.Runtime.JValue (p1 == null ? IntPtr.Zero : p1.Handle);
                // TransferLocalRef lets the builder wrapper take over the local reference returned
                // by CallObjectMethod; a null result gives null.
                return global::Java.Lang.Object.GetObject<global::AndroidX.Core.App.NotificationCompat.Builder> (global::Android.Runtime.JNIEnv.CallObjectMethod (Handle, id_setupNotificationBuilder_Landroid_content_Context_Lcom_salesforce_marketingcloud_notifications_NotificationMessage_, args), global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Invoker for the channel id provider interface, with the same validation, class reference
        /// handling and disposal as INotificationBuilderInvoker.
        /// </summary>
        [global::Android.Runtime.Register ("com/salesforce/marketingcloud/notifications/NotificationManager$NotificationChannelIdProvider", DoNotGenerateAcw = true)]
        internal class INotificationChannelIdProviderInvoker : global::Java.Lang.Object, INotificationChannelIdProvider {
            static readonly JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/salesforce/marketingcloud/notifications/NotificationManager$NotificationChannelIdProvider", typeof (INotificationChannelIdProviderInvoker));
            static Delegate? cb_getNotificationChannelId_Landroid_content_Context_Lcom_salesforce_marketingcloud_notifications_NotificationMessage_;
            IntPtr class_ref;
            IntPtr id_getNotificationChannelId_Landroid_content_Context_Lcom_salesforce_marketingcloud_notifications_NotificationMessage_;

            static IntPtr java_class_ref {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            public override JniPeerMembers JniPeerMembers {
                get { return _members; }
            }

            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override IntPtr ThresholdClass {
                get { return class_ref; }
            }

            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            public static INotificationChannelIdProvider GetObject(IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) {
                return global::Java.Lang.Object.GetObject<INotificationChannelIdProvider> (handle, transfer);
            }

            static IntPtr Validate(IntPtr handle) {
                if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
                    throw new InvalidCastException ("Unable to convert instance of type '" + global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle) + "' to type 'com.salesforce.marketingcloud.notifications.NotificationManager.NotificationChannelIdProvider'.");
                return handle;
            }

            protected override void Dispose(bool disposing) {
                if (class_ref != IntPtr.Zero)
                    global::Android.Runtime.JNIEnv.DeleteGlobalRef (class_ref);
                class_ref = IntPtr.Zero;
                base.Dispose (disposing);
            }

            public INotificationChannelIdProviderInvoker(IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer) {
                IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (Handle);
                class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
                global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
            }

            static Delegate GetGetNotificationChannelId_Landroid_content_Context_Lcom_salesforce_marketingcloud_notifications_NotificationMessage_Handler() {
                if (cb_getNotificationChannelId_Landroid_content_Context_Lcom_salesforce_marketingcloud_notifications_NotificationMessage_ == null)
                    cb_getNotificationChannelId_Landroid_content_Context_Lcom_salesforce_marketingcloud_notifications_NotificationMessage_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_L (n_GetNotificationChannelId_Landroid_content_Context_Lcom_salesforce_marketingcloud_notifications_NotificationMessage_));
                return cb_getNotificationChannelId_Landroid_content_Context_Lcom_salesforce_marketingcloud_notifications_NotificationMessage_;
            }

            /// <summary>
            /// Same borrowing of context and message as the builder entry point, but the managed
            /// result is a string.
            /// </summary>
            static IntPtr n_GetNotificationChannelId_Landroid_content_Context_Lcom_salesforce_marketingcloud_notifications_NotificationMessage_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1) {
                var __this = global::Java.Lang.Object.GetObject<INotificationChannelIdProvider> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
                var context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
                var message = global::Java.Lang.Object.GetObject<NotificationMessage> (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
                // NewString turns the managed channel id into a new Java string reference that is
                // returned to the Java caller.
                return global::Android.Runtime.JNIEnv.NewString (__this.GetNotificationChannelId (context, message));
            }

            /// <summary>
            /// Looks up getNotificationChannelId on the object's class the first time, then calls
            /// it with the context and message handles.
            /// </summary>
            public unsafe string GetNotificationChannelId(global::Android.Content.Context p0, NotificationMessage p1) {
                if (id_getNotificationChannelId_Landroid_content_Context_Lcom_salesforce_marketingcloud_notifications_NotificationMessage_ == IntPtr.Zero)
                    id_getNotificationChannelId_Landroid_content_Context_Lcom_salesforce_marketingcloud_notifications_NotificationMessage_ = global::Android.Runtime.JNIEnv.GetMethodID (class_ref, "getNotificationChannelId", "(Landroid/content/Context;Lcom/salesforce/marketingcloud/notifications/NotificationMessage;)Ljava/lang/String;");
                global::Android.Runtime.JValue* args = stackalloc global::Android.Runtime.JValue [2];
                args [0] = new global::Android.Runtime.JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                args [1] = new global::Android.Runtime.JValue (p1 == null ? IntPtr.Zero : p1.Handle);
                // GetString copies the returned Java string and releases its local reference; a
                // null Java result becomes a null string.
                return global::Android.Runtime.JNIEnv.GetString (global::Android.Runtime.JNIEnv.CallObjectMethod (Handle, id_getNotificationChannelId_Landroid_content_Context_Lcom_salesforce_marketingcloud_notifications_NotificationMessage_, args), global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Invoker for the launch intent provider interface; the structure matches the other
        /// invokers and only the method and its PendingIntent result differ.
        /// </summary>
        [global::Android.Runtime.Register ("com/salesforce/marketingcloud/notifications/NotificationManager$NotificationLaunchIntentProvider", DoNotGenerateAcw = true)]
        internal class INotificationLaunchIntentProviderInvoker : global::Java.Lang.Object, INotificationLaunchIntentProvider {
            static readonly JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/salesforce/marketingcloud/notifications/NotificationManager$NotificationLaunchIntentProvider", typeof (INotificationLaunchIntentProviderInvoker));
            static Delegate? cb_getNotificationPendingIntent_Landroid_content_Context_Lcom_salesforce_marketingcloud_notifications_NotificationMessage_;
            IntPtr class_ref;
            IntPtr id_getNotificationPendingIntent_Landroid_content_Context_Lcom_salesforce_marketingcloud_notifications_NotificationMessage_;

            static IntPtr java_class_ref {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            public override JniPeerMembers JniPeerMembers {
                get { return _members; }
            }

            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override IntPtr ThresholdClass {
                get { return class_ref; }
            }

            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            public static INotificationLaunchIntentProvider GetObject(IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) {
                return global::Java.Lang.Object.GetObject<INotificationLaunchIntentProvider> (handle, transfer);
            }

            static IntPtr Validate(IntPtr handle) {
                if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
                    throw new InvalidCastException ("Unable to convert instance of type '" + global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle) + "' to type 'com.salesforce.marketingcloud.notifications.NotificationManager.NotificationLaunchIntentProvider'.");
                return handle;
            }

            protected override void Dispose(bool disposing) {
                if (class_ref != IntPtr.Zero)
                    global::Android.Runtime.JNIEnv.DeleteGlobalRef (class_ref);
                class_ref = IntPtr.Zero;
                base.Dispose (disposing);
            }

            public INotificationLaunchIntentProviderInvoker(IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer) {
                IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (Handle);
                class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
                global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
            }

            static Delegate GetGetNotificationPendingIntent_Landroid_content_Context_Lcom_salesforce_marketingcloud_notifications_NotificationMessage_Handler() {
                if (cb_getNotificationPendingIntent_Landroid_content_Context_Lcom_salesforce_marketingcloud_notifications_NotificationMessage_ == null)
                    cb_getNotificationPendingIntent_Landroid_content_Context_Lcom_salesforce_marketingcloud_notifications_NotificationMessage_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_L (n_GetNotificationPendingIntent_Landroid_content_Context_Lcom_salesforce_marketingcloud_notifications_NotificationMessage_));
                return cb_getNotificationPendingIntent_Landroid_content_Context_Lcom_salesforce_marketingcloud_notifications_NotificationMessage_;
            }

            static IntPtr n_GetNotificationPendingIntent_Landroid_content_Context_Lcom_salesforce_marketingcloud_notifications_NotificationMessage_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1) {
                var __this = global::Java.Lang.Object.GetObject<INotificationLaunchIntentProvider> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
                var context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
                var message = global::Java.Lang.Object.GetObject<NotificationMessage> (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
                // Returns a new local reference to the managed PendingIntent, or a null reference,
                // for the Java caller to own.
                return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.GetNotificationPendingIntent (context, message));
            }

            public unsafe global::Android.App.PendingIntent GetNotificationPendingIntent(global::Android.Content.Context p0, NotificationMessage p1) {
                if (id_getNotificationPendingIntent_Landroid_content_Context_Lcom_salesforce_marketingcloud_notifications_NotificationMessage_ == IntPtr.Zero)
                    id_getNotificationPendingIntent_Landroid_content_Context_Lcom_salesforce_marketingcloud_notifications_NotificationMessage_ = global::Android.Runtime.JNIEnv.GetMethodID (class_ref, "getNotificationPendingIntent", "(Landroid/content/Context;Lcom/salesforce/marketingcloud/notifications/NotificationMessage;)Landroid/app/PendingIntent;");
                global::Android.Runtime.JValue* args = stackalloc global::Android.Runtime.JValue [2];
                args [0] = new global::Android.Runtime.JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                args [1] = new global::Android.Runtime.JValue (p1 == null ? IntPtr.Zero : p1.Handle);
                // The PendingIntent wrapper takes over the returned local reference, and null
                // stays null.
                return global::Java.Lang.Object.GetObject<global::Android.App.PendingIntent> (global::Android.Runtime.JNIEnv.CallObjectMethod (Handle, id_getNotificationPendingIntent_Landroid_content_Context_Lcom_salesforce_marketingcloud_notifications_NotificationMessage_, args), global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Invoker for the displayed-message listener. The outer class's register and unregister
        /// entry points use it to wrap plain Java listeners.
        /// </summary>
        [global::Android.Runtime.Register ("com/salesforce/marketingcloud/notifications/NotificationManager$NotificationMessageDisplayedListener", DoNotGenerateAcw = true)]
        internal class INotificationMessageDisplayedListenerInvoker : global::Java.Lang.Object, INotificationMessageDisplayedListener {
            static readonly JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/salesforce/marketingcloud/notifications/NotificationManager$NotificationMessageDisplayedListener", typeof (INotificationMessageDisplayedListenerInvoker));
            static Delegate? cb_onNotificationMessageDisplayed_Lcom_salesforce_marketingcloud_notifications_NotificationMessage_;
            IntPtr class_ref;
            IntPtr id_onNotificationMessageDisplayed_Lcom_salesforce_marketingcloud_notifications_NotificationMessage_;

            static IntPtr java_class_ref {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            public override JniPeerMembers JniPeerMembers {
                get { return _members; }
            }

            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override IntPtr ThresholdClass {
                get { return class_ref; }
            }

            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            public static INotificationMessageDisplayedListener GetObject(IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) {
                return global::Java.Lang.Object.GetObject<INotificationMessageDisplayedListener> (handle, transfer);
            }

            static IntPtr Validate(IntPtr handle) {
                if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
                    throw new InvalidCastException ("Unable to convert instance of type '" + global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle) + "' to type 'com.salesforce.marketingcloud.notifications.NotificationManager.NotificationMessageDisplayedListener'.");
                return handle;
            }

            protected override void Dispose(bool disposing) {
                if (class_ref != IntPtr.Zero)
                    global::Android.Runtime.JNIEnv.DeleteGlobalRef (class_ref);
                class_ref = IntPtr.Zero;
                base.Dispose (disposing);
            }

            public INotificationMessageDisplayedListenerInvoker(IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer) {
                IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (Handle);
                class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
                global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
            }

            static Delegate GetOnNotificationMessageDisplayed_Lcom_salesforce_marketingcloud_notifications_NotificationMessage_Handler() {
                if (cb_onNotificationMessageDisplayed_Lcom_salesforce_marketingcloud_notifications_NotificationMessage_ == null)
                    cb_onNotificationMessageDisplayed_Lcom_salesforce_marketingcloud_notifications_NotificationMessage_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_OnNotificationMessageDisplayed_Lcom_salesforce_marketingcloud_notifications_NotificationMessage_));
                return cb_onNotificationMessageDisplayed_Lcom_salesforce_marketingcloud_notifications_NotificationMessage_;
            }

            /// <summary>
            /// The managed listener is found from the borrowed this reference, and the message is
            /// wrapped without taking over Java's reference.
            /// </summary>
            static void n_OnNotificationMessageDisplayed_Lcom_salesforce_marketingcloud_notifications_NotificationMessage_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0) {
                var __this = global::Java.Lang.Object.GetObject<INotificationMessageDisplayedListener> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
                var message = global::Java.Lang.Object.GetObject<NotificationMessage> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
                __this.OnNotificationMessageDisplayed (message);
            }

            /// <summary>
            /// Void Java call; the method ID is cached after the first lookup, as in the other
            /// invokers.
            /// </summary>
            public unsafe void OnNotificationMessageDisplayed(NotificationMessage p0) {
                if (id_onNotificationMessageDisplayed_Lcom_salesforce_marketingcloud_notifications_NotificationMessage_ == IntPtr.Zero)
                    id_onNotificationMessageDisplayed_Lcom_salesforce_marketingcloud_notifications_NotificationMessage_ = global::Android.Runtime.JNIEnv.GetMethodID (class_ref, "onNotificationMessageDisplayed", "(Lcom/salesforce/marketingcloud/notifications/NotificationMessage;)V");
                global::Android.Runtime.JValue* args = stackalloc global::Android.Runtime.JValue [1];
                args [0] = new global::Android.Runtime.JValue (p0 == null ? IntPtr.Zero : p0.Handle);
                global::Android.Runtime.JNIEnv.CallVoidMethod (Handle, id_onNotificationMessageDisplayed_Lcom_salesforce_marketingcloud_notifications_NotificationMessage_, args);
            }
        }

        public partial class NotificationMessageDisplayedEventArgs : global::System.EventArgs {
            /// <summary>
            /// The message passed to OnNotificationMessageDisplayed, exposed read-only as P0.
            /// </summary>
            NotificationMessage p0;

            public NotificationMessageDisplayedEventArgs(NotificationMessage p0) {
                this.p0 = p0;
            }

            public NotificationMessage P0 {
                get { return p0; }
            }
        }

        /// <summary>
        /// Unlike the invokers, this class has no DoNotGenerateAcw, so a Java class exists under
        /// the registered name; Java holds an instance of it as the listener and calls into the
        /// managed methods below.
        /// </summary>
        [global::Android.Runtime.Register ("mono/com/salesforce/marketingcloud/notifications/NotificationManager_NotificationMessageDisplayedListenerImplementor")]
        internal sealed class INotificationMessageDisplayedListenerImplementor : global::Java.Lang.Object, INotificationMessageDisplayedListener {
            object sender;
            /// <summary>
            /// Multicast delegate: several subscribers can share one implementor, and each callback
            /// invokes all of them in order.
            /// </summary>
            public EventHandler<NotificationMessageDisplayedEventArgs>? Handler;

            public unsafe INotificationMessageDisplayedListenerImplementor(object sender) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer) {
                if (Handle != IntPtr.Zero)
                    return;
                // Creates the Java wrapper instance through its no-argument constructor, in the
                // same start, set-handle, finish order as the NotificationManager constructor.
                JniObjectReference instance = JniPeerMembers.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
                SetHandle (instance.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                JniPeerMembers.InstanceMethods.FinishCreateInstance ("()V", this, null);
                // Stored as the sender of every event this implementor raises.
                this.sender = sender;
            }

            public void OnNotificationMessageDisplayed(global::Salesforce.MarketingCloud.Android.Notifications.NotificationMessage p0) {
                // Copying Handler to a local first means an unsubscribe on another thread between
                // the null check and the call cannot turn it into a null invocation.
                var handler = Handler;
                if (handler != null)
                    handler (sender, new NotificationMessageDisplayedEventArgs (p0));
            }

            /// <summary>
            /// Predicate used when removing handlers; true means no subscriber is left, so the
            /// implementor can be uninstalled.
            /// </summary>
            internal static bool __IsEmpty(INotificationMessageDisplayedListenerImplementor value) {
                return value.Handler == null;
            }
        }

        /// <summary>
        /// Invoker for the show/hide decision listener; its Java method returns a boolean.
        /// </summary>
        [global::Android.Runtime.Register ("com/salesforce/marketingcloud/notifications/NotificationManager$ShouldShowNotificationListener", DoNotGenerateAcw = true)]
        internal class IShouldShowNotificationListenerInvoker : global::Java.Lang.Object, IShouldShowNotificationListener {
            static readonly JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/salesforce/marketingcloud/notifications/NotificationManager$ShouldShowNotificationListener", typeof (IShouldShowNotificationListenerInvoker));
            static Delegate? cb_shouldShowNotification_Lcom_salesforce_marketingcloud_notifications_NotificationMessage_;
            IntPtr class_ref;
            IntPtr id_shouldShowNotification_Lcom_salesforce_marketingcloud_notifications_NotificationMessage_;

            static IntPtr java_class_ref {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            public override JniPeerMembers JniPeerMembers {
                get { return _members; }
            }

            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override IntPtr ThresholdClass {
                get { return class_ref; }
            }

            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            public static IShouldShowNotificationListener GetObject(IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) {
                return global::Java.Lang.Object.GetObject<IShouldShowNotificationListener> (handle, transfer);
            }

            static IntPtr Validate(IntPtr handle) {
                if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
                    throw new InvalidCastException ("Unable to convert instance of type '" + global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle) + "' to type 'com.salesforce.marketingcloud.notifications.NotificationManager.ShouldShowNotificationListener'.");
                return handle;
            }

            protected override void Dispose(bool disposing) {
                if (class_ref != IntPtr.Zero)
                    global::Android.Runtime.JNIEnv.DeleteGlobalRef (class_ref);
                class_ref = IntPtr.Zero;
                base.Dispose (disposing);
            }

            public IShouldShowNotificationListenerInvoker(IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer) {
                IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (Handle);
                class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
                global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
            }

            static Delegate GetShouldShowNotification_Lcom_salesforce_marketingcloud_notifications_NotificationMessage_Handler() {
                if (cb_shouldShowNotification_Lcom_salesforce_marketingcloud_notifications_NotificationMessage_ == null)
                    cb_shouldShowNotification_Lcom_salesforce_marketingcloud_notifications_NotificationMessage_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_Z (n_ShouldShowNotification_Lcom_salesforce_marketingcloud_notifications_NotificationMessage_));
                return cb_shouldShowNotification_Lcom_salesforce_marketingcloud_notifications_NotificationMessage_;
            }

            /// <summary>
            /// The boolean returned by the managed implementation goes straight back to the Java
            /// caller.
            /// </summary>
            static bool n_ShouldShowNotification_Lcom_salesforce_marketingcloud_notifications_NotificationMessage_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0) {
                var __this = global::Java.Lang.Object.GetObject<IShouldShowNotificationListener> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
                var message = global::Java.Lang.Object.GetObject<NotificationMessage> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
                return __this.ShouldShowNotification (message);
            }

            /// <summary>
            /// Looks up shouldShowNotification on the object's class the first time, then returns
            /// the Java boolean result.
            /// </summary>
            public unsafe bool ShouldShowNotification(NotificationMessage p0) {
                if (id_shouldShowNotification_Lcom_salesforce_marketingcloud_notifications_NotificationMessage_ == IntPtr.Zero)
                    id_shouldShowNotification_Lcom_salesforce_marketingcloud_notifications_NotificationMessage_ = global::Android.Runtime.JNIEnv.GetMethodID (class_ref, "shouldShowNotification", "(Lcom/salesforce/marketingcloud/notifications/NotificationMessage;)Z");
                global::Android.Runtime.JValue* args = stackalloc global::Android.Runtime.JValue [1];
                args [0] = new global::Android.Runtime.JValue (p0 == null ? IntPtr.Zero : p0.Handle);
                return global::Android.Runtime.JNIEnv.CallBooleanMethod (Handle, id_shouldShowNotification_Lcom_salesforce_marketingcloud_notifications_NotificationMessage_, args);
            }
        }

        public partial class ShouldShowNotificationEventArgs : global::System.EventArgs {
            /// <summary>
            /// Starts as the value given to the constructor; the implementor below passes true.
            /// </summary>
            bool handled;
            NotificationMessage p0;

            public ShouldShowNotificationEventArgs(bool handled, global::Salesforce.MarketingCloud.Android.Notifications.NotificationMessage p0) {
                this.handled = handled;
                this.p0 = p0;
            }

            /// <summary>
            /// Writable so each event handler can change the decision that is sent back to Java.
            /// </summary>
            public bool Handled {
                get { return handled; }
                set { handled = value; }
            }

            public NotificationMessage P0 {
                get { return p0; }
            }
        }

        /// <summary>
        /// Java-side listener for ShouldShowNotification; the event on the outer class installs one
        /// instance and routes all subscribers through it.
        /// </summary>
        [global::Android.Runtime.Register ("mono/com/salesforce/marketingcloud/notifications/NotificationManager_ShouldShowNotificationListenerImplementor")]
        internal sealed class IShouldShowNotificationListenerImplementor : global::Java.Lang.Object, IShouldShowNotificationListener {
            object sender;
            public EventHandler<ShouldShowNotificationEventArgs>? Handler;

            /// <summary>
            /// Same construction sequence as the displayed-message implementor; the sender is the
            /// owning manager when created through the event.
            /// </summary>
            public unsafe IShouldShowNotificationListenerImplementor(object sender) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer) {
                if (Handle != IntPtr.Zero)
                    return;
                JniObjectReference instance = JniPeerMembers.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
                SetHandle (instance.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                JniPeerMembers.InstanceMethods.FinishCreateInstance ("()V", this, null);
                this.sender = sender;
            }

            public bool ShouldShowNotification(global::Salesforce.MarketingCloud.Android.Notifications.NotificationMessage p0) {
                var handler = Handler;
                // With no subscribers the answer sent back to Java is false.
                if (handler == null)
                    return false;
                // Each call gets a new args object whose Handled starts at true, so handlers that
                // leave it untouched let the answer be true.
                var e = new ShouldShowNotificationEventArgs (true, p0);
                // All subscribers see the same args object in order, so a later handler can
                // overwrite an earlier one's choice.
                handler (sender, e);
                // The last value written wins: if a first handler sets Handled to false and a
                // second sets it back to true, Java receives true; with a single handler that does
                // nothing, it also receives true.
                return e.Handled;
            }

            /// <summary>
            /// Used by RemoveEventHandler to decide when to clear the Java listener.
            /// </summary>
            internal static bool __IsEmpty(IShouldShowNotificationListenerImplementor value) {
                return value.Handler == null;
            }
        }

        [global::Android.Runtime.Register ("com/salesforce/marketingcloud/notifications/NotificationManager$NotificationBuilder", "", "Salesforce.MarketingCloud.Android.Notifications.NotificationManager/INotificationBuilderInvoker")]
        public partial interface INotificationBuilder : global::Android.Runtime.IJavaObject, IDisposable, IJavaPeerable {
            /// <summary>
            /// The third Register argument names the connector and the assembly-qualified invoker
            /// that holds it, so a managed class implementing this interface can be called from
            /// Java.
            /// </summary>
            [global::Android.Runtime.Register ("setupNotificationBuilder", "(Landroid/content/Context;Lcom/salesforce/marketingcloud/notifications/NotificationMessage;)Landroidx/core/app/NotificationCompat$Builder;", "GetSetupNotificationBuilder_Landroid_content_Context_Lcom_salesforce_marketingcloud_notifications_NotificationMessage_Handler:Salesforce.MarketingCloud.Android.Notifications.NotificationManager/INotificationBuilderInvoker, Salesforce.MarketingCloud.Android")]
            global::AndroidX.Core.App.NotificationCompat.Builder? SetupNotificationBuilder(global::Android.Content.Context? p0, global::Salesforce.MarketingCloud.Android.Notifications.NotificationMessage? p1);
        }
        [global::Android.Runtime.Register ("com/salesforce/marketingcloud/notifications/NotificationManager$NotificationChannelIdProvider", "", "Salesforce.MarketingCloud.Android.Notifications.NotificationManager/INotificationChannelIdProviderInvoker")]
        public partial interface INotificationChannelIdProvider : global::Android.Runtime.IJavaObject, IDisposable, IJavaPeerable {
            /// <summary>
            /// Implementations return a channel id for a message; the string crosses to Java
            /// through NewString in the invoker's entry point.
            /// </summary>
            [global::Android.Runtime.Register ("getNotificationChannelId", "(Landroid/content/Context;Lcom/salesforce/marketingcloud/notifications/NotificationMessage;)Ljava/lang/String;", "GetGetNotificationChannelId_Landroid_content_Context_Lcom_salesforce_marketingcloud_notifications_NotificationMessage_Handler:Salesforce.MarketingCloud.Android.Notifications.NotificationManager/INotificationChannelIdProviderInvoker, Salesforce.MarketingCloud.Android")]
            string? GetNotificationChannelId(global::Android.Content.Context? p0, global::Salesforce.MarketingCloud.Android.Notifications.NotificationMessage? p1);
        }
        [global::Android.Runtime.Register ("com/salesforce/marketingcloud/notifications/NotificationManager$NotificationLaunchIntentProvider", "", "Salesforce.MarketingCloud.Android.Notifications.NotificationManager/INotificationLaunchIntentProviderInvoker")]
        public partial interface INotificationLaunchIntentProvider : global::Android.Runtime.IJavaObject, IDisposable, IJavaPeerable {
            /// <summary>
            /// Implementations return the PendingIntent for a message, or null, which reaches Java
            /// as a null reference.
            /// </summary>
            [global::Android.Runtime.Register ("getNotificationPendingIntent", "(Landroid/content/Context;Lcom/salesforce/marketingcloud/notifications/NotificationMessage;)Landroid/app/PendingIntent;", "GetGetNotificationPendingIntent_Landroid_content_Context_Lcom_salesforce_marketingcloud_notifications_NotificationMessage_Handler:Salesforce.MarketingCloud.Android.Notifications.NotificationManager/INotificationLaunchIntentProviderInvoker, Salesforce.MarketingCloud.Android")]
            global::Android.App.PendingIntent? GetNotificationPendingIntent(global::Android.Content.Context? p0, global::Salesforce.MarketingCloud.Android.Notifications.NotificationMessage? p1);
        }
        [global::Android.Runtime.Register ("com/salesforce/marketingcloud/notifications/NotificationManager$NotificationMessageDisplayedListener", "", "Salesforce.MarketingCloud.Android.Notifications.NotificationManager/INotificationMessageDisplayedListenerInvoker")]
        public partial interface INotificationMessageDisplayedListener : global::Android.Runtime.IJavaObject, IDisposable, IJavaPeerable {
            /// <summary>
            /// Called with the message after it is shown. The implementor raises
            /// NotificationMessageDisplayedEventArgs for it, and the invoker forwards it to a Java
            /// listener.
            /// </summary>
            [global::Android.Runtime.Register ("onNotificationMessageDisplayed", "(Lcom/salesforce/marketingcloud/notifications/NotificationMessage;)V", "GetOnNotificationMessageDisplayed_Lcom_salesforce_marketingcloud_notifications_NotificationMessage_Handler:Salesforce.MarketingCloud.Android.Notifications.NotificationManager/INotificationMessageDisplayedListenerInvoker, Salesforce.MarketingCloud.Android")]
            void OnNotificationMessageDisplayed(global::Salesforce.MarketingCloud.Android.Notifications.NotificationMessage? p0);
        }
        [global::Android.Runtime.Register ("com/salesforce/marketingcloud/notifications/NotificationManager$ShouldShowNotificationListener", "", "Salesforce.MarketingCloud.Android.Notifications.NotificationManager/IShouldShowNotificationListenerInvoker")]
        public partial interface IShouldShowNotificationListener : global::Android.Runtime.IJavaObject, IDisposable, IJavaPeerable {
            /// <summary>
            /// The bool result is the show/hide decision. The implementor above returns false when
            /// there are no subscribers and otherwise returns the final Handled value.
            /// </summary>
            [global::Android.Runtime.Register ("shouldShowNotification", "(Lcom/salesforce/marketingcloud/notifications/NotificationMessage;)Z", "GetShouldShowNotification_Lcom_salesforce_marketingcloud_notifications_NotificationMessage_Handler:Salesforce.MarketingCloud.Android.Notifications.NotificationManager/IShouldShowNotificationListenerInvoker, Salesforce.MarketingCloud.Android")]
            bool ShouldShowNotification (global::Salesforce.MarketingCloud.Android.Notifications.NotificationMessage? p0);
        }
    }
}
