/*
 * Wraps the Java PushModuleInterface, the push module (MarketingCloudSdk) a push ready listener receives.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Salesforce.MarketingCloud.Android.MELLEVEX.Push
{
	/// <summary>
	/// Abstract binding of the Java class; concrete push modules are wrapped by subclasses.
	/// </summary>
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/mellevex/modules/push/PushModuleInterface", DoNotGenerateAcw=true)]
	public abstract class PushModuleInterface : global::Java.Lang.Object
	{
		/// <summary>
		/// Peer table for this level of the type, resolved by the Java class name.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/mellevex/modules/push/PushModuleInterface", typeof (PushModuleInterface));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Protected, so only subclasses and the runtime reach it, passing an existing Java
		/// reference and its ownership mode.
		/// </summary>
		protected PushModuleInterface (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
