/*
 * Declares the contract for the module handed to the ready callback: its identity object and its
 * state. Each getter is bound by Register to a Java method that IModuleInterfaceInvoker serves in
 * both directions.
 */
using Android.Runtime;

namespace Salesforce.MarketingCloud.Android.Messages.MELLEVEX.Modules
{
	/// <summary>
	/// A module as received by the SDK, with its identity and its metadata.
	/// </summary>
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/mellevex/modules/ModuleInterface", DoNotGenerateAcw=true)]
	public interface IModuleInterface : IJavaObject
	{
		/// <summary>
		/// The identity object representing the module.
		/// </summary>
		global::Salesforce.MarketingCloud.Android.MELLEVEX.Identity.ModuleIdentity ModuleIdentity {
			// The return type lives in the components/identity Java package, not in modules.
			[Register ("getModuleIdentity", "()Lcom/salesforce/marketingcloud/mellevex/components/identity/ModuleIdentity;", "GetGetModuleIdentityHandler:Salesforce.MarketingCloud.Android.Messages.MELLEVEX.Modules.IModuleInterfaceInvoker, Salesforce.MarketingCloud.Android.MELLEVEX")]
			get;
		}

		/// <summary>
		/// The metadata about the module, for example { "appInfo" : "Google Pixel 7 Pro" }.
		/// </summary>
		global::Org.Json.JSONObject State {
			// State comes back as a Java JSONObject wrapper, not as a .NET string or dictionary.
			[Register ("getState", "()Lorg/json/JSONObject;", "GetGetStateHandler:Salesforce.MarketingCloud.Android.Messages.MELLEVEX.Modules.IModuleInterfaceInvoker, Salesforce.MarketingCloud.Android.MELLEVEX")]
			get;
		}
	}
}
