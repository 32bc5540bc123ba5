/*
 * Binds a Java listener interface with a single onBehavior callback so that calls work in both
 * directions. Java objects that implement the interface are wrapped by IBehaviorListenerInvoker,
 * whose OnBehavior looks up the Java method once and calls it through JNI. Calls from Java into a
 * managed implementation arrive through the static n_OnBehavior entry point. The handler getter
 * named in the method's RegisterAttribute supplies that entry point as a cached delegate. Each
 * invoker owns a global reference to the wrapped object's Java class, taken in the constructor and
 * released in Dispose.
 */
using Android.Runtime;
using System;

namespace Salesforce.MarketingCloud.Android.MELLEVEX.Components.Behaviors
{
    /// <summary>
    /// The third argument names the invoker type the runtime uses to wrap a Java object of this
    /// interface that has no managed peer of its own.
    /// </summary>
    [global::Android.Runtime.RegisterAttribute("com/salesforce/marketingcloud/mellevex/components/behaviors/BehaviorListener", "", "Salesforce.MarketingCloud.Android.MELLEVEX.Components.Behaviors.IBehaviorListenerInvoker")]
    public interface IBehaviorListener : global::Android.Runtime.IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable
    {
        /// <summary>
        /// The JNI signature means one Behavior argument and a void return; the connector names the
        /// static method in the invoker that gives the runtime its native callback delegate.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("onBehavior", "(Lcom/salesforce/marketingcloud/mellevex/components/behaviors/Behavior;)V", "GetOnBehavior_Lcom_salesforce_marketingcloud_mellevex_components_behaviors_Behavior_Handler:Salesforce.MarketingCloud.Android.MELLEVEX.Components.Behaviors.IBehaviorListenerInvoker, Salesforce.MarketingCloud.Android.MELLEVEX")]
        void OnBehavior(Behavior behavior);
    }

    /// <summary>
    /// DoNotGenerateAcw stops a Java-side class being produced for the invoker, since it only wraps
    /// Java objects that already exist.
    /// </summary>
    [global::Android.Runtime.RegisterAttribute("com/salesforce/marketingcloud/mellevex/components/behaviors/BehaviorListener", DoNotGenerateAcw = true)]
    internal class IBehaviorListenerInvoker : global::Java.Lang.Object, IBehaviorListener
    {
        static readonly global::Java.Interop.JniPeerMembers _members =
                new global::Android.Runtime.XAPeerMembers("com/salesforce/marketingcloud/mellevex/components/behaviors/BehaviorListener", typeof(IBehaviorListenerInvoker));

        /// <summary>
        /// Global reference to the runtime class of the wrapped object, not the interface; method
        /// IDs are looked up on it, and Dispose frees it.
        /// </summary>
        IntPtr class_ref;

        /// <summary>
        /// Static, so the wrapper delegate is built once, stays reachable and is shared by every
        /// instance.
        /// </summary>
        static Delegate? cb_onBehavior_Lcom_salesforce_marketingcloud_mellevex_components_behaviors_Behavior_;

        IntPtr id_onBehavior_Lcom_salesforce_marketingcloud_mellevex_components_behaviors_Behavior_;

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

        public static IBehaviorListener? GetObject(IntPtr handle, JniHandleOwnership transfer)
        {
            return global::Java.Lang.Object.GetObject<IBehaviorListener>(handle, transfer);
        }

        static IntPtr Validate(IntPtr handle)
        {
            // Runs inside the base constructor call, so a handle whose object does not implement
            // the interface is rejected with InvalidCastException before any peer is set up.
            if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
                throw new InvalidCastException("Unable to convert instance of type '" + JNIEnv.GetClassNameFromInstance(handle) + "' to type 'com.salesforce.marketingcloud.mellevex.components.behaviors.BehaviorListener'.");

            return handle;
        }

        protected override void Dispose(bool disposing)
        {
            // Zeroing after the delete keeps a second Dispose from freeing the same global
            // reference twice.
            if (class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef(class_ref);

            class_ref = IntPtr.Zero;
            base.Dispose(disposing);
        }

        public IBehaviorListenerInvoker(IntPtr handle, JniHandleOwnership transfer)
          : base(Validate(handle), transfer)
        {
            // GetObjectClass returns a local reference that is only valid for the current JNI
            // frame; it is promoted to a global one and the local copy is deleted at once.
            IntPtr local_ref = JNIEnv.GetObjectClass(Handle);
            class_ref = JNIEnv.NewGlobalRef(local_ref);
            JNIEnv.DeleteLocalRef(local_ref);
        }

        static Delegate GetOnBehavior_Lcom_salesforce_marketingcloud_mellevex_components_behaviors_Behavior_Handler()
        {
            if (cb_onBehavior_Lcom_salesforce_marketingcloud_mellevex_components_behaviors_Behavior_ == null)
                cb_onBehavior_Lcom_salesforce_marketingcloud_mellevex_components_behaviors_Behavior_ =
                        JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_OnBehavior_Lcom_salesforce_marketingcloud_mellevex_components_behaviors_Behavior_));

            return cb_onBehavior_Lcom_salesforce_marketingcloud_mellevex_components_behaviors_Behavior_;
        }

        static void n_OnBehavior_Lcom_salesforce_marketingcloud_mellevex_components_behaviors_Behavior_(IntPtr jnienv, IntPtr native__this, IntPtr native_behavior)
        {
            // DoNotTransfer leaves both references owned by the Java caller; the managed peer of
            // the Java this then receives the call.
            IBehaviorListener __this = global::Java.Lang.Object.GetObject<IBehaviorListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            Behavior behavior = global::Java.Lang.Object.GetObject<Behavior>(native_behavior, JniHandleOwnership.DoNotTransfer)!;
            __this.OnBehavior(behavior);
        }

        public unsafe void OnBehavior(Behavior behavior)
        {
            // Zero means not resolved yet; the ID is looked up on the first call for this instance
            // and reused after that.
            if (id_onBehavior_Lcom_salesforce_marketingcloud_mellevex_components_behaviors_Behavior_ == IntPtr.Zero)
                id_onBehavior_Lcom_salesforce_marketingcloud_mellevex_components_behaviors_Behavior_ =
                        JNIEnv.GetMethodID(class_ref, "onBehavior", "(Lcom/salesforce/marketingcloud/mellevex/components/behaviors/Behavior;)V");

            JValue* __args = stackalloc JValue[1];
            // A null behavior reaches Java as a null reference.
            __args[0] = new JValue(behavior == null ? IntPtr.Zero : behavior.Handle);
            JNIEnv.CallVoidMethod(Handle, id_onBehavior_Lcom_salesforce_marketingcloud_mellevex_components_behaviors_Behavior_, __args);
        }
    }
}
