using Android.Runtime;

namespace Salesforce.MarketingCloud.Android.Messages.MELLEVEX.Modules
{
	/// <summary>
	/// Notified when a module has completed initialization.
	/// </summary>
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/mellevex/modules/ModuleReadyListener", DoNotGenerateAcw=true)]
	public interface IModuleReadyListener : IJavaObject
	{
		/// <summary>
		/// Notifies that the module has completed initialization.
		/// </summary>
		/// <param name="module">the module</param>
		[Register ("ready", "(Lcom/salesforce/marketingcloud/mellevex/modules/ModuleInterface;)V", "GetReady_Lcom_salesforce_marketingcloud_mellevex_modules_ModuleInterface_Handler:Salesforce.MarketingCloud.Android.Messages.MELLEVEX.Modules.IModuleReadyListenerInvoker, Salesforce.MarketingCloud.Android.MELLEVEX")]
		void Ready (global::Salesforce.MarketingCloud.Android.Messages.MELLEVEX.Modules.IModuleInterface module);
	}
}
