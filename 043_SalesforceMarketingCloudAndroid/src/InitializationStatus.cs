/*
 * Wraps the Java InitializationStatus that MarketingCloudSdk hands to its initialization listener,
 * and its nested class a (A), which the in-app message component is initialized with.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Salesforce.MarketingCloud.Android
{
	/// <summary>
	/// Sealed and has no members besides the peer plumbing, so managed code can only hold it, pass
	/// it on or use Java.Lang.Object members.
	/// </summary>
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/InitializationStatus", DoNotGenerateAcw=true)]
	public sealed class InitializationStatus : global::Java.Lang.Object
	{
		/// <summary>
		/// Peer table keyed by the Java class name, shared by every instance.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/InitializationStatus", typeof (InitializationStatus));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Internal: instances come only from the runtime wrapping a Java object, such as the
		/// status given to IInitializationListener.Complete.
		/// </summary>
		internal InitializationStatus (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Nested Java class InitializationStatus$a; in JNI names, $ separates a nested class from
		/// its outer class.
		/// </summary>
		[global::Android.Runtime.Register ("com/salesforce/marketingcloud/InitializationStatus$a", DoNotGenerateAcw=true)]
		public sealed class A : global::Java.Lang.Object
		{
			/// <summary>
			/// A separate peer table for the nested class; inside A it hides the outer _members.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/InitializationStatus$a", typeof (A));

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			internal A (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
		}
	}
}
