/*
 * Provides a Resource class here that inherits the shared designer Resource and adds nothing.
 */
namespace Salesforce.MarketingCloud.Android.MELLEVEX
{
	public class Resource : global::_Microsoft.Android.Resource.Designer.Resource
	{
		public Resource ()
		{
		}
	}
}
