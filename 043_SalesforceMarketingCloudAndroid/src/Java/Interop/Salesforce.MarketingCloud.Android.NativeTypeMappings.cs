/*
 * Tells the Java interop type manager which managed wrapper type stands for each Java class in
 * sixteen SDK packages. RegisterPackages gives the runtime two parallel arrays: package paths and
 * lookup delegates. When the runtime needs a managed peer for a Java class in one of those
 * packages, it calls that package's delegate with the class name. Each delegate builds its
 * package's table of "java/Name:Managed.Name" strings on first use, caches it in a static field,
 * and hands it to Lookup. Lookup finds the entry and loads the managed type by name.
 * RegisterPackages has to run before any of these tables can be reached.
 */
using Android.Runtime;
using Salesforce.MarketingCloud.Android.Analytics;
using Salesforce.MarketingCloud.Android.Behaviors;
using Salesforce.MarketingCloud.Android.Events;
using Salesforce.MarketingCloud.Android.Extensions;
using Salesforce.MarketingCloud.Android.Location;
using Salesforce.MarketingCloud.Android.Messages;
using Salesforce.MarketingCloud.Android.Messages.Geofence;
using Salesforce.MarketingCloud.Android.Messages.Iam;
using Salesforce.MarketingCloud.Android.Messages.Inbox;
using Salesforce.MarketingCloud.Android.Messages.Proximity;
using Salesforce.MarketingCloud.Android.Messages.Push;
using Salesforce.MarketingCloud.Android.Notifications;
using Salesforce.MarketingCloud.Android.Proximity;
using Salesforce.MarketingCloud.Android.Registration;
using Salesforce.MarketingCloud.Android.Tozny;
using Salesforce.MarketingCloud.Android.MELLEVEX.Identity;

namespace Java.Interop 
{
	/// <summary>
	/// Static-only holder that is never instantiated; all of its state lives in the lazily built
	/// mapping arrays below.
	/// </summary>
	internal class __TypeRegistrations
	{
		/// <summary>
		/// One cached table per package, null until that package's delegate first runs. Each entry
		/// is "java/path/Name:Managed.Name", with "$" separating Java nested classes and "/"
		/// separating the matching managed nested types.
		/// </summary>
		static string[] package_com_salesforce_marketingcloud_mappings;
		static string[] package_com_salesforce_marketingcloud_analytics_mappings;
		static string[] package_com_salesforce_marketingcloud_behaviors_mappings;
		static string[] package_com_salesforce_marketingcloud_events_mappings;
		static string[] package_com_salesforce_marketingcloud_extensions_mappings;
		static string[] package_com_salesforce_marketingcloud_location_mappings;
		static string[] package_com_salesforce_marketingcloud_messages_geofence_mappings;
		static string[] package_com_salesforce_marketingcloud_messages_iam_mappings;
		static string[] package_com_salesforce_marketingcloud_messages_inbox_mappings;
		static string[] package_com_salesforce_marketingcloud_messages_mappings;
		static string[] package_com_salesforce_marketingcloud_messages_proximity_mappings;
		static string[] package_com_salesforce_marketingcloud_messages_push_mappings;
		static string[] package_com_salesforce_marketingcloud_notifications_mappings;
		static string[] package_com_salesforce_marketingcloud_proximity_mappings;
		static string[] package_com_salesforce_marketingcloud_registration_mappings;
		static string[] package_com_salesforce_marketingcloud_tozny_mappings;

