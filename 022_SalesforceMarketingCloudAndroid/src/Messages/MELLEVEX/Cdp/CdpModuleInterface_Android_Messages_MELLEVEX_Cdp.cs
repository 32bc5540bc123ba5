/*
 * Lets managed code implement or read the Java module interface that exposes a module's identity
 * and its state as a JSON object. Java calls the abstract getters on a managed subclass through
 * cached delegates, which hand each result back as a local reference. A Java object without a
 * managed subclass is wrapped in CdpModuleInterfaceInvoker, whose overrides call the Java getters
 * directly.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Salesforce.MarketingCloud.Android.Messages.MELLEVEX.Modules;
using Salesforce.MarketingCloud.Android.MELLEVEX.Identity;

namespace Salesforce.MarketingCloud.Android.Messages.MELLEVEX.Cdp
{
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/mellevex/modules/cdp/CdpModuleInterface", DoNotGenerateAcw=true)]
	public abstract class CdpModuleInterface : global::Java.Lang.Object, IModuleInterface
	{
		/// <summary>
		/// Caches the class lookup and method IDs for the calls this type makes.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/mellevex/modules/cdp/CdpModuleInterface", typeof (CdpModuleInterface));

		/// <summary>
		/// Abstract, so each managed subclass must supply it, and Java reaches that override
		/// through GetGetModuleIdentityHandler, which the attribute names by string.
		/// </summary>
		public abstract global::Salesforce.MarketingCloud.Android.MELLEVEX.Identity.ModuleIdentity? ModuleIdentity {
			[Register("getModuleIdentity", "()Lcom/salesforce/marketingcloud/mellevex/components/identity/ModuleIdentity;", "GetGetModuleIdentityHandler")]
			get;
		}

		/// <summary>
		/// Each call from Java through n_GetState receives a new local reference to whatever JSON
		/// object this returns.
		/// </summary>
		public abstract global::Org.Json.JSONObject? State {
			[Register("getState", "()Lorg/json/JSONObject;", "GetGetStateHandler")]
			get;
		}

		static Delegate? cb_getModuleIdentity;
#pragma warning disable 0169
		static Delegate GetGetModuleIdentityHandler ()
		{
			if (cb_getModuleIdentity == null)
				cb_getModuleIdentity = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetModuleIdentity);
			return cb_getModuleIdentity;
		}

		/// <summary>
		/// JNI owns the incoming this reference, hence DoNotTransfer, and the identity's Java
		/// object goes back as a new local reference that Java frees.
		/// </summary>
		static IntPtr n_GetModuleIdentity (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Salesforce.MarketingCloud.Android.Messages.MELLEVEX.Cdp.CdpModuleInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.ModuleIdentity);
		}
#pragma warning restore 0169

		static Delegate? cb_getState;
#pragma warning disable 0169
		static Delegate GetGetStateHandler ()
		{
			if (cb_getState == null)
				cb_getState = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetState);
			return cb_getState;
		}

		static IntPtr n_GetState (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Salesforce.MarketingCloud.Android.Messages.MELLEVEX.Cdp.CdpModuleInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.State);
		}
#pragma warning restore 0169

		internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		protected CdpModuleInterface (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Creates a Java instance for GetType(), unless Java already built one and is activating
		/// this peer, in which case Handle is already set.
		/// </summary>
		[Register (".ctor", "()V", "")]
		public unsafe CdpModuleInterface () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {

				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}
	}

	/// <summary>
	/// Used for Java objects of this abstract class that have no managed subclass.
	/// </summary>
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/mellevex/modules/cdp/CdpModuleInterface", DoNotGenerateAcw=true)]
	internal class CdpModuleInterfaceInvoker : CdpModuleInterface {

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/mellevex/modules/cdp/CdpModuleInterface", typeof (CdpModuleInterfaceInvoker));

		public CdpModuleInterfaceInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer) {}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		public override unsafe global::Salesforce.MarketingCloud.Android.MELLEVEX.Identity.ModuleIdentity? ModuleIdentity {
			[Register ("getModuleIdentity", "()Lcom/salesforce/marketingcloud/mellevex/components/identity/ModuleIdentity;", "GetGetModuleIdentityHandler")]
			get {
				const string __id = "getModuleIdentity.()Lcom/salesforce/marketingcloud/mellevex/components/identity/ModuleIdentity;";
				try {
					// InvokeAbstractObjectMethod dispatches virtually to the Java getter, and
					// GetObject takes over the returned local reference.
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<Salesforce.MarketingCloud.Android.MELLEVEX.Identity.ModuleIdentity> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		public override unsafe global::Org.Json.JSONObject? State {
			[Register ("getState", "()Lorg/json/JSONObject;", "GetGetStateHandler")]
			get {
				const string __id = "getState.()Lorg/json/JSONObject;";
				try {
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					// Same pattern for the state, so the returned wrapper now owns that reference.
					return global::Java.Lang.Object.GetObject<Org.Json.JSONObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

	}
}
