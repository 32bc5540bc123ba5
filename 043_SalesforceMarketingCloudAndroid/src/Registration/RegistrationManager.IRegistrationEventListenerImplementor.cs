/*
 * Adapts a managed EventHandler to the Java registration listener interface: each instance is a
 * Java-visible object whose OnRegistrationReceived raises Handler with the stored sender and the
 * received Registration wrapped in event args.
 */
using System;
using Android.Runtime;

namespace Salesforce.MarketingCloud.Android.Registration
{
    public partial interface IRegistrationManager
    {

        // Metadata.xml XPath interface reference: path="/api/package[@name='com.salesforce.marketingcloud.registration']/interface[@name='RegistrationManager.RegistrationEventListener']"
        [global::Android.Runtime.RegisterAttribute ("mono/com/salesforce/marketingcloud/registration/RegistrationManager_RegistrationEventListenerImplementor")]
        internal sealed partial class IRegistrationEventListenerImplementor : global::Java.Lang.Object, global::Salesforce.MarketingCloud.Android.Registration.IRegistrationManager.IRegistrationEventListener {
            /// <summary>
            /// Passed as the sender argument to Handler; it is set only on the path that creates
            /// the Java object, after that object exists.
            /// </summary>
            object sender;

            public global::System.EventHandler<global::Salesforce.MarketingCloud.Android.Registration.IRegistrationManager.RegistrationEventEventArgs>? Handler;

            /// <summary>
            /// The base call starts with no handle; if the runtime has already attached one, the
            /// Java object exists and the body returns at once.
            /// </summary>
            public unsafe IRegistrationEventListenerImplementor (object sender)
                : base (global::System.IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                if (Handle != global::System.IntPtr.Zero)
                    return;

                const string __id = "()V";
                // Creates the Java object through its no-argument constructor, chosen by the "()V"
                // signature; the next line takes ownership of the returned local reference.
                var __r = JniPeerMembers.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                JniPeerMembers.InstanceMethods.FinishCreateInstance (__id, this, null);
                this.sender = sender;

            }

            public void OnRegistrationReceived (global::Salesforce.MarketingCloud.Android.Registration.Registration? p0)
            {
                // Reads Handler once into a local so that the null check and the call use the same
                // delegate even if Handler is reassigned in between.
                global::System.EventHandler<global::Salesforce.MarketingCloud.Android.Registration.IRegistrationManager.RegistrationEventEventArgs>? __h = Handler;
                if (__h != null)
                    __h (sender, new global::Salesforce.MarketingCloud.Android.Registration.IRegistrationManager.RegistrationEventEventArgs (p0!));
            }

            /// <summary>
            /// True when no handler is attached.
            /// </summary>
            internal static bool __IsEmpty (global::Salesforce.MarketingCloud.Android.Registration.IRegistrationManager.IRegistrationEventListenerImplementor value)
            {
                return value.Handler == null;
            }
        }
    }
}
