/*
 * Wraps a Java object that implements the RegistrationManager interface, as MarketingCloudSdk's
 * RegistrationManager getter returns it. Each member calls the Java method of the same name
 * through _members and converts its result back to a .NET value.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Salesforce.MarketingCloud.Android.Registration
{
	/// <summary>
	/// Binds to the Java RegistrationManager interface; the class is internal, so callers reach
	/// these members only through IRegistrationManager.
	/// </summary>
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/registration/RegistrationManager", DoNotGenerateAcw=true)]
	internal class IRegistrationManagerInvoker : global::Java.Lang.Object, IRegistrationManager
	{
		/// <summary>
		/// Every member below looks up its Java method through this table, by the
		/// name-and-signature string passed to InvokeAbstractObjectMethod or
		/// InvokeAbstractVoidMethod.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/registration/RegistrationManager", typeof (IRegistrationManagerInvoker));

		/// <summary>
		/// Wraps an existing Java object. The runtime calls this constructor, not app code.
		/// </summary>
		public IRegistrationManagerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		/// <summary>
		/// Overridden so that calls made through this peer use the RegistrationManager member table
		/// rather than the base one.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Each getter makes a new JNI call on every read, and nothing is cached on the .NET side;
		/// TransferLocalRef hands the local reference that Java returns to the converter, which
		/// then owns it.
		/// </summary>
		public unsafe IDictionary<string, string> Attributes =>
			JavaDictionary<string, string>.FromJniHandle (_members.InstanceMethods.InvokeAbstractObjectMethod ("getAttributes.()Ljava/util/Map;", this, null).Handle, JniHandleOwnership.TransferLocalRef);

		/// <summary>
		/// JNIEnv.GetString converts the returned java.lang.String handle into a .NET string.
		/// </summary>
		public unsafe string ContactKey =>
			JNIEnv.GetString (_members.InstanceMethods.InvokeAbstractObjectMethod ("getContactKey.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);

		public unsafe string DeviceId =>
			JNIEnv.GetString (_members.InstanceMethods.InvokeAbstractObjectMethod ("getDeviceId.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);

		public unsafe string SignedString =>
			JNIEnv.GetString (_members.InstanceMethods.InvokeAbstractObjectMethod ("getSignedString.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);

		public unsafe string SystemToken =>
			JNIEnv.GetString (_members.InstanceMethods.InvokeAbstractObjectMethod ("getSystemToken.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);

		/// <summary>
		/// The returned java.util.Set is exposed as ICollection&lt;string&gt; through JavaSet.
		/// </summary>
		public unsafe ICollection<string> Tags =>
			JavaSet<string>.FromJniHandle (_members.InstanceMethods.InvokeAbstractObjectMethod ("getTags.()Ljava/util/Set;", this, null).Handle, JniHandleOwnership.TransferLocalRef);

		/// <summary>
		/// GetObject turns the returned Editor handle into an IRegistrationManager.IEditor, and
		/// each call invokes the Java edit() again.
		/// </summary>
		public unsafe IRegistrationManager.IEditor Edit () =>
			global::Java.Lang.Object.GetObject<IRegistrationManager.IEditor> (_members.InstanceMethods.InvokeAbstractObjectMethod ("edit.()Lcom/salesforce/marketingcloud/registration/RegistrationManager$Editor;", this, null).Handle, JniHandleOwnership.TransferLocalRef);

		public unsafe void RegisterForRegistrationEvents (IRegistrationManager.IRegistrationEventListener p0)
		{
			// A one-slot argument buffer on the stack, which is why the method is unsafe; it is
			// valid only until the method returns.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null listener goes to Java as a null reference (IntPtr.Zero); any other listener
			// must be a Java.Lang.Object, or the cast throws InvalidCastException.
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeAbstractVoidMethod ("registerForRegistrationEvents.(Lcom/salesforce/marketingcloud/registration/RegistrationManager$RegistrationEventListener;)V", this, __args);
		}

		/// <summary>
		/// Marshals its argument exactly as RegisterForRegistrationEvents does, but calls the Java
		/// unregister method.
		/// </summary>
		public unsafe void UnregisterForRegistrationEvents (IRegistrationManager.IRegistrationEventListener p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeAbstractVoidMethod ("unregisterForRegistrationEvents.(Lcom/salesforce/marketingcloud/registration/RegistrationManager$RegistrationEventListener;)V", this, __args);
		}
	}
}
