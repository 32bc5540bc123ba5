/*
 * Wraps the Java EngagementEvent, the base of the cart, catalog and order events. It answers
 * Event's abstract name and attributes by calling the Java object's own implementations, so the
 * event subclasses need not.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events
{
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/mellevex/components/events/EngagementEvent", DoNotGenerateAcw=true)]
	public abstract class EngagementEvent : global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.Event
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/mellevex/components/events/EngagementEvent", typeof (EngagementEvent));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected EngagementEvent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register ("attributes", "()Ljava/util/Map;", "")]
		public override unsafe global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> Attributes ()
		{
			const string __id = "attributes.()Ljava/util/Map;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return JavaDictionary<string, global::Java.Lang.Object>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[Register ("name", "()Ljava/lang/String;", "")]
		public override unsafe string Name ()
		{
			const string __id = "name.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}
}
