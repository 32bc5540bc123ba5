/*
 * Contract for analytics switches, the PI identifier and page views with optional details.
 */
namespace Salesforce.MarketingCloud.Core.Shared;

public interface IAnalyticsManager
{
	void SetAnalyticsEnabledStatus(bool enabled);
	void SetPiAnalyticsEnabledStatus(bool enabled);
	void SetPiIdentifier(string piIdentifier);
	void TrackPageView(string pageUrl, string? title, string? item, string? searchTerms);
}