		/// <summary>
		/// The path array and the delegate array are paired by index. A new package needs its path
		/// and its delegate at the same position in both arrays; if they are out of step, classes
		/// in one package are looked up in another package's table.
		/// </summary>
		public static void RegisterPackages ()
		{
			// The "messages" path comes after its geofence, iam and inbox subpackages, and its
			// delegate sits at the same index in the second array, which keeps the pairing intact.
			TypeManager.RegisterPackages (
					new [] {
						"com/salesforce/marketingcloud",
						"com/salesforce/marketingcloud/analytics",
						"com/salesforce/marketingcloud/behaviors",
						"com/salesforce/marketingcloud/events",
						"com/salesforce/marketingcloud/extensions",
						"com/salesforce/marketingcloud/location",
						"com/salesforce/marketingcloud/messages/geofence",
						"com/salesforce/marketingcloud/messages/iam",
						"com/salesforce/marketingcloud/messages/inbox",
						"com/salesforce/marketingcloud/messages",
						"com/salesforce/marketingcloud/messages/proximity",
						"com/salesforce/marketingcloud/messages/push",
						"com/salesforce/marketingcloud/notifications",
						"com/salesforce/marketingcloud/proximity",
						"com/salesforce/marketingcloud/registration",
						"com/salesforce/marketingcloud/tozny",
				},
				new System.Converter <string, System.Type> [] {
					lookup_com_salesforce_marketingcloud_package,
					lookup_com_salesforce_marketingcloud_analytics_package,
					lookup_com_salesforce_marketingcloud_behaviors_package,
					lookup_com_salesforce_marketingcloud_events_package,
					lookup_com_salesforce_marketingcloud_extensions_package,
					lookup_com_salesforce_marketingcloud_location_package,
					lookup_com_salesforce_marketingcloud_messages_geofence_package,
					lookup_com_salesforce_marketingcloud_messages_iam_package,
					lookup_com_salesforce_marketingcloud_messages_inbox_package,
					lookup_com_salesforce_marketingcloud_messages_package,
					lookup_com_salesforce_marketingcloud_messages_proximity_package,
					lookup_com_salesforce_marketingcloud_messages_push_package,
					lookup_com_salesforce_marketingcloud_notifications_package,
					lookup_com_salesforce_marketingcloud_proximity_package,
					lookup_com_salesforce_marketingcloud_registration_package,
					lookup_com_salesforce_marketingcloud_tozny_package,
				}
			);
		}

	/// <summary>
	/// IL2057 is the trimming warning for a Type.GetType call whose name the analyzer cannot see at
	/// build time. It is silenced because the names come from the string tables here.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage ("Trimming", "IL2057")]
	static System.Type Lookup (string[] mappings, string javaType)
	{
		// Searches the table for the entry whose part before ':' equals javaType and returns the
		// part after it; for example "com/salesforce/marketingcloud/messages/Region" yields
		// "Salesforce.MarketingCloud.Android.Messages.Region". The search expects entries in
		// ordinal order of their Java names, as every table here is, so new entries must keep that
		// order.
		string type = TypeManager.LookupTypeMapping (mappings, javaType);
		// A Java class with no entry in the table ends here with null rather than an exception.
		if (type == null) {
			return null;
		}
		// Type.GetType with a name that is not assembly-qualified searches only the calling
		// assembly and the core library, so every wrapper named here must live in this assembly. A
		// name it cannot resolve also returns null.
		return System.Type.GetType (type);
	}

