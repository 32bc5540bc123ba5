/*
 * Wraps the Java EncryptionManager component that MelleVexComponents hands to modules.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Salesforce.MarketingCloud.Android.MELLEVEX.Components.Encryption
{
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/mellevex/components/encryption/EncryptionManager", DoNotGenerateAcw=true)]
	public sealed class EncryptionManager : global::Java.Lang.Object
	{
		/// <summary>
		/// Binds this wrapper to the Java class through its JNI name, so the runtime can look up
		/// that class's members for this type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/mellevex/components/encryption/EncryptionManager", typeof (EncryptionManager));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Wraps an existing Java object handle. The transfer argument states whether this wrapper
		/// takes over that reference. Being internal, only the binding assembly can create
		/// instances.
		/// </summary>
		internal EncryptionManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
