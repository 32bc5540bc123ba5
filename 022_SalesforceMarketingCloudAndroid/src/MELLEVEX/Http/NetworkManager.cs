/*
 * Wraps the Java NetworkManager that MelleVexComponents creates for a module.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Salesforce.MarketingCloud.Android.MELLEVEX.Http
{
	/// <summary>
	/// Bound to an existing Java class; no Java callable wrapper is generated, and this class
	/// exposes no Java members beyond the peer table.
	/// </summary>
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/mellevex/components/http/NetworkManager", DoNotGenerateAcw=true)]
	public sealed class NetworkManager : global::Java.Lang.Object
	{
		/// <summary>
		/// One table per type resolves JNI members against the Java class named here.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/mellevex/components/http/NetworkManager", typeof (NetworkManager));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Created only by the runtime when Java hands back such an object; the wrapper takes or
		/// shares the reference as transfer says.
		/// </summary>
		internal NetworkManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