	/// <summary>
	/// Root package table; besides the named classes it maps one-letter Java classes to
	/// doubled-letter managed names such as AA and II.
	/// </summary>
	static System.Type lookup_com_salesforce_marketingcloud_package (string klass)
	{
		// The table is built on the first lookup for this package and reused afterwards; every
		// other package delegate below follows the same pattern.
		if (package_com_salesforce_marketingcloud_mappings == null) {
			// Trace: "com/salesforce/marketingcloud/InitializationStatus$Status" matches the
			// second entry and maps to InitializationStatus/Status, while
			// "com/salesforce/marketingcloud/c" has no entry and resolves to null.
			// "MCInitContentProvider" sorts before "MarketingCloudConfig" because 'C' is below 'a'
			// in ordinal order.
			package_com_salesforce_marketingcloud_mappings = new string[]{"com/salesforce/marketingcloud/InitializationStatus:Salesforce.MarketingCloud.Android.InitializationStatus","com/salesforce/marketingcloud/InitializationStatus$Status:Salesforce.MarketingCloud.Android.InitializationStatus/Status","com/salesforce/marketingcloud/InitializationStatus$a:Salesforce.MarketingCloud.Android.InitializationStatus/A","com/salesforce/marketingcloud/MCInitContentProvider:Salesforce.MarketingCloud.Android.MCInitContentProvider","com/salesforce/marketingcloud/MCLogListener$AndroidLogListener:Salesforce.MarketingCloud.Android.IMCLogListener/AndroidLogListener","com/salesforce/marketingcloud/MCLogListener$Companion:Salesforce.MarketingCloud.Android.IMCLogListener/Companion","com/salesforce/marketingcloud/MCReceiver:Salesforce.MarketingCloud.Android.MCReceiver","com/salesforce/marketingcloud/MCService:Salesforce.MarketingCloud.Android.MCService","com/salesforce/marketingcloud/MarketingCloudConfig:Salesforce.MarketingCloud.Android.MarketingCloudConfig","com/salesforce/marketingcloud/MarketingCloudConfig$Builder:Salesforce.MarketingCloud.Android.MarketingCloudConfig/Builder","com/salesforce/marketingcloud/MarketingCloudConfig$Companion:Salesforce.MarketingCloud.Android.MarketingCloudConfig/Companion","com/salesforce/marketingcloud/MarketingCloudSdk:Salesforce.MarketingCloud.Android.MarketingCloudSdk","com/salesforce/marketingcloud/a:Salesforce.MarketingCloud.Android.AA","com/salesforce/marketingcloud/b:Salesforce.MarketingCloud.Android.BB","com/salesforce/marketingcloud/f:Salesforce.MarketingCloud.Android.FF","com/salesforce/marketingcloud/g:Salesforce.MarketingCloud.Android.GG","com/salesforce/marketingcloud/h:Salesforce.MarketingCloud.Android.HH","com/salesforce/marketingcloud/i:Salesforce.MarketingCloud.Android.II","com/salesforce/marketingcloud/j:Salesforce.MarketingCloud.Android.JJ"};
		}
		return Lookup (package_com_salesforce_marketingcloud_mappings, klass);
	}

	static System.Type lookup_com_salesforce_marketingcloud_analytics_package (string klass)
	{
		if (package_com_salesforce_marketingcloud_analytics_mappings == null) {
			// PiCart sorts before PiCartItem because, in ordinal order, a string comes before a
			// longer string that begins with it.
			package_com_salesforce_marketingcloud_analytics_mappings = new string[]{"com/salesforce/marketingcloud/analytics/PiCart:Salesforce.MarketingCloud.Android.Analytics.PiCart","com/salesforce/marketingcloud/analytics/PiCartItem:Salesforce.MarketingCloud.Android.Analytics.PiCartItem","com/salesforce/marketingcloud/analytics/PiOrder:Salesforce.MarketingCloud.Android.Analytics.PiOrder"};
		}
		return Lookup (package_com_salesforce_marketingcloud_analytics_mappings, klass);
	}

	static System.Type lookup_com_salesforce_marketingcloud_behaviors_package (string klass)
	{
		if (package_com_salesforce_marketingcloud_behaviors_mappings == null) {
			package_com_salesforce_marketingcloud_behaviors_mappings = new string[]{"com/salesforce/marketingcloud/behaviors/LifecycleManager:Salesforce.MarketingCloud.Android.Behaviors.LifecycleManager"};
		}
		return Lookup (package_com_salesforce_marketingcloud_behaviors_mappings, klass);
	}

	static System.Type lookup_com_salesforce_marketingcloud_events_package (string klass)
	{
		if (package_com_salesforce_marketingcloud_events_mappings == null) {
			package_com_salesforce_marketingcloud_events_mappings = new string[]{"com/salesforce/marketingcloud/events/EventManager:Salesforce.MarketingCloud.Android.Events.EventManager","com/salesforce/marketingcloud/events/EventManager$AuthEventType:Salesforce.MarketingCloud.Android.Events.EventManager/AuthEventType","com/salesforce/marketingcloud/events/EventManager$Companion:Salesforce.MarketingCloud.Android.Events.EventManager/Companion"};
		}
		return Lookup (package_com_salesforce_marketingcloud_events_mappings, klass);
	}

