/*
 * Shared view of the two registration callbacks: success and caught exceptions.
 */
using Salesforce.MarketingCloud.Android;

namespace Salesforce.MarketingCloud.Core.Shared;

public interface IRegistrationConfig
{
	Action ConfiguredSuccessfully { get; }
	Action<Exception> ExceptionCaught { get; }
}
