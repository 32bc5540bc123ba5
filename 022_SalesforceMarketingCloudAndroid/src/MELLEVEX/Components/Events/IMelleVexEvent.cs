/*
 * Declares a Java event contract with a single toJson method that returns an org.json JSONObject,
 * exposed as ToJson; Java objects without a managed peer are wrapped by IMelleVexEventInvoker.
 */
using System;

namespace Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events
{
    [global::Android.Runtime.RegisterAttribute("com/salesforce/marketingcloud/mellevex/components/events/MelleVexEvent", "", "Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.IMelleVexEventInvoker")]
    public interface IMelleVexEvent : global::Android.Runtime.IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable
    {
        [global::Android.Runtime.RegisterAttribute("toJson", "()Lorg/json/JSONObject;", "GetToJsonHandler:Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.IMelleVexEventInvoker, Salesforce.MarketingCloud.Android.MELLEVEX")]
        global::Org.Json.JSONObject ToJson();
    }
}
