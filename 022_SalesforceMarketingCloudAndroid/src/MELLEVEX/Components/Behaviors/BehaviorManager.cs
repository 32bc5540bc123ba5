/*
 * Binds the Java manager through which listeners are attached to a set of behavior types and later
 * detached. IBehaviorManagerInvoker wraps a Java manager object: RegisterForBehaviors and
 * UnregisterForAllBehaviors each resolve their JNI method ID once against the cached class
 * reference, pack their arguments into a stack buffer and call into Java. Calls made from Java on
 * a managed implementation come in through the static n_ methods. The handler getters build the
 * delegates for those methods on first use and keep them in static fields. The class reference is
 * taken in the constructor and released in Dispose.
 */
using Android.Runtime;
using System;

namespace Salesforce.MarketingCloud.Android.MELLEVEX.Components.Behaviors
{
    /// <summary>
    /// Java objects of this interface that arrive without a managed peer are wrapped in
    /// IBehaviorManagerInvoker, which the third argument names.
    /// </summary>
    [global::Android.Runtime.RegisterAttribute("com/salesforce/marketingcloud/mellevex/components/behaviors/BehaviorManager", "", "Salesforce.MarketingCloud.Android.MELLEVEX.Components.Behaviors.IBehaviorManagerInvoker")]
    public interface IBehaviorManager : global::Android.Runtime.IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable
    {
        /// <summary>
        /// The signature takes a java.util.EnumSet of behavior types, then a listener, and returns
        /// void; the connector points at the invoker's handler getter for calls coming from Java.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("registerForBehaviors", "(Ljava/util/EnumSet;Lcom/salesforce/marketingcloud/mellevex/components/behaviors/BehaviorListener;)V", "GetRegisterForBehaviors_Ljava_util_EnumSet_Lcom_salesforce_marketingcloud_mellevex_components_behaviors_BehaviorListener_Handler:Salesforce.MarketingCloud.Android.MELLEVEX.Components.Behaviors.IBehaviorManagerInvoker, Salesforce.MarketingCloud.Android.MELLEVEX")]
        void RegisterForBehaviors(global::Java.Util.EnumSet behaviorTypes, IBehaviorListener listener);

        /// <summary>
        /// Takes only the listener and no set of types; the JNI signature is one listener argument
        /// with a void return.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("unregisterForAllBehaviors", "(Lcom/salesforce/marketingcloud/mellevex/components/behaviors/BehaviorListener;)V", "GetUnregisterForAllBehaviors_Lcom_salesforce_marketingcloud_mellevex_components_behaviors_BehaviorListener_Handler:Salesforce.MarketingCloud.Android.MELLEVEX.Components.Behaviors.IBehaviorManagerInvoker, Salesforce.MarketingCloud.Android.MELLEVEX")]
        void UnregisterForAllBehaviors(IBehaviorListener listener);
    }

    /// <summary>
    /// No Java-side class is produced for this type, because it only wraps existing Java manager
    /// objects.
    /// </summary>
    [global::Android.Runtime.RegisterAttribute("com/salesforce/marketingcloud/mellevex/components/behaviors/BehaviorManager", DoNotGenerateAcw = true)]
    internal class IBehaviorManagerInvoker : global::Java.Lang.Object, IBehaviorManager
    {
        /// <summary>
        /// Resolves the Java interface type; java_class_ref reads its handle for the instance check
        /// in Validate.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members =
                new global::Android.Runtime.XAPeerMembers("com/salesforce/marketingcloud/mellevex/components/behaviors/BehaviorManager", typeof(IBehaviorManagerInvoker));

        /// <summary>
        /// Global reference to the wrapped object's runtime class; method ID lookups use it, and
        /// Dispose frees it.
        /// </summary>
        IntPtr class_ref;

        /// <summary>
        /// Static, so one wrapper delegate per method is built and then reused for every instance.
        /// </summary>
        static Delegate? cb_registerForBehaviors_Ljava_util_EnumSet_Lcom_salesforce_marketingcloud_mellevex_components_behaviors_BehaviorListener_;

        /// <summary>
        /// Per-instance cache of the Java method ID; it stays zero until the first
        /// RegisterForBehaviors call.
        /// </summary>
        IntPtr id_registerForBehaviors_Ljava_util_EnumSet_Lcom_salesforce_marketingcloud_mellevex_components_behaviors_BehaviorListener_;

