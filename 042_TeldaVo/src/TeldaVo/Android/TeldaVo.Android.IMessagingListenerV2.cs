using Android.OS;
using Android.Runtime;
using System;

namespace TeldaVo.Android;
    /// <summary>
    /// Callback interface for in-app, push, and places messaging lifecycle events.
    /// </summary>
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.telladex.androidx']/interface[@name='MessagingListenerV2']"
   [Register ("com/telladex/androidx/MessagingListenerV2", "", "TeldaVo.Android.IMessagingListenerV2Invoker")]
	public interface IMessagingListenerV2 : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable
	{
		/// <summary>
		/// This method is called back when the in-app message is about to be dismissed.
		/// </summary>
		[global::Android.Runtime.Register ("telladexWillDismissInAppMessage", "()V", "GetTelladexWillDismissInAppMessageHandler:TeldaVo.Android.IMessagingListenerV2Invoker, TeldaVo.Android")]
		void LocalyticsWillDismissInAppMessage ();
		/// <summary>
		/// This method is called back when the message is about to be shown.
		///
		/// @param inAppCampaign The object representing campaign data.
		/// @param inAppConfiguration The object representing the styles associated with the campaign.
		/// @return The InAppConfiguration to use, if you changed any settings.
		/// </summary>
		[global::Android.Runtime.Register ("telladexWillDisplayInAppMessage", "(Lcom/telladex/androidx/InAppCampaign;Lcom/telladex/androidx/InAppConfiguration;)Lcom/telladex/androidx/InAppConfiguration;", "GetTelladexWillDisplayInAppMessage_Lcom_telladex_androidx_InAppCampaign_Lcom_telladex_androidx_InAppConfiguration_Handler:TeldaVo.Android.IMessagingListenerV2Invoker, TeldaVo.Android")]
		global::TeldaVo.Android.InAppConfiguration? LocalyticsWillDisplayInAppMessage (global::TeldaVo.Android.InAppCampaign? p0, global::TeldaVo.Android.InAppConfiguration? p1);
		/// <summary>
		/// This method is called back when the in-app message has been displayed.
		/// </summary>
		[global::Android.Runtime.Register ("telladexDidDisplayInAppMessage", "()V", "GetTelladexDidDisplayInAppMessageHandler:TeldaVo.Android.IMessagingListenerV2Invoker, TeldaVo.Android")]
		void LocalyticsDidDisplayInAppMessage ();
		/// <summary>
		/// This method is called back when the in-app message has been dismissed by the user.
		/// </summary>
		[global::Android.Runtime.Register ("telladexDidDismissInAppMessage", "()V", "GetTelladexDidDismissInAppMessageHandler:TeldaVo.Android.IMessagingListenerV2Invoker, TeldaVo.Android")]
		void LocalyticsDidDismissInAppMessage ();
		/// <summary>
		/// This method is called back when an the InAppMessage is about to be shown.
		///
		/// @param inAppCampaign is the Campaigns Object.
		/// @return whether or not the campaign should be shown.
		/// </summary>
		[global::Android.Runtime.Register ("telladexShouldShowInAppMessage", "(Lcom/telladex/androidx/InAppCampaign;)Z", "GetTelladexShouldShowInAppMessage_Lcom_telladex_androidx_InAppCampaign_Handler:TeldaVo.Android.IMessagingListenerV2Invoker, TeldaVo.Android")]
		bool LocalyticsShouldShowInAppMessage (global::TeldaVo.Android.InAppCampaign? p0);
		/// <summary>
		/// This method is called back when the SDK is about to show messages during session start.
		///
		/// @return true if showing messages should be delayed when the application starts.
		/// </summary>
		[global::Android.Runtime.Register ("telladexShouldDelaySessionStartInAppMessages", "()Z", "GetTelladexShouldDelaySessionStartInAppMessagesHandler:TeldaVo.Android.IMessagingListenerV2Invoker, TeldaVo.Android")]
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
		[global::Android.Runtime.Register ("telladexWillShowPushNotification", "(Landroidx/core/app/NotificationCompat$Builder;Lcom/telladex/androidx/PushCampaign;)Landroidx/core/app/NotificationCompat$Builder;", "GetTelladexWillShowPushNotification_Landroidx_core_app_NotificationCompat_Builder_Lcom_telladex_androidx_PushCampaign_Handler:TeldaVo.Android.IMessagingListenerV2Invoker, TeldaVo.Android")]
		global::AndroidX.Core.App.NotificationCompat.Builder? LocalyticsWillShowPushNotification (global::AndroidX.Core.App.NotificationCompat.Builder? p0, global::TeldaVo.Android.PushCampaign? p1);
		/// <summary>
		/// This method is called back when an the PushCampaign is about to be displayed.
		///
		/// @param pushCampaign is the Campaigns Object.
		/// @return whether or not the campaign should be shown.
		/// </summary>
		[global::Android.Runtime.Register ("telladexShouldShowPushNotification", "(Lcom/telladex/androidx/PushCampaign;)Z", "GetTelladexShouldShowPushNotification_Lcom_telladex_androidx_PushCampaign_Handler:TeldaVo.Android.IMessagingListenerV2Invoker, TeldaVo.Android")]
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
		[global::Android.Runtime.Register ("telladexWillShowPlacesPushNotification", "(Landroidx/core/app/NotificationCompat$Builder;Lcom/telladex/androidx/PlacesCampaign;)Landroidx/core/app/NotificationCompat$Builder;", "GetTelladexWillShowPlacesPushNotification_Landroidx_core_app_NotificationCompat_Builder_Lcom_telladex_androidx_PlacesCampaign_Handler:TeldaVo.Android.IMessagingListenerV2Invoker, TeldaVo.Android")]
		global::AndroidX.Core.App.NotificationCompat.Builder? LocalyticsWillShowPlacesPushNotification (global::AndroidX.Core.App.NotificationCompat.Builder? p0, global::TeldaVo.Android.PlacesCampaign? p1);
		/// <summary>
		/// This method is called back when a places campaign is about to be displayed.
		///
		/// @param placesCampaign is the Campaigns Object.
		/// @return whether or not the campaign should be shown.
		/// </summary>
		[global::Android.Runtime.Register ("telladexShouldShowPlacesPushNotification", "(Lcom/telladex/androidx/PlacesCampaign;)Z", "GetTelladexShouldShowPlacesPushNotification_Lcom_telladex_androidx_PlacesCampaign_Handler:TeldaVo.Android.IMessagingListenerV2Invoker, TeldaVo.Android")]
		bool LocalyticsShouldShowPlacesPushNotification (global::TeldaVo.Android.PlacesCampaign? p0);
	}
