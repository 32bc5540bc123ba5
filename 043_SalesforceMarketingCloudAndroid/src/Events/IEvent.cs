/*
 * Exposes a Java event object to C# as an interface and lets Java call back into C#
 * implementations of it. Attributes and Name are routed through the invoker type named in their
 * Register attributes. Producer and Track have default bodies that call the Java method virtually
 * through a shared peer-member table. Static handler getters build and cache delegates that the
 * runtime binds to n_GetProducer and n_Track, which recover the managed object from its JNI handle
 * and forward to the interface member.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Lang;

namespace Salesforce.MarketingCloud.Android.Events
{
    [Register("com/salesforce/marketingcloud/events/Event", "", "Salesforce.MarketingCloud.Android.Events.IEventInvoker")]
    public interface IEvent : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
    {
        /// <summary>
        /// Both default members look up their JNI methods here by name-and-signature strings, so
        /// those strings must match the Java class exactly.
        /// </summary>
        private static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers("com/salesforce/marketingcloud/events/Event", typeof(IEvent), true);

        private static global::System.Delegate cb_getProducer;

        private static global::System.Delegate cb_track;

        [Register("attributes", "()Ljava/util/Map;", "GetAttributesHandler:Salesforce.MarketingCloud.Android.Events.IEventInvoker, Salesforce.MarketingCloud.Android")]
        System.Collections.Generic.IDictionary<string, Java.Lang.Object> Attributes();

        [Register("name", "()Ljava/lang/String;", "GetNameHandler:Salesforce.MarketingCloud.Android.Events.IEventInvoker, Salesforce.MarketingCloud.Android")]
        string Name();

        private static global::System.Delegate GetGetProducerHandler()
        {
            // Creates the marshaling delegate on first request and caches it, so later calls
            // return the same instance.
            if (cb_getProducer == null)
                cb_getProducer = global::Android.Runtime.JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetProducer));
            return cb_getProducer;
        }

        private static nint n_GetProducer(nint jnienv, nint native__this)
        {
            // DoNotTransfer leaves ownership of the handle with the Java caller, so the wrapper
            // must not release it.
            var __this = global::Java.Lang.Object.GetObject<IEvent>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // Java expects a local reference, so the managed Producer is converted to one before
            // returning.
            return global::Android.Runtime.JNIEnv.ToLocalJniHandle(__this.Producer);
        }

        unsafe global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.Event.Producer Producer {
            [Register ("getProducer", "()Lcom/salesforce/marketingcloud/mellevex/components/events/Event$Producer;", "GetGetProducerHandler:Salesforce.MarketingCloud.Android.Events.IEvent, Salesforce.MarketingCloud.Android")]
            get {
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("getProducer.()Lcom/salesforce/marketingcloud/mellevex/components/events/Event$Producer;", this, null);
                // TransferLocalRef gives the returned local reference to the wrapper, which then
                // owns and frees it.
                return global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.Event.Producer>(__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }
        }

        private static global::System.Delegate GetTrackHandler()
        {
            if (cb_track == null)
                cb_track = global::Android.Runtime.JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_V(n_Track));
            return cb_track;
        }

        private static void n_Track(nint jnienv, nint native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<IEvent>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // A Java call to track lands here and runs the managed object's Track.
            __this.Track();
        }

        [Register("track", "()V", "GetTrackHandler:Salesforce.MarketingCloud.Android.Events.IEvent, Salesforce.MarketingCloud.Android")]
        unsafe void Track()
        {
            _members.InstanceMethods.InvokeVirtualVoidMethod("track.()V", this, null);
        }

    }
}
