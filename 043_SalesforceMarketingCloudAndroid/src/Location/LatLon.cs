/*
 * Wraps the Java LatLon, a latitude/longitude pair.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Salesforce.MarketingCloud.Android.Location
{
	/// <summary>
	/// Binds this type to the Java LatLon class without generating a Java class for it.
	/// </summary>
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/location/LatLon", DoNotGenerateAcw=true)]
	public sealed class LatLon : global::Java.Lang.Object
	{
		/// <summary>
		/// One peer table shared by every LatLon wrapper.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/location/LatLon", typeof (LatLon));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Internal, so managed code cannot create a LatLon; only the runtime wraps a Java one.
		/// </summary>
		internal LatLon (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
