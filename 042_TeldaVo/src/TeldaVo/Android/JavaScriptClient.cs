/*
 * Presents an existing Java class to .NET as a sealed wrapper in which every member forwards
 * exactly one call over JNI to the Java object it wraps. All members share the static _members
 * table, which looks up each Java method by an id string of the form "name.signature" and invokes
 * it on this instance. Getters turn the returned Java references into .NET strings, booleans or
 * JSONObject wrappers, and release those references as they do so. Methods that take text turn
 * each .NET string into a JNI local reference, pass it in a stack-allocated argument array, and
 * delete it in a finally block. Instances come only from the runtime wrapping a Java object it
 * already holds, because the only constructor takes a raw handle.
 */
using Android.Runtime;
using Java.Interop;

namespace TeldaVo.Android
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.localytics.androidx']/class[@name='JavaScriptClient']"
    [global::Android.Runtime.Register("com/localytics/androidx/JavaScriptClient", DoNotGenerateAcw = true)]
    public sealed class JavaScriptClient : global::Java.Lang.Object
    {
        /// <summary>
        /// One lookup table for the whole class, bound to the JNI class name, so that string must
        /// match the Java class exactly or nothing below can resolve. It resolves the method ids
        /// behind each __id string and caches them. Because the field is static, every instance and
        /// every thread shares the same table.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/localytics/androidx/JavaScriptClient", typeof(JavaScriptClient));

        /// <summary>
        /// Raw JNI handle of the Java class, read from _members on every access. The peer type
        /// keeps ownership of this handle, so callers must use it without deleting it.
        /// </summary>
        internal static new nint class_ref
        {
            get
            {
                // Reads the same handle that ThresholdClass returns below, so the two always
                // agree.
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get
            {
                return _members;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override nint ThresholdClass
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType
        {
            get
            {
                // ManagedPeerType is the typeof(JavaScriptClient) given to _members, so this
                // always names this class.
                return _members.ManagedPeerType;
            }
        }

        /// <summary>
        /// The runtime calls this to wrap a Java object it already holds, and transfer says whether
        /// the wrapper takes over the given reference, copies it, or leaves it alone. The
        /// constructor is internal and there is no other, so code outside this assembly cannot
        /// create the Java object and only receives instances that already exist.
        /// </summary>
        internal JavaScriptClient(nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.localytics.androidx']/class[@name='JavaScriptClient']/method[@name='getCampaign' and count(parameter)=0]"
        public unsafe string Campaign
        {
            // Each read makes a new JNI call and nothing is cached, so two reads in a row can
            // return different values and a loop over this property pays for the crossing every
            // time.
            [global::Android.Runtime.Register("getCampaign", "()Ljava/lang/String;", "")]
            get
            {
                // The id joins the Java method name to its JNI signature: "()Ljava/lang/String;"
                // means no arguments and a String result. If either part stops matching the Java
                // class, the lookup fails when the property is first read, not at build time.
                const string __id = "getCampaign.()Ljava/lang/String;";
                // The argument pointer is null because the Java getter takes no arguments. The
                // call returns a local reference, and the next line takes ownership of it.
                var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, null);
                // With TransferLocalRef, GetString copies the characters and then deletes the
                // local reference, so nothing is left in the thread's local reference table. A
                // null Java result comes back as null.
                return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }
        // Metadata.xml XPath method reference: path="/api/package[@name='com.localytics.androidx']/class[@name='JavaScriptClient']/method[@name='getCampaignAsJson' and count(parameter)=0]"
        public unsafe global::Org.Json.JSONObject? CampaignAsJson
        {
            // Follows the same path as Campaign, but the result stays a live Java JSONObject
            // instead of being copied into .NET text.
            [global::Android.Runtime.Register("getCampaignAsJson", "()Lorg/json/JSONObject;", "")]
            get
            {
                const string __id = "getCampaignAsJson.()Lorg/json/JSONObject;";
                var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, null);
                // GetObject returns the managed wrapper for the reference, reusing one that
                // already exists for the same Java object. TransferLocalRef hands it the local
                // reference, and a null Java result gives null, as the nullable return type
                // allows.
                return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }
        // Metadata.xml XPath method reference: path="/api/package[@name='com.localytics.androidx']/class[@name='JavaScriptClient']/method[@name='getCreative' and count(parameter)=0]"
        public unsafe string Creative
        {
            // Text form of the creative, read the same way as Campaign. CreativeAsJson below
            // returns the same read as a JSONObject.
            [global::Android.Runtime.Register("getCreative", "()Ljava/lang/String;", "")]
            get
            {
                const string __id = "getCreative.()Ljava/lang/String;";
                var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, null);
                return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }
        // Metadata.xml XPath method reference: path="/api/package[@name='com.localytics.androidx']/class[@name='JavaScriptClient']/method[@name='getCreativeAsJson' and count(parameter)=0]"
        public unsafe global::Org.Json.JSONObject? CreativeAsJson
        {
            // JSONObject counterpart of Creative, wrapped by GetObject as CampaignAsJson is.
            [global::Android.Runtime.Register("getCreativeAsJson", "()Lorg/json/JSONObject;", "")]
            get
            {
                const string __id = "getCreativeAsJson.()Lorg/json/JSONObject;";
                var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, null);
                return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }
        // Metadata.xml XPath method reference: path="/api/package[@name='com.localytics.androidx']/class[@name='JavaScriptClient']/method[@name='getCustomDimensions' and count(parameter)=0]"
        public unsafe string CustomDimensions
        {
            // Returns all dimensions as one Java string in a single call. GetCustomDimension
            // fetches a single dimension by index.
            [global::Android.Runtime.Register("getCustomDimensions", "()Ljava/lang/String;", "")]
            get
            {
                const string __id = "getCustomDimensions.()Ljava/lang/String;";
                var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, null);
                return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }
        // Metadata.xml XPath method reference: path="/api/package[@name='com.localytics.androidx']/class[@name='JavaScriptClient']/method[@name='getEventAttributes' and count(parameter)=0]"
        public unsafe string EventAttributes
        {
            // Read fresh on each access like the other string getters. The text is passed through
            // without being parsed here.
            [global::Android.Runtime.Register("getEventAttributes", "()Ljava/lang/String;", "")]
            get
            {
                const string __id = "getEventAttributes.()Ljava/lang/String;";
                var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, null);
                return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }
        // Metadata.xml XPath method reference: path="/api/package[@name='com.localytics.androidx']/class[@name='JavaScriptClient']/method[@name='getIdentifiers' and count(parameter)=0]"
        public unsafe string Identifiers
        {
            // All identifiers come back as one string. GetIdentifier looks up one value by key
            // through a separate Java method.
            [global::Android.Runtime.Register("getIdentifiers", "()Ljava/lang/String;", "")]
            get
            {
                const string __id = "getIdentifiers.()Ljava/lang/String;";
                var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, null);
                return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }
        // Metadata.xml XPath method reference: path="/api/package[@name='com.localytics.androidx']/class[@name='JavaScriptClient']/method[@name='getJavaScriptBridge' and count(parameter)=0]"
        public unsafe string JavaScriptBridge
        {
            // Returns text produced on the Java side. This wrapper neither inspects nor runs it
            // and only converts it to a .NET string.
            [global::Android.Runtime.Register("getJavaScriptBridge", "()Ljava/lang/String;", "")]
            get
            {
                const string __id = "getJavaScriptBridge.()Ljava/lang/String;";
                var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, null);
                return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }
        // Metadata.xml XPath method reference: path="/api/package[@name='com.localytics.androidx']/class[@name='JavaScriptClient']/method[@name='getLibraryVersion' and count(parameter)=0]"
        public unsafe string LibraryVersion
        {
            // Read through JNI on every access, the same as the other getters, even though the
            // value comes from the Java library.
            [global::Android.Runtime.Register("getLibraryVersion", "()Ljava/lang/String;", "")]
            get
            {
                const string __id = "getLibraryVersion.()Ljava/lang/String;";
                var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, null);
                return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }
        // Metadata.xml XPath method reference: path="/api/package[@name='com.localytics.androidx']/class[@name='JavaScriptClient']/method[@name='getLocationAuthorizationStatus' and count(parameter)=0]"
        public unsafe bool LocationAuthorizationStatus
        {
            // The boolean getters use the primitive invoke path. The jboolean returns directly as
            // a .NET bool, so there is no reference to release and no null case.
            [global::Android.Runtime.Register("getLocationAuthorizationStatus", "()Z", "")]
            get
            {
                const string __id = "getLocationAuthorizationStatus.()Z";
                var __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod(__id, this, null);
                // The value is returned as is. No conversion step or ownership transfer is needed
                // for a primitive.
                return __rm;
            }
        }
        // Metadata.xml XPath method reference: path="/api/package[@name='com.localytics.androidx']/class[@name='JavaScriptClient']/method[@name='getLocationBackgroundAuthorizationStatus' and count(parameter)=0]"
        public unsafe bool LocationBackgroundAuthorizationStatus
        {
            // Same primitive path as LocationAuthorizationStatus, but through a separate Java
            // getter.
            [global::Android.Runtime.Register("getLocationBackgroundAuthorizationStatus", "()Z", "")]
            get
            {
                const string __id = "getLocationBackgroundAuthorizationStatus.()Z";
                var __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod(__id, this, null);
                return __rm;
            }
        }
        // Metadata.xml XPath method reference: path="/api/package[@name='com.localytics.androidx']/class[@name='JavaScriptClient']/method[@name='getNotificationAuthorizationStatus' and count(parameter)=0]"
        public unsafe bool NotificationAuthorizationStatus
        {
            // Boolean read with no arguments and no reference cleanup, like the two location
            // status getters.
            [global::Android.Runtime.Register("getNotificationAuthorizationStatus", "()Z", "")]
            get
            {
                const string __id = "getNotificationAuthorizationStatus.()Z";
                var __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod(__id, this, null);
                return __rm;
            }
        }
        // Metadata.xml XPath method reference: path="/api/package[@name='com.localytics.androidx']/class[@name='JavaScriptClient']/method[@name='getSystemGestureInsets' and count(parameter)=0]"
        public unsafe string SystemGestureInsets
        {
            // Returned as a plain string. Whatever layout the text encodes is decided in Java and
            // is not parsed here.
            [global::Android.Runtime.Register("getSystemGestureInsets", "()Ljava/lang/String;", "")]
            get
            {
                const string __id = "getSystemGestureInsets.()Ljava/lang/String;";
                var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, null);
                return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.localytics.androidx']/class[@name='JavaScriptClient']/method[@name='addProfileAttributesToSet' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
        [global::Android.Runtime.Register("addProfileAttributesToSet", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
        public unsafe void AddProfileAttributesToSet(string? name, string? jsonArray)
        {
            // NewString copies each .NET string into a new Java string and returns a local
            // reference. A null argument gives a zero handle, which reaches Java as null.
            var native_name = global::Android.Runtime.JNIEnv.NewString(name);
            var native_jsonArray = global::Android.Runtime.JNIEnv.NewString(jsonArray);
            // The signature lists two String parameters and a void result. It must list the same
            // types, in the same order, as the __args slots filled below.
            const string __id = "addProfileAttributesToSet.(Ljava/lang/String;Ljava/lang/String;)V";
            try
            {
                // stackalloc places the argument array on the stack for this call only, with no
                // heap allocation. Slot order is the Java parameter order, so swapping name and
                // jsonArray would still compile and would send each value to the wrong parameter.
                var __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(native_name);
                // jsonArray travels as plain text. Nothing here checks that it holds a JSON array.
                __args[1] = new JniArgumentValue(native_jsonArray);
                // InvokeAbstractVoidMethod dispatches virtually on the Java object. An exception
                // thrown in Java surfaces here as a managed exception, and the finally below still
                // runs.
                _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
            }
            finally
            {
                // Each local reference stays alive until it is deleted or until control returns to
                // Java. Deleting it right after the call keeps the thread's limited reference
                // table from filling when managed code calls these methods many times in a row.
                // DeleteLocalRef skips zero handles, so null arguments need no special case.
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_name);
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_jsonArray);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.localytics.androidx']/class[@name='JavaScriptClient']/method[@name='addProfileAttributesToSet' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
        [global::Android.Runtime.Register("addProfileAttributesToSet", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "")]
        public unsafe void AddProfileAttributesToSet(string? name, string? jsonArray, string? scope)
        {
            // This overload adds scope. The full parameter list carried in __id is what makes the
            // three-string Java overload run rather than the two-string one.
            var native_name = global::Android.Runtime.JNIEnv.NewString(name);
            var native_jsonArray = global::Android.Runtime.JNIEnv.NewString(jsonArray);
            var native_scope = global::Android.Runtime.JNIEnv.NewString(scope);
            const string __id = "addProfileAttributesToSet.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V";
            try
            {
                var __args = stackalloc JniArgumentValue[3];
                __args[0] = new JniArgumentValue(native_name);
                __args[1] = new JniArgumentValue(native_jsonArray);
                // A null scope still calls this three-argument Java method with a null third
                // argument. It does not fall back to the two-argument form.
                __args[2] = new JniArgumentValue(native_scope);
                _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
            }
            finally
            {
                // All three references are freed whatever happens in the call, one DeleteLocalRef
                // for each NewString above.
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_name);
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_jsonArray);
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_scope);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.localytics.androidx']/class[@name='JavaScriptClient']/method[@name='close' and count(parameter)=0]"
        [global::Android.Runtime.Register("close", "()V", "")]
        public unsafe void Close()
        {
            // Takes no arguments, so null replaces the argument array and there is nothing to
            // free.
            const string __id = "close.()V";

            // Only the Java close method is called. This managed wrapper is not disposed and still
            // holds its Java reference afterwards.
            _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, null);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.localytics.androidx']/class[@name='JavaScriptClient']/method[@name='decrementProfileAttribute' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
        [global::Android.Runtime.Register("decrementProfileAttribute", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
        public unsafe void DecrementProfileAttribute(string? name, string? value)
        {
            // value is sent as a string, not a number. For example,
            // DecrementProfileAttribute("points", "5") passes the Java strings "points" and "5",
            // and any reading of "5" as a number happens in Java.
            var native_name = global::Android.Runtime.JNIEnv.NewString(name);
            var native_value = global::Android.Runtime.JNIEnv.NewString(value);
            const string __id = "decrementProfileAttribute.(Ljava/lang/String;Ljava/lang/String;)V";
            try
            {
                var __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(native_name);
                __args[1] = new JniArgumentValue(native_value);
                // Both references are passed in signature order: name first, then value.
                _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
            }
            finally
            {
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_name);
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_value);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.localytics.androidx']/class[@name='JavaScriptClient']/method[@name='decrementProfileAttribute' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
        [global::Android.Runtime.Register("decrementProfileAttribute", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "")]
        public unsafe void DecrementProfileAttribute(string? name, string? value, string? scope)
        {
            // Scoped form of the decrement. It builds three references and frees all three in the
            // finally.
            var native_name = global::Android.Runtime.JNIEnv.NewString(name);
            var native_value = global::Android.Runtime.JNIEnv.NewString(value);
            var native_scope = global::Android.Runtime.JNIEnv.NewString(scope);
            const string __id = "decrementProfileAttribute.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V";
            try
            {
                var __args = stackalloc JniArgumentValue[3];
                __args[0] = new JniArgumentValue(native_name);
                __args[1] = new JniArgumentValue(native_value);
                __args[2] = new JniArgumentValue(native_scope);
                _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
            }
            finally
            {
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_name);
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_value);
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_scope);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.localytics.androidx']/class[@name='JavaScriptClient']/method[@name='deeplinkToNotificationSettings' and count(parameter)=0]"
        [global::Android.Runtime.Register("deeplinkToNotificationSettings", "()V", "")]
        public unsafe void DeeplinkToNotificationSettings()
        {
            // Parameterless form. The next overload is a different Java method signature that also
            // sends an action string.
            const string __id = "deeplinkToNotificationSettings.()V";

            _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, null);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.localytics.androidx']/class[@name='JavaScriptClient']/method[@name='deeplinkToNotificationSettings' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [global::Android.Runtime.Register("deeplinkToNotificationSettings", "(Ljava/lang/String;)V", "")]
        public unsafe void DeeplinkToNotificationSettings(string? action)
        {
            // action reaches Java as a Java string, or as Java null when the .NET argument is
            // null, because NewString yields a zero handle for null.
            var native_action = global::Android.Runtime.JNIEnv.NewString(action);
            const string __id = "deeplinkToNotificationSettings.(Ljava/lang/String;)V";
            try
            {
                var __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_action);
                _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
            }
            finally
            {
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_action);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.localytics.androidx']/class[@name='JavaScriptClient']/method[@name='deeplinkToSettings' and count(parameter)=0]"
        [global::Android.Runtime.Register("deeplinkToSettings", "()V", "")]
        public unsafe void DeeplinkToSettings()
        {
            // Plain form with no arguments, so there are no references to create or free.
            const string __id = "deeplinkToSettings.()V";

            _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, null);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.localytics.androidx']/class[@name='JavaScriptClient']/method[@name='deeplinkToSettings' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [global::Android.Runtime.Register("deeplinkToSettings", "(Ljava/lang/String;)V", "")]
        public unsafe void DeeplinkToSettings(string? action)
        {
            // Same shape as the action overload of DeeplinkToNotificationSettings: one string
            // reference, freed in finally.
            var native_action = global::Android.Runtime.JNIEnv.NewString(action);
            const string __id = "deeplinkToSettings.(Ljava/lang/String;)V";
            try
            {
                var __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_action);
                _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
            }
            finally
            {
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_action);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.localytics.androidx']/class[@name='JavaScriptClient']/method[@name='deleteProfileAttribute' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [global::Android.Runtime.Register("deleteProfileAttribute", "(Ljava/lang/String;)V", "")]
        public unsafe void DeleteProfileAttribute(string? name)
        {
            // One local reference for the attribute name, created before the call and released
            // after it.
            var native_name = global::Android.Runtime.JNIEnv.NewString(name);
            const string __id = "deleteProfileAttribute.(Ljava/lang/String;)V";
            try
            {
                var __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_name);
                _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
            }
            finally
            {
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_name);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.localytics.androidx']/class[@name='JavaScriptClient']/method[@name='deleteProfileAttribute' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
        [global::Android.Runtime.Register("deleteProfileAttribute", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
        public unsafe void DeleteProfileAttribute(string? name, string? scope)
        {
            // The two-argument form adds scope. Both strings become references, and both are
            // deleted even if the Java call throws.
            var native_name = global::Android.Runtime.JNIEnv.NewString(name);
            var native_scope = global::Android.Runtime.JNIEnv.NewString(scope);
            const string __id = "deleteProfileAttribute.(Ljava/lang/String;Ljava/lang/String;)V";
            try
            {
                var __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(native_name);
                __args[1] = new JniArgumentValue(native_scope);
                _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
            }
            finally
            {
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_name);
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_scope);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.localytics.androidx']/class[@name='JavaScriptClient']/method[@name='downloadWalletPass' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [global::Android.Runtime.Register("downloadWalletPass", "(Ljava/lang/String;)V", "")]
        public unsafe void DownloadWalletPass(string? walletPass)
        {
            // walletPass is passed unchanged as a single string. Whatever it holds is interpreted
            // by the Java method.
            var native_walletPass = global::Android.Runtime.JNIEnv.NewString(walletPass);
            const string __id = "downloadWalletPass.(Ljava/lang/String;)V";
            try
            {
                var __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_walletPass);
                _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
            }
            finally
            {
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_walletPass);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.localytics.androidx']/class[@name='JavaScriptClient']/method[@name='getCustomDimension' and count(parameter)=1 and parameter[1][@type='int']]"
        [global::Android.Runtime.Register("getCustomDimension", "(I)Ljava/lang/String;", "")]
        public unsafe string? GetCustomDimension(int dimension)
        {
            // The Java method takes a 32-bit int (signature I), so dimension is a plain value with
            // no reference to free and no try/finally. SetCustomDimension, by contrast, takes a
            // 64-bit long (J) index.
            const string __id = "getCustomDimension.(I)Ljava/lang/String;";

            var __args = stackalloc JniArgumentValue[1];
            // JniArgumentValue(int) stores the number as a jint, so dimension 3 is sent as the int
            // 3.
            __args[0] = new JniArgumentValue(dimension);
            var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, __args);
            // The return type is nullable because GetString maps a null Java reference to null.
            // TransferLocalRef frees the returned reference after the copy.
            return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.localytics.androidx']/class[@name='JavaScriptClient']/method[@name='getIdentifier' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [global::Android.Runtime.Register("getIdentifier", "(Ljava/lang/String;)Ljava/lang/String;", "")]
        public unsafe string? GetIdentifier(string? identifier)
        {
            // This method uses both cleanup patterns. The key's local reference is freed in
            // finally, and the returned reference is freed by GetString.
            var native_identifier = global::Android.Runtime.JNIEnv.NewString(identifier);
            const string __id = "getIdentifier.(Ljava/lang/String;)Ljava/lang/String;";
            try
            {
                var __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_identifier);
                var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, __args);
                // Returning from inside the try still runs the finally, but only after GetString
                // has finished copying the result.
                return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_identifier);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.localytics.androidx']/class[@name='JavaScriptClient']/method[@name='incrementProfileAttribute' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
        [global::Android.Runtime.Register("incrementProfileAttribute", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
        public unsafe void IncrementProfileAttribute(string? name, string? value)
        {
            // name and value both become Java strings, so the amount to add is text at this layer.
            // IncrementProfileAttribute("visits", "1") sends "visits" and "1".
            var native_name = global::Android.Runtime.JNIEnv.NewString(name);
            var native_value = global::Android.Runtime.JNIEnv.NewString(value);
            const string __id = "incrementProfileAttribute.(Ljava/lang/String;Ljava/lang/String;)V";
            try
            {
                var __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(native_name);
                __args[1] = new JniArgumentValue(native_value);
                _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
            }
            finally
            {
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_name);
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_value);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.localytics.androidx']/class[@name='JavaScriptClient']/method[@name='incrementProfileAttribute' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
        [global::Android.Runtime.Register("incrementProfileAttribute", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "")]
        public unsafe void IncrementProfileAttribute(string? name, string? value, string? scope)
        {
            // Scoped increment. It has the same three-reference pattern as the scoped decrement,
            // and only the Java method name in __id differs.
            var native_name = global::Android.Runtime.JNIEnv.NewString(name);
            var native_value = global::Android.Runtime.JNIEnv.NewString(value);
            var native_scope = global::Android.Runtime.JNIEnv.NewString(scope);
            const string __id = "incrementProfileAttribute.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V";
            try
            {
                var __args = stackalloc JniArgumentValue[3];
                __args[0] = new JniArgumentValue(native_name);
                __args[1] = new JniArgumentValue(native_value);
                __args[2] = new JniArgumentValue(native_scope);
                _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
            }
            finally
            {
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_name);
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_value);
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_scope);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.localytics.androidx']/class[@name='JavaScriptClient']/method[@name='nativeTagEvent' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
        [global::Android.Runtime.Register("nativeTagEvent", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "")]
        public unsafe void NativeTagEvent(string? e, string? attributes, string? customerValueIncrease)
        {
            // customerValueIncrease is a string here, so all three arguments become references and
            // all three are freed. For example, "12" reaches Java as text, not as the long 12 that
            // the three-argument TagEventV2 would send.
            var native_e = global::Android.Runtime.JNIEnv.NewString(e);
            var native_attributes = global::Android.Runtime.JNIEnv.NewString(attributes);
            var native_customerValueIncrease = global::Android.Runtime.JNIEnv.NewString(customerValueIncrease);
            // Three String parameters and a void result. This differs from the (String, String,
            // long) signature of TagEventV2 further down.
            const string __id = "nativeTagEvent.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V";
            try
            {
                var __args = stackalloc JniArgumentValue[3];
                __args[0] = new JniArgumentValue(native_e);
                __args[1] = new JniArgumentValue(native_attributes);
                __args[2] = new JniArgumentValue(native_customerValueIncrease);
                _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
            }
            finally
            {
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_e);
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_attributes);
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_customerValueIncrease);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.localytics.androidx']/class[@name='JavaScriptClient']/method[@name='navigate' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [global::Android.Runtime.Register("navigate", "(Ljava/lang/String;)V", "")]
        public unsafe void Navigate(string? url)
        {
            // url is forwarded as text. Nothing here checks it or opens it, and both are left to
            // the Java method.
            var native_url = global::Android.Runtime.JNIEnv.NewString(url);
            const string __id = "navigate.(Ljava/lang/String;)V";
            try
            {
                var __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_url);
                _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
            }
            finally
            {
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_url);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.localytics.androidx']/class[@name='JavaScriptClient']/method[@name='promptForLocationAlwaysPermissions' and count(parameter)=0]"
        [global::Android.Runtime.Register("promptForLocationAlwaysPermissions", "()V", "")]
        public unsafe void PromptForLocationAlwaysPermissions()
        {
            // No-argument prompt, so nothing is allocated or freed around the call.
            const string __id = "promptForLocationAlwaysPermissions.()V";

            _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, null);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.localytics.androidx']/class[@name='JavaScriptClient']/method[@name='promptForLocationAlwaysPermissions' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [global::Android.Runtime.Register("promptForLocationAlwaysPermissions", "(Ljava/lang/String;)V", "")]
        public unsafe void PromptForLocationAlwaysPermissions(string? action)
        {
            // Adds an action string, passed the same way as in the other action overloads.
            var native_action = global::Android.Runtime.JNIEnv.NewString(action);
            const string __id = "promptForLocationAlwaysPermissions.(Ljava/lang/String;)V";
            try
            {
                var __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_action);
                _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
            }
            finally
            {
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_action);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.localytics.androidx']/class[@name='JavaScriptClient']/method[@name='promptForLocationPermissions' and count(parameter)=0]"
        [global::Android.Runtime.Register("promptForLocationPermissions", "()V", "")]
        [global::System.Obsolete(@"deprecated")]
        public unsafe void PromptForLocationPermissions()
        {
            // Marked Obsolete, so any caller gets a build warning. The call still goes through to
            // the same Java method.
            const string __id = "promptForLocationPermissions.()V";

            _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, null);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.localytics.androidx']/class[@name='JavaScriptClient']/method[@name='promptForLocationPermissions' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [global::Android.Runtime.Register("promptForLocationPermissions", "(Ljava/lang/String;)V", "")]
        [global::System.Obsolete(@"deprecated")]
        public unsafe void PromptForLocationPermissions(string? action)
        {
            // Obsolete as well. The action string is still created, passed and deleted as in the
            // non-obsolete prompts.
            var native_action = global::Android.Runtime.JNIEnv.NewString(action);
            const string __id = "promptForLocationPermissions.(Ljava/lang/String;)V";
            try
            {
                var __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_action);
                _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
            }
            finally
            {
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_action);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.localytics.androidx']/class[@name='JavaScriptClient']/method[@name='promptForLocationWhenInUsePermissions' and count(parameter)=0]"
        [global::Android.Runtime.Register("promptForLocationWhenInUsePermissions", "()V", "")]
        public unsafe void PromptForLocationWhenInUsePermissions()
        {
            // Separate Java method from the "Always" location prompt, with the same empty
            // signature.
            const string __id = "promptForLocationWhenInUsePermissions.()V";

            _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, null);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.localytics.androidx']/class[@name='JavaScriptClient']/method[@name='promptForLocationWhenInUsePermissions' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [global::Android.Runtime.Register("promptForLocationWhenInUsePermissions", "(Ljava/lang/String;)V", "")]
        public unsafe void PromptForLocationWhenInUsePermissions(string? action)
        {
            // Action overload. It uses one local reference, released in finally.
            var native_action = global::Android.Runtime.JNIEnv.NewString(action);
            const string __id = "promptForLocationWhenInUsePermissions.(Ljava/lang/String;)V";
            try
            {
                var __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_action);
                _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
            }
            finally
            {
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_action);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.localytics.androidx']/class[@name='JavaScriptClient']/method[@name='promptForNotificationPermissions' and count(parameter)=0]"
        [global::Android.Runtime.Register("promptForNotificationPermissions", "()V", "")]
        public unsafe void PromptForNotificationPermissions()
        {
            // No-argument notification prompt, invoked virtually with a null argument array.
            const string __id = "promptForNotificationPermissions.()V";

            _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, null);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.localytics.androidx']/class[@name='JavaScriptClient']/method[@name='promptForNotificationPermissions' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [global::Android.Runtime.Register("promptForNotificationPermissions", "(Ljava/lang/String;)V", "")]
        public unsafe void PromptForNotificationPermissions(string? action)
        {
            // Takes the same action string as the other prompt overloads.
            var native_action = global::Android.Runtime.JNIEnv.NewString(action);
            const string __id = "promptForNotificationPermissions.(Ljava/lang/String;)V";
            try
            {
                var __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_action);
                _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
            }
            finally
            {
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_action);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.localytics.androidx']/class[@name='JavaScriptClient']/method[@name='removeProfileAttributesFromSet' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
        [global::Android.Runtime.Register("removeProfileAttributesFromSet", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
        public unsafe void RemoveProfileAttributesFromSet(string? name, string? jsonArray)
        {
            // Mirrors AddProfileAttributesToSet, with the same name-then-jsonArray order and the
            // same cleanup. Only the Java method name in __id differs, so a typo there would reach
            // a different method or none at all.
            var native_name = global::Android.Runtime.JNIEnv.NewString(name);
            var native_jsonArray = global::Android.Runtime.JNIEnv.NewString(jsonArray);
            const string __id = "removeProfileAttributesFromSet.(Ljava/lang/String;Ljava/lang/String;)V";
            try
            {
                var __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(native_name);
                __args[1] = new JniArgumentValue(native_jsonArray);
                _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
            }
            finally
            {
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_name);
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_jsonArray);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.localytics.androidx']/class[@name='JavaScriptClient']/method[@name='removeProfileAttributesFromSet' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
        [global::Android.Runtime.Register("removeProfileAttributesFromSet", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "")]
        public unsafe void RemoveProfileAttributesFromSet(string? name, string? jsonArray, string? scope)
        {
            // Scoped removal. Three references are created up front and all are deleted after the
            // call.
            var native_name = global::Android.Runtime.JNIEnv.NewString(name);
            var native_jsonArray = global::Android.Runtime.JNIEnv.NewString(jsonArray);
            var native_scope = global::Android.Runtime.JNIEnv.NewString(scope);
            const string __id = "removeProfileAttributesFromSet.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V";
            try
            {
                var __args = stackalloc JniArgumentValue[3];
                __args[0] = new JniArgumentValue(native_name);
                __args[1] = new JniArgumentValue(native_jsonArray);
                __args[2] = new JniArgumentValue(native_scope);
                _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
            }
            finally
            {
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_name);
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_jsonArray);
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_scope);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.localytics.androidx']/class[@name='JavaScriptClient']/method[@name='setCustomDimension' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='java.lang.String']]"
        [global::Android.Runtime.Register("setCustomDimension", "(JLjava/lang/String;)V", "")]
        public unsafe void SetCustomDimension(long dimension, string? value)
        {
            // Here dimension is a 64-bit long (signature J), not the int that GetCustomDimension
            // takes, so only value needs a local reference and only it is freed. An index such as
            // 5000000000 passes through this method unchanged but cannot be given to
            // GetCustomDimension.
            var native_value = global::Android.Runtime.JNIEnv.NewString(value);
            const string __id = "setCustomDimension.(JLjava/lang/String;)V";
            try
            {
                var __args = stackalloc JniArgumentValue[2];
                // JniArgumentValue(long) stores a jlong by value. It holds no reference, so
                // nothing for it appears in the finally.
                __args[0] = new JniArgumentValue(dimension);
                __args[1] = new JniArgumentValue(native_value);
                _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
            }
            finally
            {
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_value);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.localytics.androidx']/class[@name='JavaScriptClient']/method[@name='setCustomerEmail' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [global::Android.Runtime.Register("setCustomerEmail", "(Ljava/lang/String;)V", "")]
        public unsafe void SetCustomerEmail(string? email)
        {
            // The email text is copied into a Java string without any check here.
            var native_email = global::Android.Runtime.JNIEnv.NewString(email);
            const string __id = "setCustomerEmail.(Ljava/lang/String;)V";
            try
            {
                var __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_email);
                _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
            }
            finally
            {
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_email);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.localytics.androidx']/class[@name='JavaScriptClient']/method[@name='setCustomerFirstName' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [global::Android.Runtime.Register("setCustomerFirstName", "(Ljava/lang/String;)V", "")]
        public unsafe void SetCustomerFirstName(string? firstName)
        {
            // Sets only the first name. Full and last names go through their own methods, and this
            // wrapper does nothing to keep them consistent.
            var native_firstName = global::Android.Runtime.JNIEnv.NewString(firstName);
            const string __id = "setCustomerFirstName.(Ljava/lang/String;)V";
            try
            {
                var __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_firstName);
                _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
            }
            finally
            {
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_firstName);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.localytics.androidx']/class[@name='JavaScriptClient']/method[@name='setCustomerFullName' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [global::Android.Runtime.Register("setCustomerFullName", "(Ljava/lang/String;)V", "")]
        public unsafe void SetCustomerFullName(string? fullName)
        {
            // One string reference for the full name, deleted after the call.
            var native_fullName = global::Android.Runtime.JNIEnv.NewString(fullName);
            const string __id = "setCustomerFullName.(Ljava/lang/String;)V";
            try
            {
                var __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_fullName);
                _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
            }
            finally
            {
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_fullName);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.localytics.androidx']/class[@name='JavaScriptClient']/method[@name='setCustomerLastName' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [global::Android.Runtime.Register("setCustomerLastName", "(Ljava/lang/String;)V", "")]
        public unsafe void SetCustomerLastName(string? lastName)
        {
            // Same single-reference pattern as the other name setters.
            var native_lastName = global::Android.Runtime.JNIEnv.NewString(lastName);
            const string __id = "setCustomerLastName.(Ljava/lang/String;)V";
            try
            {
                var __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_lastName);
                _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
            }
            finally
            {
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_lastName);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.localytics.androidx']/class[@name='JavaScriptClient']/method[@name='setOptedOut' and count(parameter)=1 and parameter[1][@type='boolean']]"
        [global::Android.Runtime.Register("setOptedOut", "(Z)V", "")]
        public unsafe void SetOptedOut(bool optedOut)
        {
            // The only argument is a bool, stored as a jboolean in the array, so no references are
            // created and no try/finally is needed.
            const string __id = "setOptedOut.(Z)V";

            var __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(optedOut);
            _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
        }
        // Metadata.xml XPath method reference: path="/api/package[@name='com.localytics.androidx']/class[@name='JavaScriptClient']/method[@name='setOptedOut' and count(parameter)=2 and parameter[1][@type='boolean'] and parameter[2][@type='boolean']]"
        [global::Android.Runtime.Register("setOptedOut", "(ZZ)V", "")]
        public unsafe void SetOptedOut(bool optedOut, bool pauseUploading)
        {
            // Argument order is optedOut, then pauseUploading, matching (ZZ). Swapping them would
            // compile and would send each value to the other Java parameter.
            const string __id = "setOptedOut.(ZZ)V";

            var __args = stackalloc JniArgumentValue[2];
            __args[0] = new JniArgumentValue(optedOut);
            __args[1] = new JniArgumentValue(pauseUploading);
            _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
        }
        // Metadata.xml XPath method reference: path="/api/package[@name='com.localytics.androidx']/class[@name='JavaScriptClient']/method[@name='setPrivacyOptedOut' and count(parameter)=1 and parameter[1][@type='boolean']]"
        [global::Android.Runtime.Register("setPrivacyOptedOut", "(Z)V", "")]
        public unsafe void SetPrivacyOptedOut(bool optedOut)
        {
            // A separate Java method from SetOptedOut with the same shape. This wrapper does not
            // set one flag through the other.
            const string __id = "setPrivacyOptedOut.(Z)V";

            var __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(optedOut);
            _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
        }
        // Metadata.xml XPath method reference: path="/api/package[@name='com.localytics.androidx']/class[@name='JavaScriptClient']/method[@name='setPrivacyOptedOut' and count(parameter)=2 and parameter[1][@type='boolean'] and parameter[2][@type='boolean']]"
        [global::Android.Runtime.Register("setPrivacyOptedOut", "(ZZ)V", "")]
        public unsafe void SetPrivacyOptedOut(bool optedOut, bool pauseUploading)
        {
            // Two-flag privacy form. Both values are primitives laid out in signature order.
            const string __id = "setPrivacyOptedOut.(ZZ)V";

            var __args = stackalloc JniArgumentValue[2];
            __args[0] = new JniArgumentValue(optedOut);
            __args[1] = new JniArgumentValue(pauseUploading);
            _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.localytics.androidx']/class[@name='JavaScriptClient']/method[@name='setProfileAttribute' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
        [global::Android.Runtime.Register("setProfileAttribute", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
        public unsafe void SetProfileAttribute(string? name, string? value)
        {
            // value is always a string at this layer. For example, SetProfileAttribute("age",
            // "30") sends two Java strings, and any typing of "30" is done in Java.
            var native_name = global::Android.Runtime.JNIEnv.NewString(name);
            var native_value = global::Android.Runtime.JNIEnv.NewString(value);
            const string __id = "setProfileAttribute.(Ljava/lang/String;Ljava/lang/String;)V";
            try
            {
                var __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(native_name);
                __args[1] = new JniArgumentValue(native_value);
                _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
            }
            finally
            {
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_name);
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_value);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.localytics.androidx']/class[@name='JavaScriptClient']/method[@name='setProfileAttribute' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
        [global::Android.Runtime.Register("setProfileAttribute", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "")]
        public unsafe void SetProfileAttribute(string? name, string? value, string? scope)
        {
            // Scoped set. The third reference is created, passed last and freed with the others.
            var native_name = global::Android.Runtime.JNIEnv.NewString(name);
            var native_value = global::Android.Runtime.JNIEnv.NewString(value);
            var native_scope = global::Android.Runtime.JNIEnv.NewString(scope);
            const string __id = "setProfileAttribute.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V";
            try
            {
                var __args = stackalloc JniArgumentValue[3];
                __args[0] = new JniArgumentValue(native_name);
                __args[1] = new JniArgumentValue(native_value);
                __args[2] = new JniArgumentValue(native_scope);
                _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
            }
            finally
            {
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_name);
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_value);
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_scope);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.localytics.androidx']/class[@name='JavaScriptClient']/method[@name='tagClickEvent' and count(parameter)=0]"
        [global::Android.Runtime.Register("tagClickEvent", "()V", "")]
        public unsafe void TagClickEvent()
        {
            // No-argument click tag, so nothing needs cleanup.
            const string __id = "tagClickEvent.()V";

            _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, null);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.localytics.androidx']/class[@name='JavaScriptClient']/method[@name='tagClickEvent' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [global::Android.Runtime.Register("tagClickEvent", "(Ljava/lang/String;)V", "")]
        public unsafe void TagClickEvent(string? action)
        {
            // Sends an action string with the click, through the same reference-and-finally
            // pattern.
            var native_action = global::Android.Runtime.JNIEnv.NewString(action);
            const string __id = "tagClickEvent.(Ljava/lang/String;)V";
            try
            {
                var __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_action);
                _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
            }
            finally
            {
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_action);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.localytics.androidx']/class[@name='JavaScriptClient']/method[@name='tagEventV2' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [global::Android.Runtime.Register("tagEventV2", "(Ljava/lang/String;)V", "")]
        public unsafe void TagEventV2(string? e)
        {
            // This form sends only the event name. The overloads below add attributes and a
            // customer value.
            var native_e = global::Android.Runtime.JNIEnv.NewString(e);
            const string __id = "tagEventV2.(Ljava/lang/String;)V";
            try
            {
                var __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_e);
                _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
            }
            finally
            {
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_e);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.localytics.androidx']/class[@name='JavaScriptClient']/method[@name='tagEventV2' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
        [global::Android.Runtime.Register("tagEventV2", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
        public unsafe void TagEventV2(string? e, string? attributes)
        {
            // attributes is a single string, not a map, and its format is left for Java to read.
            var native_e = global::Android.Runtime.JNIEnv.NewString(e);
            var native_attributes = global::Android.Runtime.JNIEnv.NewString(attributes);
            const string __id = "tagEventV2.(Ljava/lang/String;Ljava/lang/String;)V";
            try
            {
                var __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(native_e);
                __args[1] = new JniArgumentValue(native_attributes);
                _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
            }
            finally
            {
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_e);
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_attributes);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.localytics.androidx']/class[@name='JavaScriptClient']/method[@name='tagEventV2' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='long']]"
        [global::Android.Runtime.Register("tagEventV2", "(Ljava/lang/String;Ljava/lang/String;J)V", "")]
        public unsafe void TagEventV2(string? e, string? attributes, long customerValueIncrease)
        {
            // customerValueIncrease is a 64-bit long (J), so only e and attributes become
            // references and only they are freed. For example, 250 arrives in Java as the jlong
            // 250.
            var native_e = global::Android.Runtime.JNIEnv.NewString(e);
            var native_attributes = global::Android.Runtime.JNIEnv.NewString(attributes);
            const string __id = "tagEventV2.(Ljava/lang/String;Ljava/lang/String;J)V";
            try
            {
                var __args = stackalloc JniArgumentValue[3];
                __args[0] = new JniArgumentValue(native_e);
                __args[1] = new JniArgumentValue(native_attributes);
                // Stored by value in the last slot, which is why the finally below has no cleanup
                // line for it.
                __args[2] = new JniArgumentValue(customerValueIncrease);
                _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
            }
            finally
            {
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_e);
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_attributes);
            }
        }
    }
}
