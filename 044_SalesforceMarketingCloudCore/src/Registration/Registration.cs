/*
 * `RegisterSdk` maps the shared config onto the Android SDK's config builder and wraps the result
 * as the push module config. It then configures the SDK, registers this object to be told when the
 * SDK is ready, and initializes the Marketing Cloud SDK with the same config. The returned task
 * completes with true only when `Ready` runs, which also fires the `ConfiguredSuccessfully`
 * callback. Nothing here completes it with false, and exceptions thrown while building or
 * configuring propagate to the caller.
 */
using Android.App;
using Microsoft.Maui.ApplicationModel;
using Salesforce.MarketingCloud.Android;
using Salesforce.MarketingCloud.Android.MELLEVEX;

namespace Salesforce.MarketingCloud.Core.Registration;

public class Registration : Java.Lang.Object, IRegistration, IMelleVexReadyListener
{
	/// <summary>
	/// Replaced on every `RegisterSdk` call, so `Ready` completes whichever task is current at that
	/// moment.
	/// </summary>
	private TaskCompletionSource<bool> _registrationTaskCompletionSource;

	public Task<bool> RegisterSdk(Shared.Config.MarketingCloudConfig marketingCloudConfig)
	{
		_registrationTaskCompletionSource = new TaskCompletionSource<bool>();
		var androidMarketingCloudConfig = MarketingCloudConfig.InvokeBuilder()
			.SetApplicationId(marketingCloudConfig.ApplicationId)
			.SetAccessToken(marketingCloudConfig.AccessToken)
			.SetMid(marketingCloudConfig.Mid)
			.SetGeofencingEnabled(marketingCloudConfig.LocationEnabled)
			.SetDelayRegistrationUntilContactKeyIsSet(marketingCloudConfig.DelayRegistrationUntilContactKeyIsSet)
			.SetAnalyticsEnabled(marketingCloudConfig.AnalyticsEnabled)
			.SetInboxEnabled(marketingCloudConfig.InboxEnabled)
			.SetMarketingCloudServerUrl(marketingCloudConfig.MarketingCloudServerUrl)
			.SetPiAnalyticsEnabled(marketingCloudConfig.PiAnalyticsEnabled)
			.SetProximityEnabled(false)
			.SetNotificationCustomizationOptions(SalesforceSdk.RegistrationConfig.NotificationCustomizationOptions)
			.Build(Platform.AppContext);
		var configBuilder = new MelleVexModuleConfig.Builder
		{
			PushModuleConfig = androidMarketingCloudConfig
		};
		MelleVex.Configure(Platform.AppContext, configBuilder.Build());
		// The task field is assigned before this request, so it is already set whenever `Ready`
		// fires.
		MelleVex.RequestSdk(this);
		MarketingCloudSdk.Init(Platform.AppContext, androidMarketingCloudConfig,
			SalesforceSdk.RegistrationConfig.InitializationListener);
		return _registrationTaskCompletionSource.Task;
	}

	public void Ready(MelleVex sdk)
	{
		SalesforceSdk.RegistrationConfig.ConfiguredSuccessfully();
		_registrationTaskCompletionSource?.SetResult(true);
	}
}