        static Delegate? cb_unregisterForAllBehaviors_Lcom_salesforce_marketingcloud_mellevex_components_behaviors_BehaviorListener_;

        /// <summary>
        /// Resolved on the first UnregisterForAllBehaviors call and reused after that.
        /// </summary>
        IntPtr id_unregisterForAllBehaviors_Lcom_salesforce_marketingcloud_mellevex_components_behaviors_BehaviorListener_;

        static IntPtr java_class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get
            {
                return _members;
            }
        }

        /// <summary>
        /// Points the base class at the wrapped object's own class rather than at the interface
        /// type.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get
            {
                return class_ref;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override Type ThresholdType
        {
            get
            {
                return _members.ManagedPeerType;
            }
        }

        /// <summary>
        /// Returns the existing managed peer for the handle, or a new wrapper; transfer decides who
        /// owns the reference.
        /// </summary>
        public static IBehaviorManager? GetObject(IntPtr handle, JniHandleOwnership transfer)
        {
            return global::Java.Lang.Object.GetObject<IBehaviorManager>(handle, transfer);
        }

        static IntPtr Validate(IntPtr handle)
        {
            // Because Validate runs inside the base constructor call, a handle whose object is not
            // a BehaviorManager throws InvalidCastException before any peer exists. The exception
            // message names the actual Java class.
            if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
                throw new InvalidCastException("Unable to convert instance of type '" + JNIEnv.GetClassNameFromInstance(handle) + "' to type 'com.salesforce.marketingcloud.mellevex.components.behaviors.BehaviorManager'.");

            return handle;
        }

        protected override void Dispose(bool disposing)
        {
            // Guarded, then zeroed, so repeated Dispose calls never free the class reference
            // twice.
            if (class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef(class_ref);

            class_ref = IntPtr.Zero;
            base.Dispose(disposing);
        }

        public IBehaviorManagerInvoker(IntPtr handle, JniHandleOwnership transfer)
          : base(Validate(handle), transfer)
        {
            // The local reference from GetObjectClass is promoted to a global one that outlives
            // this JNI frame, and the local copy is deleted so it is not held.
            IntPtr local_ref = JNIEnv.GetObjectClass(Handle);
            class_ref = JNIEnv.NewGlobalRef(local_ref);
            JNIEnv.DeleteLocalRef(local_ref);
        }

        static Delegate GetRegisterForBehaviors_Ljava_util_EnumSet_Lcom_salesforce_marketingcloud_mellevex_components_behaviors_BehaviorListener_Handler()
        {
            // The first request builds the wrapper around n_RegisterForBehaviors;
            // _JniMarshal_PPLL_V matches its JNIEnv, its this and its two object arguments with a
            // void return.
            if (cb_registerForBehaviors_Ljava_util_EnumSet_Lcom_salesforce_marketingcloud_mellevex_components_behaviors_BehaviorListener_ == null)
                cb_registerForBehaviors_Ljava_util_EnumSet_Lcom_salesforce_marketingcloud_mellevex_components_behaviors_BehaviorListener_ =
                        JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLL_V(n_RegisterForBehaviors_Ljava_util_EnumSet_Lcom_salesforce_marketingcloud_mellevex_components_behaviors_BehaviorListener_));

            return cb_registerForBehaviors_Ljava_util_EnumSet_Lcom_salesforce_marketingcloud_mellevex_components_behaviors_BehaviorListener_;
        }

        static void n_RegisterForBehaviors_Ljava_util_EnumSet_Lcom_salesforce_marketingcloud_mellevex_components_behaviors_BehaviorListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_behaviorTypes, IntPtr native_listener)
        {
            // All three references stay owned by the Java caller (DoNotTransfer); the set and the
            // listener are wrapped and passed to the managed implementation behind native__this.
            IBehaviorManager __this = global::Java.Lang.Object.GetObject<IBehaviorManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Java.Util.EnumSet behaviorTypes = global::Java.Lang.Object.GetObject<global::Java.Util.EnumSet>(native_behaviorTypes, JniHandleOwnership.DoNotTransfer)!;
            IBehaviorListener listener = global::Java.Lang.Object.GetObject<IBehaviorListener>(native_listener, JniHandleOwnership.DoNotTransfer)!;
            __this.RegisterForBehaviors(behaviorTypes, listener);
        }

