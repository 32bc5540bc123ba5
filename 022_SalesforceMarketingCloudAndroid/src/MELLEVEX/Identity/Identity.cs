/*
 * Wraps the Java Identity component that MelleVexComponents hands to modules.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Salesforce.MarketingCloud.Android.MELLEVEX.Identity
{
	/// <summary>
	/// Bound to an existing Java class, so no Java-side wrapper is generated; this wrapper exposes
	/// only its peer table.
	/// </summary>
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/mellevex/components/identity/Identity", DoNotGenerateAcw=true)]
	public sealed class Identity : global::Java.Lang.Object
	{
		/// <summary>
		/// JNI lookups for this type go through this one static table, named after the Java class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/mellevex/components/identity/Identity", typeof (Identity));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Wraps a Java reference the runtime already holds; transfer tells whether the wrapper now
		/// owns it.
		/// </summary>
		internal Identity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
