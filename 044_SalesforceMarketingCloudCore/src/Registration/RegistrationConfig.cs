/*
 * Holds the callbacks and options that the wrappers read through
 * `SalesforceSdk.RegistrationConfig`. `ConfiguredSuccessfully` runs when the SDK reports ready,
 * and `ExceptionCaught` receives the exceptions the manager classes catch. Registration passes the
 * notification options into the SDK config and the listener into `Init`. All four are set once in
 * the constructor and are read-only afterwards.
 */
using Salesforce.MarketingCloud.Android;
using Salesforce.MarketingCloud.Android.Notifications;
using Salesforce.MarketingCloud.Core.Shared;
using Exception = System.Exception;

namespace Salesforce.MarketingCloud.Core.Registration;

public class RegistrationConfig : IRegistrationConfig
{
	public RegistrationConfig(Action configuredSuccessfully,
		NotificationCustomizationOptions notificationCustomizationOptions, Action<Exception> exceptionCaught,
		MarketingCloudSdk.IInitializationListener initializationListener)
	{
		ConfiguredSuccessfully = configuredSuccessfully;
		NotificationCustomizationOptions = notificationCustomizationOptions;
		ExceptionCaught = exceptionCaught;
		InitializationListener = initializationListener;
	}

	public Action ConfiguredSuccessfully { get; }

	public Action<Exception> ExceptionCaught { get; }

	public NotificationCustomizationOptions NotificationCustomizationOptions { get; }

	public MarketingCloudSdk.IInitializationListener InitializationListener { get; }
}
