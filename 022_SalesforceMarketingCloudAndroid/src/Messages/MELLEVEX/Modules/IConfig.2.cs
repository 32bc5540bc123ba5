/*
 * Declares the .NET side of the Java Config contract that a module exposes. It has three read-only
 * properties and Init, which receives the Android context, the SDK components and the listener to
 * call once the module is ready. Each member's Register attribute ties it to a Java method name
 * and JNI signature. It also names the IConfigInvoker handler that routes a Java call to a managed
 * implementation.
 */
using Android.Runtime;

namespace Salesforce.MarketingCloud.Android.Messages.MELLEVEX.Modules
{
	/// <summary>
	/// Implemented by every module; lists the module identifier, the current version and the module application id.
	/// </summary>
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/mellevex/modules/Config", DoNotGenerateAcw=true)]
	public interface IConfig : IJavaObject
	{
		/// <summary>
		/// The <see cref="ModuleIdentifier"/> identifies the type of the SDK module.
		/// </summary>
		global::Salesforce.MarketingCloud.Android.Messages.MELLEVEX.Modules.ModuleIdentifier ModuleIdentifier {
			// The third string names the static IConfigInvoker method that supplies the delegate
			// Java calls when a managed class implements this contract; the descriptor "()L...;"
			// means no arguments and an object return.
			[Register ("getModuleIdentifier", "()Lcom/salesforce/marketingcloud/mellevex/modules/ModuleIdentifier;", "GetGetModuleIdentifierHandler:Salesforce.MarketingCloud.Android.Messages.MELLEVEX.Modules.IConfigInvoker, Salesforce.MarketingCloud.Android.MELLEVEX")]
			get;
		}

		/// <summary>
		/// The supported schema version of the module, for example 1.
		/// </summary>
		int Version {
			[Register ("getVersion", "()I", "GetGetVersionHandler:Salesforce.MarketingCloud.Android.Messages.MELLEVEX.Modules.IConfigInvoker, Salesforce.MarketingCloud.Android.MELLEVEX")]
			get;
		}

		/// <summary>
		/// The application identifier, for example com.salesforce.marketingcloud:marketingcloudsdk.
		/// </summary>
		string ModuleApplicationId {
			// The descriptor returns java/lang/String, which the invoker converts to and from a
			// .NET string in each direction.
			[Register ("getModuleApplicationId", "()Ljava/lang/String;", "GetGetModuleApplicationIdHandler:Salesforce.MarketingCloud.Android.Messages.MELLEVEX.Modules.IConfigInvoker, Salesforce.MarketingCloud.Android.MELLEVEX")]
			get;
		}

		/// <summary>
		/// Initializes the module with the available dependencies.
		/// </summary>
		/// <param name="context">the Context</param>
		/// <param name="components">the MelleVexComponents</param>
		/// <param name="listener">the ModuleReadyListener</param>
		[Register ("init", "(Landroid/content/Context;Lcom/salesforce/marketingcloud/mellevex/MelleVexComponents;Lcom/salesforce/marketingcloud/mellevex/modules/ModuleReadyListener;)V", "GetInit_Landroid_content_Context_Lcom_salesforce_marketingcloud_mellevex_MelleVexComponents_Lcom_salesforce_marketingcloud_mellevex_modules_ModuleReadyListener_Handler:Salesforce.MarketingCloud.Android.Messages.MELLEVEX.Modules.IConfigInvoker, Salesforce.MarketingCloud.Android.MELLEVEX")]
		void Init (global::Android.Content.Context context, global::Salesforce.MarketingCloud.Android.MELLEVEX.MelleVexComponents components, global::Salesforce.MarketingCloud.Android.Messages.MELLEVEX.Modules.IModuleReadyListener listener);
	}
}
