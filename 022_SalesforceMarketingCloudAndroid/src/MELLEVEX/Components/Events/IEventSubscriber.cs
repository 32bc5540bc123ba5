/*
 * Declares the Java subscriber that receives published events as one Java array of Event per call.
 */
using System;

namespace Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events
{
    [global::Android.Runtime.RegisterAttribute("com/salesforce/marketingcloud/mellevex/components/events/EventSubscriber", "", "Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.IEventSubscriberInvoker")]
    public interface IEventSubscriber : global::Android.Runtime.IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable
    {
        /// <summary>
        /// The Java array is exposed as params, so a managed caller can pass events one by one and
        /// they are packed into a single array.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("onEventPublished", "([Lcom/salesforce/marketingcloud/mellevex/components/events/Event;)V", "GetOnEventPublished_arrayLcom_salesforce_marketingcloud_mellevex_components_events_Event_Handler:Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.IEventSubscriberInvoker, Salesforce.MarketingCloud.Android.MELLEVEX")]
        void OnEventPublished(params Event[] events);
    }
}
