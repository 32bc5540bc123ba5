/*
 * Stands in for a Java object that implements EventSubscriber but has no .NET class of its own,
 * letting managed code hold it as an IEventSubscriber. Calls flow in two directions:
 * OnEventPublished sends managed events into the Java object's onEventPublished, while the static
 * n_ method is the entry point Java uses to deliver events to a managed subscriber. Each instance
 * keeps a global reference to its Java object's runtime class, taken in the constructor and
 * released in Dispose, plus a method ID fetched once from that class.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;
namespace Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.events']/interface[@name='EventSubscriber']"
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/mellevex/components/events/EventSubscriber", DoNotGenerateAcw=true)]
	internal partial class IEventSubscriberInvoker : global::Java.Lang.Object, global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.IEventSubscriber {

		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/salesforce/marketingcloud/mellevex/components/events/EventSubscriber", typeof (IEventSubscriberInvoker));
		/// <summary>
		/// Global reference to the concrete class of the wrapped Java object, not the interface;
		/// method IDs are looked up on it, and Dispose frees it.
		/// </summary>
		IntPtr class_ref;

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Returns the concrete class rather than the interface, so dispatch targets the Java
			// object's real implementation.
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public static  global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.IEventSubscriber? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.IEventSubscriber> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor stores the handle, so a Java object that does not
		/// implement EventSubscriber is rejected with InvalidCastException naming its actual class,
		/// and never gets wrapped.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.", 
						JNIEnv.GetClassNameFromInstance (handle), "com.salesforce.marketingcloud.mellevex.components.events.EventSubscriber"));
			return handle;
		}
		
		protected override void Dispose (bool disposing)
		{
			// Deletes the global class reference once and then zeroes it, so a second Dispose does
			// not free it twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}
		
		public IEventSubscriberInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The class comes back as a local reference; it is promoted to a global one so it
			// outlives this call, and the local reference is then deleted.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed callback, created on first request and reused
		/// afterward.
		/// </summary>
		static Delegate? cb_onEventPublished_arrayLcom_salesforce_marketingcloud_mellevex_components_events_Event_;
#pragma warning disable 0169
		static Delegate GetOnEventPublished_arrayLcom_salesforce_marketingcloud_mellevex_components_events_Event_Handler ()
		{
			if (cb_onEventPublished_arrayLcom_salesforce_marketingcloud_mellevex_components_events_Event_ == null)
				cb_onEventPublished_arrayLcom_salesforce_marketingcloud_mellevex_components_events_Event_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnEventPublished_arrayLcom_salesforce_marketingcloud_mellevex_components_events_Event_);
			return cb_onEventPublished_arrayLcom_salesforce_marketingcloud_mellevex_components_events_Event_;
		}

		static void n_OnEventPublished_arrayLcom_salesforce_marketingcloud_mellevex_components_events_Event_ (IntPtr jnienv, IntPtr native__this, IntPtr native_events)
		{
			// Resolves the managed subscriber behind the Java receiver; DoNotTransfer leaves the
			// references Java passed in under Java's ownership.
			global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.IEventSubscriber __this = global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.IEventSubscriber> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converts the Java Event array into managed wrappers without taking ownership of the
			// array reference.
			global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.Event[]? events = (global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.Event[]?) global::Android.Runtime.JNIEnv.GetArray (native_events, JniHandleOwnership.DoNotTransfer, typeof (global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.Event));
			__this.OnEventPublished (events);
			// Writes any slots the managed subscriber replaced back into the Java array before
			// returning to Java.
			if (events != null)
				global::Android.Runtime.JNIEnv.CopyArray (events, native_events);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for onEventPublished on the concrete class; it is zero until the first call
		/// looks it up.
		/// </summary>
		IntPtr id_onEventPublished_arrayLcom_salesforce_marketingcloud_mellevex_components_events_Event_;
		public unsafe void OnEventPublished (params global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.Event[]? events)
		{
			if (id_onEventPublished_arrayLcom_salesforce_marketingcloud_mellevex_components_events_Event_ == IntPtr.Zero)
				id_onEventPublished_arrayLcom_salesforce_marketingcloud_mellevex_components_events_Event_ = JNIEnv.GetMethodID (class_ref, "onEventPublished", "([Lcom/salesforce/marketingcloud/mellevex/components/events/Event;)V");
			// Builds a Java array from the managed events; because of params, OnEventPublished()
			// sends an empty array.
			IntPtr native_events = global::Android.Runtime.JNIEnv.NewArray (events);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_events);
			global::Android.Runtime.JNIEnv.CallVoidMethod (Handle, id_onEventPublished_arrayLcom_salesforce_marketingcloud_mellevex_components_events_Event_, __args);
			// For a non-null managed array, slots Java replaced are copied back before the array's
			// local reference is deleted.
			if (events != null) {
				global::Android.Runtime.JNIEnv.CopyArray (native_events, events);
				JNIEnv.DeleteLocalRef (native_events);
			}
		}
	}
}
