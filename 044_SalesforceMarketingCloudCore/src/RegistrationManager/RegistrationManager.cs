/*
 * Adds or removes one registration tag per call: it opens an editor on the Android SDK's
 * registration manager, changes the tag and commits. Both methods also write any exception to the
 * console before passing it to `ExceptionCaught`.
 */
using Salesforce.MarketingCloud.Android;
using Salesforce.MarketingCloud.Core.Shared.RegistrationManager;

namespace Salesforce.MarketingCloud.Core.RegistrationManager;

public class RegistrationManager : IRegistrationManager
{
	public void AddTag(string tag)
	{
		try
		{
			var editor = MarketingCloudSdk.Instance.RegistrationManager.Edit();
			editor.AddTag(tag);
			editor.Commit();
		}
		catch (Exception e)
		{
			Console.WriteLine(e);
			SalesforceSdk.RegistrationConfig.ExceptionCaught(e);
		}
	}

	public void RemoveTag(string tag)
	{
		try
		{ 
			var editor = MarketingCloudSdk.Instance.RegistrationManager.Edit();
			editor.RemoveTag(tag);
			editor.Commit();
		}
		catch (Exception e)
		{
			Console.WriteLine(e);
			SalesforceSdk.RegistrationConfig.ExceptionCaught(e);
		}
	}
}
