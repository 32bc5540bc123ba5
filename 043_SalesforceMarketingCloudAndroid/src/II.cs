/*
 * Wraps the Java class com/salesforce/marketingcloud/i, a ModuleIdentity subclass, so .NET code
 * can create it, call its static factory and turn custom properties into JSON. Every member goes
 * through the shared static _members descriptor, which names the Java class and resolves
 * constructors and methods by JNI signature. Each call converts its arguments to JNI handles,
 * invokes Java and wraps any returned object. A finally block then frees the local references and
 * keeps the managed arguments alive until the call returns. Callers that reach
 * CustomPropertiesToJson through the base type end up in the registered Java method.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Android.Content;
using Org.Json;
using Java.Util;
using Java.Interop;
using Salesforce.MarketingCloud.Android.MELLEVEX.Identity;
using Salesforce.MarketingCloud.Android.Registration;
using Android.App;
using Android.Net;

namespace Salesforce.MarketingCloud.Android
{
    /// <summary>
    /// DoNotGenerateAcw means no Java callable wrapper is generated; this type binds to the Java
    /// class that already ships in the SDK.
    /// </summary>
    [Register("com/salesforce/marketingcloud/i", DoNotGenerateAcw = true)]
    public sealed class II : Salesforce.MarketingCloud.Android.MELLEVEX.Identity.ModuleIdentity
    {
        /// <summary>
        /// Handle of the Java class object, taken from _members, for interop code that needs the
        /// class rather than an instance.
        /// </summary>
        internal static nint class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public override Java.Interop.JniPeerMembers JniPeerMembers
        {
            get
            {
                return _members;
            }
        }
        /// <summary>
        /// The base-class override simply forwards to the registered Java call below.
        /// </summary>
        public override Org.Json.JSONObject CustomPropertiesToJson(IDictionary<string, Java.Lang.Object> customProperties)
        {

            return UnsafeCustomPropertiesToJson(customProperties);
        }

        /// <summary>
        /// These two members report this wrapper's Java class and managed type to the base binding,
        /// which uses them when dispatching calls on the instance.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        protected override nint ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Used to wrap an existing Java instance; transfer says whether this wrapper takes over
        /// the given reference.
        /// </summary>
        internal II(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.salesforce.marketingcloud']/class[@name='i']/constructor[@name='i' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.salesforce.marketingcloud.registration.RegistrationManager'] and parameter[3][@type='kotlin.jvm.internal.DefaultConstructorMarker']]"
        [Register(".ctor", "(Ljava/lang/String;Lcom/salesforce/marketingcloud/registration/RegistrationManager;Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
        public unsafe II(string? p0, IRegistrationManager? p1, global::Kotlin.Jvm.Internal.DefaultConstructorMarker? p2) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // The base call passed no reference, so Handle is normally zero here. If it is already
            // set, a Java instance exists and no second one is created.
            if (Handle != IntPtr.Zero)
                return;
            // The string becomes a JNI local reference, which is why it is deleted in the finally
            // block.
            global::System.IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString((string?)p0);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                __args[0] = new JniArgumentValue(native_p0);
                // A null argument is passed to Java as a zero handle, which Java sees as null.
                __args[1] = new JniArgumentValue((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p1).Handle);
                __args[2] = new JniArgumentValue((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p2).Handle);
                // Start allocates the Java object for the runtime type, SetHandle binds this
                // wrapper to it, and only then does Finish run the Java constructor. Any callback
                // during construction can therefore find its managed peer.
                var __r = _members.InstanceMethods.StartCreateInstance("(Ljava/lang/String;Lcom/salesforce/marketingcloud/registration/RegistrationManager;Lkotlin/jvm/internal/DefaultConstructorMarker;)V", GetType(), __args);
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance("(Ljava/lang/String;Lcom/salesforce/marketingcloud/registration/RegistrationManager;Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this, __args);
            }
            finally
            {
                // Runs even if Java throws: frees the string's local reference, and the KeepAlive
                // calls stop the wrappers of p1 and p2 from being collected while their handles
                // are in use.
                JNIEnv.DeleteLocalRef(native_p0);
                GC.KeepAlive(p1);
                GC.KeepAlive(p2);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud']/class[@name='i']/method[@name='a' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.salesforce.marketingcloud.registration.RegistrationManager']]"
        [Register("a", "(Ljava/lang/String;Lcom/salesforce/marketingcloud/registration/RegistrationManager;)Lcom/salesforce/marketingcloud/mellevex/components/identity/ModuleIdentity;", "")]
        public static unsafe Salesforce.MarketingCloud.Android.MELLEVEX.Identity.ModuleIdentity? A(string? p0, IRegistrationManager? p1)
        {
            // Static factory that calls Java method a with the same string and registration
            // manager the constructor takes, and returns the result typed as the base
            // ModuleIdentity.
            global::System.IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString((string?)p0);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(native_p0);
                __args[1] = new JniArgumentValue((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p1).Handle);
                var __rm = _members.StaticMethods.InvokeObjectMethod("a.(Ljava/lang/String;Lcom/salesforce/marketingcloud/registration/RegistrationManager;)Lcom/salesforce/marketingcloud/mellevex/components/identity/ModuleIdentity;", __args);
                // GetObject wraps the returned local reference and takes ownership of it; a zero
                // handle comes back as null.
                return global::Java.Lang.Object.GetObject<Salesforce.MarketingCloud.Android.MELLEVEX.Identity.ModuleIdentity>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_p0);
                GC.KeepAlive(p1);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud']/class[@name='i']/method[@name='customPropertiesToJson' and count(parameter)=1 and parameter[1][@type='java.util.Map'] and parameter[1][@jni-type='java/util/Map']]"
        [Register("customPropertiesToJson", "(Ljava/util/Map;)Lorg/json/JSONObject;", "")]
        public unsafe global::Org.Json.JSONObject? UnsafeCustomPropertiesToJson(global::System.Collections.Generic.IDictionary<string, Java.Lang.Object>? p0)
        {
            const string __id = "customPropertiesToJson.(Ljava/util/Map;)Lorg/json/JSONObject;";
            // Converts the dictionary into a Java Map local reference for the call.
            var native_p0 = global::Android.Runtime.JavaDictionary<string, Java.Lang.Object>.ToLocalJniHandle(p0);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_p0);
                // Uses the abstract-method path, so the Java object's own customPropertiesToJson
                // implementation runs.
                var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, __args);
                return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Deletes the Map reference once Java has returned, and keeps p0 alive until then.
                JNIEnv.DeleteLocalRef(native_p0);
                global::System.GC.KeepAlive(p0);
            }
        }

        /// <summary>
        /// Created once for the type; it binds the Java class name to II and caches the member
        /// lookups used above.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/salesforce/marketingcloud/i", typeof(II));
    }
}
