/*
 * Adapts the Java listener callback to a .NET event. The constructor creates the matching Java
 * object through its no-argument constructor. Each onBehavior call from Java then invokes Handler
 * with the stored sender.
 */
using Android.Runtime;
using System;

namespace Salesforce.MarketingCloud.Android.MELLEVEX.Components.Behaviors
{
    [global::Android.Runtime.RegisterAttribute("mono/com/salesforce/marketingcloud/mellevex/components/behaviors/BehaviorListenerImplementor")]
    internal sealed class IBehaviorListenerImplementor : global::Java.Lang.Object, global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Behaviors.IBehaviorListener
    {
        Object sender;

        public EventHandler<Behaviors.BehaviorEventArgs>? Handler;

        public unsafe IBehaviorListenerImplementor(object sender)
          : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // If a peer already holds a handle, creation is skipped, and sender is then left
            // unset.
            if (Handle != IntPtr.Zero)
                return;

            global::Java.Interop.JniObjectReference native_g =
                    JniPeerMembers.InstanceMethods.StartCreateInstance("()V", this.GetType(), null);
            SetHandle(native_g.Handle, JniHandleOwnership.TransferLocalRef);

            JniPeerMembers.InstanceMethods.FinishCreateInstance("()V", this, null);

            this.sender = sender;
        }

        public void OnBehavior(Behavior behavior)
        {
            // Copying to a local means a handler removed between the check and the call is never
            // invoked as null; with no handler attached, the behavior is dropped.
            EventHandler<BehaviorEventArgs>? __h = Handler;

            if (__h != null)
                __h(this.sender, new BehaviorEventArgs(behavior));
        }

        internal static bool __IsEmpty(IBehaviorListenerImplementor value)
        {
            return value.Handler == null;
        }
    }
}
