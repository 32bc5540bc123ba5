/*
 * Lets managed code hold a Java object implementing the Request$Method annotation interface as
 * Request.IMethod. The constructor checks the handle's class, then keeps a global reference to the
 * object's actual class. Each public method looks up its Java method ID against that class on
 * first use and calls it on the handle. The static n_ functions run the other way: Java-to-managed
 * callbacks that find the managed peer and call its member, wrapped lazily into delegates by the
 * Get...Handler methods. Dispose drops the class reference before the base disposal.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;
using Java.Lang.Annotation;

namespace Salesforce.MarketingCloud.Android.MELLEVEX.Http
{
    public partial class Request
    {
        [Register("com/salesforce/marketingcloud/mellevex/components/http/Request$Method", DoNotGenerateAcw = true)]
        internal class IMethodInvoker : Java.Lang.Object, Request.IMethod
        {
            static readonly JniPeerMembers _members = new XAPeerMembers("com/salesforce/marketingcloud/mellevex/components/http/Request$Method", typeof(Request.IMethodInvoker));

            /// <summary>
            /// Global reference to this object's own class, not the interface; method IDs are
            /// looked up on it, and a local reference would expire once the constructor returns.
            /// </summary>
            IntPtr class_ref;

            /// <summary>
            /// Callback delegates are static, built once and shared; method IDs are per instance
            /// because they come from the per-instance class_ref.
            /// </summary>
            static Delegate cb_annotationType;
            IntPtr id_annotationType;
            static Delegate cb_equals_Ljava_lang_Object_;
            IntPtr id_equals_Ljava_lang_Object_;
            static Delegate cb_hashCode;
            IntPtr id_hashCode;
            static Delegate cb_toString;
            IntPtr id_toString;

            static IntPtr java_class_ref => _members.JniPeerType.PeerReference.Handle;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            public override JniPeerMembers JniPeerMembers => _members;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            protected override IntPtr ThresholdClass => class_ref;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            protected override Type ThresholdType => _members.ManagedPeerType;

            public static Request.IMethod GetObject(IntPtr handle, JniHandleOwnership transfer)
                => GetObject<Request.IMethod>(handle, transfer);

            /// <summary>
            /// Runs before the base constructor, so a handle whose object does not implement
            /// Request$Method is refused with an InvalidCastException naming its Java class instead
            /// of being wrapped.
            /// </summary>
            static IntPtr Validate(IntPtr handle)
            {
                if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
                    throw new InvalidCastException("Unable to convert instance of type '" + JNIEnv.GetClassNameFromInstance(handle) + "' to type 'com.salesforce.marketingcloud.mellevex.components.http.Request.Method'.");
                return handle;
            }

            /// <summary>
            /// Deletes the global class reference once and zeroes the field, so a repeated Dispose
            /// does not delete it twice; the base then releases the object handle.
            /// </summary>
            protected override void Dispose(bool disposing)
            {
                if (class_ref != IntPtr.Zero)
                    JNIEnv.DeleteGlobalRef(class_ref);
                class_ref = IntPtr.Zero;
                base.Dispose(disposing);
            }

            public IMethodInvoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
            {
                // GetObjectClass returns a local reference; it is promoted to a global one and the
                // local is deleted right away.
                IntPtr localClass = JNIEnv.GetObjectClass(Handle);
                class_ref = JNIEnv.NewGlobalRef(localClass);
                JNIEnv.DeleteLocalRef(localClass);
            }

            /// <summary>
            /// Finds the managed object for the Java this pointer without taking ownership, since
            /// Java still owns that reference, and views it as IAnnotation.
            /// </summary>
            static IAnnotation GetAnnotation(IntPtr jnienv, IntPtr native__this)
                => (IAnnotation)GetObject<Request.IMethod>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);

            static Delegate GetAnnotationTypeHandler()
            {
                // Built on first request and reused for every later registration.
                if (cb_annotationType == null)
                    cb_annotationType = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_AnnotationType));
                return cb_annotationType;
            }

            static IntPtr n_AnnotationType(IntPtr jnienv, IntPtr native__this)
                => JNIEnv.ToLocalJniHandle(GetAnnotation(jnienv, native__this).AnnotationType());

            public Java.Lang.Class AnnotationType()
            {
                // Looked up once per instance, then reused on later calls.
                if (id_annotationType == IntPtr.Zero)
                    id_annotationType = JNIEnv.GetMethodID(class_ref, "annotationType", "()Ljava/lang/Class;");
                return GetObject<Java.Lang.Class>(JNIEnv.CallObjectMethod(Handle, id_annotationType), JniHandleOwnership.TransferLocalRef);
            }

            static Delegate GetEquals_Ljava_lang_Object_Handler()
            {
                if (cb_equals_Ljava_lang_Object_ == null)
                    cb_equals_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_Z(n_Equals_Ljava_lang_Object_));
                return cb_equals_Ljava_lang_Object_;
            }

            static bool n_Equals_Ljava_lang_Object_(IntPtr jnienv, IntPtr native__this, IntPtr native_obj)
            {
                IAnnotation annotation = GetAnnotation(jnienv, native__this);
                // Wrapped without taking ownership because the argument reference still belongs to
                // the Java caller.
                Java.Lang.Object obj = GetObject<Java.Lang.Object>(native_obj, JniHandleOwnership.DoNotTransfer);
                return annotation.Equals(obj);
            }

            public unsafe bool Equals(Java.Lang.Object obj)
            {
                if (id_equals_Ljava_lang_Object_ == IntPtr.Zero)
                    id_equals_Ljava_lang_Object_ = JNIEnv.GetMethodID(class_ref, "equals", "(Ljava/lang/Object;)Z");
                JValue* args = stackalloc JValue[1];
                // A null obj becomes a null Java reference, so equals(null) still reaches Java.
                args[0] = new JValue(obj == null ? IntPtr.Zero : obj.Handle);
                return JNIEnv.CallBooleanMethod(Handle, id_equals_Ljava_lang_Object_, args);
            }

            static Delegate GetGetHashCodeHandler()
            {
                if (cb_hashCode == null)
                    cb_hashCode = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_GetHashCode));
                return cb_hashCode;
            }

            static int n_GetHashCode(IntPtr jnienv, IntPtr native__this)
                => GetAnnotation(jnienv, native__this).GetHashCode();

            public int GetHashCode()
            {
                if (id_hashCode == IntPtr.Zero)
                    id_hashCode = JNIEnv.GetMethodID(class_ref, "hashCode", "()I");
                // Calls Java hashCode on the handle, so the result is the Java object's hash, not
                // a managed one.
                return JNIEnv.CallIntMethod(Handle, id_hashCode);
            }

            static Delegate GetToStringHandler()
            {
                if (cb_toString == null)
                    cb_toString = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_ToString));
                return cb_toString;
            }

            static IntPtr n_ToString(IntPtr jnienv, IntPtr native__this)
                => JNIEnv.NewString(GetAnnotation(jnienv, native__this).ToString());

            public string ToString()
            {
                if (id_toString == IntPtr.Zero)
                    id_toString = JNIEnv.GetMethodID(class_ref, "toString", "()Ljava/lang/String;");
                // TransferLocalRef frees the returned string reference once it is converted.
                return JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle, id_toString), JniHandleOwnership.TransferLocalRef);
            }
        }
    }
}
