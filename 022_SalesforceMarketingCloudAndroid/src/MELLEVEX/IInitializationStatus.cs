/*
 * The Java InitializationStatus interface: the outcome of initializing the toolkit or a module.
 */
using Android.Runtime;

namespace Salesforce.MarketingCloud.Android.MELLEVEX
{
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/mellevex/InitializationStatus", DoNotGenerateAcw=true)]
	public interface IInitializationStatus : IJavaObject, global::Java.Interop.IJavaPeerable
	{
		int Status {
			[Register ("getStatus", "()I", "")]
			get;
		}
	}
}
