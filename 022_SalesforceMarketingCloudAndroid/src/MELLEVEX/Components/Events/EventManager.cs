/*
 * Exposes the Java EventManager class to .NET: each method packs its arguments into JNI values,
 * calls the matching Java method through the shared _members table and returns a managed wrapper
 * for any Event that comes back. The four CustomEvent overloads are static and differ only in how
 * many of name, attributes, producer and category they pass. Subscribe, Track and Unsubscribe
 * instead act on the Java EventManager instance this wrapper holds. Every call creates JNI local
 * references for its arguments and releases them in a finally block, so references stay balanced
 * even when the Java side throws.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;
namespace Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.events']/class[@name='EventManager']"
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/mellevex/components/events/EventManager", DoNotGenerateAcw=true)]
	public sealed partial class EventManager : global::Java.Lang.Object {
		/// <summary>
		/// Binds this wrapper to the Java class by its JNI name; every method lookup and invocation
		/// below goes through this one table, which is built once per type.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/salesforce/marketingcloud/mellevex/components/events/EventManager", typeof (EventManager));
		/// <summary>
		/// Raw handle of the Java EventManager class, read from the shared member table.
		/// </summary>
		internal static new nint class_ref {
			get => _members.JniPeerType.PeerReference.Handle;
		}

		/// <summary>
		/// Returns this type's own member table, so the Java.Lang.Object base routes calls to
		/// EventManager's Java class rather than java.lang.Object.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report the Java class and managed type this binding
		/// corresponds to, which the base class uses when dispatching calls.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override nint ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java EventManager; transfer says whether the
		/// wrapper takes over the given JNI reference or leaves it with the caller. There is no
		/// public constructor, so instances always come from Java.
		/// </summary>
		internal EventManager (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}
		[global::Android.Runtime.RegisterAttribute ("TAG")]
		public const string Tag = (string) "~$EventManager";
		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.events']/class[@name='EventManager']/method[@name='customEvent' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("customEvent", "(Ljava/lang/String;)Lcom/salesforce/marketingcloud/mellevex/components/events/Event;", "")]
		public static unsafe global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.Event? CustomEvent (string? name)
		{
			// Creates a new Java string holding the name and returns a local reference to it;
			// local references are a limited per-thread resource, so it must be released in
			// finally.
			var native_name = global::Android.Runtime.JNIEnv.NewString (name);
			try {
				// The arguments live on the stack only for this call, one slot per Java parameter;
				// the slot count must match the signature used below.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				// The key is the method name, a dot, then the JNI signature, which selects the
				// one-argument overload of the static customEvent; a key that does not match the
				// Java class fails at lookup time.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("customEvent.(Ljava/lang/String;)Lcom/salesforce/marketingcloud/mellevex/components/events/Event;", __args);
				// TransferLocalRef hands the returned local reference to the wrapper, which then
				// owns and releases it; a Java null result comes back as a null Event.
				return global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.Event> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs whether or not the Java call throws, so the string's local reference never
				// leaks.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.events']/class[@name='EventManager']/method[@name='customEvent' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.util.Map&lt;java.lang.String, java.lang.Object&gt;']]"
		[global::Android.Runtime.Register ("customEvent", "(Ljava/lang/String;Ljava/util/Map;)Lcom/salesforce/marketingcloud/mellevex/components/events/Event;", "")]
		public static unsafe global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.Event? CustomEvent (string? name, global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object?>? attributes)
		{
			var native_name = global::Android.Runtime.JNIEnv.NewString (name);
			// Turns the managed dictionary into a Java Map and yields a local reference to it,
			// which the finally block deletes alongside the name.
			var native_attributes = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.ToLocalJniHandle (attributes);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_name);
				__args [1] = new JniArgumentValue (native_attributes);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("customEvent.(Ljava/lang/String;Ljava/util/Map;)Lcom/salesforce/marketingcloud/mellevex/components/events/Event;", __args);
				return global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.Event> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_attributes);
				// Keeps the managed dictionary, and through it the value wrappers, reachable until
				// Java has returned, so the garbage collector cannot finalize them while the call
				// is still using their handles.
				global::System.GC.KeepAlive (attributes);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.events']/class[@name='EventManager']/method[@name='customEvent' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.util.Map&lt;java.lang.String, java.lang.Object&gt;'] and parameter[3][@type='com.salesforce.marketingcloud.mellevex.components.events.Event.Producer']]"
		[global::Android.Runtime.Register ("customEvent", "(Ljava/lang/String;Ljava/util/Map;Lcom/salesforce/marketingcloud/mellevex/components/events/Event$Producer;)Lcom/salesforce/marketingcloud/mellevex/components/events/Event;", "")]
		public static unsafe global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.Event? CustomEvent (string? name, global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object?>? attributes, global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.Event.Producer? producer)
		{
			var native_name = global::Android.Runtime.JNIEnv.NewString (name);
			var native_attributes = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.ToLocalJniHandle (attributes);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_name);
				__args [1] = new JniArgumentValue (native_attributes);
				// A null producer is passed as a zero handle, which Java sees as null; otherwise
				// the wrapper's existing handle is passed directly, with no new reference to
				// create or delete.
				__args [2] = new JniArgumentValue (producer == null ? IntPtr.Zero : ((global::Java.Lang.Object) producer).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("customEvent.(Ljava/lang/String;Ljava/util/Map;Lcom/salesforce/marketingcloud/mellevex/components/events/Event$Producer;)Lcom/salesforce/marketingcloud/mellevex/components/events/Event;", __args);
				return global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.Event> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_attributes);
				global::System.GC.KeepAlive (attributes);
				// The producer's wrapper owns the handle passed above, so it must stay alive until
				// the call ends.
				global::System.GC.KeepAlive (producer);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.events']/class[@name='EventManager']/method[@name='customEvent' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.util.Map&lt;java.lang.String, java.lang.Object&gt;'] and parameter[3][@type='com.salesforce.marketingcloud.mellevex.components.events.Event.Producer'] and parameter[4][@type='com.salesforce.marketingcloud.mellevex.components.events.Event.Category']]"
		[global::Android.Runtime.Register ("customEvent", "(Ljava/lang/String;Ljava/util/Map;Lcom/salesforce/marketingcloud/mellevex/components/events/Event$Producer;Lcom/salesforce/marketingcloud/mellevex/components/events/Event$Category;)Lcom/salesforce/marketingcloud/mellevex/components/events/Event;", "")]
		public static unsafe global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.Event? CustomEvent (string? name, global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object?>? attributes, global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.Event.Producer? producer, global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.Event.Category? category)
		{
			var native_name = global::Android.Runtime.JNIEnv.NewString (name);
			var native_attributes = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.ToLocalJniHandle (attributes);
			try {
				// The four slots follow the order of the Java signature (name, attributes,
				// producer, category); swapping any two would pass an object of the wrong Java
				// type.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_name);
				__args [1] = new JniArgumentValue (native_attributes);
				__args [2] = new JniArgumentValue (producer == null ? IntPtr.Zero : ((global::Java.Lang.Object) producer).Handle);
				// Category follows the same null-to-zero-handle rule as producer.
				__args [3] = new JniArgumentValue (category == null ? IntPtr.Zero : ((global::Java.Lang.Object) category).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("customEvent.(Ljava/lang/String;Ljava/util/Map;Lcom/salesforce/marketingcloud/mellevex/components/events/Event$Producer;Lcom/salesforce/marketingcloud/mellevex/components/events/Event$Category;)Lcom/salesforce/marketingcloud/mellevex/components/events/Event;", __args);
				return global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.Event> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_attributes);
				global::System.GC.KeepAlive (attributes);
				global::System.GC.KeepAlive (producer);
				// Category's handle is borrowed in the same way as producer's, so it too is kept
				// alive past the call.
				global::System.GC.KeepAlive (category);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.events']/class[@name='EventManager']/method[@name='subscribe' and count(parameter)=1 and parameter[1][@type='com.salesforce.marketingcloud.mellevex.components.events.EventSubscriber']]"
		[global::Android.Runtime.Register ("subscribe", "(Lcom/salesforce/marketingcloud/mellevex/components/events/EventSubscriber;)V", "")]
		public unsafe void Subscribe (global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.IEventSubscriber? subscriber)
		{
			// Unlike CustomEvent, this calls an instance method on the Java EventManager that this
			// wrapper holds.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The subscriber is cast to Java.Lang.Object to reach its handle, so an
				// IEventSubscriber implementation must derive from Java.Lang.Object or the cast
				// throws InvalidCastException; null becomes Java null.
				__args [0] = new JniArgumentValue (subscriber == null ? IntPtr.Zero : ((global::Java.Lang.Object) subscriber).Handle);
				// The nonvirtual call runs EventManager's own subscribe directly, with this
				// wrapper's handle as the receiver.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("subscribe.(Lcom/salesforce/marketingcloud/mellevex/components/events/EventSubscriber;)V", this, __args);
			} finally {
				// Keeps the subscriber wrapper, and so its handle, valid until Java has returned.
				global::System.GC.KeepAlive (subscriber);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.events']/class[@name='EventManager']/method[@name='track' and count(parameter)=1 and parameter[1][@type='com.salesforce.marketingcloud.mellevex.components.events.Event...']]"
		[global::Android.Runtime.Register ("track", "([Lcom/salesforce/marketingcloud/mellevex/components/events/Event;)V", "")]
		public unsafe void Track (params global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.Event[]? events)
		{
			// Builds a Java Event array from the managed one; because of params, Track() sends an
			// empty array and Track(a, b) sends an array of length 2.
			var native_events = global::Android.Runtime.JNIEnv.NewArray (events);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_events);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("track.([Lcom/salesforce/marketingcloud/mellevex/components/events/Event;)V", this, __args);
			} finally {
				// Copy-back and deletion run only when a managed array was passed.
				if (events != null) {
					// Copies the Java array's elements back into the managed array, so any slot
					// Java replaced during track shows up in events; this must happen before the
					// local reference is deleted on the next line.
					global::Android.Runtime.JNIEnv.CopyArray (native_events, events);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_events);
				}
				// The event wrappers own the handles stored in the Java array, so the managed
				// array is kept reachable until the call and copy-back have finished.
				global::System.GC.KeepAlive (events);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.events']/class[@name='EventManager']/method[@name='unsubscribe' and count(parameter)=1 and parameter[1][@type='com.salesforce.marketingcloud.mellevex.components.events.EventSubscriber']]"
		[global::Android.Runtime.Register ("unsubscribe", "(Lcom/salesforce/marketingcloud/mellevex/components/events/EventSubscriber;)V", "")]
		public unsafe void Unsubscribe (global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.IEventSubscriber? subscriber)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (subscriber == null ? IntPtr.Zero : ((global::Java.Lang.Object) subscriber).Handle);
				// Mirrors Subscribe: the same cast rule applies to the subscriber, and the Java
				// unsubscribe is invoked nonvirtually on this instance.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("unsubscribe.(Lcom/salesforce/marketingcloud/mellevex/components/events/EventSubscriber;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (subscriber);
			}
		}

	}
}
