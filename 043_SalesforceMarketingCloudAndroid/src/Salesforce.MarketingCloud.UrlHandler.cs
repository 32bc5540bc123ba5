/*
 * Declares a Java callback that turns the URL text from a notification into a PendingIntent the
 * system can launch. A Java caller passes a Context, the URL and a type tag, and the Register
 * attribute sends the call to handleUrl or to the named invoker.
 */
using Android.Runtime;

namespace Salesforce.MarketingCloud.Android;

[global::Android.Runtime.Register ("com/salesforce/marketingcloud/UrlHandler", "", "Salesforce.MarketingCloud.Android.IUrlHandlerInvoker")]
public partial interface IUrlHandler : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

	/// <summary>
	/// The third HandleUrl argument is annotated as taking its value from this field, so "action"
	/// is the only tag value named here.
	/// </summary>
	[global::Android.Runtime.Register ("ACTION")]
	public const string Action = "action";

	// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud']/interface[@name='UrlHandler']/method[@name='handleUrl' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
	[global::Android.Runtime.Register ("handleUrl", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)Landroid/app/PendingIntent;", "GetHandleUrl_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Handler:Salesforce.MarketingCloud.Android.IUrlHandlerInvoker, Salesforce.MarketingCloud.Android")]
	global::Android.App.PendingIntent HandleUrl (global::Android.Content.Context p0, string p1, [global::Android.Runtime.StringDefAttribute (Type = "Salesforce.MarketingCloud.Android.IUrlHandler", Fields = new string[] { "Action" })] string p2);
}
