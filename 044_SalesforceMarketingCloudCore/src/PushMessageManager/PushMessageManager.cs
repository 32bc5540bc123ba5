/*
 * Switches push notifications on or off and reads whether they are on, through the push message
 * manager of the Android SDK singleton. Exceptions go to the `ExceptionCaught` callback.
 */
using Salesforce.MarketingCloud.Android;
using Salesforce.MarketingCloud.Core.Shared.PushMessageManager;

namespace Salesforce.MarketingCloud.Core.PushMessageManager;

public class PushMessageManager : IPushMessageManager
{
	public void SetPushNotificationEnabledStatus(bool enabled)
	{
		try
		{
			if (enabled)
			{
				MarketingCloudSdk.Instance.PushMessageManager.EnablePush();
			}
			else
			{
				MarketingCloudSdk.Instance.PushMessageManager.DisablePush();
			}
		}
		catch (Exception ex)
		{
			SalesforceSdk.RegistrationConfig.ExceptionCaught(ex);
		}
	}

	public bool IsPushEnabled()
	{
		try
		{
			return MarketingCloudSdk.Instance.PushMessageManager.IsPushEnabled;
		}
		catch (Exception e)
		{
			Console.WriteLine(e);
			SalesforceSdk.RegistrationConfig.ExceptionCaught(e);
		}

		// Reached only after a caught exception, so false can mean push is off or that its state
		// could not be read.
		return false;
	}
}
