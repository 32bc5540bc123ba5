/*
 * Wraps Java Authenticator objects that have no managed subclass. Each abstract member is
 * forwarded by virtual JNI dispatch to the Java object's own implementation. A returned Pair
 * reference is taken over by the wrapper, so nothing is released by hand.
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
internal class AuthenticatorInvoker : Authenticator {
	/// <summary>
	/// Used by the runtime to wrap an existing Java Authenticator; transfer sets who owns the
	/// handle.
	/// </summary>
	public AuthenticatorInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
	{
	}

	/// <summary>
	/// Keyed to the invoker type, so ManagedPeerType reports AuthenticatorInvoker.
	/// </summary>
	static readonly JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/salesforce/marketingcloud/mellevex/components/http/Authenticator", typeof (AuthenticatorInvoker));

	[DebuggerBrowsable (DebuggerBrowsableState.Never)]
	[EditorBrowsable (EditorBrowsableState.Never)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members; }
	}

	[DebuggerBrowsable (DebuggerBrowsableState.Never)]
	[EditorBrowsable (EditorBrowsableState.Never)]
	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.http']/class[@name='Authenticator']/method[@name='getCachedTokenHeader' and count(parameter)=0]"
	public override unsafe global::Kotlin.Pair? CachedTokenHeader {
		[Register ("getCachedTokenHeader", "()Lkotlin/Pair;", "GetGetCachedTokenHeaderHandler")]
		get {
			const string __id = "getCachedTokenHeader.()Lkotlin/Pair;";
			// Abstract call: the Java object's concrete override of getCachedTokenHeader runs.
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
			// The local reference passes to the Pair wrapper, and a Java null comes back as null.
			return global::Java.Lang.Object.GetObject<global::Kotlin.Pair> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.http']/class[@name='Authenticator']/method[@name='deleteCachedToken' and count(parameter)=0]"
	[Register ("deleteCachedToken", "()V", "GetDeleteCachedTokenHandler")]
	public override unsafe void DeleteCachedToken ()
	{
		const string __id = "deleteCachedToken.()V";
		// Forwards deleteCachedToken to Java; no reference is returned, so nothing needs
		// releasing.
		_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.http']/class[@name='Authenticator']/method[@name='refreshAuthTokenHeader' and count(parameter)=0]"
	[Register ("refreshAuthTokenHeader", "()Lkotlin/Pair;", "GetRefreshAuthTokenHeaderHandler")]
	public override unsafe global::Kotlin.Pair? RefreshAuthTokenHeader ()
	{
		const string __id = "refreshAuthTokenHeader.()Lkotlin/Pair;";
		var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
		// Wraps the refreshed Pair and takes over its local reference.
		return global::Java.Lang.Object.GetObject<global::Kotlin.Pair> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
	}

}
