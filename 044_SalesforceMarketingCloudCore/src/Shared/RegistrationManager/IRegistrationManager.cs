/*
 * Contract for adding and removing a single registration tag.
 */
namespace Salesforce.MarketingCloud.Core.Shared.RegistrationManager;

public interface IRegistrationManager
{
	void AddTag(string tag);
	void RemoveTag(string tag);
}
