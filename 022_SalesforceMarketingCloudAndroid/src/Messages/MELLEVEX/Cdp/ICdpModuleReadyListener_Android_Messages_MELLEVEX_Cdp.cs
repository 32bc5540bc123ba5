/*
 * Defines the callback through which the module reports that its interface is ready, and the
 * invoker that calls a listener living in Java. A managed implementer receives calls through
 * static connector delegates. The typed ready arrives via the invoker's connector, while ready on
 * the base listener goes to the explicit IModuleReadyListener.Ready, which passes it on to Java on
 * the same object. For a Java listener, ICdpModuleReadyListenerInvoker checks the object's class,
 * keeps a global reference to it and calls ready through a method ID it looks up on first use.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Salesforce.MarketingCloud.Android.Messages.MELLEVEX.Modules;

namespace Salesforce.MarketingCloud.Android.Messages.MELLEVEX.Cdp
{
	/// <summary>
	/// The third argument names the invoker type that wraps a Java listener that has no managed
	/// peer.
	/// </summary>
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/mellevex/modules/cdp/CdpModuleReadyListener", "", "Salesforce.MarketingCloud.Android.Messages.MELLEVEX.Cdp.ICdpModuleReadyListenerInvoker")]
	public interface ICdpModuleReadyListener : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable, IModuleReadyListener
	{
		/// <summary>
		/// The final true marks the peer type as a Java interface.
		/// </summary>
		private static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/mellevex/modules/cdp/CdpModuleReadyListener", typeof (ICdpModuleReadyListener), true);

		/// <summary>
		/// After the colon the attribute names the type and assembly that hold the connector, so
		/// Java callbacks for this method go through ICdpModuleReadyListenerInvoker's handler.
		/// </summary>
		[Register ("ready", "(Lcom/salesforce/marketingcloud/mellevex/modules/cdp/CdpModuleInterface;)V", "GetReady_Lcom_salesforce_marketingcloud_mellevex_modules_cdp_CdpModuleInterface_Handler:Salesforce.MarketingCloud.Android.Messages.MELLEVEX.Cdp.ICdpModuleReadyListenerInvoker, Salesforce.MarketingCloud.Android.MELLEVEX")]
		void Ready (CdpModuleInterface? module);

		private static Delegate? cb_ready_Lcom_salesforce_marketingcloud_mellevex_modules_ModuleInterface_;
#pragma warning disable 0169
		private static Delegate GetReady_Lcom_salesforce_marketingcloud_mellevex_modules_ModuleInterface_Handler ()
		{
			if (cb_ready_Lcom_salesforce_marketingcloud_mellevex_modules_ModuleInterface_ == null)
				cb_ready_Lcom_salesforce_marketingcloud_mellevex_modules_ModuleInterface_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Ready_Lcom_salesforce_marketingcloud_mellevex_modules_ModuleInterface_);
			return cb_ready_Lcom_salesforce_marketingcloud_mellevex_modules_ModuleInterface_;
		}

		/// <summary>
		/// Java passes the module as the base interface type, so it is wrapped as IModuleInterface
		/// and the call goes to the explicit base-interface Ready.
		/// </summary>
		private static void n_Ready_Lcom_salesforce_marketingcloud_mellevex_modules_ModuleInterface_ (IntPtr jnienv, IntPtr native__this, IntPtr native_module)
		{
			var __this = global::Java.Lang.Object.GetObject<Salesforce.MarketingCloud.Android.Messages.MELLEVEX.Cdp.ICdpModuleReadyListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var module = global::Java.Lang.Object.GetObject<Salesforce.MarketingCloud.Android.Messages.MELLEVEX.Modules.IModuleInterface> (native_module, JniHandleOwnership.DoNotTransfer);
			((IModuleReadyListener) __this).Ready (module);
		}
#pragma warning restore 0169

		/// <summary>
		/// Default body for the base-interface callback, which calls Java's ready(ModuleInterface)
		/// on this object's peer, and ThresholdType decides whether that dispatch is virtual.
		/// </summary>
		[Register ("ready", "(Lcom/salesforce/marketingcloud/mellevex/modules/ModuleInterface;)V", "GetReady_Lcom_salesforce_marketingcloud_mellevex_modules_ModuleInterface_Handler:Salesforce.MarketingCloud.Android.Messages.MELLEVEX.Cdp.ICdpModuleReadyListener, Salesforce.MarketingCloud.Android.MELLEVEX")]
		unsafe void IModuleReadyListener.Ready (Salesforce.MarketingCloud.Android.Messages.MELLEVEX.Modules.IModuleInterface? module)
		{
			const string __id = "ready.(Lcom/salesforce/marketingcloud/mellevex/modules/ModuleInterface;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((module == null) ? IntPtr.Zero : ((global::Java.Lang.Object) module).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the module wrapper alive until the Java call returns, since only its
				// handle was passed.
				global::System.GC.KeepAlive (module);
			}
		}
	}

	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/mellevex/modules/cdp/CdpModuleReadyListener", DoNotGenerateAcw=true)]
	internal class ICdpModuleReadyListenerInvoker : global::Java.Lang.Object, ICdpModuleReadyListener {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/mellevex/modules/cdp/CdpModuleReadyListener", typeof (ICdpModuleReadyListenerInvoker));

		static Delegate? cb_ready_Lcom_salesforce_marketingcloud_mellevex_modules_cdp_CdpModuleInterface_;
#pragma warning disable 0169
		static Delegate GetReady_Lcom_salesforce_marketingcloud_mellevex_modules_cdp_CdpModuleInterface_Handler ()
		{
			if (cb_ready_Lcom_salesforce_marketingcloud_mellevex_modules_cdp_CdpModuleInterface_ == null)
				cb_ready_Lcom_salesforce_marketingcloud_mellevex_modules_cdp_CdpModuleInterface_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Ready_Lcom_salesforce_marketingcloud_mellevex_modules_cdp_CdpModuleInterface_);
			return cb_ready_Lcom_salesforce_marketingcloud_mellevex_modules_cdp_CdpModuleInterface_;
		}

		/// <summary>
		/// Called when Java invokes the typed ready on a managed implementer, and both references
		/// belong to the JNI frame, so neither is taken over.
		/// </summary>
		static void n_Ready_Lcom_salesforce_marketingcloud_mellevex_modules_cdp_CdpModuleInterface_ (IntPtr jnienv, IntPtr native__this, IntPtr native_module)
		{
			var __this = global::Java.Lang.Object.GetObject<Salesforce.MarketingCloud.Android.Messages.MELLEVEX.Cdp.ICdpModuleReadyListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var module = global::Java.Lang.Object.GetObject<Salesforce.MarketingCloud.Android.Messages.MELLEVEX.Cdp.CdpModuleInterface> (native_module, JniHandleOwnership.DoNotTransfer);
			__this.Ready (module);
		}
#pragma warning restore 0169

		/// <summary>
		/// Global reference to the wrapped object's concrete Java class, used for the method lookup
		/// and as ThresholdClass and released in Dispose.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Hides Java.Lang.Object.GetObject so a handle comes back typed as this interface.
		/// </summary>
		public static new ICdpModuleReadyListener? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<ICdpModuleReadyListener> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor takes the handle, so an object that does not implement
		/// the Java listener interface is rejected with an InvalidCastException naming its actual
		/// class.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.salesforce.marketingcloud.mellevex.modules.cdp.CdpModuleReadyListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Zeroing after the delete keeps a second Dispose from deleting the same global
			// reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ICdpModuleReadyListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference, which is promoted to a global one so it
			// outlives this JNI frame, and then the local is freed.
			IntPtr cls = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (cls);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (cls);
		}

		static IntPtr java_class_ref => _members.JniPeerType.PeerReference.Handle;

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

		protected override IntPtr ThresholdClass => class_ref;

		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		/// <summary>
		/// The method ID is cached per instance on the first call and depends on class_ref.
		/// </summary>
		IntPtr id_ready_Lcom_salesforce_marketingcloud_mellevex_modules_cdp_CdpModuleInterface_;
		public unsafe void Ready (Salesforce.MarketingCloud.Android.Messages.MELLEVEX.Cdp.CdpModuleInterface? module)
		{
			if (id_ready_Lcom_salesforce_marketingcloud_mellevex_modules_cdp_CdpModuleInterface_ == IntPtr.Zero)
				id_ready_Lcom_salesforce_marketingcloud_mellevex_modules_cdp_CdpModuleInterface_ = JNIEnv.GetMethodID (class_ref, "ready", "(Lcom/salesforce/marketingcloud/mellevex/modules/cdp/CdpModuleInterface;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (module == null ? IntPtr.Zero : ((global::Java.Lang.Object) module).Handle);
			// CallVoidMethod dispatches virtually on the Java object, and a null module is sent as
			// a zero handle.
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_ready_Lcom_salesforce_marketingcloud_mellevex_modules_cdp_CdpModuleInterface_, __args);
		}

		/// <summary>
		/// Only the typed overload reaches Java, and this base-interface overload throws
		/// AbstractMethodError.
		/// </summary>
		public void Ready (Salesforce.MarketingCloud.Android.Messages.MELLEVEX.Modules.IModuleInterface? module)
		{
			throw new global::Java.Lang.AbstractMethodError ();
		}
	}
}
