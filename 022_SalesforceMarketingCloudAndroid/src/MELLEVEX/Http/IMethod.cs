/*
 * The Java Request$Method annotation interface (the HTTP method of a request), which
 * Request.IMethodInvoker wraps.
 */
using Android.Runtime;

namespace Salesforce.MarketingCloud.Android.MELLEVEX.Http
{
	public partial class Request
	{
		[global::Android.Runtime.Register ("com/salesforce/marketingcloud/mellevex/components/http/Request$Method", DoNotGenerateAcw=true)]
		public interface IMethod : global::Java.Lang.Annotation.IAnnotation
		{
		}
	}
}
