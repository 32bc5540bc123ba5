/*
 * Wraps the Java StorageManager component that MelleVexComponents hands to modules.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Salesforce.MarketingCloud.Android.MELLEVEX.Storage
{
	/// <summary>
	/// Bound to the existing Java class; no Java callable wrapper is generated and no Java members
	/// are exposed.
	/// </summary>
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/mellevex/components/storage/StorageManager", DoNotGenerateAcw=true)]
	public sealed class StorageManager : global::Java.Lang.Object
	{
		/// <summary>
		/// Static table resolving JNI members of this type against the named Java class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/mellevex/components/storage/StorageManager", typeof (StorageManager));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The runtime wraps Java references with this; transfer decides whether the wrapper must
		/// release the reference.
		/// </summary>
		internal StorageManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
