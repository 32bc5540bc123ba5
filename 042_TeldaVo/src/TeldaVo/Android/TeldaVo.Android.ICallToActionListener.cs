using Android.OS;
using Android.Runtime;
using System;

namespace TeldaVo.Android;

    /// <summary>
    /// Callback interface for campaign call-to-action events.
    /// </summary>
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.telladex.androidx']/interface[@name='CallToActionListener']"
   [Register ("com/localytics/androidx/CallToActionListener", "", "TeldaVo.Android.ICallToActionListenerInvoker")]
	public interface ICallToActionListener : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable
	{
		/// <summary>
		/// Called when the user opts out through the call-to-action on a campaign.
		/// </summary>
		[global::Android.Runtime.Register ("localyticsDidOptOut", "(ZLcom/localytics/androidx/Campaign;)V", "GetLocalyticsDidOptOut_ZLcom_localytics_androidx_Campaign_Handler:TeldaVo.Android.ICallToActionListenerInvoker, TeldaVo.Android")]
		void LocalyticsDidOptOut (bool p0, global::TeldaVo.Android.Campaign? p1);
		/// <summary>
		/// Called when the user changes the privacy opt-out through the call-to-action on a campaign.
		/// </summary>
		[global::Android.Runtime.Register ("localyticsDidPrivacyOptOut", "(ZLcom/localytics/androidx/Campaign;)V", "GetLocalyticsDidPrivacyOptOut_ZLcom_localytics_androidx_Campaign_Handler:TeldaVo.Android.ICallToActionListenerInvoker, TeldaVo.Android")]
		void LocalyticsDidPrivacyOptOut (bool p0, global::TeldaVo.Android.Campaign? p1);
		/// <summary>
		/// Return false if the SDK should not deeplink to a particular link. In this way, you may define your own deeplink scheme.
		///
		/// @param url          The URL that is about to call a deeplink.
		/// @param inAppCampaign    in-app Campaign object.
		/// </summary>
		/// <returns>
		/// Whether the SDK should deeplink.
		/// </returns>
		[global::Android.Runtime.Register ("localyticsShouldDeeplink", "(Ljava/lang/String;Lcom/localytics/androidx/Campaign;)Z", "GetLocalyticsShouldDeeplink_Ljava_lang_String_Lcom_localytics_androidx_Campaign_Handler:TeldaVo.Android.ICallToActionListenerInvoker, TeldaVo.Android")]
		bool LocalyticsShouldDeeplink (string? p0, global::TeldaVo.Android.Campaign? p1);
		/// <summary>
		/// Called when a campaign defines that the user can grant location permissions from the campaign's CTA.
		///
		/// @param inAppCampaign    in-app Campaign object.
		/// </summary>
		[global::Android.Runtime.Register ("localyticsShouldPromptForLocationPermissions", "(Lcom/localytics/androidx/Campaign;)Z", "GetLocalyticsShouldPromptForLocationPermissions_Lcom_localytics_androidx_Campaign_Handler:TeldaVo.Android.ICallToActionListenerInvoker, TeldaVo.Android")]
		bool LocalyticsShouldPromptForLocationPermissions (global::TeldaVo.Android.Campaign? p0);
		/// <summary>
		/// Called when a campaign defines that the user can grant notification permissions from the campaign's CTA.
		///
		/// @param inAppCampaign    in-app Campaign object.
		/// </summary>
		[global::Android.Runtime.Register ("localyticsShouldPromptForNotificationPermissions", "(Lcom/localytics/androidx/Campaign;)Z", "GetLocalyticsShouldPromptForNotificationPermissions_Lcom_localytics_androidx_Campaign_Handler:TeldaVo.Android.ICallToActionListenerInvoker, TeldaVo.Android")]
		bool LocalyticsShouldPromptForNotificationPermissions (global::TeldaVo.Android.Campaign? p0);
	}
