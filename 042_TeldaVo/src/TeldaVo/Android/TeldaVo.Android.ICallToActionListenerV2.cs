using Android.OS;
using Android.Runtime;

namespace TeldaVo.Android;
    /// <summary>
    /// Call-to-action callback interface with a hook for deeplinking to settings.
    /// </summary>
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.telladex.androidx']/interface[@name='CallToActionListenerV2']"
   [Register ("com/localytics/androidx/CallToActionListenerV2", "", "TeldaVo.Android.ICallToActionListenerV2Invoker")]
	public interface ICallToActionListenerV2 : global::TeldaVo.Android.ICallToActionListener, global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable
	{
		/// <summary>
		/// Called when a campaign CTA prompts the user to deeplink to Settings.
		///
		/// @param intent           the intent that deeplink to the settings activity.
		/// @param inAppCampaign    in-app Campaign object.
		/// </summary>
		/// <returns>
		/// true if this callback implementation will handle deeplinking to settings instead of the SDK.
		/// </returns>
		[global::Android.Runtime.Register ("localyticsShouldDeeplinkToSettings", "(Landroid/content/Intent;Lcom/localytics/androidx/Campaign;)Z", "GetLocalyticsShouldDeeplinkToSettings_Landroid_content_Intent_Lcom_localytics_androidx_Campaign_Handler:TeldaVo.Android.ICallToActionListenerV2Invoker, TeldaVo.Android")]
		bool LocalyticsShouldDeeplinkToSettings (global::Android.Content.Intent? p0, global::TeldaVo.Android.Campaign? p1);
	}
