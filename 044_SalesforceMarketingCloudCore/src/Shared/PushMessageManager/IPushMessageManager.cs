/*
 * Contract for turning push notifications on or off and reading their state.
 */
namespace Salesforce.MarketingCloud.Core.Shared.PushMessageManager;

public interface IPushMessageManager
{
	void SetPushNotificationEnabledStatus(bool enabled);
	bool IsPushEnabled();
}