	static System.Type lookup_com_salesforce_marketingcloud_extensions_package (string klass)
	{
		if (package_com_salesforce_marketingcloud_extensions_mappings == null) {
			// PushExtensionsKt keeps its Java class name unchanged as the managed class name.
			package_com_salesforce_marketingcloud_extensions_mappings = new string[]{"com/salesforce/marketingcloud/extensions/PushExtensionsKt:Salesforce.MarketingCloud.Android.Extensions.PushExtensionsKt"};
		}
		return Lookup (package_com_salesforce_marketingcloud_extensions_mappings, klass);
	}

	static System.Type lookup_com_salesforce_marketingcloud_location_package (string klass)
	{
		if (package_com_salesforce_marketingcloud_location_mappings == null) {
			// Two entries; any other class in this package resolves to null.
			package_com_salesforce_marketingcloud_location_mappings = new string[]{"com/salesforce/marketingcloud/location/LatLon:Salesforce.MarketingCloud.Android.Location.LatLon","com/salesforce/marketingcloud/location/LocationReceiver:Salesforce.MarketingCloud.Android.Location.LocationReceiver"};
		}
		return Lookup (package_com_salesforce_marketingcloud_location_mappings, klass);
	}

	static System.Type lookup_com_salesforce_marketingcloud_messages_geofence_package (string klass)
	{
		if (package_com_salesforce_marketingcloud_messages_geofence_mappings == null) {
			package_com_salesforce_marketingcloud_messages_geofence_mappings = new string[]{"com/salesforce/marketingcloud/messages/geofence/GeofenceMessageResponse:Salesforce.MarketingCloud.Android.Messages.Geofence.GeofenceMessageResponse"};
		}
		return Lookup (package_com_salesforce_marketingcloud_messages_geofence_mappings, klass);
	}

	static System.Type lookup_com_salesforce_marketingcloud_messages_iam_package (string klass)
	{
		if (package_com_salesforce_marketingcloud_messages_iam_mappings == null) {
			// Includes doubly nested classes such as InAppMessage$Button$ActionType, which becomes
			// InAppMessage/Button/ActionType. "$Button" sorts before "$Button$ActionType", and
			// that sorts before "$ButtonConfig", because '$' is below 'C'. "InAppMessageComponent"
			// follows every "InAppMessage$" entry for the same reason.
			package_com_salesforce_marketingcloud_messages_iam_mappings = new string[]{"com/salesforce/marketingcloud/messages/iam/ClippingConstraintLayout:Salesforce.MarketingCloud.Android.Messages.Iam.ClippingConstraintLayout","com/salesforce/marketingcloud/messages/iam/InAppMessage:Salesforce.MarketingCloud.Android.Messages.Iam.InAppMessage","com/salesforce/marketingcloud/messages/iam/InAppMessage$Alignment:Salesforce.MarketingCloud.Android.Messages.Iam.InAppMessage/Alignment","com/salesforce/marketingcloud/messages/iam/InAppMessage$Button:Salesforce.MarketingCloud.Android.Messages.Iam.InAppMessage/Button","com/salesforce/marketingcloud/messages/iam/InAppMessage$Button$ActionType:Salesforce.MarketingCloud.Android.Messages.Iam.InAppMessage/Button/ActionType","com/salesforce/marketingcloud/messages/iam/InAppMessage$ButtonConfig:Salesforce.MarketingCloud.Android.Messages.Iam.InAppMessage/ButtonConfig","com/salesforce/marketingcloud/messages/iam/InAppMessage$CloseButton:Salesforce.MarketingCloud.Android.Messages.Iam.InAppMessage/CloseButton","com/salesforce/marketingcloud/messages/iam/InAppMessage$LayoutOrder:Salesforce.MarketingCloud.Android.Messages.Iam.InAppMessage/LayoutOrder","com/salesforce/marketingcloud/messages/iam/InAppMessage$Media:Salesforce.MarketingCloud.Android.Messages.Iam.InAppMessage/Media","com/salesforce/marketingcloud/messages/iam/InAppMessage$Media$ImageSize:Salesforce.MarketingCloud.Android.Messages.Iam.InAppMessage/Media/ImageSize","com/salesforce/marketingcloud/messages/iam/InAppMessage$Size:Salesforce.MarketingCloud.Android.Messages.Iam.InAppMessage/Size","com/salesforce/marketingcloud/messages/iam/InAppMessage$TextField:Salesforce.MarketingCloud.Android.Messages.Iam.InAppMessage/TextField","com/salesforce/marketingcloud/messages/iam/InAppMessage$Type:Salesforce.MarketingCloud.Android.Messages.Iam.InAppMessage/Type","com/salesforce/marketingcloud/messages/iam/InAppMessageComponent:Salesforce.MarketingCloud.Android.Messages.Iam.InAppMessageComponent","com/salesforce/marketingcloud/messages/iam/SwipeDismissConstraintLayout:Salesforce.MarketingCloud.Android.Messages.Iam.SwipeDismissConstraintLayout"};
		}
		return Lookup (package_com_salesforce_marketingcloud_messages_iam_mappings, klass);
	}

