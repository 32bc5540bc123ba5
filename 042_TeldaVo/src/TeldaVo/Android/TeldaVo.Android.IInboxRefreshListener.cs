using Android.OS;
using Android.Runtime;

namespace TeldaVo.Android;
    /// <summary>
    /// Callback interface for inbox refresh event.
    /// </summary>
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.telladex.androidx']/interface[@name='InboxRefreshListener']"
   [Register ("com/localytics/androidx/InboxRefreshListener", "", "TeldaVo.Android.IInboxRefreshListenerInvoker")]
	public interface IInboxRefreshListener : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable
	{
		/// <summary>
		/// Called when the inbox has been refreshed.
		///
		/// @param updatedCampaigns The updated inbox campaigns.
		/// </summary>
		[global::Android.Runtime.Register ("localyticsRefreshedInboxCampaigns", "(Ljava/util/List;)V", "GetLocalyticsRefreshedInboxCampaigns_Ljava_util_List_Handler:TeldaVo.Android.IInboxRefreshListenerInvoker, TeldaVo.Android")]
		void LocalyticsRefreshedInboxCampaigns (global::System.Collections.Generic.IList<global::TeldaVo.Android.InboxCampaign>? p0);
	}
