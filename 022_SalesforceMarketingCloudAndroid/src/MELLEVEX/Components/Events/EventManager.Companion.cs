/*
 * Wraps the Java EventManager$Companion nested class, whose customEvent overloads are instance
 * methods rather than static ones. Apart from that, each CustomEvent follows the same path as the
 * static versions: its arguments become JNI local references, the Java method is invoked
 * nonvirtually on this Companion's handle, the returned Event reference is handed to a managed
 * wrapper, and the argument references are deleted in finally. A Companion is either wrapped
 * around an existing Java object through the internal constructor or created anew through the
 * public one, which takes a Kotlin DefaultConstructorMarker.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;
namespace Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events {
	public sealed partial class EventManager {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.events']/class[@name='EventManager.Companion']"
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/mellevex/components/events/EventManager$Companion", DoNotGenerateAcw=true)]
	public sealed partial class Companion : global::Java.Lang.Object {
		/// <summary>
		/// Member table keyed by the nested class's JNI name, in which the dollar sign separates
		/// outer and inner class; every lookup below uses it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/salesforce/marketingcloud/mellevex/components/events/EventManager$Companion", typeof (Companion));
		/// <summary>
		/// Raw handle of the Java Companion class, read from the member table.
		/// </summary>
		internal static nint class_ref {
			get => _members.JniPeerType.PeerReference.Handle;
		}

		/// <summary>
		/// Returning this table lets the Java.Lang.Object base dispatch to the Companion's Java
		/// class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType name the Java class and managed type this binding
		/// corresponds to.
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
		/// Wraps an existing Java Companion; transfer decides whether the wrapper takes ownership
		/// of the reference.
		/// </summary>
		internal Companion (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.events']/class[@name='EventManager.Companion']/constructor[@name='EventManager.Companion' and count(parameter)=1 and parameter[1][@type='kotlin.jvm.internal.DefaultConstructorMarker']]"
		[global::Android.Runtime.Register (".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
		public unsafe Companion (global::Kotlin.Jvm.Internal.DefaultConstructorMarker? _constructor_marker) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call leaves Handle at zero, so a non-zero value means a Java peer is
			// already bound to this object, and the method returns instead of creating a second
			// one.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (_constructor_marker == null ? IntPtr.Zero : ((global::Java.Lang.Object) _constructor_marker).Handle);
				// Allocates the Java object for the actual runtime type of this wrapper and
				// returns a local reference to it; the Java constructor has not run yet.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", ((object) this).GetType (), __args);
				// The wrapper takes ownership of that reference before the Java constructor runs,
				// so the peer is already linked to this object when FinishCreateInstance executes.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor with the same signature and arguments passed to
				// StartCreateInstance; the two steps must agree for the object to be set up.
				_members.InstanceMethods.FinishCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this, __args);
			} finally {
				// The marker's handle was borrowed for both steps, so its wrapper stays alive
				// until both have finished.
				global::System.GC.KeepAlive (_constructor_marker);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.events']/class[@name='EventManager.Companion']/method[@name='customEvent' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("customEvent", "(Ljava/lang/String;)Lcom/salesforce/marketingcloud/mellevex/components/events/Event;", "")]
		public unsafe global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.Event? CustomEvent (string? name)
		{
			// Converts the name exactly as the static CustomEvent does; its local reference is
			// deleted in finally.
			var native_name = global::Android.Runtime.JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				// Uses InvokeNonvirtualObjectMethod with this as the receiver, where EventManager
				// uses StaticMethods, so this Companion must hold a live Java handle.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("customEvent.(Ljava/lang/String;)Lcom/salesforce/marketingcloud/mellevex/components/events/Event;", this, __args);
				// The returned local reference passes to the new Event wrapper, which releases it;
				// a Java null yields null.
				return global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.Event> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.events']/class[@name='EventManager.Companion']/method[@name='customEvent' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.util.Map&lt;java.lang.String, java.lang.Object&gt;']]"
		[global::Android.Runtime.Register ("customEvent", "(Ljava/lang/String;Ljava/util/Map;)Lcom/salesforce/marketingcloud/mellevex/components/events/Event;", "")]
		public unsafe global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.Event? CustomEvent (string? name, global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object?>? attributes)
		{
			var native_name = global::Android.Runtime.JNIEnv.NewString (name);
			// The Map's local reference is created before try, so the finally block can always
			// delete it.
			var native_attributes = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.ToLocalJniHandle (attributes);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_name);
				__args [1] = new JniArgumentValue (native_attributes);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("customEvent.(Ljava/lang/String;Ljava/util/Map;)Lcom/salesforce/marketingcloud/mellevex/components/events/Event;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.Event> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_attributes);
				// Keeps the dictionary and its value wrappers alive until Java has finished
				// reading the Map.
				global::System.GC.KeepAlive (attributes);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.events']/class[@name='EventManager.Companion']/method[@name='customEvent' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.util.Map&lt;java.lang.String, java.lang.Object&gt;'] and parameter[3][@type='com.salesforce.marketingcloud.mellevex.components.events.Event.Producer']]"
		[global::Android.Runtime.Register ("customEvent", "(Ljava/lang/String;Ljava/util/Map;Lcom/salesforce/marketingcloud/mellevex/components/events/Event$Producer;)Lcom/salesforce/marketingcloud/mellevex/components/events/Event;", "")]
		public unsafe global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.Event? CustomEvent (string? name, global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object?>? attributes, global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.Event.Producer? producer)
		{
			var native_name = global::Android.Runtime.JNIEnv.NewString (name);
			var native_attributes = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.ToLocalJniHandle (attributes);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_name);
				__args [1] = new JniArgumentValue (native_attributes);
				// A null producer becomes Java null; otherwise its existing handle is borrowed,
				// not duplicated.
				__args [2] = new JniArgumentValue (producer == null ? IntPtr.Zero : ((global::Java.Lang.Object) producer).Handle);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("customEvent.(Ljava/lang/String;Ljava/util/Map;Lcom/salesforce/marketingcloud/mellevex/components/events/Event$Producer;)Lcom/salesforce/marketingcloud/mellevex/components/events/Event;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.Event> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_attributes);
				global::System.GC.KeepAlive (attributes);
				global::System.GC.KeepAlive (producer);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.events']/class[@name='EventManager.Companion']/method[@name='customEvent' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.util.Map&lt;java.lang.String, java.lang.Object&gt;'] and parameter[3][@type='com.salesforce.marketingcloud.mellevex.components.events.Event.Producer'] and parameter[4][@type='com.salesforce.marketingcloud.mellevex.components.events.Event.Category']]"
		[global::Android.Runtime.Register ("customEvent", "(Ljava/lang/String;Ljava/util/Map;Lcom/salesforce/marketingcloud/mellevex/components/events/Event$Producer;Lcom/salesforce/marketingcloud/mellevex/components/events/Event$Category;)Lcom/salesforce/marketingcloud/mellevex/components/events/Event;", "")]
		public unsafe global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.Event? CustomEvent (string? name, global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object?>? attributes, global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.Event.Producer? producer, global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.Event.Category? category)
		{
			var native_name = global::Android.Runtime.JNIEnv.NewString (name);
			var native_attributes = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.ToLocalJniHandle (attributes);
			try {
				// The four slots must follow the Java signature's order: name, attributes,
				// producer, category.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_name);
				__args [1] = new JniArgumentValue (native_attributes);
				__args [2] = new JniArgumentValue (producer == null ? IntPtr.Zero : ((global::Java.Lang.Object) producer).Handle);
				// Category gets the same null-to-zero-handle treatment as producer.
				__args [3] = new JniArgumentValue (category == null ? IntPtr.Zero : ((global::Java.Lang.Object) category).Handle);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("customEvent.(Ljava/lang/String;Ljava/util/Map;Lcom/salesforce/marketingcloud/mellevex/components/events/Event$Producer;Lcom/salesforce/marketingcloud/mellevex/components/events/Event$Category;)Lcom/salesforce/marketingcloud/mellevex/components/events/Event;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.Event> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_attributes);
				global::System.GC.KeepAlive (attributes);
				global::System.GC.KeepAlive (producer);
				// Each borrowed handle's wrapper is kept alive past the call: attributes, producer
				// and category.
				global::System.GC.KeepAlive (category);
			}
		}

	}
	}
}
