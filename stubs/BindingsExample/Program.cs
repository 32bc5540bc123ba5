// Example: drives the 044 facade (SalesforceSdk) as an Android app would, on the Mono.Android stand-in.
// The stand-in has no Java SDK behind it: each Java call is printed ("java: ...") and returns nothing,
// so objects the Java SDK would hand back (the config builder, MarketingCloudSdk.Instance) are null and
// the facade reports that through RegistrationConfig.ExceptionCaught.
using BindingsExample;
using Java.Interop;
using Salesforce.MarketingCloud.Android.Notifications;
using Salesforce.MarketingCloud.Core;
using Salesforce.MarketingCloud.Core.Registration;
using Salesforce.MarketingCloud.Core.Shared.Config;
using Salesforce.MarketingCloud.Core.Shared.EventManager;

const int SmallIconResId = 0x7f080001; // an app passes its Resource.Drawable id here

JavaCalls.Observer = call => Console.WriteLine("      java: " + call);

Console.WriteLine("1. build the MarketingCloudConfig");
var config = new MarketingCloudConfigBuilder()
	.SetApplicationId("example-application-id")
	.SetAccessToken("example-access-token")
	.SetSenderId("example-sender-id")
	.SetMarketingCloudServerUrl("https://127.0.0.1/")
	.SetMid("example-mid")
	.SetInboxEnabled(true)
	.SetLocationEnabled(false)
	.SetAnalyticsEnabled(true)
	.SetPiAnalyticsEnabled(true)
	.SetDelayRegistrationUntilContactKeyIsSet(false)
	.Build();
Console.WriteLine($"   application {config.ApplicationId}, mid {config.Mid}, server {config.MarketingCloudServerUrl}, inbox {config.InboxEnabled}");

Console.WriteLine("2. create SalesforceSdk");
var sdk = new SalesforceSdk(new RegistrationConfig(
	() => Console.WriteLine("   configured successfully"),
	NotificationCustomizationOptions.Create(SmallIconResId),
	e => Console.WriteLine($"   reported to ExceptionCaught: {e.GetType().Name}: {e.Message}"),
	new InitializationListener()));

Console.WriteLine("3. Registration.RegisterSdk");
try
{
	var registered = sdk.Registration.RegisterSdk(config);
	Console.WriteLine($"   registration {(registered.IsCompleted ? "done" : "waits for the SDK's ready callback")}");
}
catch (NullReferenceException)
{
	Console.WriteLine("   MarketingCloudConfig.builder() gave no builder back: there is no Java SDK behind the stand-in");
}

Console.WriteLine("4. Identity: contact key and attributes");
sdk.Identity.SetContactKey("example-contact");
sdk.Identity.SetAttributes(new Dictionary<string, string> { ["Country"] = "CH", ["Tier"] = "standard" });
sdk.Identity.ClearAttributes(new[] { "Tier" });

Console.WriteLine("5. RegistrationManager: tags");
sdk.RegistrationManager.AddTag("markets");
sdk.RegistrationManager.RemoveTag("markets");

Console.WriteLine("6. AnalyticsManager");
sdk.AnalyticsManager.SetAnalyticsEnabledStatus(true);
sdk.AnalyticsManager.SetPiAnalyticsEnabledStatus(true);
sdk.AnalyticsManager.SetPiIdentifier("example-pi-id");
sdk.AnalyticsManager.TrackPageView("https://127.0.0.1/markets", "Markets", null, null);

Console.WriteLine("7. PushMessageManager");
sdk.PushMessageManager.SetPushNotificationEnabledStatus(true);
Console.WriteLine($"   push enabled: {sdk.PushMessageManager.IsPushEnabled()}");

Console.WriteLine("8. EventManager.TrackEvent");
sdk.EventManager.TrackEvent(new Event("watchlist_opened", new Dictionary<string, string> { ["Source"] = "example" }));

Console.WriteLine("9. MelleVexRequester.RequestSdkAsync");
var request = MelleVexRequester.RequestSdkAsync();
Console.WriteLine($"   SDK request {(request.IsCompleted ? "answered" : "waits for the SDK's ready callback")}");

Console.WriteLine("example finished");
