// Example: drives the 044 facade (SalesforceSdk) as an Android app would, on the Mono.Android stand-in.
// The stand-in has no Java SDK behind it (nothing is sent anywhere): each Java call is printed ("java: ...");
// a call that returns an object hands back a new object of its declared Java type (the config builder,
// MarketingCloudSdk.Instance, its managers, the registration editor), others return nothing (false, 0).
// Then it attaches handlers to the 042 binding's listener events (TeldaVo) and lets Java call the listeners back.
using BindingsExample;
using Java.Interop;
using Salesforce.MarketingCloud.Android.Notifications;
using Salesforce.MarketingCloud.Core;
using Salesforce.MarketingCloud.Core.Registration;
using Salesforce.MarketingCloud.Core.Shared.Config;
using Salesforce.MarketingCloud.Core.Shared.EventManager;
using Android.Runtime;
using TeldaVo.Android;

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
	e => throw new InvalidOperationException($"the facade reported to ExceptionCaught: {e.GetType().Name}: {e.Message}", e), // ends the example
	new InitializationListener()));

Console.WriteLine("3. Registration.RegisterSdk");
var registered = sdk.Registration.RegisterSdk(config);
Console.WriteLine($"   registration {(registered.IsCompleted ? "done" : "waits for the SDK's ready callback")}");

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

Console.WriteLine("10. TeldaVo analytics listener (042): Java calls back through the binding's connectors");
// The part binds no SDK class with listener setters, so the app attaches its handlers to the implementor,
// the listener the SDK would be handed, and Java calls its methods by their Java names.
var analytics = new IAnalyticsListenerImplementor(null);
analytics.SessionWillOpenHandler += (_, e) => Console.WriteLine($"   session will open: first {e.First}, upgrade {e.Upgrade}, resume {e.Resume}");
analytics.SessionDidOpenHandler += (_, e) => Console.WriteLine($"   session did open: first {e.First}, upgrade {e.Upgrade}, resume {e.Resume}");
analytics.DidTagEventHandler += (_, e) => Console.WriteLine($"   tagged {e.EventName} ({string.Join(", ", e.Attributes.Select(a => a.Key + "=" + a.Value))}), customer value {e.CustomerValue}");
analytics.SessionWillCloseHandler += (_, _) => Console.WriteLine("   session will close");
JavaCallbacks.Call(analytics, typeof(IAnalyticsListener), "telladexSessionWillOpen", true, false, false);
JavaCallbacks.Call(analytics, typeof(IAnalyticsListener), "telladexSessionDidOpen", true, false, false);
JavaCallbacks.Call(analytics, typeof(IAnalyticsListener), "telladexDidTagEvent", "watchlist_opened", new Dictionary<string, string> { ["Source"] = "example" }, 250L);
JavaCallbacks.Call(analytics, typeof(IAnalyticsListener), "telladexSessionWillClose");

Console.WriteLine("11. TeldaVo call-to-action listener (042): Java calls back through the binding's connectors");
var callToAction = new ICallToActionListenerImplementor(null);
callToAction.LocalyticsShouldDeeplinkHandler += (_, e) =>
{
	Console.WriteLine($"   deeplink {e.P0} from {e.P1.GetType().Name}, describeContents {e.P1.DescribeContents()}; the app opens it itself");
	e.Handled = false;
};
callToAction.LocalyticsDidOptOutHandler += (_, e) => Console.WriteLine($"   opted out: {e.P0}, from {e.P1.GetType().Name}");
var campaign = new InAppCampaign(JNIEnv.StartCreateInstance("com/localytics/androidx/InAppCampaign", "()V"), JniHandleOwnership.TransferLocalRef);
var deeplink = JavaCallbacks.Call(callToAction, typeof(ICallToActionListener), "localyticsShouldDeeplink", "example://markets/42", campaign);
Console.WriteLine($"   Java gets back: should deeplink {deeplink}");
JavaCallbacks.Call(callToAction, typeof(ICallToActionListener), "localyticsDidOptOut", true, campaign);

Console.WriteLine("example finished");
