/*
 * Settings holder for SDK registration. Its setters are internal, so code outside this assembly
 * fills it through `MarketingCloudConfigBuilder`. `Registration` copies these values into the
 * Android SDK's own config.
 */
namespace Salesforce.MarketingCloud.Core.Shared.Config;

public class MarketingCloudConfig
{
	public string ApplicationId { get; internal set; }
	public string AccessToken { get; internal set; }
	public string SenderId { get; internal set; }
	public string MarketingCloudServerUrl { get; internal set; }
	public string Mid { get; internal set; }
	public bool InboxEnabled { get; internal set; }
	public bool LocationEnabled { get; internal set; }
	public bool AnalyticsEnabled { get; internal set; }
	public bool PiAnalyticsEnabled { get; internal set; }
	public bool DelayRegistrationUntilContactKeyIsSet { get; internal set; }
}
