/*
 * Exposes a final Java class that pairs an optional profile id with a string-to-string attribute
 * map. The constructor and Copy turn the id and the map into JNI local references, pass them to
 * Java, and always delete those references afterwards. The getters and the component1 and
 * component2 methods read the two values back, and copy returns a Profile built from new values.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Salesforce.MarketingCloud.Android.MELLEVEX.Identity;

/// <summary>
/// The class is sealed and has no Java peer class of its own, so managed code can only wrap Java
/// Profile objects or create them through the constructor.
/// </summary>
[global::Android.Runtime.Register ("com/salesforce/marketingcloud/mellevex/components/identity/Profile", DoNotGenerateAcw=true)]
public sealed class Profile : global::Java.Lang.Object {
	/// <summary>
	/// Method table for Profile; all calls in this class look up their Java methods through it by
	/// signature string.
	/// </summary>
	static readonly JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/salesforce/marketingcloud/mellevex/components/identity/Profile", typeof (Profile));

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
	/// Internal, so only the runtime wraps existing Java Profile objects through it.
	/// </summary>
	internal Profile (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
	{
	}

	// Metadata.xml XPath constructor reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.identity']/class[@name='Profile']/constructor[@name='Profile' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.util.Map']]"
	[Register (".ctor", "(Ljava/lang/String;Ljava/util/Map;)V", "")]
	public unsafe Profile (string? profileId, global::System.Collections.Generic.IDictionary<string, string>? attributes)
		: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// Java-activated instances already hold a handle, and constructing a second Java object
		// would discard it.
		if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
			return;

		// Both arguments are nullable here and are passed to the Java constructor as JNI
		// references.
		var native_profileId = JNIEnv.NewString (profileId);
		// Converts the managed map into a Java map local reference; both references are deleted in
		// the finally block.
		var native_attributes = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (attributes);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (native_profileId);
			__args [1] = new JniArgumentValue (native_attributes);
			var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/util/Map;)V", ((object) this).GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/util/Map;)V", this, __args);
		} finally {
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_profileId);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_attributes);
			// Only attributes needs KeepAlive; profileId was copied into a Java string and is no
			// longer used.
			global::System.GC.KeepAlive (attributes);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.identity']/class[@name='Profile']/method[@name='getAttributes' and count(parameter)=0]"
	public unsafe global::System.Collections.Generic.IDictionary<string, string> Attributes {
		[Register ("getAttributes", "()Ljava/util/Map;", "")]
		get {
			const string __id = "getAttributes.()Ljava/util/Map;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			// Unlike ProfileId, no ! is applied, so a Java null map comes back as null despite the
			// non-nullable type.
			return global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.identity']/class[@name='Profile']/method[@name='getProfileId' and count(parameter)=0]"
	public unsafe string ProfileId {
		[Register ("getProfileId", "()Ljava/lang/String;", "")]
		get {
			const string __id = "getProfileId.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			// Declared non-null through the ! although the same marshalling in Component1 is
			// declared nullable.
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.identity']/class[@name='Profile']/method[@name='component1' and count(parameter)=0]"
	[Register ("component1", "()Ljava/lang/String;", "")]
	public unsafe string? Component1 ()
	{
		const string __id = "component1.()Ljava/lang/String;";
		var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
		// A null Java string is returned as null, which the nullable return type allows.
		return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.identity']/class[@name='Profile']/method[@name='component2' and count(parameter)=0]"
	[Register ("component2", "()Ljava/util/Map;", "")]
	public unsafe global::System.Collections.Generic.IDictionary<string, string>? Component2 ()
	{
		const string __id = "component2.()Ljava/util/Map;";
		var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
		// Gives the same conversion as the Attributes getter but is typed nullable.
		return global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.identity']/class[@name='Profile']/method[@name='copy' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.util.Map']]"
	[Register ("copy", "(Ljava/lang/String;Ljava/util/Map;)Lcom/salesforce/marketingcloud/mellevex/components/identity/Profile;", "")]
	public unsafe Profile? Copy (string? profileId, global::System.Collections.Generic.IDictionary<string, string>? attributes)
	{
		// The signature string must match the Java copy method exactly, or lookup fails when it is
		// called.
		const string __id = "copy.(Ljava/lang/String;Ljava/util/Map;)Lcom/salesforce/marketingcloud/mellevex/components/identity/Profile;";
		var native_profileId = JNIEnv.NewString (profileId);
		var native_attributes = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (attributes);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (native_profileId);
			__args [1] = new JniArgumentValue (native_attributes);
			// Calls Java's copy with the new id and attributes, which may be null.
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<Profile> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_profileId);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_attributes);
			// Keeps the managed attribute dictionary alive until the converted map has been used
			// by Java.
			global::System.GC.KeepAlive (attributes);
		}
	}

}
