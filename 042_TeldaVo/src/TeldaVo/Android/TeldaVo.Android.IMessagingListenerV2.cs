using Android.OS;
using Android.Runtime;
using System;

namespace TeldaVo.Android;
    /// <summary>
    /// Callback interface for in-app, push, and places messaging lifecycle events.
    /// </summary>
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.telladex.androidx']/interface[@name='MessagingListenerV2']"
   [Register ("com/localytics/androidx/MessagingListenerV2", "", "TeldaVo.Android.IMessagingListenerV2Invoker")]
	public interface IMessagingListenerV2 : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable
	{
		/// <summary>
		/// This method is called back when the in-app message is about to be dismissed.
		/// </summary>
		[global::Android.Runtime.Register ("localyticsWillDismissInAppMessage", "()V", "GetLocalyticsWillDismissInAppMessageHandler:TeldaVo.Android.IMessagingListenerV2Invoker, TeldaVo.Android")]
		void LocalyticsWillDismissInAppMessage ();
		/// <summary>
		/// This method is called back when the message is about to be shown.
		///
		/// @param inAppCampaign The object representing campaign data.
		/// @param inAppConfiguration The object representing the styles associated with the campaign.
		/// @return The InAppConfiguration to use, if you changed any settings.
		/// </summary>
		[global::Android.Runtime.Register ("localyticsWillDisplayInAppMessage", "(Lcom/localytics/androidx/InAppCampaign;Lcom/localytics/androidx/InAppConfiguration;)Lcom/localytics/androidx/InAppConfiguration;", "GetLocalyticsWillDisplayInAppMessage_Lcom_localytics_androidx_InAppCampaign_Lcom_localytics_androidx_InAppConfiguration_Handler:TeldaVo.Android.IMessagingListenerV2Invoker, TeldaVo.Android")]
		global::TeldaVo.Android.InAppConfiguration? LocalyticsWillDisplayInAppMessage (global::TeldaVo.Android.InAppCampaign? p0, global::TeldaVo.Android.InAppConfiguration? p1);
		/// <summary>
		/// This method is called back when the in-app message has been displayed.
		/// </summary>
		[global::Android.Runtime.Register ("localyticsDidDisplayInAppMessage", "()V", "GetLocalyticsDidDisplayInAppMessageHandler:TeldaVo.Android.IMessagingListenerV2Invoker, TeldaVo.Android")]
		void LocalyticsDidDisplayInAppMessage ();
		/// <summary>
		/// This method is called back when the in-app message has been dismissed by the user.
		/// </summary>
		[global::Android.Runtime.Register ("localyticsDidDismissInAppMessage", "()V", "GetLocalyticsDidDismissInAppMessageHandler:TeldaVo.Android.IMessagingListenerV2Invoker, TeldaVo.Android")]
		void LocalyticsDidDismissInAppMessage ();
		/// <summary>
		/// This method is called back when an the InAppMessage is about to be shown.
		///
		/// @param inAppCampaign is the Campaigns Object.
		/// @return whether or not the campaign should be shown.
		/// </summary>
		[global::Android.Runtime.Register ("localyticsShouldShowInAppMessage", "(Lcom/localytics/androidx/InAppCampaign;)Z", "GetLocalyticsShouldShowInAppMessage_Lcom_localytics_androidx_InAppCampaign_Handler:TeldaVo.Android.IMessagingListenerV2Invoker, TeldaVo.Android")]
		bool LocalyticsShouldShowInAppMessage (global::TeldaVo.Android.InAppCampaign? p0);
		/// <summary>
		/// This method is called back when the SDK is about to show messages during session start.
		///
		/// @return true if showing messages should be delayed when the application starts.
		/// </summary>
		[global::Android.Runtime.Register ("localyticsShouldDelaySessionStartInAppMessages", "()Z", "GetLocalyticsShouldDelaySessionStartInAppMessagesHandler:TeldaVo.Android.IMessagingListenerV2Invoker, TeldaVo.Android")]
		bool LocalyticsShouldDelaySessionStartInAppMessages ();
		/// <summary>
		/// This method is called when a notification is about to be displayed.
		///
		/// This method is useful for if you want to override the look of the notification before displaying.
		///
		/// @param builder The SDK configured notification builder.
		/// @param pushCampaign The push campaign associated with this notification.
		/// @return The builder to be parsed for the notification.
		/// </summary>
		[global::Android.Runtime.Register ("localyticsWillShowPushNotification", "(Landroidx/core/app/NotificationCompat$Builder;Lcom/localytics/androidx/PushCampaign;)Landroidx/core/app/NotificationCompat$Builder;", "GetLocalyticsWillShowPushNotification_Landroidx_core_app_NotificationCompat_Builder_Lcom_localytics_androidx_PushCampaign_Handler:TeldaVo.Android.IMessagingListenerV2Invoker, TeldaVo.Android")]
		global::AndroidX.Core.App.NotificationCompat.Builder? LocalyticsWillShowPushNotification (global::AndroidX.Core.App.NotificationCompat.Builder? p0, global::TeldaVo.Android.PushCampaign? p1);
		/// <summary>
		/// This method is called back when an the PushCampaign is about to be displayed.
		///
		/// @param pushCampaign is the Campaigns Object.
		/// @return whether or not the campaign should be shown.
		/// </summary>
		[global::Android.Runtime.Register ("localyticsShouldShowPushNotification", "(Lcom/localytics/androidx/PushCampaign;)Z", "GetLocalyticsShouldShowPushNotification_Lcom_localytics_androidx_PushCampaign_Handler:TeldaVo.Android.IMessagingListenerV2Invoker, TeldaVo.Android")]
		bool LocalyticsShouldShowPushNotification (global::TeldaVo.Android.PushCampaign? p0);
		/// <summary>
		/// This method is called when a places notification is about to be displayed.
		///
		/// This method is useful for if you want to override the look of the notification before displaying.
		///
		/// @param builder The SDK configured notification builder.
		/// @param placesCampaign The places campaign associated with this notification.
		/// @return The builder to be parsed for the notification.
		/// </summary>
		[global::Android.Runtime.Register ("localyticsWillShowPlacesPushNotification", "(Landroidx/core/app/NotificationCompat$Builder;Lcom/localytics/androidx/PlacesCampaign;)Landroidx/core/app/NotificationCompat$Builder;", "GetLocalyticsWillShowPlacesPushNotification_Landroidx_core_app_NotificationCompat_Builder_Lcom_localytics_androidx_PlacesCampaign_Handler:TeldaVo.Android.IMessagingListenerV2Invoker, TeldaVo.Android")]
		global::AndroidX.Core.App.NotificationCompat.Builder? LocalyticsWillShowPlacesPushNotification (global::AndroidX.Core.App.NotificationCompat.Builder? p0, global::TeldaVo.Android.PlacesCampaign? p1);
		/// <summary>
		/// This method is called back when a places campaign is about to be displayed.
		///
		/// @param placesCampaign is the Campaigns Object.
		/// @return whether or not the campaign should be shown.
		/// </summary>
		[global::Android.Runtime.Register ("localyticsShouldShowPlacesPushNotification", "(Lcom/localytics/androidx/PlacesCampaign;)Z", "GetLocalyticsShouldShowPlacesPushNotification_Lcom_localytics_androidx_PlacesCampaign_Handler:TeldaVo.Android.IMessagingListenerV2Invoker, TeldaVo.Android")]
		bool LocalyticsShouldShowPlacesPushNotification (global::TeldaVo.Android.PlacesCampaign? p0);
	}
