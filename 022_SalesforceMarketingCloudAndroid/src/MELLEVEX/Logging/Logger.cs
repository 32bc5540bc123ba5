/*
 * Wraps a Java logger class so C# code can call it, and so C# subclasses can override its members
 * when Java code calls them. Going out, each property and method packs its arguments into JNI
 * values and calls the Java method named by a name-plus-signature string through the shared
 * _members table. Any returned reference is then wrapped as a managed object. Coming in, each
 * overridable member has a lazily built delegate that the runtime binds to the Java method at
 * registration. When Java calls that method, a static n_ callback finds the managed peer and
 * dispatches to the C# virtual member. The nested Companion type only exposes its own Java class
 * handle and constructors.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.Collections.Generic;

namespace Salesforce.MarketingCloud.Android.MELLEVEX.Logging
{
    /// <summary>
    /// Abstract, so managed code gets an instance in one of two ways: by subclassing, where the
    /// public constructor creates the Java peer, or by wrapping an existing Java object through the
    /// protected handle constructor. DoNotGenerateAcw means no new Java class is emitted for this
    /// type itself, because the Java class already exists.
    /// </summary>
    [global::Android.Runtime.Register("com/salesforce/marketingcloud/mellevex/components/logging/Logger", DoNotGenerateAcw=true)]
    public abstract class Logger : global::Java.Lang.Object {
		/// <summary>
		/// Cached delegate for the Java-to-C# getListener callback. It stays null until
		/// GetGetListenerHandler first runs, and after that the same delegate is reused for every
		/// registration.
		/// </summary>
		static Delegate? cb_getListener;
#pragma warning disable 0169
		/// <summary>
		/// This method is named as the third Register argument on the Listener getter, so the
		/// runtime calls it when a C# subclass is registered with Java. CreateDelegate wraps
		/// n_GetListener with the runtime's exception marshaling, so a managed exception is raised
		/// back in Java instead of crossing native frames.
		/// </summary>
		static Delegate? GetGetListenerHandler ()
		{
			if (cb_getListener == null)
				cb_getListener = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetListener);
			return cb_getListener;
		}

		/// <summary>
		/// Java enters here when getListener is called on an object whose class is a C# subclass of
		/// Logger. The returned value is a new local reference that the Java caller takes over.
		/// </summary>
		static IntPtr n_GetListener (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because the reference to this belongs to the Java caller for
			// the duration of the call. GetObject returns the existing managed peer, so a C#
			// override of Listener is what runs.
			global::Salesforce.MarketingCloud.Android.MELLEVEX.Logging.Logger __this = global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.MELLEVEX.Logging.Logger> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// ToLocalJniHandle turns the managed listener into a new local reference for the
			// return value. A null Listener reaches Java as a null reference.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.Listener);
		}
#pragma warning restore 0169

		static Delegate? cb_setListener_Lcom_salesforce_marketingcloud_mellevex_components_logging_LogListener_;
#pragma warning disable 0169
		static Delegate? GetSetListener_Lcom_salesforce_marketingcloud_mellevex_components_logging_LogListener_Handler ()
		{
			if (cb_setListener_Lcom_salesforce_marketingcloud_mellevex_components_logging_LogListener_ == null)
				cb_setListener_Lcom_salesforce_marketingcloud_mellevex_components_logging_LogListener_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetListener_Lcom_salesforce_marketingcloud_mellevex_components_logging_LogListener_);
			return cb_setListener_Lcom_salesforce_marketingcloud_mellevex_components_logging_LogListener_;
		}

		/// <summary>
		/// Counterpart of n_GetListener for setListener. Java hands over the new listener as a
		/// borrowed reference, which is wrapped but not owned.
		/// </summary>
		static void n_SetListener_Lcom_salesforce_marketingcloud_mellevex_components_logging_LogListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
		{
			global::Salesforce.MarketingCloud.Android.MELLEVEX.Logging.Logger __this = global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.MELLEVEX.Logging.Logger> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// A zero native_value gives a null listener here. The ! on the next line only silences
			// the nullable warning and checks nothing, so an override of the setter can receive
			// null.
			Salesforce.MarketingCloud.Android.MELLEVEX.Logging.ILogListener? value = global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.MELLEVEX.Logging.ILogListener>(native_value, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.Listener = value!;
		}
#pragma warning restore 0169

		/// <summary>
		/// One member table per Java class, keyed by its JNI class name, and every outbound call on
		/// Logger finds and caches its method ID through it. The name-plus-signature strings below
		/// must therefore match the Java methods exactly, or the lookup fails at call time.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/mellevex/components/logging/Logger", typeof (global::Salesforce.MarketingCloud.Android.MELLEVEX.Logging.Logger));

		/// <summary>
		/// Raw JNI handle of the Java Logger class, for other binding code in this assembly that
		/// needs the class object itself.
		/// </summary>
		internal static nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hidden from the debugger and the editor. The base Java.Lang.Object reaches the _members
		/// table above through this property.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the invoke helpers which class declares these
		/// bindings. When the instance's runtime type is exactly Logger's peer type, calls dispatch
		/// virtually in Java. For a C# subclass they are made non-virtually on this class, so a C#
		/// override that calls base reaches the Java implementation instead of recursing into
		/// itself.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed counterpart of ThresholdClass. Both must name the same class for the virtual or
		/// non-virtual choice to come out right.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Reads and writes the Java listener. A C# subclass may override this property, and Java
		/// calls reach that override through n_GetListener and n_SetListener.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "member type is not in an implementor")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL3050:RequiresDynamicCode", Justification = "member type is not in an implementor")]
		public virtual unsafe global::Salesforce.MarketingCloud.Android.MELLEVEX.Logging.ILogListener Listener {
			[global::Android.Runtime.Register ("getListener", "()Lcom/salesforce/marketingcloud/mellevex/components/logging/LogListener;", "GetGetListenerHandler")]
			get {
						// TransferLocalRef hands the returned local reference to the wrapper,
						// which releases it, so no explicit delete is needed here. A null Java
						// result comes back as null despite the !.
						return global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.MELLEVEX.Logging.ILogListener> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getListener.()Lcom/salesforce/marketingcloud/mellevex/components/logging/LogListener;", this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
			}
			[global::Android.Runtime.Register ("setListener", "(Lcom/salesforce/marketingcloud/mellevex/components/logging/LogListener;)V", "GetSetListener_Lcom_salesforce_marketingcloud_mellevex_components_logging_LogListener_Handler")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Only the raw handle crosses into Java, so a null listener is passed as a
					// zero handle, which Java sees as null.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setListener.(Lcom/salesforce/marketingcloud/mellevex/components/logging/LogListener;)V", this, __args);
				} finally {
					// Keeps the managed listener reachable until the Java call returns. Without
					// it, the wrapper could be collected mid-call and its handle released while
					// Java still uses it.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Cached delegate for the getLogLevel callback, built once on first registration in the
		/// same way as cb_getListener.
		/// </summary>
		static Delegate? cb_getLogLevel;
#pragma warning disable 0169
		static Delegate? GetGetLogLevelHandler ()
		{
			if (cb_getLogLevel == null)
				cb_getLogLevel = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLogLevel);
			return cb_getLogLevel;
		}

		/// <summary>
		/// A Java-side getLogLevel call on a C#-subclassed instance lands here. It returns the
		/// managed LogLevel's handle as a new local reference, or a null reference when the
		/// override returns null.
		/// </summary>
		static IntPtr n_GetLogLevel (IntPtr jnienv, IntPtr native__this)
		{
			global::Salesforce.MarketingCloud.Android.MELLEVEX.Logging.Logger __this = global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.MELLEVEX.Logging.Logger> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.LogLevel);
		}
#pragma warning restore 0169

		static Delegate? cb_setLogLevel_Lcom_salesforce_marketingcloud_mellevex_components_logging_LogLevel_;
#pragma warning disable 0169
		static Delegate? GetSetLogLevel_Lcom_salesforce_marketingcloud_mellevex_components_logging_LogLevel_Handler ()
		{
			if (cb_setLogLevel_Lcom_salesforce_marketingcloud_mellevex_components_logging_LogLevel_ == null)
				cb_setLogLevel_Lcom_salesforce_marketingcloud_mellevex_components_logging_LogLevel_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetLogLevel_Lcom_salesforce_marketingcloud_mellevex_components_logging_LogLevel_);
			return cb_setLogLevel_Lcom_salesforce_marketingcloud_mellevex_components_logging_LogLevel_;
		}

		static void n_SetLogLevel_Lcom_salesforce_marketingcloud_mellevex_components_logging_LogLevel_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
		{
			global::Salesforce.MarketingCloud.Android.MELLEVEX.Logging.Logger __this = global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.MELLEVEX.Logging.Logger> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Wraps the borrowed LogLevel reference without taking ownership. Null from Java stays
			// null despite the !.
			Salesforce.MarketingCloud.Android.MELLEVEX.Logging.LogLevel? value = global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.MELLEVEX.Logging.LogLevel>(native_value, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.LogLevel = value!;
		}
#pragma warning restore 0169

		/// <summary>
		/// Same get and set pattern as Listener, except that the name-plus-signature strings sit in
		/// __id constants.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "member type is not in an implementor")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL3050:RequiresDynamicCode", Justification = "member type is not in an implementor")]
		public virtual unsafe global::Salesforce.MarketingCloud.Android.MELLEVEX.Logging.LogLevel LogLevel {
			[global::Android.Runtime.Register ("getLogLevel", "()Lcom/salesforce/marketingcloud/mellevex/components/logging/LogLevel;", "GetGetLogLevelHandler")]
			get {
						const string __id = "getLogLevel.()Lcom/salesforce/marketingcloud/mellevex/components/logging/LogLevel;";
				try {

						return global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.MELLEVEX.Logging.LogLevel> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
				}
			}
			[global::Android.Runtime.Register ("setLogLevel", "(Lcom/salesforce/marketingcloud/mellevex/components/logging/LogLevel;)V", "GetSetLogLevel_Lcom_salesforce_marketingcloud_mellevex_components_logging_LogLevel_Handler")]
			set {
				const string __id = "setLogLevel.(Lcom/salesforce/marketingcloud/mellevex/components/logging/LogLevel;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null level is sent as a zero handle. GC.KeepAlive in the finally keeps the
					// LogLevel wrapper reachable for the whole Java call.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Cached delegate for the getRedactedValues callback; it is built once and reused like the
		/// other cb_ fields.
		/// </summary>
		static Delegate? cb_getRedactedValues;
#pragma warning disable 0169
		static Delegate? GetGetRedactedValuesHandler ()
		{
			if (cb_getRedactedValues == null)
				cb_getRedactedValues = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetRedactedValues);
			return cb_getRedactedValues;
		}

		/// <summary>
		/// Java reaches the C# RedactedValues getter through this callback. JavaList is needed to
		/// turn the managed IList into a java.util.List handle, because a plain IList has no Java
		/// peer.
		/// </summary>
		static IntPtr n_GetRedactedValues (IntPtr jnienv, IntPtr native__this)
		{
			global::Salesforce.MarketingCloud.Android.MELLEVEX.Logging.Logger __this = global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.MELLEVEX.Logging.Logger> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JavaList<string?>.ToLocalJniHandle (__this.RedactedValues);
		}
#pragma warning restore 0169

		static Delegate? cb_setRedactedValues_Ljava_util_List_;
#pragma warning disable 0169
		static Delegate? GetSetRedactedValues_Ljava_util_List_Handler ()
		{
			if (cb_setRedactedValues_Ljava_util_List_ == null)
				cb_setRedactedValues_Ljava_util_List_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetRedactedValues_Ljava_util_List_);
			return cb_setRedactedValues_Ljava_util_List_;
		}

		static void n_SetRedactedValues_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
		{
			global::Salesforce.MarketingCloud.Android.MELLEVEX.Logging.Logger __this = global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.MELLEVEX.Logging.Logger> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// FromJniHandle with DoNotTransfer wraps the caller's java.util.List without taking
			// its reference. Each element is a Java string or null.
			global::System.Collections.Generic.IList<string?> value = global::Android.Runtime.JavaList<string?>.FromJniHandle (native_value, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.RedactedValues = value!;
		}
#pragma warning restore 0169

		/// <summary>
		/// Typed as IList&lt;string?&gt; because the Java signature is a raw java.util.List, so the
		/// binding cannot rule out null entries.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "member type is not in an implementor")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL3050:RequiresDynamicCode", Justification = "member type is not in an implementor")]
		public virtual unsafe global::System.Collections.Generic.IList<string?> RedactedValues {
			[global::Android.Runtime.Register ("getRedactedValues", "()Ljava/util/List;", "GetGetRedactedValuesHandler")]
			get {
						const string __id = "getRedactedValues.()Ljava/util/List;";
				try {

						// Returns the list Java holds, wrapped as a JavaList. A null Java list
						// yields null even though the property type is non-nullable.
						return global::Android.Runtime.JavaList<string?>.FromJniHandle (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[global::Android.Runtime.Register ("setRedactedValues", "(Ljava/util/List;)V", "GetSetRedactedValues_Ljava_util_List_Handler")]
			set {
				const string __id = "setRedactedValues.(Ljava/util/List;)V";
				// Unlike the object-typed setters, the list needs its own local reference before
				// the call. That reference is made outside the try, so the finally only runs once
				// there is a handle to delete.
				IntPtr native_value = global::Android.Runtime.JavaList<string?>.ToLocalJniHandle (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Deletes the local reference created at the top of the setter. JNI local
					// references are limited per native frame, so leaking one on each call from a
					// long-lived managed thread could exhaust that table.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
					// The managed list stays reachable until Java has finished reading the handle
					// built from it.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Registered with an empty handler name and invoked non-virtually, so the Java
		/// implementation in this class always runs. A C# subclass cannot change the tag this
		/// returns.
		/// </summary>
		[global::Android.Runtime.Register ("createTag", "(Ljava/lang/String;)Ljava/lang/String;", "")]
		public unsafe string CreateTag (string? tag)
		{
			// NewString copies the managed tag into a new Java string local reference. The finally
			// releases it whether or not the call throws.
			IntPtr native_tag = global::Android.Runtime.JNIEnv.NewString (tag);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_tag);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("createTag.(Ljava/lang/String;)Ljava/lang/String;", this, __args);
				// The result's local reference is passed with TransferLocalRef, so GetString reads
				// the text and frees the reference. A null Java result would come back as null
				// despite the !.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_tag);
			}
		}

		/// <summary>
		/// Overload that builds the tag from a Kotlin class reference instead of a string. It uses
		/// the same non-virtual call, and the class object is passed by handle, with null sent as
		/// zero.
		/// </summary>
		[global::Android.Runtime.Register ("createTag", "(Lkotlin/reflect/KClass;)Ljava/lang/String;", "")]
		public unsafe string CreateTag (global::Kotlin.Reflect.IKClass clazz)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((clazz == null) ? IntPtr.Zero : ((global::Java.Lang.Object) clazz).Handle);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("createTag.(Lkotlin/reflect/KClass;)Ljava/lang/String;", this, __args);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Only a handle was passed, so KeepAlive stops the class wrapper being collected
				// before Java returns. There is no local reference to delete, because none was
				// created.
				global::System.GC.KeepAlive (clazz);
			}
		}

		/// <summary>
		/// Delegate cache for the three-argument d callback. It follows the Listener pattern: a
		/// handler factory named in Register, plus a static callback that dispatches to the virtual
		/// D.
		/// </summary>
		static Delegate? cb_d_Ljava_lang_String_Ljava_lang_Throwable_Lkotlin_jvm_functions_Function0_;
#pragma warning disable 0169
		static Delegate? GetD_Ljava_lang_String_Ljava_lang_Throwable_Lkotlin_jvm_functions_Function0_Handler ()
		{
			// The delegate type must match n_D's parameter list, which is the environment and this
			// pointers plus one reference per Java parameter, three here. Otherwise binding the
			// callback fails.
			if (cb_d_Ljava_lang_String_Ljava_lang_Throwable_Lkotlin_jvm_functions_Function0_ == null)
				cb_d_Ljava_lang_String_Ljava_lang_Throwable_Lkotlin_jvm_functions_Function0_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_D_Ljava_lang_String_Ljava_lang_Throwable_Lkotlin_jvm_functions_Function0_);
			return cb_d_Ljava_lang_String_Ljava_lang_Throwable_Lkotlin_jvm_functions_Function0_;
		}

		static void n_D_Ljava_lang_String_Ljava_lang_Throwable_Lkotlin_jvm_functions_Function0_ (IntPtr jnienv, IntPtr native__this, IntPtr native_tag, IntPtr native_throwable, IntPtr native_lazyMsg)
		{
			global::Salesforce.MarketingCloud.Android.MELLEVEX.Logging.Logger __this = global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.MELLEVEX.Logging.Logger> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Tag, throwable and message supplier all arrive as borrowed references. GetString
			// copies the tag into a managed string, and zero references become null values.
			string? tag = global::Android.Runtime.JNIEnv.GetString (native_tag, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Lang.Throwable? throwable = global::Java.Lang.Object.GetObject<global::Java.Lang.Throwable> (native_throwable, JniHandleOwnership.DoNotTransfer);
			global::Kotlin.Jvm.Functions.IFunction0? lazyMsg = global::Java.Lang.Object.GetObject<global::Kotlin.Jvm.Functions.IFunction0> (native_lazyMsg, JniHandleOwnership.DoNotTransfer);
			// Dispatches to the virtual D, so a C# override of D is what runs. The ! operators do
			// not reject nulls, so the override must handle a null throwable or supplier.
			__this.D (tag!, throwable!, lazyMsg!);
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls Java d with a tag, an optional throwable and the message supplier. The supplier is
		/// passed as a Java object, so the Java side decides whether it is ever invoked.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "member type is not in an implementor")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL3050:RequiresDynamicCode", Justification = "member type is not in an implementor")]
		[global::Android.Runtime.Register ("d", "(Ljava/lang/String;Ljava/lang/Throwable;Lkotlin/jvm/functions/Function0;)V", "GetD_Ljava_lang_String_Ljava_lang_Throwable_Lkotlin_jvm_functions_Function0_Handler")]
		public virtual unsafe void D (string? tag, global::Java.Lang.Throwable? throwable, global::Kotlin.Jvm.Functions.IFunction0? lazyMsg)
		{
			const string __id = "d.(Ljava/lang/String;Ljava/lang/Throwable;Lkotlin/jvm/functions/Function0;)V";
			IntPtr native_tag = global::Android.Runtime.JNIEnv.NewString (tag);
			try {
				// One argument slot per Java parameter, filled in signature order: slot 0 is the
				// tag, slot 1 the throwable, slot 2 the supplier. A mismatch in order or count
				// would hand Java the wrong references.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_tag);
				__args [1] = new JniArgumentValue ((throwable == null) ? IntPtr.Zero : ((global::Java.Lang.Throwable) throwable).Handle);
				__args [2] = new JniArgumentValue ((lazyMsg == null) ? IntPtr.Zero : ((global::Java.Lang.Object) lazyMsg).Handle);
				// The threshold members decide virtual or non-virtual dispatch, so base.D called
				// from a C# override reaches Java's d rather than looping back.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// The tag reference is always deleted, even if Java throws. The throwable and
				// supplier were only lent by handle, so they are kept alive rather than deleted.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_tag);
				global::System.GC.KeepAlive (throwable);
				global::System.GC.KeepAlive (lazyMsg);
			}
		}

		/// <summary>
		/// The two-argument d overload has its own delegate and callback, because Java treats the
		/// two signatures as separate methods. Overriding one D in C# leaves the other overload's
		/// Java behaviour unchanged.
		/// </summary>
		static Delegate? cb_d_Ljava_lang_String_Lkotlin_jvm_functions_Function0_;
#pragma warning disable 0169
		static Delegate? GetD_Ljava_lang_String_Lkotlin_jvm_functions_Function0_Handler ()
		{
			if (cb_d_Ljava_lang_String_Lkotlin_jvm_functions_Function0_ == null)
				cb_d_Ljava_lang_String_Lkotlin_jvm_functions_Function0_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_D_Ljava_lang_String_Lkotlin_jvm_functions_Function0_);
			return cb_d_Ljava_lang_String_Lkotlin_jvm_functions_Function0_;
		}

		/// <summary>
		/// Entry for Java's two-argument d. There is no throwable parameter, so only the tag and
		/// supplier are wrapped.
		/// </summary>
		static void n_D_Ljava_lang_String_Lkotlin_jvm_functions_Function0_ (IntPtr jnienv, IntPtr native__this, IntPtr native_tag, IntPtr native_lazyMsg)
		{
			global::Salesforce.MarketingCloud.Android.MELLEVEX.Logging.Logger __this = global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.MELLEVEX.Logging.Logger> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			string? tag = global::Android.Runtime.JNIEnv.GetString (native_tag, JniHandleOwnership.DoNotTransfer)!;
			global::Kotlin.Jvm.Functions.IFunction0? lazyMsg = global::Java.Lang.Object.GetObject<global::Kotlin.Jvm.Functions.IFunction0> (native_lazyMsg, JniHandleOwnership.DoNotTransfer);
			__this.D (tag!, lazyMsg!);
		}
#pragma warning restore 0169

		/// <summary>
		/// Two-argument form. The Java signature has no throwable, so only two slots are allocated
		/// and passed.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "member type is not in an implementor")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL3050:RequiresDynamicCode", Justification = "member type is not in an implementor")]
		[global::Android.Runtime.Register ("d", "(Ljava/lang/String;Lkotlin/jvm/functions/Function0;)V", "GetD_Ljava_lang_String_Lkotlin_jvm_functions_Function0_Handler")]
		public virtual unsafe void D (string? tag, global::Kotlin.Jvm.Functions.IFunction0? lazyMsg)
		{
			const string __id = "d.(Ljava/lang/String;Lkotlin/jvm/functions/Function0;)V";
			IntPtr native_tag = global::Android.Runtime.JNIEnv.NewString (tag);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_tag);
				__args [1] = new JniArgumentValue ((lazyMsg == null) ? IntPtr.Zero : ((global::Java.Lang.Object) lazyMsg).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// The tag's local reference is freed on every path, and the supplier is kept alive
				// until Java returns.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_tag);
				global::System.GC.KeepAlive (lazyMsg);
			}
		}

		/// <summary>
		/// The error-level callbacks use the same layout as d, and each overload keeps its own
		/// delegate cache and dispatch path.
		/// </summary>
		static Delegate? cb_e_Ljava_lang_String_Ljava_lang_Throwable_Lkotlin_jvm_functions_Function0_;
#pragma warning disable 0169
		static Delegate? GetE_Ljava_lang_String_Ljava_lang_Throwable_Lkotlin_jvm_functions_Function0_Handler ()
		{
			if (cb_e_Ljava_lang_String_Ljava_lang_Throwable_Lkotlin_jvm_functions_Function0_ == null)
				cb_e_Ljava_lang_String_Ljava_lang_Throwable_Lkotlin_jvm_functions_Function0_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_E_Ljava_lang_String_Ljava_lang_Throwable_Lkotlin_jvm_functions_Function0_);
			return cb_e_Ljava_lang_String_Ljava_lang_Throwable_Lkotlin_jvm_functions_Function0_;
		}

		/// <summary>
		/// Entry for Java's three-argument e. A null throwable from Java reaches the override as
		/// null.
		/// </summary>
		static void n_E_Ljava_lang_String_Ljava_lang_Throwable_Lkotlin_jvm_functions_Function0_ (IntPtr jnienv, IntPtr native__this, IntPtr native_tag, IntPtr native_throwable, IntPtr native_lazyMsg)
		{
			global::Salesforce.MarketingCloud.Android.MELLEVEX.Logging.Logger __this = global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.MELLEVEX.Logging.Logger> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			string? tag = global::Android.Runtime.JNIEnv.GetString (native_tag, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Lang.Throwable? throwable = global::Java.Lang.Object.GetObject<global::Java.Lang.Throwable> (native_throwable, JniHandleOwnership.DoNotTransfer);
			global::Kotlin.Jvm.Functions.IFunction0? lazyMsg = global::Java.Lang.Object.GetObject<global::Kotlin.Jvm.Functions.IFunction0> (native_lazyMsg, JniHandleOwnership.DoNotTransfer);
			__this.E (tag!, throwable!, lazyMsg!);
		}
#pragma warning restore 0169

		/// <summary>
		/// Same argument layout and cleanup as the three-argument D. Only the Java method name e
		/// differs, so the __id string is what selects this call.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "member type is not in an implementor")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL3050:RequiresDynamicCode", Justification = "member type is not in an implementor")]
		[global::Android.Runtime.Register ("e", "(Ljava/lang/String;Ljava/lang/Throwable;Lkotlin/jvm/functions/Function0;)V", "GetE_Ljava_lang_String_Ljava_lang_Throwable_Lkotlin_jvm_functions_Function0_Handler")]
		public virtual unsafe void E (string? tag, global::Java.Lang.Throwable? throwable, global::Kotlin.Jvm.Functions.IFunction0? lazyMsg)
		{
			const string __id = "e.(Ljava/lang/String;Ljava/lang/Throwable;Lkotlin/jvm/functions/Function0;)V";
			IntPtr native_tag = global::Android.Runtime.JNIEnv.NewString (tag);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_tag);
				__args [1] = new JniArgumentValue ((throwable == null) ? IntPtr.Zero : ((global::Java.Lang.Throwable) throwable).Handle);
				__args [2] = new JniArgumentValue ((lazyMsg == null) ? IntPtr.Zero : ((global::Java.Lang.Object) lazyMsg).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_tag);
				global::System.GC.KeepAlive (throwable);
				global::System.GC.KeepAlive (lazyMsg);
			}
		}

		/// <summary>
		/// Delegate cache for the two-argument e callback, separate from the three-argument one
		/// because the JNI signatures differ.
		/// </summary>
		static Delegate? cb_e_Ljava_lang_String_Lkotlin_jvm_functions_Function0_;
#pragma warning disable 0169
		static Delegate? GetE_Ljava_lang_String_Lkotlin_jvm_functions_Function0_Handler ()
		{
			if (cb_e_Ljava_lang_String_Lkotlin_jvm_functions_Function0_ == null)
				cb_e_Ljava_lang_String_Lkotlin_jvm_functions_Function0_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_E_Ljava_lang_String_Lkotlin_jvm_functions_Function0_);
			return cb_e_Ljava_lang_String_Lkotlin_jvm_functions_Function0_;
		}

		static void n_E_Ljava_lang_String_Lkotlin_jvm_functions_Function0_ (IntPtr jnienv, IntPtr native__this, IntPtr native_tag, IntPtr native_lazyMsg)
		{
			global::Salesforce.MarketingCloud.Android.MELLEVEX.Logging.Logger __this = global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.MELLEVEX.Logging.Logger> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			string? tag = global::Android.Runtime.JNIEnv.GetString (native_tag, JniHandleOwnership.DoNotTransfer)!;
			global::Kotlin.Jvm.Functions.IFunction0? lazyMsg = global::Java.Lang.Object.GetObject<global::Kotlin.Jvm.Functions.IFunction0> (native_lazyMsg, JniHandleOwnership.DoNotTransfer);
			__this.E (tag!, lazyMsg!);
		}
#pragma warning restore 0169

		/// <summary>
		/// Two-argument e: only the tag and supplier are sent, in that order.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "member type is not in an implementor")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL3050:RequiresDynamicCode", Justification = "member type is not in an implementor")]
		[global::Android.Runtime.Register ("e", "(Ljava/lang/String;Lkotlin/jvm/functions/Function0;)V", "GetE_Ljava_lang_String_Lkotlin_jvm_functions_Function0_Handler")]
		public virtual unsafe void E (string? tag, global::Kotlin.Jvm.Functions.IFunction0? lazyMsg)
		{
			const string __id = "e.(Ljava/lang/String;Lkotlin/jvm/functions/Function0;)V";
			IntPtr native_tag = global::Android.Runtime.JNIEnv.NewString (tag);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_tag);
				__args [1] = new JniArgumentValue ((lazyMsg == null) ? IntPtr.Zero : ((global::Java.Lang.Object) lazyMsg).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_tag);
				global::System.GC.KeepAlive (lazyMsg);
			}
		}

		/// <summary>
		/// The warning-level callbacks repeat the d and e layout. The __id strings and delegate
		/// types must stay in step with the Java w signatures.
		/// </summary>
		static Delegate? cb_w_Ljava_lang_String_Ljava_lang_Throwable_Lkotlin_jvm_functions_Function0_;
#pragma warning disable 0169
		static Delegate? GetW_Ljava_lang_String_Ljava_lang_Throwable_Lkotlin_jvm_functions_Function0_Handler ()
		{
			if (cb_w_Ljava_lang_String_Ljava_lang_Throwable_Lkotlin_jvm_functions_Function0_ == null)
				cb_w_Ljava_lang_String_Ljava_lang_Throwable_Lkotlin_jvm_functions_Function0_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_W_Ljava_lang_String_Ljava_lang_Throwable_Lkotlin_jvm_functions_Function0_);
			return cb_w_Ljava_lang_String_Ljava_lang_Throwable_Lkotlin_jvm_functions_Function0_;
		}

		/// <summary>
		/// Entry for Java's three-argument w. It wraps the borrowed references and forwards them to
		/// the virtual W.
		/// </summary>
		static void n_W_Ljava_lang_String_Ljava_lang_Throwable_Lkotlin_jvm_functions_Function0_ (IntPtr jnienv, IntPtr native__this, IntPtr native_tag, IntPtr native_throwable, IntPtr native_lazyMsg)
		{
			global::Salesforce.MarketingCloud.Android.MELLEVEX.Logging.Logger __this = global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.MELLEVEX.Logging.Logger> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			string? tag = global::Android.Runtime.JNIEnv.GetString (native_tag, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Lang.Throwable? throwable = global::Java.Lang.Object.GetObject<global::Java.Lang.Throwable> (native_throwable, JniHandleOwnership.DoNotTransfer);
			global::Kotlin.Jvm.Functions.IFunction0? lazyMsg = global::Java.Lang.Object.GetObject<global::Kotlin.Jvm.Functions.IFunction0> (native_lazyMsg, JniHandleOwnership.DoNotTransfer);
			__this.W (tag!, throwable!, lazyMsg!);
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls Java w with tag, throwable and supplier in slots 0 to 2, then frees the tag and
		/// keeps the other two alive until the call ends.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "member type is not in an implementor")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL3050:RequiresDynamicCode", Justification = "member type is not in an implementor")]
		[global::Android.Runtime.Register ("w", "(Ljava/lang/String;Ljava/lang/Throwable;Lkotlin/jvm/functions/Function0;)V", "GetW_Ljava_lang_String_Ljava_lang_Throwable_Lkotlin_jvm_functions_Function0_Handler")]
		public virtual unsafe void W (string? tag, global::Java.Lang.Throwable? throwable, global::Kotlin.Jvm.Functions.IFunction0? lazyMsg)
		{
			const string __id = "w.(Ljava/lang/String;Ljava/lang/Throwable;Lkotlin/jvm/functions/Function0;)V";
			IntPtr native_tag = global::Android.Runtime.JNIEnv.NewString (tag);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_tag);
				__args [1] = new JniArgumentValue ((throwable == null) ? IntPtr.Zero : ((global::Java.Lang.Throwable) throwable).Handle);
				__args [2] = new JniArgumentValue ((lazyMsg == null) ? IntPtr.Zero : ((global::Java.Lang.Object) lazyMsg).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_tag);
				global::System.GC.KeepAlive (throwable);
				global::System.GC.KeepAlive (lazyMsg);
			}
		}

		/// <summary>
		/// Delegate cache for the two-argument w callback.
		/// </summary>
		static Delegate? cb_w_Ljava_lang_String_Lkotlin_jvm_functions_Function0_;
#pragma warning disable 0169
		static Delegate? GetW_Ljava_lang_String_Lkotlin_jvm_functions_Function0_Handler ()
		{
			if (cb_w_Ljava_lang_String_Lkotlin_jvm_functions_Function0_ == null)
				cb_w_Ljava_lang_String_Lkotlin_jvm_functions_Function0_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_W_Ljava_lang_String_Lkotlin_jvm_functions_Function0_);
			return cb_w_Ljava_lang_String_Lkotlin_jvm_functions_Function0_;
		}

		static void n_W_Ljava_lang_String_Lkotlin_jvm_functions_Function0_ (IntPtr jnienv, IntPtr native__this, IntPtr native_tag, IntPtr native_lazyMsg)
		{
			global::Salesforce.MarketingCloud.Android.MELLEVEX.Logging.Logger __this = global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.MELLEVEX.Logging.Logger> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			string? tag = global::Android.Runtime.JNIEnv.GetString (native_tag, JniHandleOwnership.DoNotTransfer)!;
			global::Kotlin.Jvm.Functions.IFunction0? lazyMsg = global::Java.Lang.Object.GetObject<global::Kotlin.Jvm.Functions.IFunction0> (native_lazyMsg, JniHandleOwnership.DoNotTransfer);
			__this.W (tag!, lazyMsg!);
		}
#pragma warning restore 0169

		/// <summary>
		/// Two-argument w: two slots, with the tag deleted and the supplier kept alive in the
		/// finally.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "member type is not in an implementor")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL3050:RequiresDynamicCode", Justification = "member type is not in an implementor")]
		[global::Android.Runtime.Register ("w", "(Ljava/lang/String;Lkotlin/jvm/functions/Function0;)V", "GetW_Ljava_lang_String_Lkotlin_jvm_functions_Function0_Handler")]
		public virtual unsafe void W (string? tag, global::Kotlin.Jvm.Functions.IFunction0? lazyMsg)
		{
			const string __id = "w.(Ljava/lang/String;Lkotlin/jvm/functions/Function0;)V";
			IntPtr native_tag = global::Android.Runtime.JNIEnv.NewString (tag);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_tag);
				__args [1] = new JniArgumentValue ((lazyMsg == null) ? IntPtr.Zero : ((global::Java.Lang.Object) lazyMsg).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_tag);
				global::System.GC.KeepAlive (lazyMsg);
			}
		}

		/// <summary>
		/// Builds an ILogListenerImplementor bound to this logger instance.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "member type is not in an implementor")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL3050:RequiresDynamicCode", Justification = "member type is not in an implementor")]
		private global::Salesforce.MarketingCloud.Android.MELLEVEX.Logging.ILogListenerImplementor __CreateILogListenerImplementor () =>
			new global::Salesforce.MarketingCloud.Android.MELLEVEX.Logging.ILogListenerImplementor (this);

		/// <summary>
		/// Used when Java hands over an existing Logger object. The wrapper adopts the given handle
		/// according to transfer instead of creating a new Java object.
		/// </summary>
		protected Logger (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		/// <summary>
		/// Creates a new Java object for the managed type in two steps. The base call with a zero
		/// handle leaves the peer unset, so this constructor can fill it.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe Logger ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already set when Java itself created the object and is activating its
			// managed peer. In that case nothing more is created.
			if (Handle != IntPtr.Zero)
				return;

			// GetType() is used rather than the Logger type. For a C# subclass, this allocates an
			// instance of that subclass's Java class, so Java calls reach its overrides.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// Takes ownership of the new local reference before the Java constructor runs. The
			// peer is therefore registered if that constructor calls back into overridden members.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs Java's no-argument constructor on the object that was already allocated.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Managed view of the Kotlin companion object of the Java Logger class. It is sealed and
		/// exposes nothing beyond its constructors and its own class handle.
		/// </summary>
		[global::Android.Runtime.Register ("com/salesforce/marketingcloud/mellevex/components/logging/Logger$Companion", DoNotGenerateAcw=true)]
		public sealed class Companion : global::Java.Lang.Object {

			/// <summary>
			/// Wraps an existing companion instance. It is internal, so only code in this assembly
			/// can adopt such handles.
			/// </summary>
			internal Companion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

			/// <summary>
			/// Kotlin's synthetic constructor. The DefaultConstructorMarker parameter only
			/// separates this signature from other constructors and is normally passed as null.
			/// </summary>
			[global::Android.Runtime.Register (".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
			public unsafe Companion (global::Kotlin.Jvm.Internal.DefaultConstructorMarker? _constructor_marker)
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// As in Logger's constructor, an already-set handle means Java is activating this
				// peer, so no second object is created.
				if (Handle != IntPtr.Zero)
					return;

				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((_constructor_marker == null) ? IntPtr.Zero : ((global::Java.Lang.Object) _constructor_marker).Handle);
					// The marker is passed in __args to both creation steps, because the signature
					// string names it as the single parameter.
					var __r = _members.InstanceMethods.StartCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", GetType (), __args);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this, __args);
				} finally {
					// Keeps the marker wrapper alive through both creation steps, since only its
					// handle is in __args.
					global::System.GC.KeepAlive (_constructor_marker);
				}
			}

		/// <summary>
		/// Companion's own member table, shadowing Logger's _members inside Companion. The class
		/// handle and thresholds below therefore refer to the companion class rather than to
		/// Logger.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/mellevex/components/logging/Logger$Companion", typeof (global::Salesforce.MarketingCloud.Android.MELLEVEX.Logging.Logger.Companion));

			internal static nint class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}
			/// <summary>
			/// Same roles as Logger's overrides, but marked Advanced rather than Never, so editors
			/// may still list them.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
				get { return _members; }
			}

			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}
		}
		}
}
