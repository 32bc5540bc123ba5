/*
 * Wraps a Java object that implements the registration listener so managed code can call it, and
 * holds the callback path for the other direction. The constructor checks the handle's type and
 * keeps a global reference to the object's class. OnRegistrationReceived looks up the Java method
 * against that class once and passes the Registration's handle. n_OnRegistrationReceived lets Java
 * reach a managed listener by wrapping both references without taking ownership of them.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Salesforce.MarketingCloud.Android.Registration
{
    public partial interface IRegistrationManager
    {

        // Metadata.xml XPath interface reference: path="/api/package[@name='com.salesforce.marketingcloud.registration']/interface[@name='RegistrationManager.RegistrationEventListener']"
        [global::Android.Runtime.RegisterAttribute ("com/salesforce/marketingcloud/registration/RegistrationManager$RegistrationEventListener", DoNotGenerateAcw=true)]
        internal partial class IRegistrationEventListenerInvoker : global::Java.Lang.Object, global::Salesforce.MarketingCloud.Android.Registration.IRegistrationManager.IRegistrationEventListener {

            static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/registration/RegistrationManager$RegistrationEventListener", typeof (IRegistrationEventListenerInvoker));

            /// <summary>
            /// Handle of the listener interface class, used only by Validate.
            /// </summary>
            static IntPtr java_class_ref {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                get { return _members; }
            }

            /// <summary>
            /// The wrapped object's own class, taken from class_ref.
            /// </summary>
            protected override IntPtr ThresholdClass {
                get { return class_ref; }
            }

            protected override global::System.Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Global reference created in the constructor and released in Dispose; the method
            /// lookup below depends on it.
            /// </summary>
            IntPtr class_ref;

            public static global::Salesforce.MarketingCloud.Android.Registration.IRegistrationManager.IRegistrationEventListener GetObject (IntPtr handle, JniHandleOwnership transfer)
            {
                return global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.Registration.IRegistrationManager.IRegistrationEventListener> (handle, transfer)!;
            }

            /// <summary>
            /// Called from the base constructor's arguments, so a handle that is not a listener
            /// throws InvalidCastException before the wrapper is set up.
            /// </summary>
            static IntPtr Validate (IntPtr handle)
            {
                if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                    throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                            JNIEnv.GetClassNameFromInstance (handle), "com.salesforce.marketingcloud.registration.RegistrationManager.RegistrationEventListener"));
                return handle;
            }

            protected override void Dispose (bool disposing)
            {
                if (this.class_ref != IntPtr.Zero)
                    JNIEnv.DeleteGlobalRef (this.class_ref);
                // Reset so that a repeated Dispose does not delete the same global reference
                // twice.
                this.class_ref = IntPtr.Zero;
                base.Dispose (disposing);
            }

            public IRegistrationEventListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
            {
                // Promotes the class's local reference to a global one, which outlives this call,
                // then frees the local reference.
                IntPtr __class_ref = JNIEnv.GetObjectClass (Handle);
                this.class_ref = JNIEnv.NewGlobalRef (__class_ref);
                JNIEnv.DeleteLocalRef (__class_ref);
            }

            static Delegate? cb_onRegistrationReceived_Lcom_salesforce_marketingcloud_registration_Registration_;
#pragma warning disable 0169
            static Delegate GetOnRegistrationReceived_Lcom_salesforce_marketingcloud_registration_Registration_Handler ()
            {
                // Built on first request; the delegate type fits a callback that takes one
                // reference argument and returns nothing.
                if (cb_onRegistrationReceived_Lcom_salesforce_marketingcloud_registration_Registration_ == null)
                    cb_onRegistrationReceived_Lcom_salesforce_marketingcloud_registration_Registration_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnRegistrationReceived_Lcom_salesforce_marketingcloud_registration_Registration_);
                return cb_onRegistrationReceived_Lcom_salesforce_marketingcloud_registration_Registration_;
            }

            /// <summary>
            /// Java-to-managed entry: finds the managed listener and the Registration peer, both
            /// without taking over the caller's references, and forwards the call.
            /// </summary>
            static void n_OnRegistrationReceived_Lcom_salesforce_marketingcloud_registration_Registration_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                global::Salesforce.MarketingCloud.Android.Registration.IRegistrationManager.IRegistrationEventListener __this = global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.Registration.IRegistrationManager.IRegistrationEventListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                global::Salesforce.MarketingCloud.Android.Registration.Registration p0 = global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.Registration.Registration> (native_p0, JniHandleOwnership.DoNotTransfer)!;
                __this.OnRegistrationReceived (p0);
            }
#pragma warning restore 0169

            IntPtr id_onRegistrationReceived_Lcom_salesforce_marketingcloud_registration_Registration_;
            public unsafe void OnRegistrationReceived (global::Salesforce.MarketingCloud.Android.Registration.Registration? p0)
            {
                // Looked up once per instance against the object's own class.
                if (id_onRegistrationReceived_Lcom_salesforce_marketingcloud_registration_Registration_ == IntPtr.Zero)
                    id_onRegistrationReceived_Lcom_salesforce_marketingcloud_registration_Registration_ = JNIEnv.GetMethodID (class_ref, "onRegistrationReceived", "(Lcom/salesforce/marketingcloud/registration/Registration;)V");
                JValue* __args = stackalloc JValue [1];
                // A null Registration is passed to Java as a zero handle; otherwise its existing
                // handle is passed, so no reference needs freeing.
                __args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                // The listener returns nothing, so there is no result to wrap.
                JNIEnv.CallVoidMethod (Handle, id_onRegistrationReceived_Lcom_salesforce_marketingcloud_registration_Registration_, __args);
            }

        }
    }
}
