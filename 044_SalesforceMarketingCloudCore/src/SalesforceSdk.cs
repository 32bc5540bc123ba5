/*
 * Entry object that creates one instance of each wrapper and stores the given `RegistrationConfig`
 * in a static field. Every wrapper reads that config through the internal static
 * `RegistrationConfig` property. Because the field is static, constructing a second
 * `SalesforceSdk` replaces the config for all instances. A `SalesforceSdk` must therefore be
 * constructed before any wrapper method or registration callback runs.
 */
using Salesforce.MarketingCloud.Core.AnalyticsManager;
using Salesforce.MarketingCloud.Core.EventManager;
using Salesforce.MarketingCloud.Core.Identity;
using Salesforce.MarketingCloud.Core.PushMessageManager;
using Salesforce.MarketingCloud.Core.Registration;
using Salesforce.MarketingCloud.Core.RegistrationManager;
using Salesforce.MarketingCloud.Core.Shared;
using Salesforce.MarketingCloud.Core.Shared.EventManager;
using Salesforce.MarketingCloud.Core.Shared.Identity;
using Salesforce.MarketingCloud.Core.Shared.PushMessageManager;
using Salesforce.MarketingCloud.Core.Shared.RegistrationManager;

namespace Salesforce.MarketingCloud.Core;

public class SalesforceSdk : ISalesforceSdk
{
	private static Lazy<RegistrationConfig> _registrationConfig;
	public IAnalyticsManager AnalyticsManager { get; } = new AnalyticsManager.AnalyticsManager();
	public IEventManager EventManager { get; } = new EventManager.EventManager();
	public IIdentity Identity { get; } = new Identity.Identity();
	public IPushMessageManager PushMessageManager { get; } = new PushMessageManager.PushMessageManager();
	public IRegistration Registration { get; } = new Registration.Registration();
	public IRegistrationManager RegistrationManager { get; } = new RegistrationManager.RegistrationManager();

	public SalesforceSdk(RegistrationConfig registrationConfig)
	{
		// The `Lazy` only returns the captured object and does no deferred work.
		_registrationConfig = new Lazy<RegistrationConfig>(() => registrationConfig);
	}

	internal static RegistrationConfig RegistrationConfig => _registrationConfig.Value;
}
