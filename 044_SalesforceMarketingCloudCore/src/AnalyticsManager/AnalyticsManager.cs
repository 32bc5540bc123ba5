/*
 * Passes the shared analytics calls to the analytics manager of the Android SDK's
 * `MarketingCloudSdk.Instance` singleton. The two boolean setters choose between the enable and
 * disable call. The PI identifier and page views are passed straight through. Every method catches
 * any exception and hands it to the `ExceptionCaught` callback of the config given to
 * `SalesforceSdk`, so callers never see a throw.
 */
using Salesforce.MarketingCloud.Android;

namespace Salesforce.MarketingCloud.Core.AnalyticsManager;

public class AnalyticsManager : Shared.IAnalyticsManager
{
	/// <summary>
	/// The wrapper keeps no state of its own, so the SDK is the only record of whether analytics is
	/// on.
	/// </summary>
	public void SetAnalyticsEnabledStatus(bool enabled)
	{
		try
		{
			if (enabled)
			{
				MarketingCloudSdk.Instance.AnalyticsManager.EnableAnalytics();
			}
			else
			{
				MarketingCloudSdk.Instance.AnalyticsManager.DisableAnalytics();
			}
		}
		catch (Exception ex)
		{
			SalesforceSdk.RegistrationConfig.ExceptionCaught(ex);
		}
	}

	public void SetPiAnalyticsEnabledStatus(bool enabled)
	{
		try
		{
			if (enabled)
			{
				MarketingCloudSdk.Instance.AnalyticsManager.EnablePiAnalytics();
			}
			else
			{
				MarketingCloudSdk.Instance.AnalyticsManager.DisablePiAnalytics();
			}
		}
		catch (Exception ex)
		{
			SalesforceSdk.RegistrationConfig.ExceptionCaught(ex);
		}
	}

	public void SetPiIdentifier(string piIdentifier)
	{
		try
		{
			MarketingCloudSdk.Instance.AnalyticsManager.PiIdentifier = piIdentifier;
		}
		catch (Exception ex)
		{
			Console.WriteLine(ex);
			SalesforceSdk.RegistrationConfig.ExceptionCaught(ex);
		}
	}

	/// <summary>
	/// Only `pageUrl` is required; `title`, `item` and `searchTerms` are passed to the SDK as null
	/// when the caller gives none.
	/// </summary>
	public void TrackPageView(string pageUrl, string? title, string? item, string? searchTerms)
	{
		try
		{
			MarketingCloudSdk.Instance.AnalyticsManager.TrackPageView(pageUrl, title, item, searchTerms);
		}
		catch (Exception ex)
		{
			SalesforceSdk.RegistrationConfig.ExceptionCaught(ex);
		}
	}
}
