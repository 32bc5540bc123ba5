/*
 * Contract for the entry object, exposing one wrapper per SDK area: analytics, events, identity,
 * push, registration and tags. `SalesforceSdk` implements it and creates each wrapper once at
 * construction, so its getters return the same instances every time.
 */
using Salesforce.MarketingCloud.Core.AnalyticsManager;
using Salesforce.MarketingCloud.Core.EventManager;
using Salesforce.MarketingCloud.Core.Identity;
using Salesforce.MarketingCloud.Core.PushMessageManager;
using Salesforce.MarketingCloud.Core.Registration;
using Salesforce.MarketingCloud.Core.RegistrationManager;
using Salesforce.MarketingCloud.Core.Shared.EventManager;
using Salesforce.MarketingCloud.Core.Shared.Identity;
using Salesforce.MarketingCloud.Core.Shared.PushMessageManager;
using Salesforce.MarketingCloud.Core.Shared.RegistrationManager;

namespace Salesforce.MarketingCloud.Core.Shared;

public interface ISalesforceSdk
{
	IAnalyticsManager AnalyticsManager { get; }
	IEventManager EventManager { get; }
	IIdentity Identity { get; }
	IPushMessageManager PushMessageManager { get; }
	IRegistration Registration { get; }
	IRegistrationManager RegistrationManager { get; }
}
