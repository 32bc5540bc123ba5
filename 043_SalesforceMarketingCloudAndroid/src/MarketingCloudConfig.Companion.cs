/*
 * Wraps the Kotlin companion object of the config class, which offers builder as an instance
 * method instead of a static one. It carries the same peer plumbing as the other wrappers, a
 * public constructor that creates a new Java companion object in two create-instance steps, and
 * Builder, which returns the same Builder wrapper type as MarketingCloudConfig.InvokeBuilder.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Salesforce.MarketingCloud.Android
{
	public sealed partial class MarketingCloudConfig
	{
		// Metadata.xml XPath class reference: path="/api/package[@name='com.salesforce.marketingcloud']/class[@name='MarketingCloudConfig.Companion']"
		[global::Android.Runtime.Register("com/salesforce/marketingcloud/MarketingCloudConfig$Companion", DoNotGenerateAcw=true)]
		public sealed partial class Companion : global::Java.Lang.Object
		{
			internal static new IntPtr class_ref
			{
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers
			{
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass
			{
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType
			{
				get { return _members.ManagedPeerType; }
			}

			internal Companion(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

			private static readonly global::Java.Interop.JniPeerMembers _members =  new global::Android.Runtime.XAPeerMembers ("com/salesforce/marketingcloud/MarketingCloudConfig$Companion", typeof (global::Salesforce.MarketingCloud.Android.MarketingCloudConfig.Companion));
			/// <summary>
			/// Public constructor that takes Kotlin's DefaultConstructorMarker, a type Kotlin uses
			/// only to mark a signature. A null marker is accepted and sent as a Java null.
			/// </summary>
			[global::Android.Runtime.Register (".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
			public unsafe Companion (global::Kotlin.Jvm.Internal.DefaultConstructorMarker p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// A nonzero Handle means this wrapper is already bound to a Java object, so the
				// constructor returns instead of creating a second one.
				if (Handle != IntPtr.Zero)
					return;

				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					// StartCreateInstance allocates the Java object, SetHandle binds it to this
					// wrapper, and only then does FinishCreateInstance run the Java constructor,
					// so a callback during construction can already find this managed object.
					var __r = _members.InstanceMethods.StartCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", GetType (), __args);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this, __args);
				} finally {
					GC.KeepAlive (p0);
				}
			}
			/// <summary>
			/// Instance method on the companion with the same Java signature as the outer class's
			/// static builder. The result is wrapped by GetObject, which takes over the local
			/// reference.
			/// </summary>
			[global::Android.Runtime.Register("builder", "()Lcom/salesforce/marketingcloud/MarketingCloudConfig$Builder;", "")]
			public unsafe global::Salesforce.MarketingCloud.Android.MarketingCloudConfig.Builder Builder()
			{
				const string __id = "builder.()Lcom/salesforce/marketingcloud/MarketingCloudConfig$Builder;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.MarketingCloudConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
