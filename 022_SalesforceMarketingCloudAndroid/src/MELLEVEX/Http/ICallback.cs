/*
 * Declares the Java HTTP callback whose onResponse receives a Request and a Response with a void
 * return. The Java type lives under components/http while the managed interface sits in the
 * MELLEVEX.Http namespace, and the attribute ties the two together.
 */
using System;

namespace Salesforce.MarketingCloud.Android.MELLEVEX.Http
{
    [global::Android.Runtime.RegisterAttribute("com/salesforce/marketingcloud/mellevex/components/http/Callback", "", "Salesforce.MarketingCloud.Android.MELLEVEX.Http.ICallbackInvoker")]
    public interface ICallback : global::Android.Runtime.IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable
    {
        [global::Android.Runtime.RegisterAttribute("onResponse", "(Lcom/salesforce/marketingcloud/mellevex/components/http/Request;Lcom/salesforce/marketingcloud/mellevex/components/http/Response;)V", "GetOnResponse_Lcom_salesforce_marketingcloud_mellevex_components_http_Request_Lcom_salesforce_marketingcloud_mellevex_components_http_Response_Handler:Salesforce.MarketingCloud.Android.MELLEVEX.Http.ICallbackInvoker, Salesforce.MarketingCloud.Android.MELLEVEX")]
        void OnResponse(Request request, Response response);
    }
}
