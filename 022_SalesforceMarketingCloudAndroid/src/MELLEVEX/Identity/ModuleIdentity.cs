/*
 * Exposes an abstract Java class that holds a module's identity (module name, application,
 * installation and profile ids, custom properties) and turns it into JSON. Every accessor follows
 * one pattern: convert managed arguments to JNI local references, call the Java method by its
 * name-and-signature string through the shared _members table, wrap the returned local reference,
 * then delete the references it made in a finally block. A managed subclass must implement
 * CustomPropertiesToJson, and Java reaches that override through a lazily built delegate.
 * ModuleIdentityInvoker wraps Java instances that have no managed subclass and forwards the
 * abstract call back to Java.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;
using Org.Json;

using JavaDictionary = System.Collections.Generic.IDictionary<string, Java.Lang.Object>;

namespace Salesforce.MarketingCloud.Android.MELLEVEX.Identity;

// Metadata.xml XPath class reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.identity']/class[@name='ModuleIdentity']"
[global::Android.Runtime.Register ("com/salesforce/marketingcloud/mellevex/components/identity/ModuleIdentity", DoNotGenerateAcw=true)]
public abstract class ModuleIdentity : global::Java.Lang.Object
{
    /// <summary>
    /// Ties the Java class name to this managed type. Every call below finds its Java method
    /// through this table by a name-and-signature string, so a string that does not match the Java
    /// method fails only when it is first invoked.
    /// </summary>
    static readonly JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/salesforce/marketingcloud/mellevex/components/identity/ModuleIdentity", typeof (ModuleIdentity));

    /// <summary>
    /// Raw JNI class handle, for code that needs the class itself rather than an instance.
    /// </summary>
    internal static IntPtr class_ref {
        get { return _members.JniPeerType.PeerReference.Handle; }
    }

    [DebuggerBrowsable (DebuggerBrowsableState.Never)]
    [EditorBrowsable (EditorBrowsableState.Never)]
    public override global::Java.Interop.JniPeerMembers JniPeerMembers {
        get { return _members; }
    }

    /// <summary>
    /// Reports this binding's Java class and managed type to the base object, which uses them when
    /// deciding how calls on a subclassed instance are dispatched.
    /// </summary>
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
    /// Wraps a Java object that already exists; transfer says whether this wrapper takes over the
    /// given reference.
    /// </summary>
    protected ModuleIdentity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
    {
    }

    // Metadata.xml XPath constructor reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.identity']/class[@name='ModuleIdentity']/constructor[@name='ModuleIdentity' and count(parameter)=2 and parameter[1][@type='com.salesforce.marketingcloud.mellevex.modules.ModuleIdentifier'] and parameter[2][@type='java.lang.String']]"
    [Register (".ctor", "(Lcom/salesforce/marketingcloud/mellevex/modules/ModuleIdentifier;Ljava/lang/String;)V", "")]
    public unsafe ModuleIdentity (global::Salesforce.MarketingCloud.Android.Messages.MELLEVEX.Modules.ModuleIdentifier moduleName, string applicationId)
        : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
    {
        // When Java itself creates a managed subclass instance, the handle is attached before this
        // body runs, so a second Java object must not be constructed.
        if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
            return;

        // Local reference owned by this constructor and deleted in the finally block, whether or
        // not construction succeeds.
        var native_applicationId = JNIEnv.NewString (applicationId);
        try {
            JniArgumentValue* __args = stackalloc JniArgumentValue [2];
            // A null moduleName is passed as a zero handle, which Java receives as null.
            __args [0] = new JniArgumentValue ((moduleName == null) ? IntPtr.Zero : ((global::Java.Lang.Object) moduleName).Handle);
            __args [1] = new JniArgumentValue (native_applicationId);
            // Passes the runtime type so that a managed subclass gets its own Java peer class
            // constructed; the abstract Java class itself cannot be instantiated.
            var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/salesforce/marketingcloud/mellevex/modules/ModuleIdentifier;Ljava/lang/String;)V", ((object) this).GetType (), __args);
            // The handle must be set before FinishCreateInstance so that the new Java object is
            // already linked to this wrapper when creation completes.
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("(Lcom/salesforce/marketingcloud/mellevex/modules/ModuleIdentifier;Ljava/lang/String;)V", this, __args);
        } finally {
            global::Android.Runtime.JNIEnv.DeleteLocalRef (native_applicationId);
            // Only moduleName's raw handle went to Java, so its wrapper is kept alive until the
            // call has returned.
            global::System.GC.KeepAlive (moduleName);
        }
    }

    // Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.identity']/class[@name='ModuleIdentity']/method[@name='getApplicationId' and count(parameter)=0]"
    public unsafe string ApplicationId {
        [Register ("getApplicationId", "()Ljava/lang/String;", "")]
        get {
            const string __id = "getApplicationId.()Ljava/lang/String;";
            // Nonvirtual call: it runs the Java class's own getter even if a subclass overrides
            // it. The ! only silences the nullable warning; a Java null still comes back as null.
            var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
            return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
        }
    }

    // Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.identity']/class[@name='ModuleIdentity']/method[@name='getCustomProperties' and count(parameter)=0]"
    public unsafe JavaDictionary CustomProperties {
        [Register ("getCustomProperties", "()Ljava/util/Map;", "")]
        get {
            const string __id = "getCustomProperties.()Ljava/util/Map;";
            var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
            // The returned Java map reference is handed over to the dictionary wrapper, so it is
            // not deleted here.
            return global::Android.Runtime.JavaDictionary<string, Java.Lang.Object>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
        }
        [Register ("setCustomProperties", "(Ljava/util/Map;)V", "")]
        set {
            const string __id = "setCustomProperties.(Ljava/util/Map;)V";
            // Converts the managed dictionary into a Java map local reference; the reference is
            // deleted after the call, and value is kept alive until then.
            var native_value = global::Android.Runtime.JavaDictionary<string, Java.Lang.Object>.ToLocalJniHandle (value);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_value);
                _members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
            } finally {
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
                global::System.GC.KeepAlive (value);
            }
        }
    }

    // Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.identity']/class[@name='ModuleIdentity']/method[@name='getInstallationId' and count(parameter)=0]"
    public unsafe string InstallationId {
        [Register ("getInstallationId", "()Ljava/lang/String;", "")]
        get {
            const string __id = "getInstallationId.()Ljava/lang/String;";
            var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
            return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
        }
        [Register ("setInstallationId", "(Ljava/lang/String;)V", "")]
        set {
            const string __id = "setInstallationId.(Ljava/lang/String;)V";
            // The managed string is copied into a new Java string, so nothing managed has to be
            // kept alive, unlike the dictionary setter.
            var native_value = JNIEnv.NewString (value);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_value);
                _members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
            } finally {
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
            }
        }
    }

    // Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.identity']/class[@name='ModuleIdentity']/method[@name='getModuleName' and count(parameter)=0]"
    public unsafe global::Salesforce.MarketingCloud.Android.Messages.MELLEVEX.Modules.ModuleIdentifier ModuleName {
        [Register ("getModuleName", "()Lcom/salesforce/marketingcloud/mellevex/modules/ModuleIdentifier;", "")]
        get {
            const string __id = "getModuleName.()Lcom/salesforce/marketingcloud/mellevex/modules/ModuleIdentifier;";
            var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
            // Wraps the returned module identifier object and takes over its local reference.
            return global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.Messages.MELLEVEX.Modules.ModuleIdentifier> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
        }
    }

    // Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.identity']/class[@name='ModuleIdentity']/method[@name='getProfileId' and count(parameter)=0]"
    public unsafe string ProfileId {
        [Register ("getProfileId", "()Ljava/lang/String;", "")]
        get {
            const string __id = "getProfileId.()Ljava/lang/String;";
            var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
            return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
        }
        [Register ("setProfileId", "(Ljava/lang/String;)V", "")]
        set {
            const string __id = "setProfileId.(Ljava/lang/String;)V";
            var native_value = JNIEnv.NewString (value);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_value);
                _members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
            } finally {
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
            }
        }
    }

    /// <summary>
    /// Cached delegate for Java-to-managed calls of customPropertiesToJson; it is built on the
    /// first request and reused after that.
    /// </summary>
    static Delegate? cb_customPropertiesToJson_Ljava_util_Map_;

    /// <summary>
    /// Named in the Register attribute on CustomPropertiesToJson, so the runtime calls it when it
    /// binds a managed subclass's native methods and routes Java calls to the managed override.
    /// </summary>
    private static Delegate GetCustomPropertiesToJson_Ljava_util_Map_Handler ()
    {
        if (cb_customPropertiesToJson_Ljava_util_Map_ == null)
            cb_customPropertiesToJson_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_CustomPropertiesToJson_Ljava_util_Map_);
        return cb_customPropertiesToJson_Ljava_util_Map_;

        static IntPtr n_CustomPropertiesToJson_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_customProperties)
        {
            // Both incoming references belong to the Java caller, so they are wrapped with
            // DoNotTransfer and never deleted here.
            ModuleIdentity __this = global::Java.Lang.Object.GetObject<ModuleIdentity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var customProperties = global::Android.Runtime.JavaDictionary<string, Java.Lang.Object>.FromJniHandle (native_customProperties, JniHandleOwnership.DoNotTransfer);
            // The JSON result is returned to Java as a new local reference; the ! on
            // customProperties only silences the nullable warning.
            return JNIEnv.ToLocalJniHandle (__this.CustomPropertiesToJson (customProperties!));
        }
    }

    // Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.identity']/class[@name='ModuleIdentity']/method[@name='customPropertiesToJson' and count(parameter)=1 and parameter[1][@type='java.util.Map']]"
    [Register ("customPropertiesToJson", "(Ljava/util/Map;)Lorg/json/JSONObject;", "GetCustomPropertiesToJson_Ljava_util_Map_Handler")]
    public abstract global::Org.Json.JSONObject CustomPropertiesToJson (JavaDictionary customProperties);

    // Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.identity']/class[@name='ModuleIdentity']/method[@name='toJson' and count(parameter)=0]"
    [Register ("toJson", "()Lorg/json/JSONObject;", "")]
    public unsafe global::Org.Json.JSONObject ToJson ()
    {
        const string __id = "toJson.()Lorg/json/JSONObject;";
        var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
        // Runs the Java class's own toJson without virtual dispatch and wraps the resulting
        // JSONObject.
        return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
    }
}

/// <summary>
/// Used for Java objects of this abstract type that reach managed code without a managed subclass;
/// it supplies the missing abstract member by calling into Java.
/// </summary>
[global::Android.Runtime.Register ("com/salesforce/marketingcloud/mellevex/components/identity/ModuleIdentity", DoNotGenerateAcw=true)]
internal class ModuleIdentityInvoker : ModuleIdentity {
	public ModuleIdentityInvoker(IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
	{
	}

	/// <summary>
	/// Separate table keyed to the invoker type, so ManagedPeerType reports ModuleIdentityInvoker
	/// rather than the abstract base.
	/// </summary>
	static readonly JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/salesforce/marketingcloud/mellevex/components/identity/ModuleIdentity", typeof (ModuleIdentityInvoker));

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

	// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.identity']/class[@name='ModuleIdentity']/method[@name='customPropertiesToJson' and count(parameter)=1 and parameter[1][@type='java.util.Map']]"
	[Register ("customPropertiesToJson", "(Ljava/util/Map;)Lorg/json/JSONObject;", "GetCustomPropertiesToJson_Ljava_util_Map_Handler")]
	public override unsafe global::Org.Json.JSONObject CustomPropertiesToJson (JavaDictionary customProperties)
	{
		// Local Java map built from the managed dictionary; it is released in the finally block
		// after the call.
		var __dictArray_customProperties = global::Android.Runtime.JavaDictionary<string, Java.Lang.Object>.ToLocalJniHandle (customProperties);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (__dictArray_customProperties);
			// Virtual dispatch: the Java object's own implementation of customPropertiesToJson
			// runs.
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("customPropertiesToJson.(Ljava/util/Map;)Lorg/json/JSONObject;", this, __args);
			// Unlike the base class getters, there is no ! here, so a Java null is returned as
			// null.
			return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			global::Android.Runtime.JNIEnv.DeleteLocalRef (__dictArray_customProperties);
			// Keeps the managed dictionary alive until Java has finished reading the converted
			// map.
			GC.KeepAlive (customProperties);
		}
	}

}
