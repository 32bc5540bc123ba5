/*
 * Wraps the Java Behavior class, the app behaviour (foregrounded, backgrounded, screen entry...) that behavior listeners are told of.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Salesforce.MarketingCloud.Android.MELLEVEX.Components.Behaviors
{
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/mellevex/components/behaviors/Behavior", DoNotGenerateAcw=true)]
	public abstract class Behavior : global::Java.Lang.Object
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/mellevex/components/behaviors/Behavior", typeof (Behavior));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected Behavior (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
