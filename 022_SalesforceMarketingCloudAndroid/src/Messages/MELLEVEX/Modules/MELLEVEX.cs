/*
 * Connects the three module contracts to Java in both directions. Each Invoker wraps a Java object
 * that implements a contract. Its constructor checks the object's type and keeps a global
 * reference to the object's class, and each managed call looks up and caches the Java method ID,
 * then calls through JNI. The static n_ methods run the other way: they find the managed object
 * behind a Java call and forward to it. IModuleReadyListenerImplementor is a Java-visible listener
 * that turns each ready call into an EventHandler call carrying a ModuleReadyEventArgs.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Salesforce.MarketingCloud.Android.Messages.MELLEVEX.Modules
{
	/// <summary>
	/// DoNotGenerateAcw stops the build from emitting a Java wrapper class for this type, because
	/// the Java Config type already exists.
	/// </summary>
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/mellevex/modules/Config", DoNotGenerateAcw=true)]
	internal class IConfigInvoker : global::Java.Lang.Object, IConfig {
		/// <summary>
		/// The Java Config interface class itself, used only to check incoming handles in Validate.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}
		/// <summary>
		/// Global reference to the wrapped object's own class, set in the constructor and released
		/// in Dispose; every method ID lookup below uses it, so it must stay valid until Dispose.
		/// </summary>
		nint class_ref;

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {return _members;}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Resolves a handle to its managed IConfig; transfer states whether the caller's reference
		/// is handed over.
		/// </summary>
		public static new global::Salesforce.MarketingCloud.Android.Messages.MELLEVEX.Modules.IConfig? GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.Messages.MELLEVEX.Modules.IConfig>(handle, transfer);
		}

		/// <summary>
		/// Throws InvalidCastException, naming the object's actual Java class, when the handle's
		/// object does not implement Config.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.salesforce.marketingcloud.mellevex.modules.Config"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Frees the class reference at most once: zeroing it after deletion makes a second
			// Dispose call skip DeleteGlobalRef.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validate runs as the argument to the base constructor, so an unsuitable handle throws
		/// before the base adopts it or class_ref is set.
		/// </summary>
		public IConfigInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			// GetObjectClass returns a local reference, which is promoted here to a global one for
			// the invoker's lifetime; the local reference is deleted straight away so such
			// references don't pile up.
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Delegate for Java-to-managed calls of getModuleApplicationId, built on the first request
		/// by the handler named in IConfig's Register attribute and reused afterwards.
		/// </summary>
		static Delegate? cb_getModuleApplicationId;
#pragma warning disable 0169
		static Delegate GetGetModuleApplicationIdHandler ()
		{
			if (cb_getModuleApplicationId == null)
				cb_getModuleApplicationId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetModuleApplicationId);
			return cb_getModuleApplicationId;
		}

		/// <summary>
		/// Called from Java on a managed implementation: it looks up the managed peer for
		/// native__this without taking ownership of that reference, reads the property and returns
		/// it as a new Java string local reference.
		/// </summary>
		static IntPtr n_GetModuleApplicationId (IntPtr jnienv, IntPtr native__this)
		{
			global::Salesforce.MarketingCloud.Android.Messages.MELLEVEX.Modules.IConfig __this = global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.Messages.MELLEVEX.Modules.IConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.ModuleApplicationId);
		}
#pragma warning restore 0169

		/// <summary>
		/// JNI method ID cached per instance after the first call; zero means it has not been
		/// looked up yet.
		/// </summary>
		IntPtr id_getModuleApplicationId;
		public unsafe string ModuleApplicationId {
			get {
				if (id_getModuleApplicationId == IntPtr.Zero)
					id_getModuleApplicationId = JNIEnv.GetMethodID (class_ref, "getModuleApplicationId", "()Ljava/lang/String;");
				// CallObjectMethod returns a local reference to a Java string; GetString converts
				// it to a .NET string and, with TransferLocalRef, deletes that local reference.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_getModuleApplicationId), JniHandleOwnership.TransferLocalRef)!;
			}
		}

		static Delegate? cb_getModuleIdentifier;
#pragma warning disable 0169
		static Delegate GetGetModuleIdentifierHandler ()
		{
			if (cb_getModuleIdentifier == null)
				cb_getModuleIdentifier = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetModuleIdentifier);
			return cb_getModuleIdentifier;
		}

		static IntPtr n_GetModuleIdentifier (IntPtr jnienv, IntPtr native__this)
		{
			global::Salesforce.MarketingCloud.Android.Messages.MELLEVEX.Modules.IConfig __this = global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.Messages.MELLEVEX.Modules.IConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// ToLocalJniHandle turns the managed enum wrapper into a new local reference, which
			// Java receives as the return value.
			return JNIEnv.ToLocalJniHandle (__this.ModuleIdentifier);
		}
#pragma warning restore 0169

		IntPtr id_getModuleIdentifier;
		public unsafe global::Salesforce.MarketingCloud.Android.Messages.MELLEVEX.Modules.ModuleIdentifier ModuleIdentifier {
			get {
				if (id_getModuleIdentifier == IntPtr.Zero)
					id_getModuleIdentifier = JNIEnv.GetMethodID (class_ref, "getModuleIdentifier", "()Lcom/salesforce/marketingcloud/mellevex/modules/ModuleIdentifier;");
				// The local reference from CallObjectMethod is handed to GetObject, which wraps it
				// as a ModuleIdentifier and takes ownership of it.
				return global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.Messages.MELLEVEX.Modules.ModuleIdentifier>(JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_getModuleIdentifier), JniHandleOwnership.TransferLocalRef)!;
			}
		}

		static Delegate? cb_getVersion;
#pragma warning disable 0169
		static Delegate GetGetVersionHandler ()
		{
			if (cb_getVersion == null)
				cb_getVersion = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetVersion);
			return cb_getVersion;
		}

		static int n_GetVersion (IntPtr jnienv, IntPtr native__this)
		{
			global::Salesforce.MarketingCloud.Android.Messages.MELLEVEX.Modules.IConfig __this = global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.Messages.MELLEVEX.Modules.IConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The int is returned as is; a primitive needs none of the reference handling that the
			// object-returning callbacks do.
			return __this.Version;
		}
#pragma warning restore 0169

		IntPtr id_getVersion;
		public unsafe int Version {
			get {
				if (id_getVersion == IntPtr.Zero)
					id_getVersion = JNIEnv.GetMethodID (class_ref, "getVersion", "()I");
				// The int result crosses JNI directly, so no local reference has to be released
				// here.
				return JNIEnv.CallIntMethod  (((global::Java.Lang.Object) this).Handle, id_getVersion);
			}
		}

		static Delegate? cb_init_Landroid_content_Context_Lcom_salesforce_marketingcloud_mellevex_MelleVexComponents_Lcom_salesforce_marketingcloud_mellevex_modules_ModuleReadyListener_;
#pragma warning disable 0169
		static Delegate GetInit_Landroid_content_Context_Lcom_salesforce_marketingcloud_mellevex_MelleVexComponents_Lcom_salesforce_marketingcloud_mellevex_modules_ModuleReadyListener_Handler ()
		{
			if (cb_init_Landroid_content_Context_Lcom_salesforce_marketingcloud_mellevex_MelleVexComponents_Lcom_salesforce_marketingcloud_mellevex_modules_ModuleReadyListener_ == null)
				cb_init_Landroid_content_Context_Lcom_salesforce_marketingcloud_mellevex_MelleVexComponents_Lcom_salesforce_marketingcloud_mellevex_modules_ModuleReadyListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_Init_Landroid_content_Context_Lcom_salesforce_marketingcloud_mellevex_MelleVexComponents_Lcom_salesforce_marketingcloud_mellevex_modules_ModuleReadyListener_);
			return cb_init_Landroid_content_Context_Lcom_salesforce_marketingcloud_mellevex_MelleVexComponents_Lcom_salesforce_marketingcloud_mellevex_modules_ModuleReadyListener_;
		}

		/// <summary>
		/// Each argument is turned into a managed wrapper without taking ownership, because Java
		/// still owns the local references it passed into this call.
		/// </summary>
		static void n_Init_Landroid_content_Context_Lcom_salesforce_marketingcloud_mellevex_MelleVexComponents_Lcom_salesforce_marketingcloud_mellevex_modules_ModuleReadyListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_components, IntPtr native_listener)
		{
			global::Salesforce.MarketingCloud.Android.Messages.MELLEVEX.Modules.IConfig __this = global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.Messages.MELLEVEX.Modules.IConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Content.Context? context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer)!;
			global::Salesforce.MarketingCloud.Android.MELLEVEX.MelleVexComponents? components = global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.MELLEVEX.MelleVexComponents> (native_components, JniHandleOwnership.DoNotTransfer)!;
			global::Salesforce.MarketingCloud.Android.Messages.MELLEVEX.Modules.IModuleReadyListener? listener = global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.Messages.MELLEVEX.Modules.IModuleReadyListener> (native_listener, JniHandleOwnership.DoNotTransfer)!;
			__this.Init (context, components, listener);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for init, resolved on the first call against the object's own class in
		/// class_ref.
		/// </summary>
		IntPtr id_init_Landroid_content_Context_Lcom_salesforce_marketingcloud_mellevex_MelleVexComponents_Lcom_salesforce_marketingcloud_mellevex_modules_ModuleReadyListener_;
		public unsafe void Init (global::Android.Content.Context context, global::Salesforce.MarketingCloud.Android.MELLEVEX.MelleVexComponents components, global::Salesforce.MarketingCloud.Android.Messages.MELLEVEX.Modules.IModuleReadyListener listener)
		{
			if (id_init_Landroid_content_Context_Lcom_salesforce_marketingcloud_mellevex_MelleVexComponents_Lcom_salesforce_marketingcloud_mellevex_modules_ModuleReadyListener_ == IntPtr.Zero)
				id_init_Landroid_content_Context_Lcom_salesforce_marketingcloud_mellevex_MelleVexComponents_Lcom_salesforce_marketingcloud_mellevex_modules_ModuleReadyListener_ = JNIEnv.GetMethodID (class_ref, "init", "(Landroid/content/Context;Lcom/salesforce/marketingcloud/mellevex/MelleVexComponents;Lcom/salesforce/marketingcloud/mellevex/modules/ModuleReadyListener;)V");
			// Three stack-allocated argument slots, in the order of the Java signature: context,
			// components, listener.
			JValue* __args = stackalloc JValue [3];
			// A null managed argument is passed to Java as a zero handle, that is, a null
			// reference, instead of failing here.
			__args [0] = new JValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object)context).Handle);
			__args [1] = new JValue (components == null ? IntPtr.Zero : components.Handle);
			// The cast throws InvalidCastException if the listener object is not a
			// Java.Lang.Object, so a listener passed here must be a Java-backed object such as
			// IModuleReadyListenerImplementor.
			__args [2] = new JValue (listener == null ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_init_Landroid_content_Context_Lcom_salesforce_marketingcloud_mellevex_MelleVexComponents_Lcom_salesforce_marketingcloud_mellevex_modules_ModuleReadyListener_, __args);
		}

		/// <summary>
		/// Member table for the Java Config interface; java_class_ref and JniPeerMembers both read
		/// from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/mellevex/modules/Config", typeof (IConfigInvoker));
	}

	/// <summary>
	/// Follows the IConfigInvoker pattern for ModuleInterface: it validates the handle, keeps a
	/// global class reference and caches method IDs per instance.
	/// </summary>
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/mellevex/modules/ModuleInterface", DoNotGenerateAcw=true)]
	internal class IModuleInterfaceInvoker : global::Java.Lang.Object, IModuleInterface {
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}
		nint class_ref;

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {return _members;}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public static new global::Salesforce.MarketingCloud.Android.Messages.MELLEVEX.Modules.IModuleInterface? GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.Messages.MELLEVEX.Modules.IModuleInterface>(handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.salesforce.marketingcloud.mellevex.modules.ModuleInterface"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// The global class reference taken here is the one Dispose releases.
		/// </summary>
		public IModuleInterfaceInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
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
		/// Serves Java calls of getModuleIdentity on a managed implementation by returning a new
		/// local reference to its identity object.
		/// </summary>
		static IntPtr n_GetModuleIdentity (IntPtr jnienv, IntPtr native__this)
		{
			global::Salesforce.MarketingCloud.Android.Messages.MELLEVEX.Modules.IModuleInterface __this = global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.Messages.MELLEVEX.Modules.IModuleInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.ModuleIdentity);
		}
#pragma warning restore 0169

		IntPtr id_getModuleIdentity;
		public unsafe global::Salesforce.MarketingCloud.Android.MELLEVEX.Identity.ModuleIdentity ModuleIdentity {
			get {
				if (id_getModuleIdentity == IntPtr.Zero)
					id_getModuleIdentity = JNIEnv.GetMethodID (class_ref, "getModuleIdentity", "()Lcom/salesforce/marketingcloud/mellevex/components/identity/ModuleIdentity;");
				// GetObject takes ownership of the local reference from CallObjectMethod; the !
				// operator adds no runtime check on the result.
				return global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.MELLEVEX.Identity.ModuleIdentity>(JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_getModuleIdentity), JniHandleOwnership.TransferLocalRef)!;
			}
		}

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
			global::Salesforce.MarketingCloud.Android.Messages.MELLEVEX.Modules.IModuleInterface __this = global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.Messages.MELLEVEX.Modules.IModuleInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns the managed implementation's JSONObject to Java as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.State);
		}
#pragma warning restore 0169

		IntPtr id_getState;
		public unsafe global::Org.Json.JSONObject State {
			get {
				if (id_getState == IntPtr.Zero)
					id_getState = JNIEnv.GetMethodID (class_ref, "getState", "()Lorg/json/JSONObject;");
				return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject>(JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_getState), JniHandleOwnership.TransferLocalRef)!;
			}
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/mellevex/modules/ModuleInterface", typeof (IModuleInterfaceInvoker));
	}

	/// <summary>
	/// Lets .NET code call ready on a listener object that lives in Java.
	/// </summary>
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/mellevex/modules/ModuleReadyListener", DoNotGenerateAcw=true)]
	internal class IModuleReadyListenerInvoker : global::Java.Lang.Object, IModuleReadyListener {
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}
		nint class_ref;

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {return _members;}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public static new global::Salesforce.MarketingCloud.Android.Messages.MELLEVEX.Modules.IModuleReadyListener? GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.Messages.MELLEVEX.Modules.IModuleReadyListener>(handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.salesforce.marketingcloud.mellevex.modules.ModuleReadyListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IModuleReadyListenerInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_ready_Lcom_salesforce_marketingcloud_mellevex_modules_ModuleInterface_;
#pragma warning disable 0169
		static Delegate GetReady_Lcom_salesforce_marketingcloud_mellevex_modules_ModuleInterface_Handler ()
		{
			if (cb_ready_Lcom_salesforce_marketingcloud_mellevex_modules_ModuleInterface_ == null)
				cb_ready_Lcom_salesforce_marketingcloud_mellevex_modules_ModuleInterface_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Ready_Lcom_salesforce_marketingcloud_mellevex_modules_ModuleInterface_);
			return cb_ready_Lcom_salesforce_marketingcloud_mellevex_modules_ModuleInterface_;
		}

		/// <summary>
		/// Entry point when Java calls ready on a managed listener: it resolves both the listener
		/// and the module without taking ownership and forwards the call.
		/// </summary>
		static void n_Ready_Lcom_salesforce_marketingcloud_mellevex_modules_ModuleInterface_ (IntPtr jnienv, IntPtr native__this, IntPtr native_module)
		{
			global::Salesforce.MarketingCloud.Android.Messages.MELLEVEX.Modules.IModuleReadyListener __this = global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.Messages.MELLEVEX.Modules.IModuleReadyListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Salesforce.MarketingCloud.Android.Messages.MELLEVEX.Modules.IModuleInterface? module = global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.Messages.MELLEVEX.Modules.IModuleInterface> (native_module, JniHandleOwnership.DoNotTransfer)!;
			__this.Ready (module);
		}
#pragma warning restore 0169

		IntPtr id_ready_Lcom_salesforce_marketingcloud_mellevex_modules_ModuleInterface_;
		public unsafe void Ready (global::Salesforce.MarketingCloud.Android.Messages.MELLEVEX.Modules.IModuleInterface module)
		{
			// Method ID resolved lazily against class_ref, as in the other invokers.
			if (id_ready_Lcom_salesforce_marketingcloud_mellevex_modules_ModuleInterface_ == IntPtr.Zero)
				id_ready_Lcom_salesforce_marketingcloud_mellevex_modules_ModuleInterface_ = JNIEnv.GetMethodID (class_ref, "ready", "(Lcom/salesforce/marketingcloud/mellevex/modules/ModuleInterface;)V");
			JValue* __args = stackalloc JValue [1];
			// A null module is sent to Java as a zero handle, that is, a null reference.
			__args [0] = new JValue (module == null ? IntPtr.Zero : ((global::Java.Lang.Object) module).Handle);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_ready_Lcom_salesforce_marketingcloud_mellevex_modules_ModuleInterface_, __args);
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/mellevex/modules/ModuleReadyListener", typeof (IModuleReadyListenerInvoker));
	}

	/// <summary>
	/// A managed listener with its own Java class, registered under a mono/ name, so Java can hold
	/// it and call ready; each call is forwarded to the Handler delegate.
	/// </summary>
	[global::Android.Runtime.Register ("mono/com/salesforce/marketingcloud/mellevex/modules/ModuleReadyListenerImplementor")]
	internal sealed class IModuleReadyListenerImplementor : global::Java.Lang.Object, IModuleReadyListener {

		/// <summary>
		/// Object passed as the sender to every Handler call; it is set in the constructor.
		/// </summary>
		object sender;

		/// <summary>
		/// Delegate that ready invokes; when it is null there is no subscriber and a ready call
		/// does nothing.
		/// </summary>
		public global::System.EventHandler<global::Salesforce.MarketingCloud.Android.Messages.MELLEVEX.Modules.ModuleReadyEventArgs>? Handler;

		/// <summary>
		/// Starts with no Java peer, then creates the Java object through its no-argument
		/// constructor and binds it to this instance.
		/// </summary>
		public unsafe IModuleReadyListenerImplementor (object sender)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;
			// StartCreateInstance creates the Java object, SetHandle takes ownership of its local
			// reference, and FinishCreateInstance then runs the "()V" constructor on it.
			var __r = JniPeerMembers.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			JniPeerMembers.InstanceMethods.FinishCreateInstance ("()V", this, null);
			this.sender = sender;
		}

		/// <summary>
		/// Returns true when no delegate is attached, for example after every subscriber has been
		/// removed with -=.
		/// </summary>
		internal static bool __IsEmpty (global::Salesforce.MarketingCloud.Android.Messages.MELLEVEX.Modules.IModuleReadyListenerImplementor value)
		{
			return value.Handler == null;
		}

		public void Ready (global::Salesforce.MarketingCloud.Android.Messages.MELLEVEX.Modules.IModuleInterface? module)
		{
			// Reads Handler once into a local, so a subscriber removed on another thread between
			// the check and the call cannot cause a null invocation.
			global::System.EventHandler<global::Salesforce.MarketingCloud.Android.Messages.MELLEVEX.Modules.ModuleReadyEventArgs>? handler = Handler;
			// A null module from Java is passed through unchanged in the event arguments.
			if (handler != null)
				handler (sender, new global::Salesforce.MarketingCloud.Android.Messages.MELLEVEX.Modules.ModuleReadyEventArgs (module));
		}
	}

	/// <summary>
	/// Event data for a module-ready notification; Module is null when Java passed no module.
	/// </summary>
	public class ModuleReadyEventArgs : global::System.EventArgs {

		public ModuleReadyEventArgs (global::Salesforce.MarketingCloud.Android.Messages.MELLEVEX.Modules.IModuleInterface? module)
		{
			this.module = module;
		}

		/// <summary>
		/// Set only in the constructor, so Module stays fixed for the life of the event arguments.
		/// </summary>
		global::Salesforce.MarketingCloud.Android.Messages.MELLEVEX.Modules.IModuleInterface? module;
		public global::Salesforce.MarketingCloud.Android.Messages.MELLEVEX.Modules.IModuleInterface? Module {
			get { return module; }
		}
	}
}
