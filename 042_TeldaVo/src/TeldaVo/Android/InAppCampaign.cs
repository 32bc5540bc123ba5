/*
 * Wraps the Java InAppCampaign, a Campaign handed to messaging listeners.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace TeldaVo.Android
{
	/// <summary>
	/// Binds this type to its Java class; DoNotGenerateAcw=true means no Java class is generated
	/// for it.
	/// </summary>
	[global::Android.Runtime.Register ("com/localytics/androidx/InAppCampaign", DoNotGenerateAcw=true)]
	public sealed class InAppCampaign : global::TeldaVo.Android.Campaign
	{
		/// <summary>
		/// Peer table shared by every InAppCampaign wrapper; DescribeContents calls through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/localytics/androidx/InAppCampaign", typeof (InAppCampaign));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		internal InAppCampaign (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register ("describeContents", "()I", "")]
		public override unsafe int DescribeContents ()
		{
			// Non-virtual call: the Java class's own describeContents runs, taking no arguments
			// and returning an int.
			return _members.InstanceMethods.InvokeNonvirtualInt32Method ("describeContents.()I", this, null);
		}
	}
}