        public unsafe void RegisterForBehaviors(global::Java.Util.EnumSet behaviorTypes, IBehaviorListener listener)
        {
            // Zero means the method ID has not yet been looked up for this instance.
            if (id_registerForBehaviors_Ljava_util_EnumSet_Lcom_salesforce_marketingcloud_mellevex_components_behaviors_BehaviorListener_ == IntPtr.Zero)
                id_registerForBehaviors_Ljava_util_EnumSet_Lcom_salesforce_marketingcloud_mellevex_components_behaviors_BehaviorListener_ =
                        JNIEnv.GetMethodID(class_ref, "registerForBehaviors", "(Ljava/util/EnumSet;Lcom/salesforce/marketingcloud/mellevex/components/behaviors/BehaviorListener;)V");

            // Two slots, filled in the order of the JNI signature: the set first, the listener
            // second.
            JValue* __args = stackalloc JValue[2];
            __args[0] = new JValue(behaviorTypes == null ? IntPtr.Zero : behaviorTypes.Handle);
            // A null listener becomes a Java null; any other listener must derive from
            // Java.Lang.Object, as IBehaviorListenerImplementor does, or the cast throws
            // InvalidCastException.
            __args[1] = new JValue(listener == null ? IntPtr.Zero : ((global::Java.Lang.Object)listener).Handle);
            JNIEnv.CallVoidMethod(Handle, id_registerForBehaviors_Ljava_util_EnumSet_Lcom_salesforce_marketingcloud_mellevex_components_behaviors_BehaviorListener_, __args);
        }

        static Delegate GetUnregisterForAllBehaviors_Lcom_salesforce_marketingcloud_mellevex_components_behaviors_BehaviorListener_Handler()
        {
            // Built once around n_UnregisterForAllBehaviors; _JniMarshal_PPL_V fits its single
            // object argument and void return.
            if (cb_unregisterForAllBehaviors_Lcom_salesforce_marketingcloud_mellevex_components_behaviors_BehaviorListener_ == null)
                cb_unregisterForAllBehaviors_Lcom_salesforce_marketingcloud_mellevex_components_behaviors_BehaviorListener_ =
                        JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_UnregisterForAllBehaviors_Lcom_salesforce_marketingcloud_mellevex_components_behaviors_BehaviorListener_));

            return cb_unregisterForAllBehaviors_Lcom_salesforce_marketingcloud_mellevex_components_behaviors_BehaviorListener_;
        }

        static void n_UnregisterForAllBehaviors_Lcom_salesforce_marketingcloud_mellevex_components_behaviors_BehaviorListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
        {
            IBehaviorManager __this = global::Java.Lang.Object.GetObject<IBehaviorManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Wrapped without taking ownership, then handed to the managed implementation.
            IBehaviorListener listener = global::Java.Lang.Object.GetObject<IBehaviorListener>(native_listener, JniHandleOwnership.DoNotTransfer)!;
            __this.UnregisterForAllBehaviors(listener);
        }

        public unsafe void UnregisterForAllBehaviors(IBehaviorListener listener)
        {
            if (id_unregisterForAllBehaviors_Lcom_salesforce_marketingcloud_mellevex_components_behaviors_BehaviorListener_ == IntPtr.Zero)
                id_unregisterForAllBehaviors_Lcom_salesforce_marketingcloud_mellevex_components_behaviors_BehaviorListener_ =
                        JNIEnv.GetMethodID(class_ref, "unregisterForAllBehaviors", "(Lcom/salesforce/marketingcloud/mellevex/components/behaviors/BehaviorListener;)V");

            JValue* __args = stackalloc JValue[1];
            // Same rule as registration: null goes to Java as null, and anything else must be a
            // Java.Lang.Object to yield a handle.
            __args[0] = new JValue(listener == null ? IntPtr.Zero : ((global::Java.Lang.Object)listener).Handle);
            JNIEnv.CallVoidMethod(Handle, id_unregisterForAllBehaviors_Lcom_salesforce_marketingcloud_mellevex_components_behaviors_BehaviorListener_, __args);
        }
    }
}
