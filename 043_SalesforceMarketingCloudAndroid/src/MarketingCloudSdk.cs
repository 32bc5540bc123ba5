/*
 * Wraps the Java MarketingCloudSdk, the push module of the toolkit. Init starts it with a context,
 * the MarketingCloudConfig and a listener told when initialization completes; Instance returns the
 * initialized SDK, whose managers (analytics, push messages, registration) come from the Java
 * object's own getters.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Salesforce.MarketingCloud.Android
{
	/// <summary>
	/// Derives from PushModuleInterface, so a MarketingCloudSdk can be passed wherever that type is
	/// expected.
	/// </summary>
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/MarketingCloudSdk", DoNotGenerateAcw=true)]
	public abstract class MarketingCloudSdk : global::Salesforce.MarketingCloud.Android.MELLEVEX.Push.PushModuleInterface
	{
		/// <summary>
		/// One static peer table for the Java class; the static calls (getInstance, init) and the
		/// instance getters all go through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/MarketingCloudSdk", typeof (MarketingCloudSdk));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Protected, so only subclasses wrap an existing Java object, with the handle and
		/// ownership mode the runtime gives.
		/// </summary>
		protected MarketingCloudSdk (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Each read calls getInstance in Java again; nothing is cached on the managed side.
		/// </summary>
		public static unsafe global::Salesforce.MarketingCloud.Android.MarketingCloudSdk Instance {
			[Register ("getInstance", "()Lcom/salesforce/marketingcloud/MarketingCloudSdk;", "")]
			get {
				// Static call with a null argument list; __rm is a reference to the returned Java
				// object.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getInstance.()Lcom/salesforce/marketingcloud/MarketingCloudSdk;", null);
				// TransferLocalRef hands the local reference over to the wrapper, which frees it,
				// so no DeleteLocalRef is needed; a null Java result gives null.
				return global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.MarketingCloudSdk> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// JNI signature: a Context, a MarketingCloudConfig and the nested InitializationListener
		/// ($ marks the nesting), with a void return.
		/// </summary>
		[Register ("init", "(Landroid/content/Context;Lcom/salesforce/marketingcloud/MarketingCloudConfig;Lcom/salesforce/marketingcloud/MarketingCloudSdk$InitializationListener;)V", "")]
		public static unsafe void Init (global::Android.Content.Context context, global::Salesforce.MarketingCloud.Android.MarketingCloudConfig config, global::Salesforce.MarketingCloud.Android.MarketingCloudSdk.IInitializationListener listener)
		{
			const string __id = "init.(Landroid/content/Context;Lcom/salesforce/marketingcloud/MarketingCloudConfig;Lcom/salesforce/marketingcloud/MarketingCloudSdk$InitializationListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// A null argument goes to Java as a null handle rather than failing here; the
				// listener must be a Java.Lang.Object, or the cast used to read its Handle throws.
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue ((config == null) ? IntPtr.Zero : ((global::Java.Lang.Object) config).Handle);
				__args [2] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				// KeepAlive holds all three managed wrappers until the Java call returns, so
				// garbage collection cannot release their handles during the call.
				GC.KeepAlive (context);
				GC.KeepAlive (config);
				GC.KeepAlive (listener);
			}
		}

		/// <summary>
		/// Abstract invocation, so the getter of the Java object's actual class answers.
		/// </summary>
		public unsafe global::Salesforce.MarketingCloud.Android.Analytics.IAnalyticsManager AnalyticsManager {
			[Register ("getAnalyticsManager", "()Lcom/salesforce/marketingcloud/analytics/AnalyticsManager;", "")]
			get {
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("getAnalyticsManager.()Lcom/salesforce/marketingcloud/analytics/AnalyticsManager;", this, null);
				// Since the result type is an interface, the runtime needs a concrete wrapper
				// class to create for the returned Java object.
				return global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.Analytics.IAnalyticsManager> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Same pattern as the analytics getter: a fresh Java call on every read, taking over the
		/// returned local reference.
		/// </summary>
		public unsafe global::Salesforce.MarketingCloud.Android.Messages.Push.PushMessageManager PushMessageManager {
			[Register ("getPushMessageManager", "()Lcom/salesforce/marketingcloud/messages/push/PushMessageManager;", "")]
			get {
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("getPushMessageManager.()Lcom/salesforce/marketingcloud/messages/push/PushMessageManager;", this, null);
				return global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.Messages.Push.PushMessageManager> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Nothing is cached here either; keep the returned manager rather than reading the
		/// property repeatedly.
		/// </summary>
		public unsafe global::Salesforce.MarketingCloud.Android.Registration.IRegistrationManager RegistrationManager {
			[Register ("getRegistrationManager", "()Lcom/salesforce/marketingcloud/registration/RegistrationManager;", "")]
			get {
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("getRegistrationManager.()Lcom/salesforce/marketingcloud/registration/RegistrationManager;", this, null);
				return global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.Registration.IRegistrationManager> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Told when MarketingCloudSdk.Init has finished, with how it went.
		/// </summary>
		[global::Android.Runtime.Register ("com/salesforce/marketingcloud/MarketingCloudSdk$InitializationListener", DoNotGenerateAcw=true)]
		public interface IInitializationListener : IJavaObject, IJavaPeerable
		{
			/// <summary>
			/// Java calls complete with the status and expects no return value; implementations
			/// receive the status as its wrapper type.
			/// </summary>
			[Register ("complete", "(Lcom/salesforce/marketingcloud/InitializationStatus;)V", "")]
			void Complete (global::Salesforce.MarketingCloud.Android.InitializationStatus status);
		}
	}
}
