/*
 * Tells the Android runtime how to find the managed type for a Java class in the SDK's package.
 * RegisterPackages gives TypeManager the package prefix together with a converter. When the
 * runtime meets a class under that prefix, it calls the converter, which builds the mapping table
 * on first use and passes it to Lookup. Each table entry pairs a Java class name, where "$" marks
 * a nested class, with the managed type name after the colon.
 */
using System;
using System.Runtime.CompilerServices;

using Android.Runtime;

namespace Java.Interop {
	class __TypeRegistrations {
		/// <summary>
		/// Type.GetType receives a name known only at run time, so the trimmer cannot tell which
		/// types to keep; this attribute only silences that warning and does not keep the types.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessageAttribute ("Trimming", "IL2057")]
		static Type Lookup (string[] mappings, string javaType)
		{
			// A class missing from the table yields null here, and Lookup then returns null
			// instead of throwing.
			var typeName  = TypeManager.LookupTypeMapping (mappings, javaType);
			// Type.GetType with a single argument returns null when the named type cannot be
			// loaded, so an entry naming an absent type also ends as null.
			return typeName == null ? null : Type.GetType (typeName);
		}
		static string[]? package_com_telladex_androidx_mappings;
		static Type? lookup_com_telladex_androidx_package (string klass)
		{
			// The table is built on the first call and reused afterwards; concurrent first calls
			// may each build one, but the arrays they build are identical.
			package_com_telladex_androidx_mappings ??= new string[] {
				"com/telladex/androidx/BackgroundService:TeldaVo.Android.BackgroundService",
				"com/telladex/androidx/CallToActionListenerAdapter:TeldaVo.Android.CallToActionListenerAdapter",
				"com/telladex/androidx/CallToActionListenerAdapterV2:TeldaVo.Android.CallToActionListenerAdapterV2",
				"com/telladex/androidx/Campaign:TeldaVo.Android.Campaign",
				"com/telladex/androidx/CircularRegion:TeldaVo.Android.CircularRegion",
				"com/telladex/androidx/CircularRegion$Builder:TeldaVo.Android.CircularRegion/Builder",
				"com/telladex/androidx/Customer:TeldaVo.Android.Customer",
				"com/telladex/androidx/Customer$Builder:TeldaVo.Android.Customer/Builder",
				"com/telladex/androidx/InAppCampaign:TeldaVo.Android.InAppCampaign",
				"com/telladex/androidx/InAppConfiguration:TeldaVo.Android.InAppConfiguration",
				"com/telladex/androidx/InboxCampaign:TeldaVo.Android.InboxCampaign",
				"com/telladex/androidx/InboxDetailFragment:TeldaVo.Android.InboxDetailFragment",
				"com/telladex/androidx/InboxDetailSupportFragment:TeldaVo.Android.InboxDetailSupportFragment",
				"com/telladex/androidx/InboxListAdapter:TeldaVo.Android.InboxListAdapter",
				"com/telladex/androidx/InboxListItem:TeldaVo.Android.InboxListItem",
				"com/telladex/androidx/InboxMessageHandler:TeldaVo.Android.InboxMessageHandler",
				"com/telladex/androidx/JavaScriptClient:TeldaVo.Android.JavaScriptClient",
				"com/telladex/androidx/Telladex:TeldaVo.Android.Telladex",
				"com/telladex/androidx/Telladex$ImpressionType:TeldaVo.Android.Telladex/ImpressionType",
				"com/telladex/androidx/Telladex$InAppMessageDismissButtonLocation:TeldaVo.Android.Telladex/InAppMessageDismissButtonLocation",
				"com/telladex/androidx/Telladex$ProfileScope:TeldaVo.Android.Telladex/ProfileScope",
				"com/telladex/androidx/Logger:TeldaVo.Android.Logger",
				"com/telladex/androidx/NotificationCampaign:TeldaVo.Android.NotificationCampaign",
				"com/telladex/androidx/PlacesCampaign:TeldaVo.Android.PlacesCampaign",
				"com/telladex/androidx/PushCampaign:TeldaVo.Android.PushCampaign",
				"com/telladex/androidx/PushTrackingActivity:TeldaVo.Android.PushTrackingActivity",
				"com/telladex/androidx/Region:TeldaVo.Android.Region",
				"com/telladex/androidx/Region$Event:TeldaVo.Android.Region/Event",
				"com/telladex/androidx/WebViewCampaign:TeldaVo.Android.WebViewCampaign",
			};
			return Lookup (package_com_telladex_androidx_mappings, klass);
		}

		public static void RegisterPackages ()
		{
			// The two arrays are matched by position, so the prefix at index 0 is served by the
			// converter at index 0.
			TypeManager.RegisterPackages (
				new string[] { "com/telladex/androidx" },
				new Converter<string, Type?>[] { lookup_com_telladex_androidx_package }
			);
		}
	}
}
