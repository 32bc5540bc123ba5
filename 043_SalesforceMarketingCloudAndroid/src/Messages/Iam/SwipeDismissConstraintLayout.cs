/*
 * Lets managed code create the Java swipe-to-dismiss layout, attach a listener to it, and receive
 * that listener's callbacks. Each constructor asks Java.Interop to build the Java object and binds
 * the new handle to this managed peer. SetListener passes the listener's JNI handle to the Java
 * setListener method. Callbacks flow two ways: the invoker wraps a listener that exists only in
 * Java, so managed calls reach it through cached method IDs, and the implementor is a managed
 * listener whose three callbacks raise EventHandler fields with a stored sender. Each type's
 * static _members table resolves its Java class once and caches method lookups for all instances.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using AndroidX.ConstraintLayout.Widget;
using Java.Interop;
using Salesforce.MarketingCloud.Android.Messages.Iam;

namespace Salesforce.MarketingCloud.Android.Messages.Iam
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.iam']/class[@name='SwipeDismissConstraintLayout']"
	[global::Android.Runtime.Register("com/salesforce/marketingcloud/messages/iam/SwipeDismissConstraintLayout", DoNotGenerateAcw=true)]
	[global::System.Obsolete("While this type is 'public', Google considers it internal API and reserves the right to modify or delete it in the future. Use at your own risk.", DiagnosticId="XAOBS001")]
	public class SwipeDismissConstraintLayout : global::AndroidX.ConstraintLayout.Widget.ConstraintLayout {
		/// <summary>
		/// Returns the JNI class handle that _members resolved for the Java layout class, hiding
		/// the base class's member of the same name.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning this type's own table makes every InstanceMethods call resolve against the
		/// Java layout class rather than the ConstraintLayout base.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType give the Java class handle and the managed type that
		/// mark this binding level in the hierarchy.
		/// </summary>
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
		/// Wraps a Java object that already exists; transfer says whether this peer takes over the
		/// passed reference or only borrows it.
		/// </summary>
		protected SwipeDismissConstraintLayout (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.iam']/class[@name='SwipeDismissConstraintLayout']/constructor[@name='SwipeDismissConstraintLayout' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.util.AttributeSet']]"
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
		public unsafe SwipeDismissConstraintLayout (global::Android.Content.Context? p0, global::Android.Util.IAttributeSet? p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java object is already bound to this peer, so creating a
			// second one here would be wrong and construction stops.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// The stack buffer holds exactly the constructor's two arguments; a null context
				// or attribute set is sent as a zero handle, which Java sees as null.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (((global::Java.Lang.Object?) p0) == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (((global::Java.Lang.Object?) p1) == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// The runtime type is passed so that a managed subclass is created as its own Java
				// type; SetHandle must take the returned local reference before
				// FinishCreateInstance, which works on this already-bound peer.
				global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;)V", this, __args);
			} finally {
				// Only raw handles were copied into the buffer, so KeepAlive holds the context and
				// attribute set reachable until the JNI calls have finished.
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.iam']/class[@name='SwipeDismissConstraintLayout']/constructor[@name='SwipeDismissConstraintLayout' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.util.AttributeSet'] and parameter[3][@type='int']]"
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;I)V", "")]
		public unsafe SwipeDismissConstraintLayout (global::Android.Content.Context? p0, global::Android.Util.IAttributeSet? p1, int p2) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (((global::Java.Lang.Object?) p0) == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (((global::Java.Lang.Object?) p1) == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// The int style argument is copied by value into the third slot, so unlike the two
				// object arguments it needs no KeepAlive below.
				__args [2] = new JniArgumentValue (p2);
				global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;I)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;I)V", this, __args);
			} finally {
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Caches the delegate that Java uses to reach SetListener on a managed subclass; it is
		/// built on the first request and reused afterwards.
		/// </summary>
		static Delegate? cb_setListener_Lcom_salesforce_marketingcloud_messages_iam_SwipeDismissConstraintLayout_SwipeDismissListener_;
#pragma warning disable 0169
		/// <summary>
		/// This getter is named as the connector in SetListener's Register attribute, and it wraps
		/// n_SetListener with JNINativeWrapper only once.
		/// </summary>
		static Delegate GetSetListener_Lcom_salesforce_marketingcloud_messages_iam_SwipeDismissConstraintLayout_SwipeDismissListener_Handler ()
		{
			if (cb_setListener_Lcom_salesforce_marketingcloud_messages_iam_SwipeDismissConstraintLayout_SwipeDismissListener_ == null)
				cb_setListener_Lcom_salesforce_marketingcloud_messages_iam_SwipeDismissConstraintLayout_SwipeDismissListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetListener_Lcom_salesforce_marketingcloud_messages_iam_SwipeDismissConstraintLayout_SwipeDismissListener_);
			return cb_setListener_Lcom_salesforce_marketingcloud_messages_iam_SwipeDismissConstraintLayout_SwipeDismissListener_;
		}

		/// <summary>
		/// Runs when Java calls setListener on an object that has a managed peer. It maps both
		/// handles to managed objects without taking ownership, then forwards to the virtual
		/// SetListener so that a managed override runs. A zero listener handle yields null.
		/// </summary>
		static void n_SetListener_Lcom_salesforce_marketingcloud_messages_iam_SwipeDismissConstraintLayout_SwipeDismissListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Salesforce.MarketingCloud.Android.Messages.Iam.SwipeDismissConstraintLayout __this = global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.Messages.Iam.SwipeDismissConstraintLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			SwipeDismissConstraintLayout.ISwipeDismissListener? p0 = global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.Messages.Iam.SwipeDismissConstraintLayout.ISwipeDismissListener> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.SetListener (p0);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("setListener", "(Lcom/salesforce/marketingcloud/messages/iam/SwipeDismissConstraintLayout$SwipeDismissListener;)V", "GetSetListener_Lcom_salesforce_marketingcloud_messages_iam_SwipeDismissConstraintLayout_SwipeDismissListener_Handler")]
		public virtual unsafe void SetListener (SwipeDismissConstraintLayout.ISwipeDismissListener? p0)
		{
			// Sends the listener's handle to Java setListener; null clears it on the Java side by
			// passing a zero handle.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (((global::Java.Lang.Object?) p0) == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setListener.(Lcom/salesforce/marketingcloud/messages/iam/SwipeDismissConstraintLayout$SwipeDismissListener;)V", this, __args);
			} finally {
				// Keeps the listener's managed peer reachable until Java has received its handle.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Resolves the Java layout class by its JNI name and caches constructor and method IDs.
		/// Every instance shares this table, and it backs all the members above.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/messages/iam/SwipeDismissConstraintLayout", typeof (SwipeDismissConstraintLayout));

		/// <summary>
		/// Creates an implementor whose handlers will receive this layout as the sender argument.
		/// </summary>
		private SwipeDismissConstraintLayout.ISwipeDismissListenerImplementor __CreateISwipeDismissListenerImplementor ()
		{
			return new SwipeDismissConstraintLayout.ISwipeDismissListenerImplementor (this);
		}

		//
		// Metadata.xml XPath interface reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.iam']/class[@name='SwipeDismissConstraintLayout']/interface[@name='SwipeDismissConstraintLayout.SwipeDismissListener']"
		[global::Android.Runtime.Register ("com/salesforce/marketingcloud/messages/iam/SwipeDismissConstraintLayout$SwipeDismissListener", DoNotGenerateAcw=true)]
		internal class ISwipeDismissListenerInvoker : global::Java.Lang.Object, SwipeDismissConstraintLayout.ISwipeDismissListener {

			/// <summary>
			/// The invoker wraps a Java object that implements the listener interface so managed
			/// code can call it; this table names that interface.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/messages/iam/SwipeDismissConstraintLayout$SwipeDismissListener", typeof (SwipeDismissConstraintLayout.ISwipeDismissListenerInvoker));

			/// <summary>
			/// Handle of the interface class, used by Validate to check incoming objects before
			/// they are wrapped.
			/// </summary>
			static IntPtr java_class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get {
					return _members;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				// Uses the concrete Java class of the wrapped object, fetched in the constructor,
				// rather than the interface class.
				get { return class_ref; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Global reference to the wrapped object's concrete class. This invoker owns it,
			/// method ID lookups use it, and Dispose releases it.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Hides the base GetObject and returns the managed object for the handle typed as the
			/// listener interface.
			/// </summary>
			public static new SwipeDismissConstraintLayout.ISwipeDismissListener? GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<SwipeDismissConstraintLayout.ISwipeDismissListener> (handle, transfer);
			}

			/// <summary>
			/// Validate runs before the base constructor, so a handle whose object does not
			/// implement the interface is rejected with InvalidCastException naming both types and
			/// is never wrapped.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new global::System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.salesforce.marketingcloud.messages.iam.SwipeDismissConstraintLayout.SwipeDismissListener"));
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				// Deletes the global class reference and then zeroes the field, so a repeated
				// Dispose does not delete it twice; the base then releases the object handle.
				if (this.class_ref != IntPtr.Zero)
					global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public ISwipeDismissListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass returns a local reference that is valid only in the current JNI
				// frame. Promoting it to a global reference lets later calls on other frames use
				// it, and the local reference is dropped at once.
				IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// The three callbacks share one pattern: a getter named in the interface's Register
			/// attribute lazily builds the delegate, and Java calls the n_ method, which finds the
			/// managed listener and invokes it.
			/// </summary>
			static Delegate? cb_onDismissed;
#pragma warning disable 0169
			static Delegate GetOnDismissedHandler ()
			{
				if (cb_onDismissed == null)
					cb_onDismissed = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnDismissed);
				return cb_onDismissed;
			}

			/// <summary>
			/// The handle may map to any managed listener, such as an implementor, so a Java
			/// onDismissed call reaches that object's managed method.
			/// </summary>
			static void n_OnDismissed (IntPtr jnienv, IntPtr native__this)
			{
				global::Java.Lang.Object.GetObject<SwipeDismissConstraintLayout.ISwipeDismissListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.OnDismissed ();
			}
#pragma warning restore 0169

			/// <summary>
			/// Zero means the method ID is not yet resolved; it is looked up on the first call
			/// against the concrete class_ref and then cached for this invoker.
			/// </summary>
			IntPtr id_onDismissed;
			public unsafe void OnDismissed ()
			{
				if (id_onDismissed == IntPtr.Zero)
					id_onDismissed = JNIEnv.GetMethodID (class_ref, "onDismissed", "()V");
				// Calls through the Java object, so the Java implementation of onDismissed runs.
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onDismissed);
			}

			static Delegate? cb_onSwipeStarted;
#pragma warning disable 0169
			static Delegate GetOnSwipeStartedHandler ()
			{
				if (cb_onSwipeStarted == null)
					cb_onSwipeStarted = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnSwipeStarted);
				return cb_onSwipeStarted;
			}

			static void n_OnSwipeStarted (IntPtr jnienv, IntPtr native__this)
			{
				global::Java.Lang.Object.GetObject<SwipeDismissConstraintLayout.ISwipeDismissListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.OnSwipeStarted ();
			}
#pragma warning restore 0169

			IntPtr id_onSwipeStarted;
			/// <summary>
			/// Same cached-ID call as OnDismissed, for onSwipeStarted.
			/// </summary>
			public unsafe void OnSwipeStarted ()
			{
				if (id_onSwipeStarted == IntPtr.Zero)
					id_onSwipeStarted = JNIEnv.GetMethodID (class_ref, "onSwipeStarted", "()V");
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onSwipeStarted);
			}

			static Delegate? cb_onViewSettled;
#pragma warning disable 0169
			static Delegate GetOnViewSettledHandler ()
			{
				if (cb_onViewSettled == null)
					cb_onViewSettled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnViewSettled);
				return cb_onViewSettled;
			}

			static void n_OnViewSettled (IntPtr jnienv, IntPtr native__this)
			{
				global::Java.Lang.Object.GetObject<SwipeDismissConstraintLayout.ISwipeDismissListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.OnViewSettled ();
			}
#pragma warning restore 0169

			IntPtr id_onViewSettled;
			/// <summary>
			/// Same cached-ID call as OnDismissed, for onViewSettled.
			/// </summary>
			public unsafe void OnViewSettled ()
			{
				if (id_onViewSettled == IntPtr.Zero)
					id_onViewSettled = JNIEnv.GetMethodID (class_ref, "onViewSettled", "()V");
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onViewSettled);
			}

		}

		/// <summary>
		/// Registered under its own Java class name, so Java receives a real listener object whose
		/// three callbacks arrive in this managed class.
		/// </summary>
		[global::Android.Runtime.Register ("mono/com/salesforce/marketingcloud/messages/iam/SwipeDismissConstraintLayout_SwipeDismissListenerImplementor")]
		internal sealed class ISwipeDismissListenerImplementor : global::Java.Lang.Object, IJavaObject, IDisposable, IJavaPeerable, SwipeDismissConstraintLayout.ISwipeDismissListener {
			/// <summary>
			/// Passed as the sender to every handler. It is assigned only after the Java object has
			/// been created.
			/// </summary>
			object sender;

			/// <summary>
			/// Each callback copies its field into a local before testing it, so a handler removed
			/// between the test and the call is never invoked as null.
			/// </summary>
			public EventHandler? OnDismissedHandler;
			public EventHandler? OnSwipeStartedHandler;
			public EventHandler? OnViewSettledHandler;

			public unsafe ISwipeDismissListenerImplementor (object sender) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				if (Handle != IntPtr.Zero)
					return;

				try {

					// The Java constructor takes no arguments, so null is passed instead of an
					// argument buffer.
					var __r = JniPeerMembers.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					JniPeerMembers.InstanceMethods.FinishCreateInstance ("()V", this, null);
					// If Handle was already set, the early return above skips this line; sender
					// then stays null, and the handlers receive a null sender.
					this.sender = sender;

				} finally {
				}
			}

			/// <summary>
			/// Raises the handler with a fresh EventArgs; with no handler attached it does nothing.
			/// </summary>
			public void OnDismissed ()
			{
				var __h = OnDismissedHandler;
				if (__h != null)
					__h (sender, new global::System.EventArgs ());
			}

			public void OnSwipeStarted ()
			{
				var __h = OnSwipeStartedHandler;
				if (__h != null)
					__h (sender, new global::System.EventArgs ());
			}

			public void OnViewSettled ()
			{
				var __h = OnViewSettledHandler;
				if (__h != null)
					__h (sender, new global::System.EventArgs ());
			}

			/// <summary>
			/// True only when all three handler fields are null, meaning the implementor has no
			/// subscribers left.
			/// </summary>
			internal static bool __IsEmpty (SwipeDismissConstraintLayout.ISwipeDismissListenerImplementor value)
			{
				return value.OnDismissedHandler == null && value.OnSwipeStartedHandler == null && value.OnViewSettledHandler == null;
			}
		}

		/// <summary>
		/// The third Register argument names ISwipeDismissListenerInvoker as the class used to wrap
		/// a Java-only listener as this interface.
		/// </summary>
		[global::System.Obsolete ("While this type is 'public', Google considers it internal API and reserves the right to modify or delete it in the future. Use at your own risk.", DiagnosticId="XAOBS001")]
		[global::Android.Runtime.Register ("com/salesforce/marketingcloud/messages/iam/SwipeDismissConstraintLayout$SwipeDismissListener", "", "Salesforce.MarketingCloud.Android.Messages.Iam.SwipeDismissConstraintLayout/ISwipeDismissListenerInvoker")]
		public interface ISwipeDismissListener : IJavaObject, IDisposable, IJavaPeerable
		{

			// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.iam']/class[@name='SwipeDismissConstraintLayout']/interface[@name='SwipeDismissConstraintLayout.SwipeDismissListener']/method[@name='onDismissed' and count(parameter)=0]"
			[global::Android.Runtime.Register ("onDismissed", "()V", "GetOnDismissedHandler:Salesforce.MarketingCloud.Android.Messages.Iam.SwipeDismissConstraintLayout/ISwipeDismissListenerInvoker, Salesforce.MarketingCloud.Android")]
			void OnDismissed ();

			// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.iam']/class[@name='SwipeDismissConstraintLayout']/interface[@name='SwipeDismissConstraintLayout.SwipeDismissListener']/method[@name='onSwipeStarted' and count(parameter)=0]"
			[global::Android.Runtime.Register ("onSwipeStarted", "()V", "GetOnSwipeStartedHandler:Salesforce.MarketingCloud.Android.Messages.Iam.SwipeDismissConstraintLayout/ISwipeDismissListenerInvoker, Salesforce.MarketingCloud.Android")]
			void OnSwipeStarted ();

			// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.iam']/class[@name='SwipeDismissConstraintLayout']/interface[@name='SwipeDismissConstraintLayout.SwipeDismissListener']/method[@name='onViewSettled' and count(parameter)=0]"
			[global::Android.Runtime.Register ("onViewSettled", "()V", "GetOnViewSettledHandler:Salesforce.MarketingCloud.Android.Messages.Iam.SwipeDismissConstraintLayout/ISwipeDismissListenerInvoker, Salesforce.MarketingCloud.Android")]
			void OnViewSettled ();

		}
	}
}
