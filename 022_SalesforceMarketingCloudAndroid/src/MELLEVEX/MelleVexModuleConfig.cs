/*
 * Wraps the Java MelleVexModuleConfig, the set of module configs handed to MelleVex.Configure, and
 * its Builder: a new Builder creates the Java builder, PushModuleConfig sets the push module's
 * config on it and Build returns the Java config it made.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Salesforce.MarketingCloud.Android.MELLEVEX
{
	/// <summary>
	/// Bound to the existing Java class; instances come from Builder.Build rather than a public
	/// constructor.
	/// </summary>
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/mellevex/MelleVexModuleConfig", DoNotGenerateAcw=true)]
	public sealed class MelleVexModuleConfig : global::Java.Lang.Object
	{
		/// <summary>
		/// Table for the outer type; Builder declares its own under its nested Java name, which
		/// hides this one inside Builder.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/mellevex/MelleVexModuleConfig", typeof (MelleVexModuleConfig));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Used by the runtime, including when Build wraps the Java object it returns.
		/// </summary>
		internal MelleVexModuleConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Bound to the Java nested class MelleVexModuleConfig$Builder.
		/// </summary>
		[global::Android.Runtime.Register ("com/salesforce/marketingcloud/mellevex/MelleVexModuleConfig$Builder", DoNotGenerateAcw=true)]
		public sealed class Builder : global::Java.Lang.Object
		{
			/// <summary>
			/// Builder's own member table, so its calls resolve against the nested Java class and
			/// not the outer one.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/mellevex/MelleVexModuleConfig$Builder", typeof (Builder));

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Lets the runtime wrap a Java builder that already exists.
			/// </summary>
			internal Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			[Register (".ctor", "()V", "")]
			public unsafe Builder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// The id is only the JNI signature of the no-argument Java constructor.
				const string __id = "()V";
				// If the base constructor already attached a Java handle, no second Java object is
				// created.
				if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
					return;
				// Creation takes two steps: StartCreateInstance allocates the Java object,
				// SetHandle makes this wrapper own its local reference, and FinishCreateInstance
				// runs the Java constructor on it.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			}

			/// <summary>
			/// Write-only: the setter passes the config to Java and nothing is kept on the .NET
			/// side.
			/// </summary>
			public unsafe global::Salesforce.MarketingCloud.Android.MELLEVEX.Push.PushModuleConfig PushModuleConfig {
				[Register ("setPushModuleConfig", "(Lcom/salesforce/marketingcloud/mellevex/modules/push/PushModuleConfig;)V", "")]
				set {
					const string __id = "setPushModuleConfig.(Lcom/salesforce/marketingcloud/mellevex/modules/push/PushModuleConfig;)V";
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						// A null value reaches Java as a null reference.
						__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
						_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
					} finally {
						// Keeps the config wrapper alive until the Java setter returns.
						GC.KeepAlive (value);
					}
				}
			}

			[Register ("build", "()Lcom/salesforce/marketingcloud/mellevex/MelleVexModuleConfig;", "")]
			public unsafe global::Salesforce.MarketingCloud.Android.MELLEVEX.MelleVexModuleConfig Build ()
			{
				const string __id = "build.()Lcom/salesforce/marketingcloud/mellevex/MelleVexModuleConfig;";
				// Build calls the Java build on this builder with no arguments.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// The returned local reference is handed to the wrapper, which takes ownership of
				// it.
				return global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.MELLEVEX.MelleVexModuleConfig> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
