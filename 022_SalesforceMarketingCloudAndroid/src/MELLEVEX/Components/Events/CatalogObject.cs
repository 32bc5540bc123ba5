/*
 * Wraps the Java CatalogObject, the catalog item a catalog event is about.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events
{
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/mellevex/components/events/CatalogObject", DoNotGenerateAcw=true)]
	public sealed class CatalogObject : global::Java.Lang.Object
	{
		/// <summary>
		/// Links the wrapper to the Java CatalogObject class by its JNI path, and the
		/// JniPeerMembers override hands that lookup to the runtime.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/mellevex/components/events/CatalogObject", typeof (CatalogObject));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Builds a managed peer around a Java handle the runtime already holds. The ownership
		/// argument decides whether the local reference is kept or released.
		/// </summary>
		internal CatalogObject (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
