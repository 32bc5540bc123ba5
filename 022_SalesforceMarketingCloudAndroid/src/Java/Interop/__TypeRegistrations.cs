/*
 * Tells the Android runtime which managed binding type stands for each Java class of the toolkit,
 * one Java package at a time. RegisterPackages gives the runtime a list of package paths and a
 * lookup function for each one. When the runtime meets a class from one of those packages, it
 * calls the matching function with the slash-separated class name. That function builds its
 * package's name table on first use and keeps it in a static field. It then passes the table to
 * Lookup, which finds the managed type name and loads it with Type.GetType, so nothing is resolved
 * until a class from that package is asked for.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace Java.Interop {

	/// <summary>
	/// Holds one mapping table per Java package. Each entry has the form JavaName:ManagedName,
	/// where the Java half is the full JNI class name with $ before nested classes and the managed
	/// half is the namespace-qualified binding type with / before nested types, one / for each $.
	/// </summary>
	internal class __TypeRegistrations {

		/// <summary>
		/// Root package table. Like every table field below, it stays null until its lookup
		/// function first runs, and the same array then serves all later lookups for that package.
		/// </summary>
		static string[] package_com_salesforce_marketingcloud_mellevex_mappings;
		static string[] package_com_salesforce_marketingcloud_mellevex_components_behaviors_mappings;
		static string[] package_com_salesforce_marketingcloud_mellevex_components_encryption_mappings;
		static string[] package_com_salesforce_marketingcloud_mellevex_components_events_mappings;
		/// <summary>
		/// Filled with names from the components/http package, but its managed halves live in a
		/// namespace ending in Http, without the Components segment that the Java path has.
		/// </summary>
		static string[] package_com_salesforce_marketingcloud_mellevex_components_http_mappings;
		static string[] package_com_salesforce_marketingcloud_mellevex_components_identity_mappings;
		static string[] package_com_salesforce_marketingcloud_mellevex_components_logging_mappings;
		static string[] package_com_salesforce_marketingcloud_mellevex_components_storage_mappings;
		static string[] package_com_salesforce_marketingcloud_mellevex_components_utils_mappings;
		/// <summary>
		/// The cdp and modules tables map into a managed namespace that includes a Messages
		/// segment, unlike their sibling push table, so the managed prefix can't be inferred from
		/// the neighbouring packages.
		/// </summary>
		static string[] package_com_salesforce_marketingcloud_mellevex_modules_cdp_mappings;
		static string[] package_com_salesforce_marketingcloud_mellevex_modules_mappings;
		static string[] package_com_salesforce_marketingcloud_mellevex_modules_push_mappings;
		static string[] package_com_salesforce_marketingcloud_mellevex_util_mappings;

		/// <summary>
		/// Until this runs, none of the lookup functions below can be reached from the runtime, so
		/// classes from these packages have no route to their managed types.
		/// </summary>
		public static void RegisterPackages ()
		{
			// The two arrays are read side by side: the path at each position is meant to be
			// served by the converter at the same position. Adding a package therefore means
			// adding an entry at the same index in both arrays. The paths are not kept
			// alphabetical (modules/cdp comes before modules), so the position, not any sorting,
			// ties each path to its converter.
			TypeManager.RegisterPackages (
				new string[] {
					"com/salesforce/marketingcloud/mellevex",
					"com/salesforce/marketingcloud/mellevex/components/behaviors",
					"com/salesforce/marketingcloud/mellevex/components/encryption",
					"com/salesforce/marketingcloud/mellevex/components/events",
					"com/salesforce/marketingcloud/mellevex/components/http",
					"com/salesforce/marketingcloud/mellevex/components/identity",
					"com/salesforce/marketingcloud/mellevex/components/logging",
					"com/salesforce/marketingcloud/mellevex/components/storage",
					"com/salesforce/marketingcloud/mellevex/components/utils",
					"com/salesforce/marketingcloud/mellevex/modules/cdp",
					"com/salesforce/marketingcloud/mellevex/modules",
					"com/salesforce/marketingcloud/mellevex/modules/push",
					"com/salesforce/marketingcloud/mellevex/util",
				},
				new Converter<string, Type>[] {
					lookup_com_salesforce_marketingcloud_mellevex_package,
					lookup_com_salesforce_marketingcloud_mellevex_components_behaviors_package,
					lookup_com_salesforce_marketingcloud_mellevex_components_encryption_package,
					lookup_com_salesforce_marketingcloud_mellevex_components_events_package,
					lookup_com_salesforce_marketingcloud_mellevex_components_http_package,
					lookup_com_salesforce_marketingcloud_mellevex_components_identity_package,
					lookup_com_salesforce_marketingcloud_mellevex_components_logging_package,
					lookup_com_salesforce_marketingcloud_mellevex_components_storage_package,
					lookup_com_salesforce_marketingcloud_mellevex_components_utils_package,
					lookup_com_salesforce_marketingcloud_mellevex_modules_cdp_package,
					lookup_com_salesforce_marketingcloud_mellevex_modules_package,
					lookup_com_salesforce_marketingcloud_mellevex_modules_push_package,
					lookup_com_salesforce_marketingcloud_mellevex_util_package,
				});
		}

		/// <summary>
		/// The trimmer can't follow a type name that is only known at run time, so it warns about
		/// the Type.GetType call below, and that warning is suppressed here. The types named in the
		/// tables must still be kept in the app by other means, or the lookups come back null.
		/// </summary>
		[UnconditionalSuppressMessage ("Trimming", "IL2057")]
		static Type Lookup (string[] mappings, string javaType)
		{
			// Finds the entry whose Java half matches javaType and takes its managed half. For
			// example, a StorageManager class name from the storage package yields the
			// StorageManager binding type name listed in that table.
			string managedType = TypeManager.LookupTypeMapping (mappings, javaType);
			// A class missing from the table ends here with null rather than an exception.
			if (managedType == null)
				return null;
			// The single-argument Type.GetType returns null rather than throwing when a name can't
			// be resolved. Because the names carry no assembly part, it searches only the
			// executing assembly and the core library, so the binding types must live in the same
			// assembly as this class.
			return Type.GetType (managedType);
		}

		/// <summary>
		/// Serves the root package. Kotlin file-level classes (Kt suffix) and companion objects are
		/// separate Java classes there, so each one needs its own entry.
		/// </summary>
		static Type lookup_com_salesforce_marketingcloud_mellevex_package (string klass)
		{
			// The first call builds the table. If two threads race here, each builds an identical
			// array and either assignment leaves the same contents, so results don't depend on
			// which one wins.
			if (package_com_salesforce_marketingcloud_mellevex_mappings == null) {
				// Entries are in ordinal order of their Java halves. $ sorts before letters, so
				// MelleVex$Companion comes before MelleVexComponents; keep new entries in that
				// order. The Java interface InitializationStatus is bound as
				// IInitializationStatus, so the managed half is not a copy of the Java name.
				package_com_salesforce_marketingcloud_mellevex_mappings = new string[] {
					"com/salesforce/marketingcloud/mellevex/BuildConfig:Salesforce.MarketingCloud.Android.MELLEVEX.BuildConfig",
					"com/salesforce/marketingcloud/mellevex/InitializationStatus$Companion:Salesforce.MarketingCloud.Android.MELLEVEX.IInitializationStatus/Companion",
					"com/salesforce/marketingcloud/mellevex/MelleVex:Salesforce.MarketingCloud.Android.MELLEVEX.MelleVex",
					"com/salesforce/marketingcloud/mellevex/MelleVex$Companion:Salesforce.MarketingCloud.Android.MELLEVEX.MelleVex/Companion",
					"com/salesforce/marketingcloud/mellevex/MelleVex$Companion$WhenMappings:Salesforce.MarketingCloud.Android.MELLEVEX.MelleVex/Companion/WhenMappings",
					"com/salesforce/marketingcloud/mellevex/MelleVex$WhenMappings:Salesforce.MarketingCloud.Android.MELLEVEX.MelleVex/WhenMappings",
					"com/salesforce/marketingcloud/mellevex/MelleVexComponents:Salesforce.MarketingCloud.Android.MELLEVEX.MelleVexComponents",
					"com/salesforce/marketingcloud/mellevex/MelleVexInitializationStatus:Salesforce.MarketingCloud.Android.MELLEVEX.MelleVexInitializationStatus",
					"com/salesforce/marketingcloud/mellevex/MelleVexKt:Salesforce.MarketingCloud.Android.MELLEVEX.MelleVexKt",
					"com/salesforce/marketingcloud/mellevex/MelleVexModuleConfig:Salesforce.MarketingCloud.Android.MELLEVEX.MelleVexModuleConfig",
					"com/salesforce/marketingcloud/mellevex/MelleVexModuleConfig$Builder:Salesforce.MarketingCloud.Android.MELLEVEX.MelleVexModuleConfig/Builder",
					"com/salesforce/marketingcloud/mellevex/MelleVexModuleConfig$Builder$Companion:Salesforce.MarketingCloud.Android.MELLEVEX.MelleVexModuleConfig/Builder/Companion",
					"com/salesforce/marketingcloud/mellevex/MelleVexModuleConfig$Companion:Salesforce.MarketingCloud.Android.MELLEVEX.MelleVexModuleConfig/Companion",
					"com/salesforce/marketingcloud/mellevex/MelleVexReceiverKt:Salesforce.MarketingCloud.Android.MELLEVEX.MelleVexReceiverKt",
				};
			}
			// Returns the loaded type, or null for a class of this package that the table doesn't
			// list or that can't be loaded.
			return Lookup (package_com_salesforce_marketingcloud_mellevex_mappings, klass);
		}

		/// <summary>
		/// Serves the behaviors package. The deepest nesting appears here:
		/// Behavior$ScreenEntry$Companion becomes Behavior/ScreenEntry/Companion, with one / for
		/// each $.
		/// </summary>
		static Type lookup_com_salesforce_marketingcloud_mellevex_components_behaviors_package (string klass)
		{
			if (package_com_salesforce_marketingcloud_mellevex_components_behaviors_mappings == null) {
				package_com_salesforce_marketingcloud_mellevex_components_behaviors_mappings = new string[] {
					"com/salesforce/marketingcloud/mellevex/components/behaviors/Behavior:Salesforce.MarketingCloud.Android.MELLEVEX.Components.Behaviors.Behavior",
					"com/salesforce/marketingcloud/mellevex/components/behaviors/Behavior$AppBackgrounded:Salesforce.MarketingCloud.Android.MELLEVEX.Components.Behaviors.Behavior/AppBackgrounded",
					"com/salesforce/marketingcloud/mellevex/components/behaviors/Behavior$AppForegrounded:Salesforce.MarketingCloud.Android.MELLEVEX.Components.Behaviors.Behavior/AppForegrounded",
					"com/salesforce/marketingcloud/mellevex/components/behaviors/Behavior$AppVersionChanged:Salesforce.MarketingCloud.Android.MELLEVEX.Components.Behaviors.Behavior/AppVersionChanged",
					"com/salesforce/marketingcloud/mellevex/components/behaviors/Behavior$Companion:Salesforce.MarketingCloud.Android.MELLEVEX.Components.Behaviors.Behavior/Companion",
					"com/salesforce/marketingcloud/mellevex/components/behaviors/Behavior$ScreenEntry:Salesforce.MarketingCloud.Android.MELLEVEX.Components.Behaviors.Behavior/ScreenEntry",
					"com/salesforce/marketingcloud/mellevex/components/behaviors/Behavior$ScreenEntry$Companion:Salesforce.MarketingCloud.Android.MELLEVEX.Components.Behaviors.Behavior/ScreenEntry/Companion",
					"com/salesforce/marketingcloud/mellevex/components/behaviors/BehaviorType:Salesforce.MarketingCloud.Android.MELLEVEX.Components.Behaviors.BehaviorType",
					"com/salesforce/marketingcloud/mellevex/components/behaviors/BehaviorTypeKt:Salesforce.MarketingCloud.Android.MELLEVEX.Components.Behaviors.BehaviorTypeKt",
				};
			}
			return Lookup (package_com_salesforce_marketingcloud_mellevex_components_behaviors_mappings, klass);
		}

		/// <summary>
		/// Serves the encryption package. Even a two-entry table follows the same build-once,
		/// look-up-by-exact-name pattern as the larger ones.
		/// </summary>
		static Type lookup_com_salesforce_marketingcloud_mellevex_components_encryption_package (string klass)
		{
			if (package_com_salesforce_marketingcloud_mellevex_components_encryption_mappings == null) {
				package_com_salesforce_marketingcloud_mellevex_components_encryption_mappings = new string[] {
					"com/salesforce/marketingcloud/mellevex/components/encryption/EncryptedSharedPreferences:Salesforce.MarketingCloud.Android.MELLEVEX.Components.Encryption.EncryptedSharedPreferences",
					"com/salesforce/marketingcloud/mellevex/components/encryption/EncryptionManager:Salesforce.MarketingCloud.Android.MELLEVEX.Components.Encryption.EncryptionManager",
				};
			}
			return Lookup (package_com_salesforce_marketingcloud_mellevex_components_encryption_mappings, klass);
		}

		/// <summary>
		/// Serves the events package, the largest table. Each catalog, cart and order event has its
		/// own Java class. Companions are listed for CartEvent, CatalogEvent, OrderEvent and
		/// EventManager, and any class left out resolves to null.
		/// </summary>
		static Type lookup_com_salesforce_marketingcloud_mellevex_components_events_package (string klass)
		{
			if (package_com_salesforce_marketingcloud_mellevex_components_events_mappings == null) {
				// Trace: a request for the events package's OrderEvent$Companion matches the entry
				// whose Java half is exactly that name and loads the managed OrderEvent/Companion
				// type. A request for an OrderEvent nested class with no entry here returns null
				// from Lookup.
				package_com_salesforce_marketingcloud_mellevex_components_events_mappings = new string[] {
					"com/salesforce/marketingcloud/mellevex/components/events/AddToCartEvent:Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.AddToCartEvent",
					"com/salesforce/marketingcloud/mellevex/components/events/CancelOrderEvent:Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.CancelOrderEvent",
					"com/salesforce/marketingcloud/mellevex/components/events/CartEvent:Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.CartEvent",
					"com/salesforce/marketingcloud/mellevex/components/events/CartEvent$Companion:Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.CartEvent/Companion",
					"com/salesforce/marketingcloud/mellevex/components/events/CatalogEvent:Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.CatalogEvent",
					"com/salesforce/marketingcloud/mellevex/components/events/CatalogEvent$Companion:Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.CatalogEvent/Companion",
					"com/salesforce/marketingcloud/mellevex/components/events/CatalogObject:Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.CatalogObject",
					"com/salesforce/marketingcloud/mellevex/components/events/CommentCatalogEvent:Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.CommentCatalogEvent",
					"com/salesforce/marketingcloud/mellevex/components/events/DeliverOrderEvent:Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.DeliverOrderEvent",
					"com/salesforce/marketingcloud/mellevex/components/events/EngagementEvent:Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.EngagementEvent",
					"com/salesforce/marketingcloud/mellevex/components/events/Event:Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.Event",
					"com/salesforce/marketingcloud/mellevex/components/events/Event$Category:Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.Event/Category",
					"com/salesforce/marketingcloud/mellevex/components/events/Event$Producer:Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.Event/Producer",
					"com/salesforce/marketingcloud/mellevex/components/events/EventManager:Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.EventManager",
					"com/salesforce/marketingcloud/mellevex/components/events/EventManager$Companion:Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.EventManager/Companion",
					"com/salesforce/marketingcloud/mellevex/components/events/ExchangeOrderEvent:Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.ExchangeOrderEvent",
					"com/salesforce/marketingcloud/mellevex/components/events/FavoriteCatalogEvent:Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.FavoriteCatalogEvent",
					"com/salesforce/marketingcloud/mellevex/components/events/LineItem:Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.LineItem",
					"com/salesforce/marketingcloud/mellevex/components/events/Order:Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.Order",
					"com/salesforce/marketingcloud/mellevex/components/events/OrderEvent:Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.OrderEvent",
					"com/salesforce/marketingcloud/mellevex/components/events/OrderEvent$Companion:Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.OrderEvent/Companion",
					"com/salesforce/marketingcloud/mellevex/components/events/PreorderEvent:Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.PreorderEvent",
					"com/salesforce/marketingcloud/mellevex/components/events/PurchaseOrderEvent:Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.PurchaseOrderEvent",
					"com/salesforce/marketingcloud/mellevex/components/events/QuickViewCatalogEvent:Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.QuickViewCatalogEvent",
					"com/salesforce/marketingcloud/mellevex/components/events/RemoveFromCartEvent:Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.RemoveFromCartEvent",
					"com/salesforce/marketingcloud/mellevex/components/events/ReplaceCartEvent:Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.ReplaceCartEvent",
					"com/salesforce/marketingcloud/mellevex/components/events/ReturnOrderEvent:Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.ReturnOrderEvent",
					"com/salesforce/marketingcloud/mellevex/components/events/ReviewCatalogEvent:Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.ReviewCatalogEvent",
					"com/salesforce/marketingcloud/mellevex/components/events/ShareCatalogEvent:Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.ShareCatalogEvent",
					"com/salesforce/marketingcloud/mellevex/components/events/ShipOrderEvent:Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.ShipOrderEvent",
					"com/salesforce/marketingcloud/mellevex/components/events/ViewCatalogDetailEvent:Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.ViewCatalogDetailEvent",
					"com/salesforce/marketingcloud/mellevex/components/events/ViewCatalogEvent:Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.ViewCatalogEvent",
				};
			}
			return Lookup (package_com_salesforce_marketingcloud_mellevex_components_events_mappings, klass);
		}

		/// <summary>
		/// Serves the http package. The Builder and Companion classes of both Request and Response,
		/// and Response$Creator, are each separate Java classes and are listed individually.
		/// </summary>
		static Type lookup_com_salesforce_marketingcloud_mellevex_components_http_package (string klass)
		{
			if (package_com_salesforce_marketingcloud_mellevex_components_http_mappings == null) {
				package_com_salesforce_marketingcloud_mellevex_components_http_mappings = new string[] {
					"com/salesforce/marketingcloud/mellevex/components/http/Authenticator:Salesforce.MarketingCloud.Android.MELLEVEX.Http.Authenticator",
					"com/salesforce/marketingcloud/mellevex/components/http/NetworkManager:Salesforce.MarketingCloud.Android.MELLEVEX.Http.NetworkManager",
					"com/salesforce/marketingcloud/mellevex/components/http/NetworkManager$Companion:Salesforce.MarketingCloud.Android.MELLEVEX.Http.NetworkManager/Companion",
					"com/salesforce/marketingcloud/mellevex/components/http/Request:Salesforce.MarketingCloud.Android.MELLEVEX.Http.Request",
					"com/salesforce/marketingcloud/mellevex/components/http/Request$Builder:Salesforce.MarketingCloud.Android.MELLEVEX.Http.Request/Builder",
					"com/salesforce/marketingcloud/mellevex/components/http/Request$Companion:Salesforce.MarketingCloud.Android.MELLEVEX.Http.Request/Companion",
					"com/salesforce/marketingcloud/mellevex/components/http/RequestKt:Salesforce.MarketingCloud.Android.MELLEVEX.Http.RequestKt",
					"com/salesforce/marketingcloud/mellevex/components/http/Response:Salesforce.MarketingCloud.Android.MELLEVEX.Http.Response",
					"com/salesforce/marketingcloud/mellevex/components/http/Response$Builder:Salesforce.MarketingCloud.Android.MELLEVEX.Http.Response/Builder",
					"com/salesforce/marketingcloud/mellevex/components/http/Response$Companion:Salesforce.MarketingCloud.Android.MELLEVEX.Http.Response/Companion",
					"com/salesforce/marketingcloud/mellevex/components/http/Response$Creator:Salesforce.MarketingCloud.Android.MELLEVEX.Http.Response/Creator",
				};
			}
			return Lookup (package_com_salesforce_marketingcloud_mellevex_components_http_mappings, klass);
		}

		/// <summary>
		/// Serves the identity package. Its managed namespace also ends in Identity, so the full
		/// managed name of the Identity class repeats the word, as in Identity.Identity.
		/// </summary>
		static Type lookup_com_salesforce_marketingcloud_mellevex_components_identity_package (string klass)
		{
			if (package_com_salesforce_marketingcloud_mellevex_components_identity_mappings == null) {
				package_com_salesforce_marketingcloud_mellevex_components_identity_mappings = new string[] {
					"com/salesforce/marketingcloud/mellevex/components/identity/Identity:Salesforce.MarketingCloud.Android.MELLEVEX.Identity.Identity",
					"com/salesforce/marketingcloud/mellevex/components/identity/Identity$Companion:Salesforce.MarketingCloud.Android.MELLEVEX.Identity.Identity/Companion",
					"com/salesforce/marketingcloud/mellevex/components/identity/ModuleIdentity:Salesforce.MarketingCloud.Android.MELLEVEX.Identity.ModuleIdentity",
					"com/salesforce/marketingcloud/mellevex/components/identity/Profile:Salesforce.MarketingCloud.Android.MELLEVEX.Identity.Profile",
				};
			}
			return Lookup (package_com_salesforce_marketingcloud_mellevex_components_identity_mappings, klass);
		}

		/// <summary>
		/// Serves the logging package. The LogListener interface has no entry of its own; only its
		/// nested AndroidLogger and that class's WhenMappings are listed, and both are placed under
		/// ILogListener, the interface's managed name.
		/// </summary>
		static Type lookup_com_salesforce_marketingcloud_mellevex_components_logging_package (string klass)
		{
			if (package_com_salesforce_marketingcloud_mellevex_components_logging_mappings == null) {
				package_com_salesforce_marketingcloud_mellevex_components_logging_mappings = new string[] {
					"com/salesforce/marketingcloud/mellevex/components/logging/LogLevel:Salesforce.MarketingCloud.Android.MELLEVEX.Logging.LogLevel",
					"com/salesforce/marketingcloud/mellevex/components/logging/LogListener$AndroidLogger:Salesforce.MarketingCloud.Android.MELLEVEX.Logging.ILogListener/AndroidLogger",
					"com/salesforce/marketingcloud/mellevex/components/logging/LogListener$AndroidLogger$WhenMappings:Salesforce.MarketingCloud.Android.MELLEVEX.Logging.ILogListener/AndroidLogger/WhenMappings",
					"com/salesforce/marketingcloud/mellevex/components/logging/Logger:Salesforce.MarketingCloud.Android.MELLEVEX.Logging.Logger",
					"com/salesforce/marketingcloud/mellevex/components/logging/Logger$Companion:Salesforce.MarketingCloud.Android.MELLEVEX.Logging.Logger/Companion",
				};
			}
			return Lookup (package_com_salesforce_marketingcloud_mellevex_components_logging_mappings, klass);
		}

		/// <summary>
		/// Serves the storage package. Both entries share the components/storage prefix, which is
		/// the registered path that routes these class names to this function.
		/// </summary>
		static Type lookup_com_salesforce_marketingcloud_mellevex_components_storage_package (string klass)
		{
			if (package_com_salesforce_marketingcloud_mellevex_components_storage_mappings == null) {
				package_com_salesforce_marketingcloud_mellevex_components_storage_mappings = new string[] {
					"com/salesforce/marketingcloud/mellevex/components/storage/MelleVexSQLiteOpenHelper:Salesforce.MarketingCloud.Android.MELLEVEX.Storage.MelleVexSQLiteOpenHelper",
					"com/salesforce/marketingcloud/mellevex/components/storage/StorageManager:Salesforce.MarketingCloud.Android.MELLEVEX.Storage.StorageManager",
				};
			}
			return Lookup (package_com_salesforce_marketingcloud_mellevex_components_storage_mappings, klass);
		}

		/// <summary>
		/// The Java package components/utils maps to a namespace ending in Utils, while the
		/// separate util package at the end maps to one ending in Util. Keep the two apart when
		/// adding entries.
		/// </summary>
		static Type lookup_com_salesforce_marketingcloud_mellevex_components_utils_package (string klass)
		{
			if (package_com_salesforce_marketingcloud_mellevex_components_utils_mappings == null) {
				package_com_salesforce_marketingcloud_mellevex_components_utils_mappings = new string[] {
					"com/salesforce/marketingcloud/mellevex/components/utils/SdkExecutors:Salesforce.MarketingCloud.Android.MELLEVEX.Utils.SdkExecutors",
					"com/salesforce/marketingcloud/mellevex/components/utils/SdkExecutorsKt:Salesforce.MarketingCloud.Android.MELLEVEX.Utils.SdkExecutorsKt",
				};
			}
			return Lookup (package_com_salesforce_marketingcloud_mellevex_components_utils_mappings, klass);
		}

		/// <summary>
		/// Serves modules/cdp. Its managed names sit under the Messages-prefixed namespace, so copy
		/// them exactly rather than following the push table's pattern.
		/// </summary>
		static Type lookup_com_salesforce_marketingcloud_mellevex_modules_cdp_package (string klass)
		{
			if (package_com_salesforce_marketingcloud_mellevex_modules_cdp_mappings == null) {
				package_com_salesforce_marketingcloud_mellevex_modules_cdp_mappings = new string[] {
					"com/salesforce/marketingcloud/mellevex/modules/cdp/CdpModuleConfig:Salesforce.MarketingCloud.Android.Messages.MELLEVEX.Cdp.CdpModuleConfig",
					"com/salesforce/marketingcloud/mellevex/modules/cdp/CdpModuleInterface:Salesforce.MarketingCloud.Android.Messages.MELLEVEX.Cdp.CdpModuleInterface",
				};
			}
			return Lookup (package_com_salesforce_marketingcloud_mellevex_modules_cdp_mappings, klass);
		}

		/// <summary>
		/// Serves the modules package. Its only entry is ModuleIdentifier, whose managed type is
		/// the one that IConfig's ModuleIdentifier property returns.
		/// </summary>
		static Type lookup_com_salesforce_marketingcloud_mellevex_modules_package (string klass)
		{
			if (package_com_salesforce_marketingcloud_mellevex_modules_mappings == null) {
				package_com_salesforce_marketingcloud_mellevex_modules_mappings = new string[] {
					"com/salesforce/marketingcloud/mellevex/modules/ModuleIdentifier:Salesforce.MarketingCloud.Android.Messages.MELLEVEX.Modules.ModuleIdentifier",
				};
			}
			return Lookup (package_com_salesforce_marketingcloud_mellevex_modules_mappings, klass);
		}

		/// <summary>
		/// Serves modules/push. It resolves into a namespace without the Messages segment that the
		/// cdp and modules tables use.
		/// </summary>
		static Type lookup_com_salesforce_marketingcloud_mellevex_modules_push_package (string klass)
		{
			if (package_com_salesforce_marketingcloud_mellevex_modules_push_mappings == null) {
				package_com_salesforce_marketingcloud_mellevex_modules_push_mappings = new string[] {
					"com/salesforce/marketingcloud/mellevex/modules/push/PushModuleConfig:Salesforce.MarketingCloud.Android.MELLEVEX.Push.PushModuleConfig",
					"com/salesforce/marketingcloud/mellevex/modules/push/PushModuleInterface:Salesforce.MarketingCloud.Android.MELLEVEX.Push.PushModuleInterface",
				};
			}
			return Lookup (package_com_salesforce_marketingcloud_mellevex_modules_push_mappings, klass);
		}

		/// <summary>
		/// Serves the util package, which holds only Kotlin file-level classes. Each is listed
		/// under its exact Java name, Kt suffix included.
		/// </summary>
		static Type lookup_com_salesforce_marketingcloud_mellevex_util_package (string klass)
		{
			if (package_com_salesforce_marketingcloud_mellevex_util_mappings == null) {
				package_com_salesforce_marketingcloud_mellevex_util_mappings = new string[] {
					"com/salesforce/marketingcloud/mellevex/util/ApplicationUtilsKt:Salesforce.MarketingCloud.Android.MELLEVEX.Util.ApplicationUtilsKt",
					"com/salesforce/marketingcloud/mellevex/util/FileUtilsKt:Salesforce.MarketingCloud.Android.MELLEVEX.Util.FileUtilsKt",
				};
			}
			return Lookup (package_com_salesforce_marketingcloud_mellevex_util_mappings, klass);
		}
	}
}
