/*
 * Declares the Java module contract as two read-only properties, each mapped to a Java getter:
 * ModuleIdentity to getModuleIdentity and State to getState.
 */
using System;

namespace Salesforce.MarketingCloud.Android.Messages.MELLEVEX.Modules
{
    [global::Android.Runtime.RegisterAttribute("com/salesforce/marketingcloud/mellevex/modules/ModuleInterface", "", "Salesforce.MarketingCloud.Android.Messages.MELLEVEX.Modules.IModuleInterfaceInvoker")]
    public interface IModuleInterface : global::Android.Runtime.IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable
    {
        global::Salesforce.MarketingCloud.Android.MELLEVEX.Identity.ModuleIdentity ModuleIdentity
        {
            [global::Android.Runtime.RegisterAttribute("getModuleIdentity", "()Lcom/salesforce/marketingcloud/mellevex/components/identity/ModuleIdentity;", "GetGetModuleIdentityHandler:Salesforce.MarketingCloud.Android.Messages.MELLEVEX.Modules.IModuleInterfaceInvoker, Salesforce.MarketingCloud.Android.MELLEVEX")]
            get;
        }

        /// <summary>
        /// The state comes back as an org.json JSONObject; the attribute sits on the getter because
        /// the Java side exposes a method, not a field.
        /// </summary>
        global::Org.Json.JSONObject State
        {
            [global::Android.Runtime.RegisterAttribute("getState", "()Lorg/json/JSONObject;", "GetGetStateHandler:Salesforce.MarketingCloud.Android.Messages.MELLEVEX.Modules.IModuleInterfaceInvoker, Salesforce.MarketingCloud.Android.MELLEVEX")]
            get;
        }
    }
}
