/*
 * Binds the Java class com/salesforce/marketingcloud/a, which carries the SDK's build constants: a
 * false flag, the package name "com.salesforce.marketingcloud", the build type "release", the
 * number 248010000 and the version string "8.1.5". Because these are C# consts, their values are
 * compiled into any assembly that reads them, so a change here reaches callers only after they are
 * rebuilt. The rest of the class is the usual peer plumbing: a shared _members descriptor, a
 * constructor that wraps an existing instance, and a no-argument constructor that creates a new
 * Java instance.
 */
using System;
using Android.Runtime;
using Android.App;
using Android.Content;
using Android.Graphics;
using Org.Json;
using Android.Net;
using Java.Util;
using Java.Interop;
using Salesforce.MarketingCloud.Android.Events;
using Salesforce.MarketingCloud.Android.MELLEVEX.Identity;
using Salesforce.MarketingCloud.Android.Registration;
namespace Salesforce.MarketingCloud.Android
{
    /// <summary>
    /// DoNotGenerateAcw binds this type to the existing Java class instead of generating one.
    /// </summary>
    [Register("com/salesforce/marketingcloud/a", DoNotGenerateAcw = true)]
    public sealed class AA : Java.Lang.Object
    {
        // Metadata.xml XPath field reference: path="/api/package[@name='com.salesforce.marketingcloud']/class[@name='a']/field[@name='a']"
        [Register("a")]
        public const bool A = false;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.salesforce.marketingcloud']/class[@name='a']/field[@name='b']"
        [Register("b")]
        public const string B = "com.salesforce.marketingcloud";

        // Metadata.xml XPath field reference: path="/api/package[@name='com.salesforce.marketingcloud']/class[@name='a']/field[@name='c']"
        [Register("c")]
        public const string C = "release";

        // Metadata.xml XPath field reference: path="/api/package[@name='com.salesforce.marketingcloud']/class[@name='a']/field[@name='d']"
        [Register("d")]
        public const int D = 248010000;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.salesforce.marketingcloud']/class[@name='a']/field[@name='e']"
        [Register("e")]
        public const string E = "8.1.5";
        /// <summary>
        /// Java class handle resolved from _members, for interop code that needs the class itself.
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
        /// Wraps an existing Java instance; transfer decides whether this wrapper owns the
        /// reference.
        /// </summary>
        internal AA(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.salesforce.marketingcloud']/class[@name='a']/constructor[@name='a' and count(parameter)=0]"
        [Register(".ctor", "()V", "")]
        public unsafe AA() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // The base call passed a zero reference, so a non-zero Handle means an instance is
            // already bound and none is created.
            if (Handle != IntPtr.Zero)
                return;
            // A null argument array fits the "()V" signature. The handle is set between Start and
            // Finish so the wrapper is bound before the Java constructor runs.
            var __r = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
            SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("()V", this, null);
        }
        /// <summary>
        /// Shared descriptor tying the Java class name to AA; every handle and constructor call
        /// above goes through it.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/salesforce/marketingcloud/a", typeof(AA));
    }
}
