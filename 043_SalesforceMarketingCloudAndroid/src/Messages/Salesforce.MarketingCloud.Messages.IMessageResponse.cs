/*
 * Exposes two read-only values from a Java message response: the centre point and the radius of
 * the area within which location-based messages refresh. Each getter maps to a no-argument Java
 * method, so reading either property makes a call into Java. The invoker named in the Register
 * attribute wraps response objects that come from Java.
 */
using Android.Runtime;
using System;

namespace Salesforce.MarketingCloud.Android.Messages;

// Metadata.xml XPath interface reference: path="/api/package[@name='com.salesforce.marketingcloud.messages']/interface[@name='MessageResponse']"
[global::Android.Runtime.Register("com/salesforce/marketingcloud/messages/MessageResponse", "", "Salesforce.MarketingCloud.Android.Messages.IMessageResponseInvoker")]
public partial interface IMessageResponse : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
{
    // Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.messages']/interface[@name='MessageResponse']/method[@name='getRefreshCenter' and count(parameter)=0]"
    global::Salesforce.MarketingCloud.Android.Location.LatLon RefreshCenter {
        // The JNI signature returns a LatLon object reference, which is handed back as the managed
        // LatLon type.
        [global::Android.Runtime.Register("getRefreshCenter", "()Lcom/salesforce/marketingcloud/location/LatLon;", "GetGetRefreshCenterHandler:Salesforce.MarketingCloud.Android.Messages.IMessageResponseInvoker, Salesforce.MarketingCloud.Android")]
        get;
    }

    // Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.messages']/interface[@name='MessageResponse']/method[@name='getRefreshRadius' and count(parameter)=0]"
    int RefreshRadius {
        [global::Android.Runtime.Register("getRefreshRadius", "()I", "GetGetRefreshRadiusHandler:Salesforce.MarketingCloud.Android.Messages.IMessageResponseInvoker, Salesforce.MarketingCloud.Android")]
        get;
    }
}
