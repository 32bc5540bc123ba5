/*
 * Wraps the Java InAppMessage that in-app message listeners are shown.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Salesforce.MarketingCloud.Android.Messages.Iam
{
	/// <summary>
	/// Binds this type to the Java InAppMessage class; the build generates no Java class for it.
	/// </summary>
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/messages/iam/InAppMessage", DoNotGenerateAcw=true)]
	public sealed class InAppMessage : global::Java.Lang.Object
	{
		/// <summary>
		/// Peer table shared by every InAppMessage wrapper.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/messages/iam/InAppMessage", typeof (InAppMessage));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Internal, so instances come only from the runtime wrapping a Java object.
		/// </summary>
		internal InAppMessage (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
