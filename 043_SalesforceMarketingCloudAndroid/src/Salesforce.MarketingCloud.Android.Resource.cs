/*
 * Exposes the generated Android resource designer class in this namespace without adding members.
 */
using Android.Runtime;

namespace Salesforce.MarketingCloud.Android 
{
	public class Resource : global::_Microsoft.Android.Resource.Designer.Resource
	{
		
	}
}
