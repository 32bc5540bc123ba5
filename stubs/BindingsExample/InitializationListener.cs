// Example: the listener an app hands to MarketingCloudSdk.Init through RegistrationConfig.
using Salesforce.MarketingCloud.Android;

namespace BindingsExample;

sealed class InitializationListener : Java.Lang.Object, MarketingCloudSdk.IInitializationListener
{
	public void Complete(InitializationStatus status) => Console.WriteLine("   MarketingCloudSdk initialization complete");
}