	static System.Type lookup_com_salesforce_marketingcloud_messages_inbox_package (string klass)
	{
		if (package_com_salesforce_marketingcloud_messages_inbox_mappings == null) {
			package_com_salesforce_marketingcloud_messages_inbox_mappings = new string[]{"com/salesforce/marketingcloud/messages/inbox/InboxMessage:Salesforce.MarketingCloud.Android.Messages.Inbox.InboxMessage","com/salesforce/marketingcloud/messages/inbox/InboxMessage$Media:Salesforce.MarketingCloud.Android.Messages.Inbox.InboxMessage/Media"};
		}
		return Lookup (package_com_salesforce_marketingcloud_messages_inbox_mappings, klass);
	}

	static System.Type lookup_com_salesforce_marketingcloud_messages_package (string klass)
	{
		if (package_com_salesforce_marketingcloud_messages_mappings == null) {
			// Java Companion classes map to managed nested Companion types under the same outer
			// type, as Message$Companion maps to Message/Companion.
			package_com_salesforce_marketingcloud_messages_mappings = new string[]{"com/salesforce/marketingcloud/messages/Message:Salesforce.MarketingCloud.Android.Messages.Message","com/salesforce/marketingcloud/messages/Message$Companion:Salesforce.MarketingCloud.Android.Messages.Message/Companion","com/salesforce/marketingcloud/messages/Message$Media:Salesforce.MarketingCloud.Android.Messages.Message/Media","com/salesforce/marketingcloud/messages/Region:Salesforce.MarketingCloud.Android.Messages.Region","com/salesforce/marketingcloud/messages/Region$Companion:Salesforce.MarketingCloud.Android.Messages.Region/Companion"};
		}
		return Lookup (package_com_salesforce_marketingcloud_messages_mappings, klass);
	}

	static System.Type lookup_com_salesforce_marketingcloud_messages_proximity_package (string klass)
	{
		if (package_com_salesforce_marketingcloud_messages_proximity_mappings == null) {
			package_com_salesforce_marketingcloud_messages_proximity_mappings = new string[]{"com/salesforce/marketingcloud/messages/proximity/ProximityMessageResponse:Salesforce.MarketingCloud.Android.Messages.Proximity.ProximityMessageResponse"};
		}
		return Lookup (package_com_salesforce_marketingcloud_messages_proximity_mappings, klass);
	}

	static System.Type lookup_com_salesforce_marketingcloud_messages_push_package (string klass)
	{
		if (package_com_salesforce_marketingcloud_messages_push_mappings == null) {
			// A single-entry table still goes through Lookup; any other class in this package
			// resolves to null.
			package_com_salesforce_marketingcloud_messages_push_mappings = new string[]{"com/salesforce/marketingcloud/messages/push/PushMessageManager:Salesforce.MarketingCloud.Android.Messages.Push.PushMessageManager"};
		}
		return Lookup (package_com_salesforce_marketingcloud_messages_push_mappings, klass);
	}

