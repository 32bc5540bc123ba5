/*
 * Declares the Java listener whose ready callback receives the MelleVex instance. The JNI
 * signature on Ready is one MelleVex argument with a void return, and Java-only implementations
 * are wrapped by IMelleVexReadyListenerInvoker.
 */
using System;

namespace Salesforce.MarketingCloud.Android.MELLEVEX
{
    [global::Android.Runtime.RegisterAttribute("com/salesforce/marketingcloud/mellevex/MelleVexReadyListener", "", "Salesforce.MarketingCloud.Android.MELLEVEX.IMelleVexReadyListenerInvoker")]
    public interface IMelleVexReadyListener : global::Android.Runtime.IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable
    {
        [global::Android.Runtime.RegisterAttribute("ready", "(Lcom/salesforce/marketingcloud/mellevex/MelleVex;)V", "GetReady_Lcom_salesforce_marketingcloud_mellevex_MelleVex_Handler:Salesforce.MarketingCloud.Android.MELLEVEX.IMelleVexReadyListenerInvoker, Salesforce.MarketingCloud.Android.MELLEVEX")]
        void Ready(MelleVex sdk);
    }
}
