// Example: drives the 044 facade (SalesforceSdk) as an Android app would, on the Mono.Android stand-in.
// The stand-in has no Java SDK behind it: each Java call is printed ("java: ...") and returns nothing,
// so objects the Java SDK would hand back (the config builder, MarketingCloudSdk.Instance) are null and
// the facade reports that through RegistrationConfig.ExceptionCaught.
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

Console.WriteLine("10. TeldaVo analytics listener (042): session and tagged-event handlers");
// The part binds no SDK class with listener setters and no invoker for AnalyticsListener (its [Register] names
// one), so the app attaches its handlers to the implementor and the SDK's calls land on the implementor's methods.
var analytics = new IAnalyticsListenerImplementor(null);
analytics.SessionWillOpenHandler += (_, e) => Console.WriteLine($"   session will open: first {e.First}, upgrade {e.Upgrade}, resume {e.Resume}");
analytics.SessionDidOpenHandler += (_, e) => Console.WriteLine($"   session did open: first {e.First}, upgrade {e.Upgrade}, resume {e.Resume}");
analytics.DidTagEventHandler += (_, e) => Console.WriteLine($"   tagged {e.EventName} ({string.Join(", ", e.Attributes.Select(a => a.Key + "=" + a.Value))}), customer value {e.CustomerValue}");
analytics.SessionWillCloseHandler += (_, _) => Console.WriteLine("   session will close");
analytics.SessionWillOpen(true, false, false);
analytics.SessionDidOpen(true, false, false);
analytics.DidTagEvent("watchlist_opened", new Dictionary<string, string> { ["Source"] = "example" }, 250);
analytics.SessionWillClose();

Console.WriteLine("11. TeldaVo call-to-action listener (042): Java calls back through the binding's connectors");
var callToAction = new ICallToActionListenerImplementor(null);
callToAction.LocalyticsShouldDeeplinkHandler += (_, e) =>
{
	Console.WriteLine($"   deeplink {e.P0} from {e.P1.GetType().Name}, describeContents {e.P1.DescribeContents()}; the app opens it itself");
	e.Handled = false;
};
callToAction.LocalyticsDidOptOutHandler += (_, e) => Console.WriteLine($"   opted out: {e.P0}, from {e.P1.GetType().Name}");
var campaign = new InAppCampaign(JNIEnv.StartCreateInstance("com/localytics/androidx/InAppCampaign", "()V"), JniHandleOwnership.TransferLocalRef);
var deeplink = JavaCallbacks.Call(callToAction, typeof(ICallToActionListener), "GetLocalyticsShouldDeeplink_Ljava_lang_String_Lcom_localytics_androidx_Campaign_Handler", "example://markets/42", campaign);
Console.WriteLine($"   Java gets back: should deeplink {deeplink}");
JavaCallbacks.Call(callToAction, typeof(ICallToActionListener), "GetLocalyticsDidOptOut_ZLcom_localytics_androidx_Campaign_Handler", true, campaign);

Console.WriteLine("example finished");