	static System.Type lookup_com_salesforce_marketingcloud_notifications_package (string klass)
	{
		if (package_com_salesforce_marketingcloud_notifications_mappings == null) {
			// NotificationMessage and its three nested types sit between NotificationManager and
			// NotificationOpenActivity, as ordinal order puts them.
			package_com_salesforce_marketingcloud_notifications_mappings = new string[]{"com/salesforce/marketingcloud/notifications/NotificationCustomizationOptions:Salesforce.MarketingCloud.Android.Notifications.NotificationCustomizationOptions","com/salesforce/marketingcloud/notifications/NotificationManager:Salesforce.MarketingCloud.Android.Notifications.NotificationManager","com/salesforce/marketingcloud/notifications/NotificationMessage:Salesforce.MarketingCloud.Android.Notifications.NotificationMessage","com/salesforce/marketingcloud/notifications/NotificationMessage$Sound:Salesforce.MarketingCloud.Android.Notifications.NotificationMessage/Sound","com/salesforce/marketingcloud/notifications/NotificationMessage$Trigger:Salesforce.MarketingCloud.Android.Notifications.NotificationMessage/Trigger","com/salesforce/marketingcloud/notifications/NotificationMessage$Type:Salesforce.MarketingCloud.Android.Notifications.NotificationMessage/Type","com/salesforce/marketingcloud/notifications/NotificationOpenActivity:Salesforce.MarketingCloud.Android.Notifications.NotificationOpenActivity"};
		}
		return Lookup (package_com_salesforce_marketingcloud_notifications_mappings, klass);
	}

	static System.Type lookup_com_salesforce_marketingcloud_proximity_package (string klass)
	{
		if (package_com_salesforce_marketingcloud_proximity_mappings == null) {
			// The Companion entry follows its outer class because '$' comes after the end of the
			// shorter name.
			package_com_salesforce_marketingcloud_proximity_mappings = new string[]{"com/salesforce/marketingcloud/proximity/ProximityNotificationCustomizationOptions:Salesforce.MarketingCloud.Android.Proximity.ProximityNotificationCustomizationOptions","com/salesforce/marketingcloud/proximity/ProximityNotificationCustomizationOptions$Companion:Salesforce.MarketingCloud.Android.Proximity.ProximityNotificationCustomizationOptions/Companion"};
		}
		return Lookup (package_com_salesforce_marketingcloud_proximity_mappings, klass);
	}

	static System.Type lookup_com_salesforce_marketingcloud_registration_package (string klass)
	{
		if (package_com_salesforce_marketingcloud_registration_mappings == null) {
			// Single entry; only Registration resolves from this package.
			package_com_salesforce_marketingcloud_registration_mappings = new string[]{"com/salesforce/marketingcloud/registration/Registration:Salesforce.MarketingCloud.Android.Registration.Registration"};
		}
		return Lookup (package_com_salesforce_marketingcloud_registration_mappings, klass);
	}

	static System.Type lookup_com_salesforce_marketingcloud_tozny_package (string klass)
	{
		if (package_com_salesforce_marketingcloud_tozny_mappings == null) {
			// Nesting two levels deep, as under PrngFixes, follows the same '$' to '/' rule and
			// keeps ordinal order.
			package_com_salesforce_marketingcloud_tozny_mappings = new string[]{"com/salesforce/marketingcloud/tozny/AesCbcWithIntegrity:Salesforce.MarketingCloud.Android.Tozny.AesCbcWithIntegrity","com/salesforce/marketingcloud/tozny/AesCbcWithIntegrity$CipherTextIvMac:Salesforce.MarketingCloud.Android.Tozny.AesCbcWithIntegrity/CipherTextIvMac","com/salesforce/marketingcloud/tozny/AesCbcWithIntegrity$PrngFixes:Salesforce.MarketingCloud.Android.Tozny.AesCbcWithIntegrity/PrngFixes","com/salesforce/marketingcloud/tozny/AesCbcWithIntegrity$PrngFixes$LinuxPRNGSecureRandom:Salesforce.MarketingCloud.Android.Tozny.AesCbcWithIntegrity/PrngFixes/LinuxPRNGSecureRandom","com/salesforce/marketingcloud/tozny/AesCbcWithIntegrity$SecretKeys:Salesforce.MarketingCloud.Android.Tozny.AesCbcWithIntegrity/SecretKeys"};
		}
		// Last delegate; it pairs with the final path passed to RegisterPackages.
		return Lookup (package_com_salesforce_marketingcloud_tozny_mappings, klass);
	}
}}
