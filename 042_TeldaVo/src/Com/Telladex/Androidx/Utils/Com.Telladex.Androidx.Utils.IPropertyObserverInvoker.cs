/*
 * Lets managed code call propertyChanged(String) on a Java object that implements the observer
 * interface, and lets Java call a managed implementation of that method. The constructor first
 * checks the handle against the interface class, then keeps a global reference to the object's own
 * class. PropertyChanged looks up and caches its method ID on that class, and Dispose releases the
 * reference. Calls from Java arrive at n_PropertyChanged, which maps the handles back to a managed
 * observer and string.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Telladex.Androidx.Utils {
	[global::Android.Runtime.Register ("com/telladex/androidx/utils/PropertyObserver", DoNotGenerateAcw=true)]
	internal partial class IPropertyObserverInvoker : global::Java.Lang.Object, IPropertyObserver {
		/// <summary>
		/// The interface's class, used only to check instances; class_ref below is the concrete
		/// class of the wrapped object.
		/// </summary>
		static IntPtr java_class_ref {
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
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference owned by this instance; it stays valid across JNI frames until Dispose
		/// deletes it.
		/// </summary>
		IntPtr class_ref;

		public static new global::Com.Telladex.Androidx.Utils.IPropertyObserver?
		GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Telladex.Androidx.Utils.IPropertyObserver> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Validate runs inside the base-constructor argument, so a wrong handle throws
			// InvalidCastException naming both classes before any peer state is set up.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.telladex.androidx.utils.PropertyObserver"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Zeroing the field after the delete makes a second Dispose skip it instead of
			// deleting the same reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IPropertyObserverInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that would expire with the current JNI
			// frame, so it is promoted to a global one and the local one is freed at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_propertyChanged_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetPropertyChanged_Ljava_lang_String_Handler ()
		{
			if (cb_propertyChanged_Ljava_lang_String_ == null)
				cb_propertyChanged_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_PropertyChanged_Ljava_lang_String_);
			return cb_propertyChanged_Ljava_lang_String_;
		}

		static void n_PropertyChanged_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Telladex.Androidx.Utils.IPropertyObserver __this = global::Java.Lang.Object.GetObject<global::Com.Telladex.Androidx.Utils.IPropertyObserver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// The null-forgiving operator only quiets the compiler; a Java null arrives here as a
			// null string.
			__this.PropertyChanged (p0!);
		}
#pragma warning restore 0169

		IntPtr id_propertyChanged_Ljava_lang_String_;
		public unsafe void PropertyChanged (string? p0)
		{
			// The method ID is looked up once per instance and then reused.
			if (id_propertyChanged_Ljava_lang_String_ == IntPtr.Zero)
				id_propertyChanged_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "propertyChanged", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod (Handle, id_propertyChanged_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

	}
}
