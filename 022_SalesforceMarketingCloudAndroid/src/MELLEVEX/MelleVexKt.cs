/*
 * Registers the Java class MelleVexKt with the runtime so that Java instances of it can be wrapped
 * in a C# peer. It declares no callable members, so nothing on that class can be reached from C#
 * through this wrapper. It carries only the shared peer plumbing: the _members table, the class
 * handle, the threshold values and the internal constructor the runtime uses for wrapping.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Salesforce.MarketingCloud.Android.MELLEVEX
{
    [global::Android.Runtime.RegisterAttribute("com/salesforce/marketingcloud/mellevex/MelleVexKt", DoNotGenerateAcw=true)]
    public sealed class MelleVexKt : global::Java.Lang.Object
    {
        /// <summary>
        /// JNI class handle, read from the peer type held by _members.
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
        /// Only the runtime creates instances, when a Java reference needs a managed wrapper.
        /// </summary>
        internal MelleVexKt (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// Maps the JNI class name to this managed type; class_ref, JniPeerMembers and the
        /// threshold properties all read from it.
        /// </summary>
        static readonly JniPeerMembers _members =  new XAPeerMembers ("com/salesforce/marketingcloud/mellevex/MelleVexKt", typeof (MelleVexKt));
    }
}
