/*
 * Wraps the Java PushModuleConfig, the base of the push module's config (MarketingCloudConfig).
 * Init starts the module with the context, the toolkit's components and a ready listener; the
 * Java object's own init runs.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Salesforce.MarketingCloud.Android.MELLEVEX.Push
{
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/mellevex/modules/push/PushModuleConfig", DoNotGenerateAcw=true)]
	public abstract class PushModuleConfig : global::Java.Lang.Object
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/mellevex/modules/push/PushModuleConfig", typeof (PushModuleConfig));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected PushModuleConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register ("init", "(Landroid/content/Context;Lcom/salesforce/marketingcloud/mellevex/MelleVexComponents;Lcom/salesforce/marketingcloud/mellevex/modules/ModuleReadyListener;)V", "")]
		public abstract void Init (global::Android.Content.Context context, global::Salesforce.MarketingCloud.Android.MELLEVEX.MelleVexComponents components, global::Salesforce.MarketingCloud.Android.Messages.MELLEVEX.Modules.IModuleReadyListener listener);
	}
}
