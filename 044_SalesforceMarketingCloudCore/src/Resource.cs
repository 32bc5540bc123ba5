/*
 * Gives this namespace a `Resource` class that inherits every member of the Android resource
 * designer class.
 */
namespace Salesforce.MarketingCloud.Core;

public class Resource :  _Microsoft.Android.Resource.Designer.Resource
{
	
}
