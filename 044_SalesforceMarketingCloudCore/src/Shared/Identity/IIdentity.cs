/*
 * Contract for setting the contact key and for setting or clearing registration attributes.
 */
namespace Salesforce.MarketingCloud.Core.Shared.Identity;

public interface IIdentity
{
	void SetContactKey(string contactKey);
	void SetAttributes(IDictionary<string, string> attributes);
	void ClearAttributes(string[] attributesToClear);
}
