/*
 * Wraps the Java SdkExecutors component that MelleVexComponents hands to modules.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Salesforce.MarketingCloud.Android.MELLEVEX.Utils
{
	/// <summary>
	/// Binding for the existing Java class; only the peer table is exposed, and no Java wrapper is
	/// generated.
	/// </summary>
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/mellevex/components/utils/SdkExecutors", DoNotGenerateAcw=true)]
	public sealed class SdkExecutors : global::Java.Lang.Object
	{
		/// <summary>
		/// All JNI lookups for this type go through this table, named by the Java class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/mellevex/components/utils/SdkExecutors", typeof (SdkExecutors));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Built only by the runtime around a Java reference, owned or borrowed as transfer says.
		/// </summary>
		internal SdkExecutors (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
