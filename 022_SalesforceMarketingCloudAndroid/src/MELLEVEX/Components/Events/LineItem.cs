/*
 * Wraps the Java LineItem, one line of a cart or order.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events
{
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/mellevex/components/events/LineItem", DoNotGenerateAcw=true)]
	public sealed class LineItem : global::Java.Lang.Object
	{
		/// <summary>
		/// Ties this type to the Java LineItem class by JNI name, so the member lookups made for it
		/// resolve against that class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/mellevex/components/events/LineItem", typeof (LineItem));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Creates the managed wrapper for an existing Java line item handle. The ownership value
		/// controls what happens to the passed reference.
		/// </summary>
		internal LineItem (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
