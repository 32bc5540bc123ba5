/*
 * Declares the Java ready callback that receives an IModuleInterface, from which a listener can
 * read that module's identity and JSONObject state. A Java object without a managed peer is
 * wrapped by IModuleReadyListenerInvoker.
 */
using System;

namespace Salesforce.MarketingCloud.Android.Messages.MELLEVEX.Modules
{
    [global::Android.Runtime.RegisterAttribute("com/salesforce/marketingcloud/mellevex/modules/ModuleReadyListener", "", "Salesforce.MarketingCloud.Android.Messages.MELLEVEX.Modules.IModuleReadyListenerInvoker")]
    public interface IModuleReadyListener : global::Android.Runtime.IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable
    {
        [global::Android.Runtime.RegisterAttribute("ready", "(Lcom/salesforce/marketingcloud/mellevex/modules/ModuleInterface;)V", "GetReady_Lcom_salesforce_marketingcloud_mellevex_modules_ModuleInterface_Handler:Salesforce.MarketingCloud.Android.Messages.MELLEVEX.Modules.IModuleReadyListenerInvoker, Salesforce.MarketingCloud.Android.MELLEVEX")]
        void Ready(IModuleInterface module);
    }
}
