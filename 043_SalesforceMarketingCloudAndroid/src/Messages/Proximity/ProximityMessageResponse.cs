/*
 * Wraps the Java ProximityMessageResponse that proximity message listeners receive.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Salesforce.MarketingCloud.Android.Messages.Proximity
{
	/// <summary>
	/// Binds to the Java ProximityMessageResponse class; DoNotGenerateAcw=true means no Java class
	/// is generated.
	/// </summary>
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/messages/proximity/ProximityMessageResponse", DoNotGenerateAcw=true)]
	public sealed class ProximityMessageResponse : global::Java.Lang.Object
	{
		/// <summary>
		/// A single peer table for the class, shared by all wrappers.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/messages/proximity/ProximityMessageResponse", typeof (ProximityMessageResponse));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Internal: managed code cannot construct one, only receive it from Java.
		/// </summary>
		internal ProximityMessageResponse (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
