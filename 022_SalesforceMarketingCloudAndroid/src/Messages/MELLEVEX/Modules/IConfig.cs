/*
 * Managed face of the toolkit's Java Config interface, which reports a module's application id,
 * identifier, version and compatibility and starts it with Init. The three getters and Init have
 * no body; their Register attributes name handlers on IConfigInvoker. IsModuleCompatible and
 * MAX_SUPPORTED_VERSION carry bodies that call the Java method through _members. Static handlers
 * on this interface let Java call those two members on a managed implementation.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Salesforce.MarketingCloud.Android.Messages.MELLEVEX.Modules {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.modules']/interface[@name='Config']"
	[Register ("com/salesforce/marketingcloud/mellevex/modules/Config", "", "Salesforce.MarketingCloud.Android.Messages.MELLEVEX.Modules.IConfigInvoker")]
	public interface IConfig : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {
		/// <summary>
		/// Peer-member table bound to the Java interface. The two bodied properties use it to find
		/// and invoke Java methods by name and signature.
		/// </summary>
		private static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/mellevex/modules/Config", typeof (IConfig), true);

		/// <summary>
		/// Cached callback delegates, created the first time their handler is requested, so each
		/// Java-callable method gets a single wrapper for the life of the process.
		/// </summary>
		private static Delegate? cb_isModuleCompatible;
		private static Delegate? cb_getMAX_SUPPORTED_VERSION;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.modules']/interface[@name='Config']/method[@name='getModuleApplicationId' and count(parameter)=0]"
		string? ModuleApplicationId {
			// The connector string names a handler on IConfigInvoker, not on this interface, as it
			// does for ModuleIdentifier, Version and Init.
			[Register ("getModuleApplicationId", "()Ljava/lang/String;", "GetGetModuleApplicationIdHandler:Salesforce.MarketingCloud.Android.Messages.MELLEVEX.Modules.IConfigInvoker, Salesforce.MarketingCloud.Android.MELLEVEX")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.modules']/interface[@name='Config']/method[@name='getModuleIdentifier' and count(parameter)=0]"
		ModuleIdentifier? ModuleIdentifier {
			[Register ("getModuleIdentifier", "()Lcom/salesforce/marketingcloud/mellevex/modules/ModuleIdentifier;", "GetGetModuleIdentifierHandler:Salesforce.MarketingCloud.Android.Messages.MELLEVEX.Modules.IConfigInvoker, Salesforce.MarketingCloud.Android.MELLEVEX")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.modules']/interface[@name='Config']/method[@name='getVersion' and count(parameter)=0]"
		int Version {
			[Register ("getVersion", "()I", "GetGetVersionHandler:Salesforce.MarketingCloud.Android.Messages.MELLEVEX.Modules.IConfigInvoker, Salesforce.MarketingCloud.Android.MELLEVEX")]
			get;
		}

		/// <summary>
		/// The Register attribute on IsModuleCompatible names this method, so the runtime asks it
		/// for the delegate that Java calls.
		/// </summary>
		private static Delegate GetIsModuleCompatibleHandler ()
		{
			if (cb_isModuleCompatible == null)
				cb_isModuleCompatible = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_Z (n_IsModuleCompatible));
			return cb_isModuleCompatible;
		}

		/// <summary>
		/// Runs when Java calls isModuleCompatible on an object backed by managed code: it finds
		/// the managed peer for native__this and returns its property value.
		/// </summary>
		private static bool n_IsModuleCompatible (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer leaves ownership of the incoming handle with the caller, and the !
			// asserts that a peer exists for it.
			var config = global::Java.Lang.Object.GetObject<IConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return config.IsModuleCompatible;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.modules']/interface[@name='Config']/method[@name='isModuleCompatible' and count(parameter)=0]"
		public unsafe bool IsModuleCompatible {
			[Register ("isModuleCompatible", "()Z", "GetIsModuleCompatibleHandler:Salesforce.MarketingCloud.Android.Messages.MELLEVEX.Modules.IConfig, Salesforce.MarketingCloud.Android.MELLEVEX")]
			get {
				// Invokes the Java isModuleCompatible on this object's Java instance. The
				// name.signature key must match the Java declaration exactly.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isModuleCompatible.()Z", this, null);
			}
		}

		/// <summary>
		/// Same lazy, cached pattern as the isModuleCompatible handler, this time for the
		/// int-returning getter.
		/// </summary>
		private static Delegate GetGetMAX_SUPPORTED_VERSIONHandler ()
		{
			if (cb_getMAX_SUPPORTED_VERSION == null)
				cb_getMAX_SUPPORTED_VERSION = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetMAX_SUPPORTED_VERSION));
			return cb_getMAX_SUPPORTED_VERSION;
		}

		private static int n_GetMAX_SUPPORTED_VERSION (IntPtr jnienv, IntPtr native__this)
		{
			var config = global::Java.Lang.Object.GetObject<IConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return config.MAX_SUPPORTED_VERSION;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.modules']/interface[@name='Config']/method[@name='getMAX_SUPPORTED_VERSION' and count(parameter)=0]"
		public unsafe int MAX_SUPPORTED_VERSION {
			[Register ("getMAX_SUPPORTED_VERSION", "()I", "GetGetMAX_SUPPORTED_VERSIONHandler:Salesforce.MarketingCloud.Android.Messages.MELLEVEX.Modules.IConfig, Salesforce.MarketingCloud.Android.MELLEVEX")]
			get {
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getMAX_SUPPORTED_VERSION.()I", this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.modules']/interface[@name='Config']/method[@name='init' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.salesforce.marketingcloud.mellevex.MelleVexComponents'] and parameter[3][@type='com.salesforce.marketingcloud.mellevex.modules.ModuleReadyListener']]"
		[Register ("init", "(Landroid/content/Context;Lcom/salesforce/marketingcloud/mellevex/MelleVexComponents;Lcom/salesforce/marketingcloud/mellevex/modules/ModuleReadyListener;)V", "GetInit_Landroid_content_Context_Lcom_salesforce_marketingcloud_mellevex_MelleVexComponents_Lcom_salesforce_marketingcloud_mellevex_modules_ModuleReadyListener_Handler:Salesforce.MarketingCloud.Android.Messages.MELLEVEX.Modules.IConfigInvoker, Salesforce.MarketingCloud.Android.MELLEVEX")]
		void Init (global::Android.Content.Context? context, global::Salesforce.MarketingCloud.Android.MELLEVEX.MelleVexComponents? components, global::Salesforce.MarketingCloud.Android.Messages.MELLEVEX.Modules.IModuleReadyListener? listener);
	}
}
