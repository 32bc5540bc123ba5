/*
 * Wraps a Java cart event object so that managed code can build cart events and read their line
 * items through JNI. The static _members descriptor ties each wrapper type to its Java class, and
 * every member resolves its Java method through that descriptor using a "name.signature" key. The
 * public constructor creates the Java object only when the wrapper has no handle yet, and it
 * releases the temporary JNI references it made. LineItems converts the Java list it gets back
 * into a managed list. Add, Remove and Replace call static Java methods and wrap the returned
 * event, and the nested Companion offers the same three calls as instance methods on the companion
 * object.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.events']/class[@name='CartEvent']"
[global::Android.Runtime.Register ("com/salesforce/marketingcloud/mellevex/components/events/CartEvent", DoNotGenerateAcw=true)]
public abstract class CartEvent : global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.EngagementEvent {
	/// <summary>
	/// Hides the inherited class_ref so that code using CartEvent gets the JNI class handle of
	/// CartEvent itself and not the handle of the base event class.
	/// </summary>
	internal new static nint class_ref {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	/// <summary>
	/// Overriding this makes the base Java.Lang.Object machinery look up methods against
	/// CartEvent's Java class instead of the base class's descriptor.
	/// </summary>
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Types preserved by the MCW binding generator.")]
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members; }
	}

	/// <summary>
	/// ThresholdClass and ThresholdType name this binding's own Java class and managed type, so the
	/// base machinery can tell an instance of exactly this type from an instance of a subclass.
	/// </summary>
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
	protected override nint ThresholdClass {
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Types preserved by the MCW binding generator.")]
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}

	/// <summary>
	/// Wraps an existing Java reference instead of creating a new Java object; transfer says
	/// whether this wrapper takes ownership of that reference.
	/// </summary>
	protected CartEvent (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

	/// <summary>
	/// One descriptor is shared by all instances, and every method lookup in this class goes
	/// through it with the Java class name given here.
	/// </summary>
	static readonly JniPeerMembers _members =  new XAPeerMembers ("com/salesforce/marketingcloud/mellevex/components/events/CartEvent", typeof (CartEvent));

	// This constructor corresponds to the implicit default constructor for constructors with default parameter values in Java.
	[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;Ljava/util/List;Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
	public unsafe CartEvent (string name, global::System.Collections.IList lineItems, global::Kotlin.Jvm.Internal.DefaultConstructorMarker? _constructor_marker) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// The base call leaves the handle at zero, so a non-zero handle here means a Java object
		// is already bound to this wrapper, and creating a second one would orphan it.
		if (Handle != IntPtr.Zero)
			return;

		// Both arguments become local JNI references, which the finally block deletes whether or
		// not the construction succeeds.
		IntPtr native_name = JNIEnv.NewString (name);
		IntPtr native_lineItems = global::Android.Runtime.JavaList.ToLocalJniHandle (lineItems);
		try {
			// The three slots follow the Java signature order: String, List, then the constructor
			// marker.
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (native_name);
			__args [1] = new JniArgumentValue (native_lineItems);
			// A null marker is passed to Java as a null reference.
			__args [2] = new JniArgumentValue ((_constructor_marker == null) ? IntPtr.Zero : ((global::Java.Lang.Object) _constructor_marker).Handle);
			// GetType() lets a managed subclass create an instance of its own Java type instead of
			// an instance of CartEvent.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/util/List;Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this.GetType (), __args);
			// The handle is bound between StartCreateInstance and FinishCreateInstance, so the
			// wrapper already points at the new Java object while the Java constructor runs.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/util/List;Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this, __args);
		} finally {
			// Deleting the local references keeps them from filling the JNI local reference table
			// when events are built in a loop.
			JNIEnv.DeleteLocalRef (native_name);
			JNIEnv.DeleteLocalRef (native_lineItems);
			// KeepAlive keeps the managed list and marker from being collected while Java may
			// still be using their handles during the call.
			global::System.GC.KeepAlive (lineItems);
			global::System.GC.KeepAlive (_constructor_marker);
		}
	}

	/// <summary>
	/// getLineItems is called non-virtually, so the CartEvent implementation always runs even when
	/// a Java subclass overrides it. The returned local reference is handed to a JavaList wrapper
	/// that takes ownership of it.
	/// </summary>
	public unsafe global::System.Collections.Generic.IList<global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.LineItem?>? LineItems {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.events']/class[@name='CartEvent']/method[@name='getLineItems' and count(parameter)=0]"
		[Register ("getLineItems", "()Ljava/util/List;", "")]
		get {
			// The key joins the Java method name and its JNI signature, and _members uses it to
			// look up and cache the method ID.
			const string __id = "getLineItems.()Ljava/util/List;";
		try {
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Android.Runtime.JavaList<global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.LineItem>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			}
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.events']/class[@name='CartEvent']/method[@name='add' and count(parameter)=1 and parameter[1][@type='com.salesforce.marketingcloud.mellevex.components.events.LineItem']]"
	[global::Android.Runtime.Register ("add", "(Lcom/salesforce/marketingcloud/mellevex/components/events/LineItem;)Lcom/salesforce/marketingcloud/mellevex/components/events/AddToCartEvent;", "")]
	public static unsafe global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.AddToCartEvent? Add (global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.LineItem? lineItem)
	{
		// Calls the static Java add method. A null lineItem is passed as a Java null, and how that
		// is handled is decided on the Java side.
		const string __id = "add.(Lcom/salesforce/marketingcloud/mellevex/components/events/LineItem;)Lcom/salesforce/marketingcloud/mellevex/components/events/AddToCartEvent;";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((lineItem == null) ? IntPtr.Zero : ((global::Java.Lang.Object) lineItem).Handle);
			// StaticMethods runs the call against the class itself, so no CartEvent instance is
			// needed.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			// GetObject returns the managed wrapper for the returned Java event and takes
			// ownership of the local reference it was given.
			return global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.AddToCartEvent> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			// Keeps lineItem reachable until the Java call has returned, so its handle stays valid
			// for the whole call.
			global::System.GC.KeepAlive (lineItem);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.events']/class[@name='CartEvent']/method[@name='remove' and count(parameter)=1 and parameter[1][@type='com.salesforce.marketingcloud.mellevex.components.events.LineItem']]"
	[global::Android.Runtime.Register ("remove", "(Lcom/salesforce/marketingcloud/mellevex/components/events/LineItem;)Lcom/salesforce/marketingcloud/mellevex/components/events/RemoveFromCartEvent;", "")]
	public static unsafe global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.RemoveFromCartEvent? Remove (global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.LineItem? lineItem)
	{
		// Follows the same steps as Add but calls the static remove method and wraps the result as
		// a RemoveFromCartEvent.
		const string __id = "remove.(Lcom/salesforce/marketingcloud/mellevex/components/events/LineItem;)Lcom/salesforce/marketingcloud/mellevex/components/events/RemoveFromCartEvent;";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((lineItem == null) ? IntPtr.Zero : ((global::Java.Lang.Object) lineItem).Handle);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			return global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.RemoveFromCartEvent> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			global::System.GC.KeepAlive (lineItem);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.events']/class[@name='CartEvent']/method[@name='replace' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;com.salesforce.marketingcloud.mellevex.components.events.LineItem&gt;']]"
	[global::Android.Runtime.Register ("replace", "(Ljava/util/List;)Lcom/salesforce/marketingcloud/mellevex/components/events/ReplaceCartEvent;", "")]
	public static unsafe global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.ReplaceCartEvent? Replace (global::System.Collections.Generic.IList<global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.LineItem?>? lineItems)
	{
		// Replace passes the whole list at once, so the list is converted to a Java list first
		// instead of passing a single item handle.
		const string __id = "replace.(Ljava/util/List;)Lcom/salesforce/marketingcloud/mellevex/components/events/ReplaceCartEvent;";
		// The conversion produces a local reference that the finally block deletes after the call,
		// even if the call throws.
		IntPtr native_lineItems = global::Android.Runtime.JavaList<global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.LineItem>.ToLocalJniHandle (lineItems);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_lineItems);
			// The static replace method receives the converted list, and its ReplaceCartEvent
			// result is wrapped the same way as in Add.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			return global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.ReplaceCartEvent> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			JNIEnv.DeleteLocalRef (native_lineItems);
			global::System.GC.KeepAlive (lineItems);
		}
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.events']/class[@name='CartEvent']/class[@name='Companion']"
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/mellevex/components/events/CartEvent$Companion", DoNotGenerateAcw=true)]
	public sealed class Companion : global::Java.Lang.Object {
		/// <summary>
		/// Companion repeats the CartEvent plumbing with its own descriptor, so its lookups resolve
		/// against the CartEvent$Companion Java class.
		/// </summary>
		internal new static nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Types preserved by the MCW binding generator.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Without this override, lookups from the base Object machinery would not resolve
			// against the companion's Java class.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override nint ThresholdClass {
			// ThresholdClass and ThresholdType mark the companion's own Java class and managed
			// type for the base machinery.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Types preserved by the MCW binding generator.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Internal, so only this assembly can wrap an existing companion reference directly.
		/// </summary>
		internal Companion (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// This descriptor is separate from CartEvent's, so companion method IDs are cached apart
		/// from the outer class.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/salesforce/marketingcloud/mellevex/components/events/CartEvent$Companion", typeof (Companion));

		[global::Android.Runtime.Register (".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
		public unsafe Companion (global::Kotlin.Jvm.Internal.DefaultConstructorMarker? _constructor_marker) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// As in the outer constructor, a wrapper that is already bound does not create a
			// second Java object.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((_constructor_marker == null) ? IntPtr.Zero : ((global::Java.Lang.Object) _constructor_marker).Handle);
				// The same order is kept: start the Java allocation, bind the handle, then finish
				// the constructor.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this, __args);
			} finally {
				// Keeps the marker reachable until the Java constructor has finished with its
				// handle.
				global::System.GC.KeepAlive (_constructor_marker);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.events']/class[@name='CartEvent']/class[@name='Companion']/method[@name='add' and count(parameter)=1 and parameter[1][@type='com.salesforce.marketingcloud.mellevex.components.events.LineItem']]"
		[global::Android.Runtime.Register ("add", "(Lcom/salesforce/marketingcloud/mellevex/components/events/LineItem;)Lcom/salesforce/marketingcloud/mellevex/components/events/AddToCartEvent;", "")]
		public unsafe global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.AddToCartEvent? Add (global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.LineItem? lineItem)
		{
			// Unlike the static CartEvent.Add, this calls the add method on the companion instance
			// that this wrapper holds.
			const string __id = "add.(Lcom/salesforce/marketingcloud/mellevex/components/events/LineItem;)Lcom/salesforce/marketingcloud/mellevex/components/events/AddToCartEvent;";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((lineItem == null) ? IntPtr.Zero : ((global::Java.Lang.Object) lineItem).Handle);
			// The non-virtual call runs the companion's own add, and the result is wrapped as in
			// the static version.
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.AddToCartEvent> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
				// Keeps lineItem reachable until the call has returned.
				global::System.GC.KeepAlive (lineItem);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.events']/class[@name='CartEvent']/class[@name='Companion']/method[@name='remove' and count(parameter)=1 and parameter[1][@type='com.salesforce.marketingcloud.mellevex.components.events.LineItem']]"
		[global::Android.Runtime.Register ("remove", "(Lcom/salesforce/marketingcloud/mellevex/components/events/LineItem;)Lcom/salesforce/marketingcloud/mellevex/components/events/RemoveFromCartEvent;", "")]
		public unsafe global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.RemoveFromCartEvent? Remove (global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.LineItem? lineItem)
		{
			// Follows the same steps as the companion Add, but with the remove method and a
			// RemoveFromCartEvent result.
			const string __id = "remove.(Lcom/salesforce/marketingcloud/mellevex/components/events/LineItem;)Lcom/salesforce/marketingcloud/mellevex/components/events/RemoveFromCartEvent;";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((lineItem == null) ? IntPtr.Zero : ((global::Java.Lang.Object) lineItem).Handle);
			// The companion instance is the receiver, so this wrapper must still hold a valid
			// handle when the call is made.
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.RemoveFromCartEvent> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
				global::System.GC.KeepAlive (lineItem);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.events']/class[@name='CartEvent']/class[@name='Companion']/method[@name='replace' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;com.salesforce.marketingcloud.mellevex.components.events.LineItem&gt;']]"
		[global::Android.Runtime.Register ("replace", "(Ljava/util/List;)Lcom/salesforce/marketingcloud/mellevex/components/events/ReplaceCartEvent;", "")]
		public unsafe global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.ReplaceCartEvent? Replace (global::System.Collections.Generic.IList<global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.LineItem?>? lineItems)
		{
			// Follows the same steps as the static Replace, but the call runs on the companion
			// instance.
			const string __id = "replace.(Ljava/util/List;)Lcom/salesforce/marketingcloud/mellevex/components/events/ReplaceCartEvent;";
			// The Java list made here is a local reference that the finally block always deletes.
			IntPtr native_lineItems = global::Android.Runtime.JavaList<global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.LineItem>.ToLocalJniHandle (lineItems);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_lineItems);
			// The converted list is passed to the companion's replace method, and the returned
			// ReplaceCartEvent is wrapped.
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.ReplaceCartEvent> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
				// Deleting the reference here releases the Java list whether the call returned or
				// threw.
				JNIEnv.DeleteLocalRef (native_lineItems);
				global::System.GC.KeepAlive (lineItems);
			}
		}

	}
}
}
