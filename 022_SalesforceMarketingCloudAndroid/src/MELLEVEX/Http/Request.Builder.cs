/*
 * Wraps the Java builder that assembles a Request. A caller makes one with the parameterless
 * constructor, calls setters that each invoke the Java method non-virtually and wrap the builder
 * Java returns, then calls Build to get a Request. One- and two-string setters share
 * InvokeWithString and InvokeWithStrings, which create Java strings and delete them after the
 * call; the list and primitive setters marshal their arguments inline. All builder state is held
 * by the Java object, so the managed side keeps only its handle.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Salesforce.MarketingCloud.Android.MELLEVEX.Http
{
    public partial class Request
    {
        [Register("com/salesforce/marketingcloud/mellevex/components/http/Request$Builder", DoNotGenerateAcw = true)]
        public sealed class Builder : Java.Lang.Object
        {
            /// <summary>
            /// Keys passed to _members below must match the Java method name and JNI signature
            /// exactly, or the lookup fails at call time.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers("com/salesforce/marketingcloud/mellevex/components/http/Request$Builder", typeof(Request.Builder));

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
            /// Used by the runtime when a Java builder handle is returned and needs a managed
            /// wrapper, as in every setter's GetObject call.
            /// </summary>
            internal Builder(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            [Register(".ctor", "()V", "")]
            public unsafe Builder() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                const string signature = "()V";
                // A non-zero handle here means the runtime is already binding this wrapper to an
                // existing Java object, so no second Java instance must be created.
                if (Handle != IntPtr.Zero)
                    return;

                // Creation is split in two: StartCreateInstance yields the Java object, SetHandle
                // binds it to this wrapper, and FinishCreateInstance completes construction on
                // that bound handle, so the SetHandle step must stay between them.
                JniObjectReference instance = _members.InstanceMethods.StartCreateInstance(signature, GetType(), null);
                SetHandle(instance.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(signature, this, null);
            }

            /// <summary>
            /// Passes key then value through InvokeWithStrings; what happens with a key already
            /// present is decided by the Java method.
            /// </summary>
            [Register("addOrReplaceHeader", "(Ljava/lang/String;Ljava/lang/String;)Lcom/salesforce/marketingcloud/mellevex/components/http/Request$Builder;", "")]
            public Request.Builder AddOrReplaceHeader(string key, string value)
                => InvokeWithStrings("addOrReplaceHeader.(Ljava/lang/String;Ljava/lang/String;)Lcom/salesforce/marketingcloud/mellevex/components/http/Request$Builder;", key, value);

            [Register("build", "()Lcom/salesforce/marketingcloud/mellevex/components/http/Request;", "")]
            public unsafe Request Build()
            {
                // The returned Request is wrapped with ownership of its local reference, so the
                // wrapper releases it.
                JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("build.()Lcom/salesforce/marketingcloud/mellevex/components/http/Request;", this, null);
                return GetObject<Request>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }

            [Register("connectionTimeout", "(I)Lcom/salesforce/marketingcloud/mellevex/components/http/Request$Builder;", "")]
            public unsafe Request.Builder ConnectionTimeout(int connectionTimeout)
            {
                // An int needs no conversion or cleanup, so only the stack argument buffer is
                // needed, unlike the string setters.
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(connectionTimeout);
                JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("connectionTimeout.(I)Lcom/salesforce/marketingcloud/mellevex/components/http/Request$Builder;", this, args);
                return GetObject<Request.Builder>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }

            [Register("headers", "(Ljava/util/List;)Lcom/salesforce/marketingcloud/mellevex/components/http/Request$Builder;", "")]
            public unsafe Request.Builder Headers(IList<string> headers)
            {
                // Turns the managed list into a Java list local reference; finally deletes it, and
                // GC.KeepAlive keeps headers reachable until the Java call has returned.
                IntPtr nativeHeaders = JavaList<string>.ToLocalJniHandle(headers);
                try
                {
                    JniArgumentValue* args = stackalloc JniArgumentValue[1];
                    args[0] = new JniArgumentValue(nativeHeaders);
                    JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("headers.(Ljava/util/List;)Lcom/salesforce/marketingcloud/mellevex/components/http/Request$Builder;", this, args);
                    return GetObject<Request.Builder>(result.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(nativeHeaders);
                    GC.KeepAlive(headers);
                }
            }

            /// <summary>
            /// Any string is forwarded unchecked; the Request constants such as Request.Post are
            /// the values this expects.
            /// </summary>
            [Register("method", "(Ljava/lang/String;)Lcom/salesforce/marketingcloud/mellevex/components/http/Request$Builder;", "")]
            public Request.Builder Method(string method)
                => InvokeWithString("method.(Ljava/lang/String;)Lcom/salesforce/marketingcloud/mellevex/components/http/Request$Builder;", method);

            [Register("name", "(Ljava/lang/String;)Lcom/salesforce/marketingcloud/mellevex/components/http/Request$Builder;", "")]
            public Request.Builder Name(string name)
                => InvokeWithString("name.(Ljava/lang/String;)Lcom/salesforce/marketingcloud/mellevex/components/http/Request$Builder;", name);

            [Register("rateLimit", "(J)Lcom/salesforce/marketingcloud/mellevex/components/http/Request$Builder;", "")]
            public unsafe Request.Builder RateLimit(long seconds)
            {
                // Passed as a 64-bit jlong, the same width Request.RateLimit later reads back.
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(seconds);
                JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("rateLimit.(J)Lcom/salesforce/marketingcloud/mellevex/components/http/Request$Builder;", this, args);
                return GetObject<Request.Builder>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }

            [Register("requestBody", "(Ljava/lang/String;)Lcom/salesforce/marketingcloud/mellevex/components/http/Request$Builder;", "")]
            public Request.Builder RequestBody(string requestBody)
                => InvokeWithString("requestBody.(Ljava/lang/String;)Lcom/salesforce/marketingcloud/mellevex/components/http/Request$Builder;", requestBody);

            [Register("tag", "(Ljava/lang/String;)Lcom/salesforce/marketingcloud/mellevex/components/http/Request$Builder;", "")]
            public Request.Builder Tag(string tag)
                => InvokeWithString("tag.(Ljava/lang/String;)Lcom/salesforce/marketingcloud/mellevex/components/http/Request$Builder;", tag);

            [Register("url", "(Ljava/lang/String;)Lcom/salesforce/marketingcloud/mellevex/components/http/Request$Builder;", "")]
            public Request.Builder Url(string url)
                => InvokeWithString("url.(Ljava/lang/String;)Lcom/salesforce/marketingcloud/mellevex/components/http/Request$Builder;", url);

            /// <summary>
            /// Distinguished from the one-argument Url only by the JNI signature in its key;
            /// baseUrl goes first and path second, and Java decides how they combine.
            /// </summary>
            [Register("url", "(Ljava/lang/String;Ljava/lang/String;)Lcom/salesforce/marketingcloud/mellevex/components/http/Request$Builder;", "")]
            public Request.Builder Url(string baseUrl, string path)
                => InvokeWithStrings("url.(Ljava/lang/String;Ljava/lang/String;)Lcom/salesforce/marketingcloud/mellevex/components/http/Request$Builder;", baseUrl, path);

            /// <summary>
            /// Common path for one-string setters: creates a Java string for value, calls the
            /// method named by methodId, wraps the returned builder with ownership of its local
            /// reference, and always deletes the argument reference.
            /// </summary>
            unsafe Request.Builder InvokeWithString(string methodId, string value)
            {
                IntPtr nativeValue = JNIEnv.NewString(value);
                try
                {
                    JniArgumentValue* args = stackalloc JniArgumentValue[1];
                    args[0] = new JniArgumentValue(nativeValue);
                    JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod(methodId, this, args);
                    return GetObject<Request.Builder>(result.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(nativeValue);
                }
            }

            unsafe Request.Builder InvokeWithStrings(string methodId, string first, string second)
            {
                IntPtr nativeFirst = JNIEnv.NewString(first);
                IntPtr nativeSecond = JNIEnv.NewString(second);
                try
                {
                    // Slot order has to match the Java signature: first then second, for example
                    // key then value in AddOrReplaceHeader, or baseUrl then path in Url.
                    JniArgumentValue* args = stackalloc JniArgumentValue[2];
                    args[0] = new JniArgumentValue(nativeFirst);
                    args[1] = new JniArgumentValue(nativeSecond);
                    JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod(methodId, this, args);
                    return GetObject<Request.Builder>(result.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                    // Both argument references are deleted whether the call returned or threw.
                    JNIEnv.DeleteLocalRef(nativeFirst);
                    JNIEnv.DeleteLocalRef(nativeSecond);
                }
            }
        }
    }
}
