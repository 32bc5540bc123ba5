/*
 * Managed peer of a Java object that holds a string value and notifies the observers subscribed to
 * it. Calls from C# to CurrentValue, SetNewValue, Subscribe and UnSubscribe marshal their
 * arguments to JNI values and invoke the Java method virtually through _members. The static n_
 * methods run the other way: when Java calls one of these methods on an object backed by a managed
 * subclass, they turn the JNI handles back into managed objects and call the virtual member, so
 * overrides take effect. Each Get...Handler method builds its delegate once and caches it in the
 * matching static field, and each Register attribute names the Java method, its signature and that
 * handler.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Telladex.Androidx.Utils {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.telladex.androidx.utils']/class[@name='ObservableProperty']"
	[global::Android.Runtime.Register ("com/telladex/androidx/utils/ObservableProperty", DoNotGenerateAcw=true)]
	public partial class ObservableProperty : global::Java.Lang.Object {
		/// <summary>
		/// Handle of the declared Java class, shared by all instances; it hides the base member of
		/// the same name.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when wrapping an existing Java object; transfer decides whether this peer takes
		/// over the given reference.
		/// </summary>
		protected ObservableProperty (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.telladex.androidx.utils']/class[@name='ObservableProperty']/constructor[@name='ObservableProperty' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe ObservableProperty () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means a Java object exists and is bound to this peer,
			// so creating another would leave two Java objects for one wrapper.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			// Passing the runtime type lets a managed subclass get an instance of its own Java
			// class instead of the base one.
			var __o = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			// The peer takes over the new local reference; SetHandle must come between the start
			// and finish calls, and the finish call completes registration of this peer.
			base.SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		static Delegate? cb_GetCurrentValue;
#pragma warning disable 0169
		static Delegate GetGetCurrentValueHandler ()
		{
			if (cb_GetCurrentValue == null)
				cb_GetCurrentValue = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCurrentValue);
			return cb_GetCurrentValue;
		}

		/// <summary>
		/// Runs when Java reads the value; the returned string is a new local reference handed back
		/// to the Java caller.
		/// </summary>
		static IntPtr n_GetCurrentValue (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telladex.Androidx.Utils.ObservableProperty __this = global::Java.Lang.Object.GetObject<global::Com.Telladex.Androidx.Utils.ObservableProperty> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.CurrentValue);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telladex.androidx.utils']/class[@name='ObservableProperty']/method[@name='getCurrentValue' and count(parameter)=0]"
		public unsafe virtual string? CurrentValue {
			[Register ("getCurrentValue", "()Ljava/lang/String;", "GetGetCurrentValueHandler")]
			get {
				// The identifier joins the Java method name and its JNI signature, matching the
				// Register attribute above.
				const string __id = "getCurrentValue.()Ljava/lang/String;";
			
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// TransferLocalRef frees the Java string's local reference once it is
					// converted; a Java null gives null.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate? cb_SetNewValue_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetNewValue_Ljava_lang_String_Handler ()
		{
			if (cb_SetNewValue_Ljava_lang_String_ == null)
				cb_SetNewValue_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetNewValue_Ljava_lang_String_);
			return cb_SetNewValue_Ljava_lang_String_;
		}

		static void n_SetNewValue_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_newValue)
		{
			global::Com.Telladex.Androidx.Utils.ObservableProperty __this = global::Java.Lang.Object.GetObject<global::Com.Telladex.Androidx.Utils.ObservableProperty> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? newValue = JNIEnv.GetString (native_newValue, JniHandleOwnership.DoNotTransfer);
			// The null-forgiving operator only quiets the compiler, so a null sent from Java still
			// reaches SetNewValue as null.
			__this.SetNewValue (newValue!);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telladex.androidx.utils']/class[@name='ObservableProperty']/method[@name='SetNewValue' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("SetNewValue", "(Ljava/lang/String;)V", "GetSetNewValue_Ljava_lang_String_Handler")]
		public unsafe virtual void SetNewValue (string? newValue)
		{
			const string __id = "SetNewValue.(Ljava/lang/String;)V";
		
			// The Java string is a local reference, and the finally block deletes it even when the
			// Java call throws.
			IntPtr native_newValue = JNIEnv.NewString (newValue);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_newValue);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_newValue);
			}
		}

		static Delegate? cb_Subscribe_Lcom_telladex_androidx_utils_PropertyObserver_;
#pragma warning disable 0169
		/// <summary>
		/// The delegate is created on first request and reused, so every registration of this
		/// method gets the same instance.
		/// </summary>
		static Delegate GetSubscribe_Lcom_telladex_androidx_utils_PropertyObserver_Handler ()
		{
			if (cb_Subscribe_Lcom_telladex_androidx_utils_PropertyObserver_ == null)
				cb_Subscribe_Lcom_telladex_androidx_utils_PropertyObserver_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Subscribe_Lcom_telladex_androidx_utils_PropertyObserver_);
			return cb_Subscribe_Lcom_telladex_androidx_utils_PropertyObserver_;
		}

		static void n_Subscribe_Lcom_telladex_androidx_utils_PropertyObserver_ (IntPtr jnienv, IntPtr native__this, IntPtr native_propertyObserver)
		{
			global::Com.Telladex.Androidx.Utils.ObservableProperty __this = global::Java.Lang.Object.GetObject<global::Com.Telladex.Androidx.Utils.ObservableProperty> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Telladex.Androidx.Utils.IPropertyObserver? propertyObserver = global::Java.Lang.Object.GetObject<global::Com.Telladex.Androidx.Utils.IPropertyObserver> (native_propertyObserver, JniHandleOwnership.DoNotTransfer);
			__this.Subscribe (propertyObserver!);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telladex.androidx.utils']/class[@name='ObservableProperty']/method[@name='Subscribe' and count(parameter)=1 and parameter[1][@type='com.telladex.androidx.utils.PropertyObserver']]"
		[Register ("Subscribe", "(Lcom/telladex/androidx/utils/PropertyObserver;)V", "GetSubscribe_Lcom_telladex_androidx_utils_PropertyObserver_Handler")]
		public unsafe virtual void Subscribe (global::Com.Telladex.Androidx.Utils.IPropertyObserver? propertyObserver)
		{
			const string __id = "Subscribe.(Lcom/telladex/androidx/utils/PropertyObserver;)V";
		
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null observer is passed as a null reference; any other observer is cast to
				// Java.Lang.Object, so an implementation that does not derive from it throws
				// InvalidCastException.
				__args [0] = new JniArgumentValue ((propertyObserver == null) ? IntPtr.Zero : ((global::Java.Lang.Object) propertyObserver).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the observer wrapper reachable until the Java call returns, so its handle
				// cannot be released while Java is still using it.
				GC.KeepAlive (propertyObserver);
			}
		}

		static Delegate? cb_UnSubscribe_Lcom_telladex_androidx_utils_PropertyObserver_;
#pragma warning disable 0169
		static Delegate GetUnSubscribe_Lcom_telladex_androidx_utils_PropertyObserver_Handler ()
		{
			if (cb_UnSubscribe_Lcom_telladex_androidx_utils_PropertyObserver_ == null)
				cb_UnSubscribe_Lcom_telladex_androidx_utils_PropertyObserver_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_UnSubscribe_Lcom_telladex_androidx_utils_PropertyObserver_);
			return cb_UnSubscribe_Lcom_telladex_androidx_utils_PropertyObserver_;
		}

		static void n_UnSubscribe_Lcom_telladex_androidx_utils_PropertyObserver_ (IntPtr jnienv, IntPtr native__this, IntPtr native_o)
		{
			global::Com.Telladex.Androidx.Utils.ObservableProperty __this = global::Java.Lang.Object.GetObject<global::Com.Telladex.Androidx.Utils.ObservableProperty> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Telladex.Androidx.Utils.IPropertyObserver? o = global::Java.Lang.Object.GetObject<global::Com.Telladex.Androidx.Utils.IPropertyObserver> (native_o, JniHandleOwnership.DoNotTransfer);
			// As in Subscribe's entry point, a null observer from Java is passed on as null.
			__this.UnSubscribe (o!);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telladex.androidx.utils']/class[@name='ObservableProperty']/method[@name='UnSubscribe' and count(parameter)=1 and parameter[1][@type='com.telladex.androidx.utils.PropertyObserver']]"
		[Register ("UnSubscribe", "(Lcom/telladex/androidx/utils/PropertyObserver;)V", "GetUnSubscribe_Lcom_telladex_androidx_utils_PropertyObserver_Handler")]
		public unsafe virtual void UnSubscribe (global::Com.Telladex.Androidx.Utils.IPropertyObserver? o)
		{
			const string __id = "UnSubscribe.(Lcom/telladex/androidx/utils/PropertyObserver;)V";
		
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Marshalled the same way as in Subscribe, so the same null and cast rules apply.
				__args [0] = new JniArgumentValue ((o == null) ? IntPtr.Zero : ((global::Java.Lang.Object) o).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (o);
			}
		}

	}
}
