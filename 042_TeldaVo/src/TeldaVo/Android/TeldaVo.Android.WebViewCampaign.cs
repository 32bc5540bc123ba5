/*
 * Binds the Java class com/telladex/androidx/WebViewCampaign so managed subclasses can supply the
 * conversion event name, extra event attributes, web-view attributes and creative path. Calls from
 * Java arrive at static n_* callbacks. Their delegates are built lazily by the Get*Handler methods
 * named in each Register attribute. The callbacks resolve the managed peer and call the
 * overridable member. Calls in the other direction go through the _members table to the Java
 * methods and to two protected fields. The Parcel constructor creates the Java instance and binds
 * it to the managed object.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace TeldaVo.Android {
	[global::Android.Runtime.RegisterAttribute ("com/telladex/androidx/WebViewCampaign", DoNotGenerateAcw=true)]
	public abstract class WebViewCampaign : global::TeldaVo.Android.Campaign {
		/// <summary>
		/// Built once on first request and then reused for every later registration.
		/// </summary>
		static Delegate? cb_getConversionEventName;
		#pragma warning disable 0169
		/// <summary>
		/// The runtime locates this method by the name given in the Register attribute on
		/// ConversionEventName when it binds the Java method to a managed subclass.
		/// </summary>
		static Delegate GetGetConversionEventNameHandler ()
		{
			if (cb_getConversionEventName == null)
				cb_getConversionEventName = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetConversionEventName);
			return cb_getConversionEventName;
		}

		/// <summary>
		/// Looks up the managed peer for native__this without taking ownership of that reference.
		/// It then reads ConversionEventName and returns the result to Java as a new Java string.
		/// </summary>
		static IntPtr n_GetConversionEventName (IntPtr jnienv, IntPtr native__this)
		{
			global::TeldaVo.Android.WebViewCampaign __this = global::Java.Lang.Object.GetObject<global::TeldaVo.Android.WebViewCampaign> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.ConversionEventName);
		}
#pragma warning restore 0169

		/// <summary>
		/// Abstract, so every subclass must supply the name, and Java calls to
		/// getConversionEventName reach the override through n_GetConversionEventName.
		/// </summary>
		protected abstract string ConversionEventName {
			[global::Android.Runtime.Register ("getConversionEventName", "()Ljava/lang/String;", "GetGetConversionEventNameHandler")] get;
		}

		static Delegate? cb_getCreativeFilePath;
		#pragma warning disable 0169
		static Delegate GetGetCreativeFilePathHandler ()
		{
			if (cb_getCreativeFilePath == null)
				cb_getCreativeFilePath = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCreativeFilePath);
			return cb_getCreativeFilePath;
		}

		static IntPtr n_GetCreativeFilePath (IntPtr jnienv, IntPtr native__this)
		{
			global::TeldaVo.Android.WebViewCampaign __this = global::Java.Lang.Object.GetObject<global::TeldaVo.Android.WebViewCampaign> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns the Uri to Java as a local reference.
			return JNIEnv.ToLocalJniHandle (__this.CreativeFilePath);
		}
#pragma warning restore 0169

		/// <summary>
		/// By default the getter calls Java's getCreativeFilePath. A managed override replaces it,
		/// and Java calls are then routed to that override through n_GetCreativeFilePath.
		/// </summary>
		public virtual unsafe global::Android.Net.Uri? CreativeFilePath {
			[global::Android.Runtime.Register ("getCreativeFilePath", "()Landroid/net/Uri;", "GetGetCreativeFilePathHandler")]
			get {
				const string __id = "getCreativeFilePath.()Landroid/net/Uri;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// TransferLocalRef hands the returned local reference to the wrapper, so it is
					// not leaked.
					return global::Java.Lang.Object.GetObject<global::Android.Net.Uri> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate? cb_getExtraCampaignEventAttributes_Ljava_lang_String_;
		#pragma warning disable 0169
		static Delegate GetGetExtraCampaignEventAttributes_Ljava_lang_String_Handler ()
		{
			if (cb_getExtraCampaignEventAttributes_Ljava_lang_String_ == null)
				cb_getExtraCampaignEventAttributes_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetExtraCampaignEventAttributes_Ljava_lang_String_);
			return cb_getExtraCampaignEventAttributes_Ljava_lang_String_;
		}

		static IntPtr n_GetExtraCampaignEventAttributes_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::TeldaVo.Android.WebViewCampaign __this = global::Java.Lang.Object.GetObject<global::TeldaVo.Android.WebViewCampaign> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converts the Java argument to a managed string while leaving the caller's reference
			// untouched.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			// The managed dictionary is converted to a java.util.Map local reference for Java.
			return global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (__this.GetExtraCampaignEventAttributes (p0));
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("getExtraCampaignEventAttributes", "(Ljava/lang/String;)Ljava/util/Map;", "GetGetExtraCampaignEventAttributes_Ljava_lang_String_Handler")]
		protected abstract global::System.Collections.Generic.IDictionary<string, string> GetExtraCampaignEventAttributes (string p0);

		static Delegate? cb_getWebViewAttributes;
		#pragma warning disable 0169
		static Delegate GetGetWebViewAttributesHandler ()
		{
			if (cb_getWebViewAttributes == null)
				cb_getWebViewAttributes = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetWebViewAttributes);
			return cb_getWebViewAttributes;
		}

		static IntPtr n_GetWebViewAttributes (IntPtr jnienv, IntPtr native__this)
		{
			global::TeldaVo.Android.WebViewCampaign __this = global::Java.Lang.Object.GetObject<global::TeldaVo.Android.WebViewCampaign> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Same conversion as for extra attributes, but this map comes from the overridable
			// GetWebViewAttributes.
			return global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (__this.GetWebViewAttributes ());
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("getWebViewAttributes", "()Ljava/util/Map;", "GetGetWebViewAttributesHandler")]
		protected virtual unsafe global::System.Collections.Generic.IDictionary<string, string> GetWebViewAttributes ()
		{
			const string __id = "getWebViewAttributes.()Ljava/util/Map;";
			try {
				// Calls the Java getWebViewAttributes, and the returned Map is wrapped as a
				// string-to-string dictionary.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Shared by all members of this class to resolve method and field ids on the Java class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/telladex/androidx/WebViewCampaign", typeof (WebViewCampaign));

		/// <summary>
		/// Reads and writes the Java field localCreativeUri directly, bypassing any getter.
		/// </summary>
		[global::Android.Runtime.Register ("localCreativeUri")]
		protected global::Android.Net.Uri? LocalCreativeUri {
			get {
				const string __id = "localCreativeUri.Landroid/net/Uri;";
				var __rm = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<global::Android.Net.Uri> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "localCreativeUri.Landroid/net/Uri;";
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					// The Java field keeps its own reference to the object, so the temporary local
					// reference is deleted here even when SetValue throws.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[global::Android.Runtime.Register ("webViewAttributes")]
		protected global::System.Collections.IDictionary? WebViewAttributes {
			get {
				const string __id = "webViewAttributes.Ljava/util/Map;";
				var __rm = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Android.Runtime.JavaDictionary.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "webViewAttributes.Ljava/util/Map;";
				IntPtr native_value = global::Android.Runtime.JavaDictionary.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		/// <summary>
		/// Raw JNI handle of the Java class, taken from the shared member table.
		/// </summary>
		internal static IntPtr class_ref {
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
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected WebViewCampaign (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register (".ctor", "(Landroid/os/Parcel;)V", "")]
		protected unsafe WebViewCampaign (global::Android.OS.Parcel? @in) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means this peer is already bound to a Java object, so no second
			// Java instance may be created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((@in == null) ? IntPtr.Zero : ((global::Java.Lang.Object) @in).Handle);
				// Uses the runtime type so a managed subclass gets an instance of its own Java
				// class. SetHandle must run before FinishCreateInstance invokes the Java
				// constructor, so any callbacks during construction find this peer.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/os/Parcel;)V", ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/os/Parcel;)V", this, __args);
			} finally {
				// Keeps the Parcel alive until the Java constructor has used its handle.
				global::System.GC.KeepAlive (@in);
			}
		}

	}
}
#pragma warning restore 1591
