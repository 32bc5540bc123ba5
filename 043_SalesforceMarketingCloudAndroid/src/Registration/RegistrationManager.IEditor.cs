/*
 * Lets managed code call a Java object that implements the registration editor, and lets Java call
 * a managed implementation of the same interface. IEditorInvoker wraps a Java handle: its
 * constructor checks the handle's type and keeps a global reference to the object's class. Each
 * editing method looks up its Java method ID against that class on first use, converts its
 * arguments to JNI values, calls the method and wraps the editor that comes back. Every method
 * except Commit returns an editor, so calls chain until Commit returns the Java boolean. The
 * static handler getters and n_ methods run the other way, turning Java arguments into managed
 * ones for a managed editor.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Salesforce.MarketingCloud.Android.Registration
{
    public partial interface IRegistrationManager
    {

        // Metadata.xml XPath interface reference: path="/api/package[@name='com.salesforce.marketingcloud.registration']/interface[@name='RegistrationManager.Editor']"
        [global::Android.Runtime.RegisterAttribute ("com/salesforce/marketingcloud/registration/RegistrationManager$Editor", DoNotGenerateAcw=true)]
        internal partial class IEditorInvoker : global::Java.Lang.Object, global::Salesforce.MarketingCloud.Android.Registration.IRegistrationManager.IEditor {

            /// <summary>
            /// Peer metadata for the Java editor interface, shared by every invoker; JniPeerMembers
            /// hands it to the runtime, and its peer type supplies the interface class handle that
            /// Validate checks against.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/registration/RegistrationManager$Editor", typeof (IEditorInvoker));

            /// <summary>
            /// Handle of the editor interface class, used here only by Validate to test that a
            /// handle implements the interface; it differs from class_ref, which holds the wrapped
            /// object's own class.
            /// </summary>
            static IntPtr java_class_ref {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                get { return _members; }
            }

            /// <summary>
            /// Reports the wrapped object's own class rather than the interface class, so its value
            /// depends on the constructor having filled class_ref.
            /// </summary>
            protected override IntPtr ThresholdClass {
                get { return class_ref; }
            }

            /// <summary>
            /// Managed type recorded in the peer metadata, which for these members is
            /// IEditorInvoker.
            /// </summary>
            protected override global::System.Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Global reference to the Java class of the wrapped object; the constructor creates
            /// it, and Dispose deletes it and resets it to zero. Every method ID below is resolved
            /// against this class, so the lookups need it to be set.
            /// </summary>
            IntPtr class_ref;

            /// <summary>
            /// Maps a raw handle to its managed editor peer; transfer tells the runtime whether the
            /// returned peer takes over the caller's reference or leaves it with the caller.
            /// </summary>
            public static global::Salesforce.MarketingCloud.Android.Registration.IRegistrationManager.IEditor GetObject (IntPtr handle, JniHandleOwnership transfer)
            {
                return global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.Registration.IRegistrationManager.IEditor> (handle, transfer)!;
            }

            /// <summary>
            /// Runs inside the base constructor call, so a handle of the wrong type is rejected
            /// before any wrapper state is built; when the check passes, the handle is returned
            /// unchanged.
            /// </summary>
            static IntPtr Validate (IntPtr handle)
            {
                // The error message puts the handle's actual Java class name next to the expected
                // editor interface name.
                if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                    throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                            JNIEnv.GetClassNameFromInstance (handle), "com.salesforce.marketingcloud.registration.RegistrationManager.Editor"));
                return handle;
            }

            /// <summary>
            /// Releases the class reference before the base disposal so that no global reference is
            /// left behind once the peer is gone.
            /// </summary>
            protected override void Dispose (bool disposing)
            {
                if (this.class_ref != IntPtr.Zero)
                    JNIEnv.DeleteGlobalRef (this.class_ref);
                // Zeroing the field makes a second Dispose skip the delete instead of freeing the
                // same global reference twice.
                this.class_ref = IntPtr.Zero;
                base.Dispose (disposing);
            }

            /// <summary>
            /// Validate runs first through the base call; by the time the body runs, Handle is
            /// usable, and the body turns its class into a long-lived reference.
            /// </summary>
            public IEditorInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
            {
                // GetObjectClass gives a local reference, which is valid only during the current
                // native call, so it is promoted to a global reference and the local one is freed
                // straight away.
                IntPtr __class_ref = JNIEnv.GetObjectClass (Handle);
                this.class_ref = JNIEnv.NewGlobalRef (__class_ref);
                JNIEnv.DeleteLocalRef (__class_ref);
            }

            /// <summary>
            /// Delegate for the addTag callback, kept in a static field so later requests reuse it
            /// and the delegate stays reachable while Java may call it.
            /// </summary>
            static Delegate? cb_addTag_Ljava_lang_String_;
#pragma warning disable 0169
            /// <summary>
            /// Named by the connector string in the Register attribute on IEditor.AddTag; it
            /// returns the delegate through which Java calls on a managed editor reach
            /// n_AddTag_Ljava_lang_String_.
            /// </summary>
            static Delegate GetAddTag_Ljava_lang_String_Handler ()
            {
                // Built on first request; the delegate type matches n_AddTag's shape: the JNI
                // environment, the object and one reference argument in, and one reference out.
                if (cb_addTag_Ljava_lang_String_ == null)
                    cb_addTag_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_AddTag_Ljava_lang_String_);
                return cb_addTag_Ljava_lang_String_;
            }

            /// <summary>
            /// Entry point from Java: converts the native arguments to managed values, calls AddTag
            /// on the managed editor and hands the returned editor back as a JNI handle.
            /// </summary>
            static IntPtr n_AddTag_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                // DoNotTransfer leaves ownership of the Java this reference with the caller, since
                // that reference lives only for this call.
                global::Salesforce.MarketingCloud.Android.Registration.IRegistrationManager.IEditor __this = global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.Registration.IRegistrationManager.IEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                // Copies the Java string into a managed string; the argument reference stays owned
                // by the caller.
                string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
                // ToLocalJniHandle makes a fresh local reference for the result, and the Java
                // caller receives it as the method's return value.
                return JNIEnv.ToLocalJniHandle (__this.AddTag (p0));
            }
#pragma warning restore 0169

            /// <summary>
            /// Method ID for addTag, cached per instance after the first lookup; zero means it has
            /// not been looked up yet.
            /// </summary>
            IntPtr id_addTag_Ljava_lang_String_;
            /// <summary>
            /// Calls addTag on the wrapped Java editor and returns the editor it gives back, which
            /// allows chains such as AddTag("a").AddTag("b").Commit().
            /// </summary>
            public unsafe global::Salesforce.MarketingCloud.Android.Registration.IRegistrationManager.IEditor AddTag (string? p0)
            {
                // The lookup uses class_ref, the object's own class, and the full JNI signature,
                // so it matches only the one-string overload that returns an Editor.
                if (id_addTag_Ljava_lang_String_ == IntPtr.Zero)
                    id_addTag_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "addTag", "(Ljava/lang/String;)Lcom/salesforce/marketingcloud/registration/RegistrationManager$Editor;");
                // Creates a Java string as a local reference that this method owns and deletes
                // after the call.
                IntPtr native_p0 = JNIEnv.NewString (p0);
                // One JValue for each Java parameter, allocated on the stack, so nothing is left
                // to free when the method returns.
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (native_p0);
                // TransferLocalRef gives the returned local reference to the wrapper, so it is not
                // deleted here.
                var __rm = global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.Registration.IRegistrationManager.IEditor> (JNIEnv.CallObjectMethod (Handle, id_addTag_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef)!;
                // The argument string is deleted only after the call and the wrapping have
                // finished, because Java reads it during the call.
                JNIEnv.DeleteLocalRef (native_p0);
                return __rm;
            }

            /// <summary>
            /// Cached delegate for the Iterable overload of addTags; it is kept apart from the
            /// array overload's delegate because the two Java signatures differ.
            /// </summary>
            static Delegate? cb_addTags_Ljava_lang_Iterable_;
#pragma warning disable 0169
            static Delegate GetAddTags_Ljava_lang_Iterable_Handler ()
            {
                if (cb_addTags_Ljava_lang_Iterable_ == null)
                    cb_addTags_Ljava_lang_Iterable_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_AddTags_Ljava_lang_Iterable_);
                return cb_addTags_Ljava_lang_Iterable_;
            }

            /// <summary>
            /// Turns the Java Iterable into its managed peer without taking ownership, then
            /// forwards it to the managed AddTags overload that takes an IIterable.
            /// </summary>
            static IntPtr n_AddTags_Ljava_lang_Iterable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                global::Salesforce.MarketingCloud.Android.Registration.IRegistrationManager.IEditor __this = global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.Registration.IRegistrationManager.IEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                global::Java.Lang.IIterable p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.IIterable> (native_p0, JniHandleOwnership.DoNotTransfer)!;
                return JNIEnv.ToLocalJniHandle (__this.AddTags (p0));
            }
#pragma warning restore 0169

            IntPtr id_addTags_Ljava_lang_Iterable_;
            /// <summary>
            /// Passes the caller's existing Java object, so no new reference is created and nothing
            /// needs deleting afterwards.
            /// </summary>
            public unsafe global::Salesforce.MarketingCloud.Android.Registration.IRegistrationManager.IEditor AddTags (global::Java.Lang.IIterable? p0)
            {
                if (id_addTags_Ljava_lang_Iterable_ == IntPtr.Zero)
                    id_addTags_Ljava_lang_Iterable_ = JNIEnv.GetMethodID (class_ref, "addTags", "(Ljava/lang/Iterable;)Lcom/salesforce/marketingcloud/registration/RegistrationManager$Editor;");
                JValue* __args = stackalloc JValue [1];
                // A null iterable is sent as a zero handle, which Java receives as null; any other
                // value is cast to Java.Lang.Object so its handle can be read.
                __args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                // The chained editor is wrapped as in AddTag, with the wrapper taking over the
                // result's local reference.
                return global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.Registration.IRegistrationManager.IEditor> (JNIEnv.CallObjectMethod (Handle, id_addTags_Ljava_lang_Iterable_, __args), JniHandleOwnership.TransferLocalRef)!;
            }

            /// <summary>
            /// Cached delegate for the String[] overload of addTags.
            /// </summary>
            static Delegate? cb_addTags_arrayLjava_lang_String_;
#pragma warning disable 0169
            static Delegate GetAddTags_arrayLjava_lang_String_Handler ()
            {
                if (cb_addTags_arrayLjava_lang_String_ == null)
                    cb_addTags_arrayLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_AddTags_arrayLjava_lang_String_);
                return cb_addTags_arrayLjava_lang_String_;
            }

            /// <summary>
            /// Java-to-managed entry for the String[] overload; unlike the string and Iterable
            /// forms, it also writes the array back afterwards.
            /// </summary>
            static IntPtr n_AddTags_arrayLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                global::Salesforce.MarketingCloud.Android.Registration.IRegistrationManager.IEditor __this = global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.Registration.IRegistrationManager.IEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                // GetArray copies the Java array's elements into a new managed string array, so
                // edits to it do not reach Java on their own.
                string?[]? p0 = (string?[]?) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (string));
                var __ret = JNIEnv.ToLocalJniHandle (__this.AddTags (p0));
                // After the managed call, the managed array's contents are copied back into the
                // Java array so the Java caller sees any changes; this step is skipped when the
                // array is null.
                if (p0 != null) JNIEnv.CopyArray (p0, native_p0);
                return __ret;
            }
#pragma warning restore 0169

            IntPtr id_addTags_arrayLjava_lang_String_;
            /// <summary>
            /// Sends the tags as a new Java String[]; for AddTags("x", "y") the params array holds
            /// two elements, and so does the Java array built from it.
            /// </summary>
            public unsafe global::Salesforce.MarketingCloud.Android.Registration.IRegistrationManager.IEditor AddTags (params string?[]? p0)
            {
                if (id_addTags_arrayLjava_lang_String_ == IntPtr.Zero)
                    id_addTags_arrayLjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "addTags", "([Ljava/lang/String;)Lcom/salesforce/marketingcloud/registration/RegistrationManager$Editor;");
                // NewArray builds a Java array with the same elements, as a local reference that
                // this method owns.
                IntPtr native_p0 = JNIEnv.NewArray (p0);
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (native_p0);
                var __rm = global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.Registration.IRegistrationManager.IEditor> (JNIEnv.CallObjectMethod (Handle, id_addTags_arrayLjava_lang_String_, __args), JniHandleOwnership.TransferLocalRef)!;
                // Cleanup happens only inside this null check: the Java array's contents are
                // copied back into p0, so changes made by Java show up in the caller's array, and
                // then the local reference is freed.
                if (p0 != null) {
                    JNIEnv.CopyArray (native_p0, p0);
                    JNIEnv.DeleteLocalRef (native_p0);
                }
                return __rm;
            }

            /// <summary>
            /// Cached delegate for the clearAttribute callback, built on first request by the
            /// getter below.
            /// </summary>
            static Delegate? cb_clearAttribute_Ljava_lang_String_;
#pragma warning disable 0169
            static Delegate GetClearAttribute_Ljava_lang_String_Handler ()
            {
                if (cb_clearAttribute_Ljava_lang_String_ == null)
                    cb_clearAttribute_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_ClearAttribute_Ljava_lang_String_);
                return cb_clearAttribute_Ljava_lang_String_;
            }

            /// <summary>
            /// Java-to-managed entry for ClearAttribute; the attribute name arrives as a Java
            /// string reference.
            /// </summary>
            static IntPtr n_ClearAttribute_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                global::Salesforce.MarketingCloud.Android.Registration.IRegistrationManager.IEditor __this = global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.Registration.IRegistrationManager.IEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                // The name is copied into a managed string without taking over the argument
                // reference.
                string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
                return JNIEnv.ToLocalJniHandle (__this.ClearAttribute (p0));
            }
#pragma warning restore 0169

            IntPtr id_clearAttribute_Ljava_lang_String_;
            /// <summary>
            /// Clears one named attribute on the wrapped Java editor and returns the editor for
            /// chaining; the name travels as a temporary Java string.
            /// </summary>
            public unsafe global::Salesforce.MarketingCloud.Android.Registration.IRegistrationManager.IEditor ClearAttribute (string? p0)
            {
                // Looked up once per instance against the object's own class.
                if (id_clearAttribute_Ljava_lang_String_ == IntPtr.Zero)
                    id_clearAttribute_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "clearAttribute", "(Ljava/lang/String;)Lcom/salesforce/marketingcloud/registration/RegistrationManager$Editor;");
                IntPtr native_p0 = JNIEnv.NewString (p0);
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (native_p0);
                var __rm = global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.Registration.IRegistrationManager.IEditor> (JNIEnv.CallObjectMethod (Handle, id_clearAttribute_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef)!;
                // Freed only after the result has been wrapped, since Java reads the name during
                // the call.
                JNIEnv.DeleteLocalRef (native_p0);
                return __rm;
            }

            /// <summary>
            /// Cached delegate for the Iterable overload of clearAttributes.
            /// </summary>
            static Delegate? cb_clearAttributes_Ljava_lang_Iterable_;
#pragma warning disable 0169
            static Delegate GetClearAttributes_Ljava_lang_Iterable_Handler ()
            {
                if (cb_clearAttributes_Ljava_lang_Iterable_ == null)
                    cb_clearAttributes_Ljava_lang_Iterable_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_ClearAttributes_Ljava_lang_Iterable_);
                return cb_clearAttributes_Ljava_lang_Iterable_;
            }

            /// <summary>
            /// Forwards a Java Iterable of names to the managed ClearAttributes overload that takes
            /// an IIterable, without taking ownership of either reference.
            /// </summary>
            static IntPtr n_ClearAttributes_Ljava_lang_Iterable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                global::Salesforce.MarketingCloud.Android.Registration.IRegistrationManager.IEditor __this = global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.Registration.IRegistrationManager.IEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                global::Java.Lang.IIterable p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.IIterable> (native_p0, JniHandleOwnership.DoNotTransfer)!;
                return JNIEnv.ToLocalJniHandle (__this.ClearAttributes (p0));
            }
#pragma warning restore 0169

            IntPtr id_clearAttributes_Ljava_lang_Iterable_;
            /// <summary>
            /// Clears every attribute named in the iterable; the caller's Java object is passed as
            /// it is, so no reference is created or freed here.
            /// </summary>
            public unsafe global::Salesforce.MarketingCloud.Android.Registration.IRegistrationManager.IEditor ClearAttributes (global::Java.Lang.IIterable? p0)
            {
                if (id_clearAttributes_Ljava_lang_Iterable_ == IntPtr.Zero)
                    id_clearAttributes_Ljava_lang_Iterable_ = JNIEnv.GetMethodID (class_ref, "clearAttributes", "(Ljava/lang/Iterable;)Lcom/salesforce/marketingcloud/registration/RegistrationManager$Editor;");
                JValue* __args = stackalloc JValue [1];
                // A null iterable becomes a zero handle, which Java sees as null.
                __args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                return global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.Registration.IRegistrationManager.IEditor> (JNIEnv.CallObjectMethod (Handle, id_clearAttributes_Ljava_lang_Iterable_, __args), JniHandleOwnership.TransferLocalRef)!;
            }

            /// <summary>
            /// Cached delegate for the String[] overload of clearAttributes.
            /// </summary>
            static Delegate? cb_clearAttributes_arrayLjava_lang_String_;
#pragma warning disable 0169
            static Delegate GetClearAttributes_arrayLjava_lang_String_Handler ()
            {
                if (cb_clearAttributes_arrayLjava_lang_String_ == null)
                    cb_clearAttributes_arrayLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_ClearAttributes_arrayLjava_lang_String_);
                return cb_clearAttributes_arrayLjava_lang_String_;
            }

            /// <summary>
            /// Java-to-managed entry for the array form; the names are copied into a managed array
            /// before the call and written back after it.
            /// </summary>
            static IntPtr n_ClearAttributes_arrayLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                global::Salesforce.MarketingCloud.Android.Registration.IRegistrationManager.IEditor __this = global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.Registration.IRegistrationManager.IEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                string?[]? p0 = (string?[]?) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (string));
                var __ret = JNIEnv.ToLocalJniHandle (__this.ClearAttributes (p0));
                // Writes any changes the managed editor made to the names back into the Java
                // array; skipped when the array is null.
                if (p0 != null) JNIEnv.CopyArray (p0, native_p0);
                return __ret;
            }
#pragma warning restore 0169

            IntPtr id_clearAttributes_arrayLjava_lang_String_;
            /// <summary>
            /// Clears the attributes named in the params array; ClearAttributes("a", "b") sends a
            /// two-element Java String[].
            /// </summary>
            public unsafe global::Salesforce.MarketingCloud.Android.Registration.IRegistrationManager.IEditor ClearAttributes (params string?[]? p0)
            {
                if (id_clearAttributes_arrayLjava_lang_String_ == IntPtr.Zero)
                    id_clearAttributes_arrayLjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "clearAttributes", "([Ljava/lang/String;)Lcom/salesforce/marketingcloud/registration/RegistrationManager$Editor;");
                // New local Java array holding copies of the names, owned by this method.
                IntPtr native_p0 = JNIEnv.NewArray (p0);
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (native_p0);
                var __rm = global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.Registration.IRegistrationManager.IEditor> (JNIEnv.CallObjectMethod (Handle, id_clearAttributes_arrayLjava_lang_String_, __args), JniHandleOwnership.TransferLocalRef)!;
                // As in AddTags, the copy-back and the deletion of the Java array happen only when
                // p0 is not null.
                if (p0 != null) {
                    JNIEnv.CopyArray (native_p0, p0);
                    JNIEnv.DeleteLocalRef (native_p0);
                }
                return __rm;
            }

            /// <summary>
            /// Cached delegate for the clearTags callback.
            /// </summary>
            static Delegate? cb_clearTags;
#pragma warning disable 0169
            static Delegate GetClearTagsHandler ()
            {
                // The delegate type fits n_ClearTags, which takes only the environment and this
                // and returns a reference.
                if (cb_clearTags == null)
                    cb_clearTags = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ClearTags);
                return cb_clearTags;
            }

            /// <summary>
            /// Java-to-managed entry for ClearTags; with no arguments, only the this reference
            /// needs converting.
            /// </summary>
            static IntPtr n_ClearTags (IntPtr jnienv, IntPtr native__this)
            {
                global::Salesforce.MarketingCloud.Android.Registration.IRegistrationManager.IEditor __this = global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.Registration.IRegistrationManager.IEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                return JNIEnv.ToLocalJniHandle (__this.ClearTags ());
            }
#pragma warning restore 0169

            IntPtr id_clearTags;
            /// <summary>
            /// Removes every tag through the wrapped Java editor and returns the editor for
            /// chaining.
            /// </summary>
            public unsafe global::Salesforce.MarketingCloud.Android.Registration.IRegistrationManager.IEditor ClearTags ()
            {
                if (id_clearTags == IntPtr.Zero)
                    id_clearTags = JNIEnv.GetMethodID (class_ref, "clearTags", "()Lcom/salesforce/marketingcloud/registration/RegistrationManager$Editor;");
                // With no parameters, CallObjectMethod is called without an argument array.
                return global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.Registration.IRegistrationManager.IEditor> (JNIEnv.CallObjectMethod (Handle, id_clearTags), JniHandleOwnership.TransferLocalRef)!;
            }

            /// <summary>
            /// Cached delegate for the commit callback.
            /// </summary>
            static Delegate? cb_commit;
#pragma warning disable 0169
            static Delegate GetCommitHandler ()
            {
                // The delegate type fits n_Commit, which returns a bool instead of a reference.
                if (cb_commit == null)
                    cb_commit = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_Commit);
                return cb_commit;
            }

            /// <summary>
            /// The managed result goes back to Java as a plain boolean, with no handle conversion.
            /// </summary>
            static bool n_Commit (IntPtr jnienv, IntPtr native__this)
            {
                global::Salesforce.MarketingCloud.Android.Registration.IRegistrationManager.IEditor __this = global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.Registration.IRegistrationManager.IEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                return __this.Commit ();
            }
#pragma warning restore 0169

            IntPtr id_commit;
            /// <summary>
            /// The one editor method that does not return an editor, so it ends a chain; the Java
            /// boolean is returned as it is.
            /// </summary>
            public unsafe bool Commit ()
            {
                if (id_commit == IntPtr.Zero)
                    id_commit = JNIEnv.GetMethodID (class_ref, "commit", "()Z");
                // CallBooleanMethod reads the boolean directly, so there is no reference to wrap
                // or free.
                return JNIEnv.CallBooleanMethod (Handle, id_commit);
            }

            /// <summary>
            /// Cached delegate for the removeTag callback.
            /// </summary>
            static Delegate? cb_removeTag_Ljava_lang_String_;
#pragma warning disable 0169
            static Delegate GetRemoveTag_Ljava_lang_String_Handler ()
            {
                if (cb_removeTag_Ljava_lang_String_ == null)
                    cb_removeTag_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_RemoveTag_Ljava_lang_String_);
                return cb_removeTag_Ljava_lang_String_;
            }

            /// <summary>
            /// Java-to-managed entry for RemoveTag, converting the tag from a Java string.
            /// </summary>
            static IntPtr n_RemoveTag_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                global::Salesforce.MarketingCloud.Android.Registration.IRegistrationManager.IEditor __this = global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.Registration.IRegistrationManager.IEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
                return JNIEnv.ToLocalJniHandle (__this.RemoveTag (p0));
            }
#pragma warning restore 0169

            IntPtr id_removeTag_Ljava_lang_String_;
            /// <summary>
            /// Removes one tag through the wrapped Java editor and returns the editor for chaining.
            /// </summary>
            public unsafe global::Salesforce.MarketingCloud.Android.Registration.IRegistrationManager.IEditor RemoveTag (string? p0)
            {
                if (id_removeTag_Ljava_lang_String_ == IntPtr.Zero)
                    id_removeTag_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "removeTag", "(Ljava/lang/String;)Lcom/salesforce/marketingcloud/registration/RegistrationManager$Editor;");
                // The tag travels as a temporary local Java string owned by this method.
                IntPtr native_p0 = JNIEnv.NewString (p0);
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (native_p0);
                var __rm = global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.Registration.IRegistrationManager.IEditor> (JNIEnv.CallObjectMethod (Handle, id_removeTag_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef)!;
                // Deleted after the call, once Java has finished reading the tag.
                JNIEnv.DeleteLocalRef (native_p0);
                return __rm;
            }

            /// <summary>
            /// Cached delegate for the Iterable overload of removeTags.
            /// </summary>
            static Delegate? cb_removeTags_Ljava_lang_Iterable_;
#pragma warning disable 0169
            static Delegate GetRemoveTags_Ljava_lang_Iterable_Handler ()
            {
                if (cb_removeTags_Ljava_lang_Iterable_ == null)
                    cb_removeTags_Ljava_lang_Iterable_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_RemoveTags_Ljava_lang_Iterable_);
                return cb_removeTags_Ljava_lang_Iterable_;
            }

            /// <summary>
            /// Forwards the Java Iterable of tags to the managed RemoveTags overload without taking
            /// ownership.
            /// </summary>
            static IntPtr n_RemoveTags_Ljava_lang_Iterable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                global::Salesforce.MarketingCloud.Android.Registration.IRegistrationManager.IEditor __this = global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.Registration.IRegistrationManager.IEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                global::Java.Lang.IIterable p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.IIterable> (native_p0, JniHandleOwnership.DoNotTransfer)!;
                return JNIEnv.ToLocalJniHandle (__this.RemoveTags (p0));
            }
#pragma warning restore 0169

            IntPtr id_removeTags_Ljava_lang_Iterable_;
            /// <summary>
            /// Removes every tag in the iterable; the existing Java object is passed, so nothing is
            /// created or freed here.
            /// </summary>
            public unsafe global::Salesforce.MarketingCloud.Android.Registration.IRegistrationManager.IEditor RemoveTags (global::Java.Lang.IIterable? p0)
            {
                if (id_removeTags_Ljava_lang_Iterable_ == IntPtr.Zero)
                    id_removeTags_Ljava_lang_Iterable_ = JNIEnv.GetMethodID (class_ref, "removeTags", "(Ljava/lang/Iterable;)Lcom/salesforce/marketingcloud/registration/RegistrationManager$Editor;");
                JValue* __args = stackalloc JValue [1];
                // A null iterable is passed to Java as a zero handle.
                __args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                return global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.Registration.IRegistrationManager.IEditor> (JNIEnv.CallObjectMethod (Handle, id_removeTags_Ljava_lang_Iterable_, __args), JniHandleOwnership.TransferLocalRef)!;
            }

            /// <summary>
            /// Cached delegate for the String[] overload of removeTags.
            /// </summary>
            static Delegate? cb_removeTags_arrayLjava_lang_String_;
#pragma warning disable 0169
            static Delegate GetRemoveTags_arrayLjava_lang_String_Handler ()
            {
                if (cb_removeTags_arrayLjava_lang_String_ == null)
                    cb_removeTags_arrayLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_RemoveTags_arrayLjava_lang_String_);
                return cb_removeTags_arrayLjava_lang_String_;
            }

            /// <summary>
            /// Java-to-managed entry for the array form of RemoveTags.
            /// </summary>
            static IntPtr n_RemoveTags_arrayLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                global::Salesforce.MarketingCloud.Android.Registration.IRegistrationManager.IEditor __this = global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.Registration.IRegistrationManager.IEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                string?[]? p0 = (string?[]?) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (string));
                var __ret = JNIEnv.ToLocalJniHandle (__this.RemoveTags (p0));
                // Copies any changes made by the managed editor back into the Java array; skipped
                // for a null array.
                if (p0 != null) JNIEnv.CopyArray (p0, native_p0);
                return __ret;
            }
#pragma warning restore 0169

            IntPtr id_removeTags_arrayLjava_lang_String_;
            /// <summary>
            /// Removes the tags in the params array; RemoveTags("a") sends a one-element Java
            /// String[].
            /// </summary>
            public unsafe global::Salesforce.MarketingCloud.Android.Registration.IRegistrationManager.IEditor RemoveTags (params string?[]? p0)
            {
                if (id_removeTags_arrayLjava_lang_String_ == IntPtr.Zero)
                    id_removeTags_arrayLjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "removeTags", "([Ljava/lang/String;)Lcom/salesforce/marketingcloud/registration/RegistrationManager$Editor;");
                // New local Java array holding copies of the tags, owned by this method.
                IntPtr native_p0 = JNIEnv.NewArray (p0);
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (native_p0);
                var __rm = global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.Registration.IRegistrationManager.IEditor> (JNIEnv.CallObjectMethod (Handle, id_removeTags_arrayLjava_lang_String_, __args), JniHandleOwnership.TransferLocalRef)!;
                // When p0 is not null, Java's view of the array is copied back into it before the
                // local reference is freed.
                if (p0 != null) {
                    JNIEnv.CopyArray (native_p0, p0);
                    JNIEnv.DeleteLocalRef (native_p0);
                }
                return __rm;
            }

            /// <summary>
            /// Cached delegate for the setAttribute callback.
            /// </summary>
            static Delegate? cb_setAttribute_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
            static Delegate GetSetAttribute_Ljava_lang_String_Ljava_lang_String_Handler ()
            {
                // The delegate type fits n_SetAttribute, which takes two reference arguments after
                // the environment and this.
                if (cb_setAttribute_Ljava_lang_String_Ljava_lang_String_ == null)
                    cb_setAttribute_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_SetAttribute_Ljava_lang_String_Ljava_lang_String_);
                return cb_setAttribute_Ljava_lang_String_Ljava_lang_String_;
            }

            /// <summary>
            /// Java-to-managed entry for SetAttribute; both the name and the value arrive as Java
            /// strings.
            /// </summary>
            static IntPtr n_SetAttribute_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
            {
                global::Salesforce.MarketingCloud.Android.Registration.IRegistrationManager.IEditor __this = global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.Registration.IRegistrationManager.IEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                // Name and value are each copied into managed strings, in parameter order.
                string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
                string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer)!;
                return JNIEnv.ToLocalJniHandle (__this.SetAttribute (p0, p1));
            }
#pragma warning restore 0169

            IntPtr id_setAttribute_Ljava_lang_String_Ljava_lang_String_;
            /// <summary>
            /// Sets attribute p0 to value p1 on the wrapped Java editor and returns the editor;
            /// SetAttribute("k", "v") sends "k" first and "v" second.
            /// </summary>
            public unsafe global::Salesforce.MarketingCloud.Android.Registration.IRegistrationManager.IEditor SetAttribute (string? p0, string? p1)
            {
                if (id_setAttribute_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
                    id_setAttribute_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setAttribute", "(Ljava/lang/String;Ljava/lang/String;)Lcom/salesforce/marketingcloud/registration/RegistrationManager$Editor;");
                // Two temporary Java strings, both owned by this method.
                IntPtr native_p0 = JNIEnv.NewString (p0);
                IntPtr native_p1 = JNIEnv.NewString (p1);
                // The argument order in this array must follow the Java signature: the name at
                // index 0, the value at index 1.
                JValue* __args = stackalloc JValue [2];
                __args [0] = new JValue (native_p0);
                __args [1] = new JValue (native_p1);
                var __rm = global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.Registration.IRegistrationManager.IEditor> (JNIEnv.CallObjectMethod (Handle, id_setAttribute_Ljava_lang_String_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef)!;
                // Both strings are freed after the call.
                JNIEnv.DeleteLocalRef (native_p0);
                JNIEnv.DeleteLocalRef (native_p1);
                return __rm;
            }

            /// <summary>
            /// Cached delegate for the setContactKey callback.
            /// </summary>
            static Delegate? cb_setContactKey_Ljava_lang_String_;
#pragma warning disable 0169
            static Delegate GetSetContactKey_Ljava_lang_String_Handler ()
            {
                if (cb_setContactKey_Ljava_lang_String_ == null)
                    cb_setContactKey_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetContactKey_Ljava_lang_String_);
                return cb_setContactKey_Ljava_lang_String_;
            }

            /// <summary>
            /// Java-to-managed entry for SetContactKey.
            /// </summary>
            static IntPtr n_SetContactKey_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                global::Salesforce.MarketingCloud.Android.Registration.IRegistrationManager.IEditor __this = global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.Registration.IRegistrationManager.IEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
                return JNIEnv.ToLocalJniHandle (__this.SetContactKey (p0));
            }
#pragma warning restore 0169

            IntPtr id_setContactKey_Ljava_lang_String_;
            /// <summary>
            /// Sets the contact key through the wrapped Java editor and returns the editor for
            /// chaining.
            /// </summary>
            public unsafe global::Salesforce.MarketingCloud.Android.Registration.IRegistrationManager.IEditor SetContactKey (string? p0)
            {
                if (id_setContactKey_Ljava_lang_String_ == IntPtr.Zero)
                    id_setContactKey_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setContactKey", "(Ljava/lang/String;)Lcom/salesforce/marketingcloud/registration/RegistrationManager$Editor;");
                // The key travels as a temporary local Java string.
                IntPtr native_p0 = JNIEnv.NewString (p0);
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (native_p0);
                var __rm = global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.Registration.IRegistrationManager.IEditor> (JNIEnv.CallObjectMethod (Handle, id_setContactKey_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef)!;
                // Freed once the call and the wrapping are done.
                JNIEnv.DeleteLocalRef (native_p0);
                return __rm;
            }

            /// <summary>
            /// Cached delegate for the setSignedString callback.
            /// </summary>
            static Delegate? cb_setSignedString_Ljava_lang_String_;
#pragma warning disable 0169
            static Delegate GetSetSignedString_Ljava_lang_String_Handler ()
            {
                if (cb_setSignedString_Ljava_lang_String_ == null)
                    cb_setSignedString_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetSignedString_Ljava_lang_String_);
                return cb_setSignedString_Ljava_lang_String_;
            }

            /// <summary>
            /// Java-to-managed entry for SetSignedString.
            /// </summary>
            static IntPtr n_SetSignedString_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                global::Salesforce.MarketingCloud.Android.Registration.IRegistrationManager.IEditor __this = global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.Registration.IRegistrationManager.IEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
                return JNIEnv.ToLocalJniHandle (__this.SetSignedString (p0));
            }
#pragma warning restore 0169

            IntPtr id_setSignedString_Ljava_lang_String_;
            /// <summary>
            /// Sets the signed string through the wrapped Java editor and returns the editor for
            /// chaining.
            /// </summary>
            public unsafe global::Salesforce.MarketingCloud.Android.Registration.IRegistrationManager.IEditor SetSignedString (string? p0)
            {
                if (id_setSignedString_Ljava_lang_String_ == IntPtr.Zero)
                    id_setSignedString_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setSignedString", "(Ljava/lang/String;)Lcom/salesforce/marketingcloud/registration/RegistrationManager$Editor;");
                // The value travels as a temporary local Java string.
                IntPtr native_p0 = JNIEnv.NewString (p0);
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (native_p0);
                var __rm = global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.Registration.IRegistrationManager.IEditor> (JNIEnv.CallObjectMethod (Handle, id_setSignedString_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef)!;
                // Freed after the call, before the chained editor is returned.
                JNIEnv.DeleteLocalRef (native_p0);
                return __rm;
            }

        }
    }
}
