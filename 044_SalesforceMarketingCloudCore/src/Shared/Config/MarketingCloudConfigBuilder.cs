/*
 * Fluent builder for `MarketingCloudConfig`. Each setter writes one property on a single config
 * object and returns the builder so calls can chain. Unset strings stay null and unset flags stay
 * false. `Build` returns that same instance, not a copy, so setters called after `Build` change a
 * config that has already been handed out, and calling `Build` twice yields one shared object.
 */
namespace Salesforce.MarketingCloud.Core.Shared.Config;

public class MarketingCloudConfigBuilder
{
	/// <summary>
	/// Created once per builder and never replaced; this is exactly the object `Build` returns.
	/// </summary>
	private readonly MarketingCloudConfig _marketingCloudConfig = new MarketingCloudConfig();

	public MarketingCloudConfigBuilder SetApplicationId(string applicationId)
	{
		_marketingCloudConfig.ApplicationId = applicationId;
		return this;
	}

	public MarketingCloudConfigBuilder SetAccessToken(string accessToken)
	{
		_marketingCloudConfig.AccessToken = accessToken;
		return this;
	}

	public MarketingCloudConfigBuilder SetSenderId(string senderId)
	{
		_marketingCloudConfig.SenderId = senderId;
		return this;
	}

	public MarketingCloudConfigBuilder SetMarketingCloudServerUrl(string marketingCloudServerUrl)
	{
		_marketingCloudConfig.MarketingCloudServerUrl = marketingCloudServerUrl;
		return this;
	}

	public MarketingCloudConfigBuilder SetMid(string mid)
	{
		_marketingCloudConfig.Mid = mid;
		return this;
	}

	public MarketingCloudConfigBuilder SetInboxEnabled(bool inboxEnabled)
	{
		_marketingCloudConfig.InboxEnabled = inboxEnabled;
		return this;
	}

	public MarketingCloudConfigBuilder SetLocationEnabled(bool locationEnabled)
	{
		_marketingCloudConfig.LocationEnabled = locationEnabled;
		return this;
	}

	public MarketingCloudConfigBuilder SetAnalyticsEnabled(bool analyticsEnabled)
	{
		_marketingCloudConfig.AnalyticsEnabled = analyticsEnabled;
		return this;
	}
	
	public MarketingCloudConfigBuilder SetDelayRegistrationUntilContactKeyIsSet(bool delayRegistrationUntilContactKeyIsSet)
	{
		_marketingCloudConfig.DelayRegistrationUntilContactKeyIsSet = delayRegistrationUntilContactKeyIsSet;
		return this;
	}
	
	public MarketingCloudConfigBuilder SetPiAnalyticsEnabled(bool piAnalyticsEnabled)
	{
		_marketingCloudConfig.PiAnalyticsEnabled = piAnalyticsEnabled;
		return this;
	}

	public MarketingCloudConfig Build()
	{
		return _marketingCloudConfig;
	}
}
