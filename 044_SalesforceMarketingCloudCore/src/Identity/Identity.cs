/*
 * Writes contact identity into the Android SDK registration. Each method opens one editor, applies
 * all of its changes and commits once, so the changes from one call are committed together.
 * Exceptions go to the `ExceptionCaught` callback.
 */
using Salesforce.MarketingCloud.Android;
using Salesforce.MarketingCloud.Core.Shared.Identity;

namespace Salesforce.MarketingCloud.Core.Identity;

public class Identity : IIdentity
{
	public void SetContactKey(string contactKey)
	{
		try
		{
			MarketingCloudSdk.Instance.RegistrationManager.Edit().SetContactKey(contactKey).Commit();
		}
		catch (Exception e)
		{
			SalesforceSdk.RegistrationConfig.ExceptionCaught(e);
		}
	}

	public void SetAttributes(IDictionary<string, string> attributes)
	{
		try
		{
			var editor = MarketingCloudSdk.Instance.RegistrationManager.Edit();
			// An empty dictionary still commits an edit that changes nothing.
			foreach (var attribute in attributes)
			{
				editor.SetAttribute(attribute.Key, attribute.Value);
			}

			editor.Commit();
		}
		catch (Exception e)
		{
			SalesforceSdk.RegistrationConfig.ExceptionCaught(e);
		}
	}

	public void ClearAttributes(string[] attributesToClear)
	{
		try
		{
			var editor = MarketingCloudSdk.Instance.RegistrationManager.Edit();
			// `ToArray` passes the SDK a copy of the caller's array.
			editor.ClearAttributes(attributesToClear.ToArray());
			editor.Commit();
		}
		catch (Exception e)
		{
			SalesforceSdk.RegistrationConfig.ExceptionCaught(e);
		}
	}
}
