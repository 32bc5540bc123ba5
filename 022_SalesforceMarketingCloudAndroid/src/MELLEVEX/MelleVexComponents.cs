/*
 * Exposes a Java components object to C# as a sealed wrapper whose properties and methods each
 * forward one call across JNI to the matching Java getter or factory. Every member goes through
 * the shared static _members table, which resolves the Java class and caches method IDs by their
 * name-and-signature strings. Returned Java objects are wrapped with GetObject and returned
 * strings converted with JNIEnv.GetString, both taking ownership of the local reference. Instances
 * come only from the Java side, through the internal handle constructor.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Salesforce.MarketingCloud.Android.MELLEVEX
{
    [global::Android.Runtime.RegisterAttribute("com/salesforce/marketingcloud/mellevex/MelleVexComponents", DoNotGenerateAcw=true)]
    public sealed class MelleVexComponents : global::Java.Lang.Object
    {
        /// <summary>
        /// Bound to the Java TAG field. As a const, its value is copied into calling assemblies
        /// when they are built, so a change here reaches callers only after they rebuild.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("TAG")]
        [global::System.ObsoleteAttribute("deprecated")]
        public const string Tag = (string) "MelleVexComponents";
        /// <summary>
        /// JNI handle of the Java class, read from the peer type that _members resolved.
        /// </summary>
        internal static new nint class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        [global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override nint ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Called by the runtime to wrap an existing Java instance; transfer says whether the
        /// wrapper takes over, copies or only borrows javaReference. There is no public
        /// constructor, so C# code gets instances only from Java.
        /// </summary>
        internal MelleVexComponents (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// Keyed by the JNI class name. Each method ID is cached on first use, under the id string
        /// passed to InstanceMethods.
        /// </summary>
        static readonly JniPeerMembers _members =  new XAPeerMembers ("com/salesforce/marketingcloud/mellevex/MelleVexComponents", typeof (MelleVexComponents));

        public unsafe Salesforce.MarketingCloud.Android.MELLEVEX.Components.Behaviors.IBehaviorManager BehaviorManager {
            [global::Android.Runtime.Register ("getBehaviorManager", "()Lcom/salesforce/marketingcloud/mellevex/components/behaviors/BehaviorManager;", "")]
            get {
                // InvokeNonvirtualObjectMethod calls Java's getBehaviorManager as defined on this
                // exact class, bypassing overrides. With TransferLocalRef, GetObject releases the
                // local reference once it has found or made the managed wrapper, and a Java null
                // handle comes back as null.
                return global::Java.Lang.Object.GetObject<Salesforce.MarketingCloud.Android.MELLEVEX.Components.Behaviors.IBehaviorManager> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getBehaviorManager.()Lcom/salesforce/marketingcloud/mellevex/components/behaviors/BehaviorManager;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        public unsafe Salesforce.MarketingCloud.Android.MELLEVEX.Components.Encryption.EncryptionManager EncryptionManager {
            [global::Android.Runtime.Register ("getEncryptionManager", "()Lcom/salesforce/marketingcloud/mellevex/components/encryption/EncryptionManager;", "")]
            get {
                return global::Java.Lang.Object.GetObject<Salesforce.MarketingCloud.Android.MELLEVEX.Components.Encryption.EncryptionManager> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getEncryptionManager.()Lcom/salesforce/marketingcloud/mellevex/components/encryption/EncryptionManager;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        public unsafe Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.EventManager EventManager {
            [global::Android.Runtime.Register ("getEventManager", "()Lcom/salesforce/marketingcloud/mellevex/components/events/EventManager;", "")]
            get {
                return global::Java.Lang.Object.GetObject<Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.EventManager> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getEventManager.()Lcom/salesforce/marketingcloud/mellevex/components/events/EventManager;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        public unsafe Salesforce.MarketingCloud.Android.MELLEVEX.Utils.SdkExecutors? Executors {
            [global::Android.Runtime.Register ("getExecutors", "()Lcom/salesforce/marketingcloud/mellevex/components/utils/SdkExecutors;", "")]
            get {
                // Declared nullable: when Java returns null, GetObject yields null, so callers
                // must check before using the executors.
                var __ret = global::Java.Lang.Object.GetObject<Salesforce.MarketingCloud.Android.MELLEVEX.Utils.SdkExecutors> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getExecutors.()Lcom/salesforce/marketingcloud/mellevex/components/utils/SdkExecutors;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
                return __ret;
            }
        }

        public unsafe Salesforce.MarketingCloud.Android.MELLEVEX.Identity.Identity Identity {
            [global::Android.Runtime.Register ("getIdentity", "()Lcom/salesforce/marketingcloud/mellevex/components/identity/Identity;", "")]
            get {
                return global::Java.Lang.Object.GetObject<Salesforce.MarketingCloud.Android.MELLEVEX.Identity.Identity> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getIdentity.()Lcom/salesforce/marketingcloud/mellevex/components/identity/Identity;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        public unsafe string ModuleApplicationId {
            [global::Android.Runtime.Register ("getModuleApplicationId", "()Ljava/lang/String;", "")]
            get {
                // JNIEnv.GetString copies the Java string into a .NET string and frees the local
                // reference. A null Java string yields null.
                return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getModuleApplicationId.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        public unsafe string? RegistrationId {
            [global::Android.Runtime.Register ("getRegistrationId", "()Ljava/lang/String;", "")]
            get {
                // Nullable: GetString returns null when the Java getter returns null, so callers
                // must check.
                var __ret = JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getRegistrationId.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
                return __ret;
            }
        }

        public unsafe Salesforce.MarketingCloud.Android.MELLEVEX.Storage.StorageManager StorageManager {
            [global::Android.Runtime.Register ("getStorageManager", "()Lcom/salesforce/marketingcloud/mellevex/components/storage/StorageManager;", "")]
            get {
                return global::Java.Lang.Object.GetObject<Salesforce.MarketingCloud.Android.MELLEVEX.Storage.StorageManager> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getStorageManager.()Lcom/salesforce/marketingcloud/mellevex/components/storage/StorageManager;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Each call invokes Java's createNetworkManager afresh, and the wrapper keeps no copy, so
        /// callers get whatever object Java returns for that call.
        /// </summary>
        [global::Android.Runtime.Register ("createNetworkManager", "()Lcom/salesforce/marketingcloud/mellevex/components/http/NetworkManager;", "")]
        public unsafe Salesforce.MarketingCloud.Android.MELLEVEX.Http.NetworkManager CreateNetworkManager ()
        {
            return global::Java.Lang.Object.GetObject<Salesforce.MarketingCloud.Android.MELLEVEX.Http.NetworkManager> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("createNetworkManager.()Lcom/salesforce/marketingcloud/mellevex/components/http/NetworkManager;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
        }

        [global::Android.Runtime.Register ("createNetworkManager", "(Lcom/salesforce/marketingcloud/mellevex/components/http/Authenticator;)Lcom/salesforce/marketingcloud/mellevex/components/http/NetworkManager;", "")]
        public unsafe Salesforce.MarketingCloud.Android.MELLEVEX.Http.NetworkManager CreateNetworkManager (Salesforce.MarketingCloud.Android.MELLEVEX.Http.Authenticator? authenticator)
        {
            // The method name plus JNI signature picks this overload rather than the no-argument
            // createNetworkManager when the method ID is looked up.
            const string __id = "createNetworkManager.(Lcom/salesforce/marketingcloud/mellevex/components/http/Authenticator;)Lcom/salesforce/marketingcloud/mellevex/components/http/NetworkManager;";
            try {
                // One argument slot on the stack, with no heap allocation. It lives until this
                // method returns, which covers the Java call that reads it.
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // A null authenticator is passed as IntPtr.Zero, which Java receives as null.
                // Otherwise the JNI handle of its Java peer is passed.
                __args [0] = new JniArgumentValue ((authenticator == null) ? IntPtr.Zero : ((global::Java.Lang.Object) authenticator).Handle);
                var __r = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
                return global::Java.Lang.Object.GetObject<Salesforce.MarketingCloud.Android.MELLEVEX.Http.NetworkManager> (__r.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // Keeps the authenticator's managed peer reachable until the Java call has
                // finished, so the collector cannot finalize it and release its handle while Java
                // may still be reading it. Being in finally, this runs even if the call throws.
                GC.KeepAlive (authenticator);
            }
        }
    }
}
