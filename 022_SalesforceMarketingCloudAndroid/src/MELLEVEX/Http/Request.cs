/*
 * Exposes a Java HTTP request object to .NET as read-only properties, plus one writable tag. Each
 * getter calls its Java getter non-virtually through the shared _members table, keyed by a
 * "name.signature" string. String results go through GetStringValue, which converts the returned
 * reference and releases it. No public constructor exists here: instances only wrap an existing
 * Java handle, such as the one Request.Builder.Build returns.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Salesforce.MarketingCloud.Android.MELLEVEX.Http
{
    [Register("com/salesforce/marketingcloud/mellevex/components/http/Request", DoNotGenerateAcw = true)]
    public sealed partial class Request : Java.Lang.Object
    {
        /// <summary>
        /// HTTP method names as plain string constants, each registered against the Java field of
        /// the same name; these are the values meant for Request.Builder.Method.
        /// </summary>
        [Register("GET")]
        public const string Get = "GET";

        [Register("PATCH")]
        public const string Patch = "PATCH";

        [Register("POST")]
        public const string Post = "POST";

        [Register("PUT")]
        public const string Put = "PUT";

        /// <summary>
        /// Copied into callers at compile time, so it has to stay equal to the Java field
        /// RESPONSE_REQUEST_FAILED it is registered against.
        /// </summary>
        [Register("RESPONSE_REQUEST_FAILED")]
        public const int ResponseRequestFailed = -100;

        /// <summary>
        /// One table per class, built once from the Java class path; every call below finds its
        /// method here by the "name.signature" key, so a wrong key fails only when that member is
        /// first used.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/salesforce/marketingcloud/mellevex/components/http/Request", typeof(Request));

        internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers => _members;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override Type ThresholdType => _members.ManagedPeerType;

        /// <summary>
        /// Wraps an existing Java object; transfer decides whether this wrapper takes over the
        /// handle.
        /// </summary>
        internal Request(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Read from the Java object on every access; nothing is cached on the managed side.
        /// </summary>
        public unsafe int ConnectionTimeout
        {
            [Register("getConnectionTimeout", "()I", "")]
            get => _members.InstanceMethods.InvokeNonvirtualInt32Method("getConnectionTimeout.()I", this, null);
        }

        public unsafe IList<string> Headers
        {
            [Register("getHeaders", "()Ljava/util/List;", "")]
            get
            {
                JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("getHeaders.()Ljava/util/List;", this, null);
                // TransferLocalRef hands the returned local reference to the list wrapper, so it
                // is released by that wrapper and not leaked here.
                return JavaList<string>.FromJniHandle(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        public unsafe string Method
        {
            [Register("getMethod", "()Ljava/lang/String;", "")]
            get => GetStringValue("getMethod.()Ljava/lang/String;");
        }

        public unsafe string Name
        {
            [Register("getName", "()Ljava/lang/String;", "")]
            get => GetStringValue("getName.()Ljava/lang/String;");
        }

        /// <summary>
        /// Java long read as-is; the builder's RateLimit names the matching argument seconds.
        /// </summary>
        public unsafe long RateLimit
        {
            [Register("getRateLimit", "()J", "")]
            get => _members.InstanceMethods.InvokeNonvirtualInt64Method("getRateLimit.()J", this, null);
        }

        public unsafe string RequestBody
        {
            [Register("getRequestBody", "()Ljava/lang/String;", "")]
            get => GetStringValue("getRequestBody.()Ljava/lang/String;");
        }

        public unsafe string Tag
        {
            [Register("getTag", "()Ljava/lang/String;", "")]
            get => GetStringValue("getTag.()Ljava/lang/String;");
            [Register("setTag", "(Ljava/lang/String;)V", "")]
            set
            {
                // The managed string becomes a new Java local reference, which finally deletes
                // even when setTag throws.
                IntPtr nativeValue = JNIEnv.NewString(value);
                try
                {
                    // The single argument slot lives on the stack for this call only, which is why
                    // the property is marked unsafe.
                    JniArgumentValue* args = stackalloc JniArgumentValue[1];
                    args[0] = new JniArgumentValue(nativeValue);
                    _members.InstanceMethods.InvokeNonvirtualVoidMethod("setTag.(Ljava/lang/String;)V", this, args);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(nativeValue);
                }
            }
        }

        public unsafe string Url
        {
            [Register("getUrl", "()Ljava/lang/String;", "")]
            get => GetStringValue("getUrl.()Ljava/lang/String;");
        }

        /// <summary>
        /// Shared path for every string getter: calls the named no-argument Java method, then
        /// converts the returned local reference while taking ownership, so it is freed after
        /// conversion.
        /// </summary>
        unsafe string GetStringValue(string methodId)
        {
            JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod(methodId, this, null);
            return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
        }
    }
}
