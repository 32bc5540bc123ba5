/*
 * Contract for starting SDK registration from a shared config, awaited as a Task.
 */
using Salesforce.MarketingCloud.Core.Shared.Config;

namespace Salesforce.MarketingCloud.Core.Registration;

public interface IRegistration
{
	Task<bool> RegisterSdk(MarketingCloudConfig marketingCloudConfig);
}
