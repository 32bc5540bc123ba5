/*
 * Abstract base that managed code subclasses to supply authorization token headers, returned as
 * Kotlin Pair values, to the native library. Java calls getCachedTokenHeader,
 * refreshAuthTokenHeader and deleteCachedToken. Each call reaches the managed override through a
 * handler named in its Register attribute, which builds and caches a delegate on first use. A null
 * Pair is passed to Java as a null reference.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;
using Kotlin;

namespace Salesforce.MarketingCloud.Android.MELLEVEX.Http;

// Metadata.xml XPath class reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.http']/class[@name='Authenticator']"
[global::Android.Runtime.Register ("com/salesforce/marketingcloud/mellevex/components/http/Authenticator", DoNotGenerateAcw=true)]
public abstract class Authenticator : global::Java.Lang.Object {
	/// <summary>
	/// Method table for the Java class; a subclass's Java peer is linked to its managed override
	/// through it.
	/// </summary>
	static readonly JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/salesforce/marketingcloud/mellevex/components/http/Authenticator", typeof (Authenticator));

	internal static IntPtr class_ref {
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	[DebuggerBrowsable (DebuggerBrowsableState.Never)]
	[EditorBrowsable (EditorBrowsableState.Never)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members; }
	}

	[DebuggerBrowsable (DebuggerBrowsableState.Never)]
	[EditorBrowsable (EditorBrowsableState.Never)]
	protected override IntPtr ThresholdClass {
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	[DebuggerBrowsable (DebuggerBrowsableState.Never)]
	[EditorBrowsable (EditorBrowsableState.Never)]
	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}

	/// <summary>
	/// Wraps an existing Java object; transfer decides who owns the reference.
	/// </summary>
	protected Authenticator (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
	{
	}

	// Metadata.xml XPath constructor?group=Authenticator reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.http']/class[@name='Authenticator']/constructor[@name='Authenticator' and count(parameter)=0]"
	[Register (".ctor", "()V", "")]
	public unsafe Authenticator () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// Skips construction when Java has already created this instance and attached the handle.
		if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
			return;

		try {

			// There are no constructor arguments, so the argument pointer is null. Passing the
			// runtime type makes the subclass's Java peer class be constructed.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		} finally {
		}
	}

	/// <summary>
	/// Cached Java-to-managed delegate, shared by all instances and built on the first handler
	/// request.
	/// </summary>
	static Delegate? cb_getCachedTokenHeader;
#pragma warning disable 0169
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.http']/class[@name='Authenticator']/method[@name='getCachedTokenHeader' and count(parameter)=0]"
	public abstract global::Kotlin.Pair? CachedTokenHeader {
		[Register ("getCachedTokenHeader", "()Lkotlin/Pair;", "GetGetCachedTokenHeaderHandler")]
		get;
	}

	static Delegate? cb_deleteCachedToken;
#pragma warning disable 0169
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.http']/class[@name='Authenticator']/method[@name='deleteCachedToken' and count(parameter)=0]"
	[Register ("deleteCachedToken", "()V", "GetDeleteCachedTokenHandler")]
	public abstract void DeleteCachedToken ();

	static Delegate? cb_refreshAuthTokenHeader;
#pragma warning disable 0169
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.http']/class[@name='Authenticator']/method[@name='refreshAuthTokenHeader' and count(parameter)=0]"
	[Register ("refreshAuthTokenHeader", "()Lkotlin/Pair;", "GetRefreshAuthTokenHeaderHandler")]
	public abstract global::Kotlin.Pair? RefreshAuthTokenHeader ();

	private static Delegate GetGetCachedTokenHeaderHandler ()
	{
		if (cb_getCachedTokenHeader == null)
			cb_getCachedTokenHeader = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCachedTokenHeader);
		return cb_getCachedTokenHeader;

		// Entry point Java calls for getCachedTokenHeader. The this reference belongs to the
		// caller, so it is wrapped with DoNotTransfer.
		static IntPtr n_GetCachedTokenHeader (IntPtr jnienv, IntPtr native__this)
		{
			Authenticator __this = global::Java.Lang.Object.GetObject<Authenticator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The Pair is returned as a new local reference, and a null Pair becomes a zero
			// handle.
			return JNIEnv.ToLocalJniHandle (__this.CachedTokenHeader);
		}
	}

	private static Delegate GetDeleteCachedTokenHandler ()
	{
		if (cb_deleteCachedToken == null)
			cb_deleteCachedToken = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_DeleteCachedToken);
		return cb_deleteCachedToken;

		// Entry point for deleteCachedToken; nothing is marshalled back because the method returns
		// void.
		static void n_DeleteCachedToken (IntPtr jnienv, IntPtr native__this)
		{
			Authenticator __this = global::Java.Lang.Object.GetObject<Authenticator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.DeleteCachedToken ();
		}
	}

	private static Delegate GetRefreshAuthTokenHeaderHandler ()
	{
		if (cb_refreshAuthTokenHeader == null)
			cb_refreshAuthTokenHeader = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_RefreshAuthTokenHeader);
		return cb_refreshAuthTokenHeader;

		static IntPtr n_RefreshAuthTokenHeader (IntPtr jnienv, IntPtr native__this)
		{
			Authenticator __this = global::Java.Lang.Object.GetObject<Authenticator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Calls the managed override and returns its Pair to Java as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.RefreshAuthTokenHeader ());
		}
	}

}
