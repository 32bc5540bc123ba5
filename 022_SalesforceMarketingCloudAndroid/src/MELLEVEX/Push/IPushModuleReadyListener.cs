/*
 * The Java PushModuleReadyListener: a module ready listener whose ready callback receives the push
 * module.
 */
using Android.Runtime;

namespace Salesforce.MarketingCloud.Android.MELLEVEX.Push
{
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/mellevex/modules/push/PushModuleReadyListener", DoNotGenerateAcw=true)]
	public interface IPushModuleReadyListener : global::Salesforce.MarketingCloud.Android.Messages.MELLEVEX.Modules.IModuleReadyListener
	{
		[Register ("ready", "(Lcom/salesforce/marketingcloud/mellevex/modules/push/PushModuleInterface;)V", "")]
		void Ready (global::Salesforce.MarketingCloud.Android.MELLEVEX.Push.PushModuleInterface module);
	}
}
