/*
 * Lets managed code read a Java abstract configuration class for the module, and subclass it to
 * supply the module application id, identifier, version and init step. Managed reads go out
 * through the shared _members cache, which finds each Java method by name and signature. Calls
 * from Java come back through cached delegates. Each delegate is returned by the connector method
 * named in that member's Register attribute, and it turns raw JNI handles into managed peers
 * before calling the override. A Java instance with no managed subclass is wrapped in
 * CdpModuleConfigInvoker, which forwards the abstract Init to Java.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Salesforce.MarketingCloud.Android.Messages.MELLEVEX.Modules;
using Salesforce.MarketingCloud.Android.MELLEVEX;

namespace Salesforce.MarketingCloud.Android.Messages.MELLEVEX.Cdp
{
	/// <summary>
	/// Binds this type to the named Java class, and DoNotGenerateAcw means no Java wrapper class is
	/// made for it, so the class name must match the Java library exactly.
	/// </summary>
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/mellevex/modules/cdp/CdpModuleConfig", DoNotGenerateAcw=true)]
	public abstract class CdpModuleConfig : global::Java.Lang.Object, IConfig
	{
		/// <summary>
		/// One per type, it caches the Java class lookup and the method IDs keyed by
		/// "name.signature", so every call below must use the exact JNI signature string.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/mellevex/modules/cdp/CdpModuleConfig", typeof (CdpModuleConfig));

		internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

		/// <summary>
		/// InvokeVirtual calls compare the instance's runtime type with ThresholdType, and when
		/// they differ (a managed subclass) they call the Java method non-virtually on this class,
		/// so a C# override that calls base does not bounce back into itself.
		/// </summary>
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		protected CdpModuleConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe CdpModuleConfig (string? moduleApplicationId) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle here means Java created the object first and is now activating this
			// managed peer, so a second Java instance must not be created.
			if (Handle != IntPtr.Zero)
				return;

			// Local reference to a Java copy of the id, deleted in the finally block whether
			// construction succeeds or throws.
			IntPtr native_moduleApplicationId = JNIEnv.NewString (moduleApplicationId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_moduleApplicationId);
				// Creation happens in three steps: StartCreateInstance allocates the Java object
				// for GetType(), SetHandle takes over the local reference, and only then does
				// FinishCreateInstance run the Java constructor with the argument.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_moduleApplicationId);
			}
		}

		public virtual unsafe string? ModuleApplicationId
		{
			[Register("getModuleApplicationId", "()Ljava/lang/String;", "GetGetModuleApplicationIdHandler")]
			get
			{
				const string __id = "getModuleApplicationId.()Ljava/lang/String;";

				try {
					// The result is a local reference, and TransferLocalRef lets GetString free it
					// after copying the text.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		public virtual unsafe ModuleIdentifier? ModuleIdentifier
		{
			[Register("getModuleIdentifier", "()Lcom/salesforce/marketingcloud/mellevex/modules/ModuleIdentifier;", "GetGetModuleIdentifierHandler")]
			get
			{
				const string __id = "getModuleIdentifier.()Lcom/salesforce/marketingcloud/mellevex/modules/ModuleIdentifier;";

				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// GetObject takes over the local reference and returns the managed peer for
					// that Java object.
					return global::Java.Lang.Object.GetObject<ModuleIdentifier> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		public virtual unsafe int Version
		{
			[Register("getVersion", "()I", "GetGetVersionHandler")]
			get
			{
				const string __id = "getVersion.()I";

				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Abstract on both sides, so a managed subclass must implement it, and Java reaches that
		/// override through the connector named in this attribute.
		/// </summary>
		[Register("init", "(Landroid/content/Context;Lcom/salesforce/marketingcloud/mellevex/MelleVexComponents;Lcom/salesforce/marketingcloud/mellevex/modules/ModuleReadyListener;)V", "GetInit_Landroid_content_Context_Lcom_salesforce_marketingcloud_mellevex_MelleVexComponents_Lcom_salesforce_marketingcloud_mellevex_modules_ModuleReadyListener_Handler")]
		public abstract void Init(global::Android.Content.Context? context, global::Salesforce.MarketingCloud.Android.MELLEVEX.MelleVexComponents? components, Salesforce.MarketingCloud.Android.Messages.MELLEVEX.Modules.IModuleReadyListener? listener);

		/// <summary>
		/// The delegate is created once and kept in a static field, so the function Java calls for
		/// getModuleApplicationId stays alive for the whole process.
		/// </summary>
		static Delegate? cb_getModuleApplicationId;
#pragma warning disable 0169
		/// <summary>
		/// Found by name from the Register attribute's string, so renaming it breaks the
		/// Java-to-managed callback without any compile error.
		/// </summary>
		static Delegate GetGetModuleApplicationIdHandler ()
		{
			if (cb_getModuleApplicationId == null)
				cb_getModuleApplicationId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetModuleApplicationId);
			return cb_getModuleApplicationId;
		}

		/// <summary>
		/// Runs when Java calls getModuleApplicationId on a managed subclass. DoNotTransfer is used
		/// because JNI owns the incoming this reference, and the string goes back as a new local
		/// reference.
		/// </summary>
		static IntPtr n_GetModuleApplicationId (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Salesforce.MarketingCloud.Android.Messages.MELLEVEX.Cdp.CdpModuleConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.ModuleApplicationId);
		}
#pragma warning restore 0169

		static Delegate? cb_getModuleIdentifier;
#pragma warning disable 0169
		static Delegate GetGetModuleIdentifierHandler ()
		{
			if (cb_getModuleIdentifier == null)
				cb_getModuleIdentifier = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetModuleIdentifier);
			return cb_getModuleIdentifier;
		}

		static IntPtr n_GetModuleIdentifier (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Salesforce.MarketingCloud.Android.Messages.MELLEVEX.Cdp.CdpModuleConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.ModuleIdentifier);
		}
#pragma warning restore 0169

		static Delegate? cb_getVersion;
#pragma warning disable 0169
		static Delegate GetGetVersionHandler ()
		{
			if (cb_getVersion == null)
				cb_getVersion = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetVersion);
			return cb_getVersion;
		}

		static int n_GetVersion (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Salesforce.MarketingCloud.Android.Messages.MELLEVEX.Cdp.CdpModuleConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Version;
		}
#pragma warning restore 0169

		static Delegate? cb_init_Landroid_content_Context_Lcom_salesforce_marketingcloud_mellevex_MelleVexComponents_Lcom_salesforce_marketingcloud_mellevex_modules_ModuleReadyListener_;
#pragma warning disable 0169
		static Delegate GetInit_Landroid_content_Context_Lcom_salesforce_marketingcloud_mellevex_MelleVexComponents_Lcom_salesforce_marketingcloud_mellevex_modules_ModuleReadyListener_Handler ()
		{
			if (cb_init_Landroid_content_Context_Lcom_salesforce_marketingcloud_mellevex_MelleVexComponents_Lcom_salesforce_marketingcloud_mellevex_modules_ModuleReadyListener_ == null)
				cb_init_Landroid_content_Context_Lcom_salesforce_marketingcloud_mellevex_MelleVexComponents_Lcom_salesforce_marketingcloud_mellevex_modules_ModuleReadyListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_Init_Landroid_content_Context_Lcom_salesforce_marketingcloud_mellevex_MelleVexComponents_Lcom_salesforce_marketingcloud_mellevex_modules_ModuleReadyListener_);
			return cb_init_Landroid_content_Context_Lcom_salesforce_marketingcloud_mellevex_MelleVexComponents_Lcom_salesforce_marketingcloud_mellevex_modules_ModuleReadyListener_;
		}

		/// <summary>
		/// Each argument is wrapped with DoNotTransfer because its reference belongs to the JNI
		/// call frame, not to the new wrapper.
		/// </summary>
		static void n_Init_Landroid_content_Context_Lcom_salesforce_marketingcloud_mellevex_MelleVexComponents_Lcom_salesforce_marketingcloud_mellevex_modules_ModuleReadyListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_components, IntPtr native_listener)
		{
			var __this = global::Java.Lang.Object.GetObject<Salesforce.MarketingCloud.Android.Messages.MELLEVEX.Cdp.CdpModuleConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			var components = global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.MELLEVEX.MelleVexComponents> (native_components, JniHandleOwnership.DoNotTransfer);
			var listener = global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.Messages.MELLEVEX.Modules.IModuleReadyListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			__this.Init (context, components, listener);
		}
#pragma warning restore 0169

	}

	/// <summary>
	/// Stands in for Java objects of this abstract class that have no managed subclass, so managed
	/// code can still call Init on them.
	/// </summary>
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/mellevex/modules/cdp/CdpModuleConfig", DoNotGenerateAcw=true)]
	internal class CdpModuleConfigInvoker : CdpModuleConfig {

		/// <summary>
		/// Keyed to the invoker type, so ThresholdType matches this instance and calls dispatch
		/// virtually to Java.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/mellevex/modules/cdp/CdpModuleConfig", typeof (CdpModuleConfigInvoker));

		public CdpModuleConfigInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer) {}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		[Register("init", "(Landroid/content/Context;Lcom/salesforce/marketingcloud/mellevex/MelleVexComponents;Lcom/salesforce/marketingcloud/mellevex/modules/ModuleReadyListener;)V", "GetInit_Landroid_content_Context_Lcom_salesforce_marketingcloud_mellevex_MelleVexComponents_Lcom_salesforce_marketingcloud_mellevex_modules_ModuleReadyListener_Handler")]
		public override unsafe void Init (global::Android.Content.Context? context, global::Salesforce.MarketingCloud.Android.MELLEVEX.MelleVexComponents? components, Salesforce.MarketingCloud.Android.Messages.MELLEVEX.Modules.IModuleReadyListener? listener)
		{
			const string __id = "init.(Landroid/content/Context;Lcom/salesforce/marketingcloud/mellevex/MelleVexComponents;Lcom/salesforce/marketingcloud/mellevex/modules/ModuleReadyListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// A null argument is sent as a zero handle, which Java receives as null.
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue ((components == null) ? IntPtr.Zero : ((global::Java.Lang.Object) components).Handle);
				__args [2] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// The arguments travel only as raw handles, so KeepAlive stops the wrappers from
				// being collected, and their references freed, before the Java call returns.
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (components);
				global::System.GC.KeepAlive (listener);
			}
		}

	}
}
