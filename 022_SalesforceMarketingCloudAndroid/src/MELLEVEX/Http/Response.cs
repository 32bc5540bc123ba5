/*
 * Wraps the Java Response that a Request callback receives.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Salesforce.MarketingCloud.Android.MELLEVEX.Http
{
	/// <summary>
	/// Maps onto the existing Java class at this path; the wrapper adds no callable members of its
	/// own.
	/// </summary>
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/mellevex/components/http/Response", DoNotGenerateAcw=true)]
	public sealed class Response : global::Java.Lang.Object
	{
		/// <summary>
		/// Static table through which JNI calls for this type are resolved by Java class name.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/mellevex/components/http/Response", typeof (Response));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The runtime uses this to wrap a Java reference it receives; transfer decides who
		/// releases that reference.
		/// </summary>
		internal Response (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
